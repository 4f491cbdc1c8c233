/*
 * Checks the input rules underneath the page: the range and repeat rules of dtsvc.RNG.GetRandoms,
 * and the NumberSelector and WageSelector dialogs driven directly without being shown. It also
 * checks when a game panel's POST button becomes enabled as numbers, wager and draw time are set
 * and cleared.
 */
using System.Linq;
using System.Windows.Forms;
using zalvono.Popups;
using Xunit;
using static zalvono.Tests.Ui;
using Message = zalvono.Popups.Message;

namespace zalvono.Tests {
    public class RuleTests {

        [Fact]
        public void GetRandomsStaysInRangeAndRepeatsOnlyWhenAllowed() {
            for (int i = 0; i < 200; i++) {
                // Five distinct numbers from 1 up to 6 must be exactly 1 to 5, so the upper bound
                // is exclusive and none repeat.
                var distinct = dtsvc.RNG.GetRandoms(5, 1, 6, false);
                Assert.Equal(new[] { 1, 2, 3, 4, 5 }, distinct.OrderBy(n => n));

                // With repeats allowed, four numbers from 0 up to 2 are all 0 or 1, so at least
                // two must repeat.
                var repeats = dtsvc.RNG.GetRandoms(4, 0, 2, true);
                Assert.Equal(4, repeats.Count);
                Assert.All(repeats, n => Assert.InRange(n, 0, 1));
            }
            // 50 draws of four give 200 values, which must include both 0 and 1, so neither value
            // is excluded.
            var many = Enumerable.Range(0, 50).SelectMany(i => dtsvc.RNG.GetRandoms(4, 0, 2, true)).ToList();
            Assert.Contains(0, many);
            Assert.Contains(1, many);
        }

        [Fact]
        public void NumberSelectorRefusesRepeatsExtraNumbersAndAnEarlyConfirm() {
            // With three numbers and no repeats, the second 2 is ignored, -> with only two numbers
            // leaves the dialog open, and 4 after 2 3 5 is ignored as an extra.
            var selector = new NumberSelector(3, 1, 5, false);
            Press(Find(selector, "2"));
            Press(Find(selector, "2"));
            Press(Find(selector, "3"));
            Press(Find(selector, "->"));
            Assert.Equal(DialogResult.None, selector.DialogResult);
            Press(Find(selector, "5"));
            Press(Find(selector, "4"));
            Assert.Equal(new[] { 2, 3, 5 }, selector.Numbers);
            Assert.Equal("2 3 5", Find(selector, "textBox1").Text);
            Press(Find(selector, "->"));
            Assert.Equal(DialogResult.OK, selector.DialogResult);

            var repeats = new NumberSelector(2, 0, 9, true);
            // With repeats allowed, the same key is taken twice.
            Press(Find(repeats, "7"));
            Press(Find(repeats, "7"));
            Assert.Equal(new[] { 7, 7 }, repeats.Numbers);
        }

        [Fact]
        public void WageSelectorResetsABadEntryAndStaysOpen() {
            var selector = new WageSelector();
            // The dialog accepts a second point as typed, giving $1.2.3. Confirming that
            // unparsable entry resets the text to "$" and keeps the dialog open.
            foreach (string button in new[] { "button1", "button12", "button2", "button12", "button3" }) {
                Press(Find(selector, button));
            }
            Assert.Equal("$1.2.3", Find(selector, "textBox1").Text);
            Press(Find(selector, "button13"));
            Assert.Equal(DialogResult.None, selector.DialogResult);
            Assert.Equal("$", Find(selector, "textBox1").Text);

            // A plain 7 then confirms as a wager of 7.
            Press(Find(selector, "button7"));
            Press(Find(selector, "button13"));
            Assert.Equal(DialogResult.OK, selector.DialogResult);
            Assert.Equal(7M, selector.Wager);
        }

        [Fact]
        public void PostIsEnabledOnlyWithNumbersWagerAndDrawTime() {
            StartNewTicket(main => {
                // On PICK 4, numbers and a wager alone keep POST disabled, and choosing the 9PM
                // draw enables it. The answerers close any closed-draw message.
                Control game = Games(main)[1];
                Control post = Find(game, "GoButton");
                Assert.False(post.Enabled);
                Press(Find(game, "QPButton"));
                Press(Find(game, "Wager1Button"));
                Assert.False(post.Enabled);
                using (Answer<Message>(m => Press(Find(m, "GoButton")))) {
                    Press(Find(game, "9PM"));
                }
                Assert.True(post.Enabled);
                // X clears the numbers, so a new wager and a draw time alone leave POST disabled.
                Press(Find(game, "X"));
                Press(Find(game, "Wager1Button"));
                using (Answer<Message>(m => Press(Find(m, "GoButton")))) {
                    Press(Find(game, "1PM"));
                }
                Assert.False(post.Enabled);
            });
        }
    }
}
