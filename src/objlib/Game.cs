using System.Collections.Generic;
using System.Globalization;

namespace objlib {
    /// <summary>
    /// One game line: the game's rules from the catalogue and the clerk's choices.
    /// </summary>
    public class Game {
        public string Name { get; set; }
        public Way Way { get; set; }
        public List<int> Numbers { get; set; } = new List<int>();
        public decimal Wager { get; set; }
        public DrawTime SelectedDrawTime { get; set; }
        public int ConsecutivePlays { get; set; } = 1;

        public Game() {
        }

        public Game(Game other) {
            Name = other.Name;
            Way = other.Way;
            Numbers = new List<int>(other.Numbers);
            Wager = other.Wager;
            SelectedDrawTime = other.SelectedDrawTime;
            ConsecutivePlays = other.ConsecutivePlays;
        }

        /// <summary>
        /// The numbers in their order, space-separated.
        /// </summary>
        public string NumbersUI { get { return string.Join(" ", Numbers); } }

        /// <summary>
        /// Invariant, so the checkout can parse it back once the "$" is removed.
        /// </summary>
        public string WagerUI { get { return FormatMoney(Wager); } }

        public static string FormatMoney(decimal amount) {
            return amount.ToString("$0.00", CultureInfo.InvariantCulture);
        }
    }
}
