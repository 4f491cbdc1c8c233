using System.Windows.Forms;
using objlib;
using static zalvono.Tasks.TaskResources;

namespace zalvono.Tasks.TaskList {
    public static class TicketsTaskList {

        /// <summary>
        /// Writes the running total into the totals box.
        /// </summary>
        public static void UpdateList() {
            NewTicketTaskResources.TotalsBox.Text = Game.FormatMoney(NewTicketTaskResources.CurrentTicketTotal);
        }

        /// <summary>
        /// A ticket-list row: game (marked QP for a quick pick), numbers, wager and plays.
        /// </summary>
        public static ListViewItem getTicket(Game game, bool quickPick) {
            return new ListViewItem(new[] {
                game.Name + (quickPick ? " QP" : ""),
                game.NumbersUI,
                game.WagerUI,
                game.ConsecutivePlays.ToString()
            });
        }
    }
}
