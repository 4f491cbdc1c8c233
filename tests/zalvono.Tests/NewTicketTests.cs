/*
 * Exercises the New Ticket page through Program.Main: the three game panels, quick and custom
 * numbers, wager buttons and the custom wager dialog, and the draw-time buttons. It also covers
 * posting lines into the list with their running total, and the DEL LINE, CHNG GAME, SCN ADD and
 * CANCEL buttons. Each test starts from StartNewTicket, so the page is open with its grid filled.
 * The tests check the controls on screen and also the shared NewTicketTaskResources lines and
 * total behind them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using zalvono.Popups;
using Xunit;
using static zalvono.Tests.Ui;
using Message = zalvono.Popups.Message;

namespace zalvono.Tests {
    /// <summary>
    /// The New Ticket jobs, on its game panels: PICK 3 (0-9, repeats), PICK 4, LOTTO 5 (1-39).
    /// </summary>
    public class NewTicketTests {

        /// <summary>
        /// The list of posted lines. Each row's subitems are read as name, numbers, wager and a
        /// fourth column.
        /// </summary>
        static ListView List(Form main) {
            return (ListView)Find(main, "listView1");
        }

        [Fact]
        public void NewTicketShowsOneGamePanelPerGame() {
            StartNewTicket(main => {
                // Panel order is fixed, and the other tests rely on it: index 0 is PICK 3, 1 is
                // PICK 4 and 2 is LOTTO 5.
                Assert.Equal(3, Games(main).Length);
                Assert.All(Games(main), game => Assert.Equal("POST", Find(game, "GoButton").Text));
            });
        }

        [Fact]
        public void QuickNumberDrawsTheGamesNumbers() {
            StartNewTicket(main => {
                Control lotto = Games(main)[2];
                // A LOTTO 5 quick pick must fill the box with five space-separated numbers, all
                // distinct, from 1 to 39.
                Press(Find(lotto, "QPButton"));
                int[] numbers = Find(lotto, "NumbersTextBox").Text.Split(' ').Select(int.Parse).ToArray();
                Assert.Equal(5, numbers.Length);
                Assert.All(numbers, n => Assert.InRange(n, 1, 39));
                Assert.Equal(5, numbers.Distinct().Count());
            });
        }

        [Fact]
        public void CustomNumberBringsBackTheChosenNumbers() {
            StartNewTicket(main => {
                Control pick3 = Games(main)[0];
                // Presses 4, 0, 4 and then ->. PICK 3 allows repeats, so the second 4 is kept and
                // the box reads "4 0 4".
                using (var selector = Answer<NumberSelector>(s => {
                    Press(Find(s, "4"));
                    Press(Find(s, "0"));
                    Press(Find(s, "4"));
                    Press(Find(s, "->"));
                })) {
                    Press(Find(pick3, "CustomNumbersButton"));
                    // Count of 1 shows the selector opened exactly once for one press.
                    Assert.Equal(1, selector.Count);
                }
                Assert.Equal("4 0 4", Find(pick3, "NumbersTextBox").Text);

                // X leaves the selector without a choice, so the numbers posted before stay in the
                // box.
                using (Answer<NumberSelector>(s => Press(Find(s, "X")))) {
                    Press(Find(pick3, "CustomNumbersButton"));
                }
                Assert.Equal("4 0 4", Find(pick3, "NumbersTextBox").Text);
            });
        }

        [Fact]
        public void WagerButtonsSetTheWager() {
            StartNewTicket(main => {
                Control game = Games(main)[0];
                Control wager = Find(game, "WagerTextBox");
                // Each fixed wager button replaces the wager rather than adding to it, so the last
                // press alone sets the text.
                Press(Find(game, "Wager1Button"));
                Assert.Equal("$1.00", wager.Text);
                Press(Find(game, "Wager2Button"));
                Assert.Equal("$2.00", wager.Text);
                Press(Find(game, "Wager5Button"));
                Assert.Equal("$5.00", wager.Text);
                Press(Find(game, "Wager10Button"));
                Assert.Equal("$10.00", wager.Text);

                // The keys 1, 2, point, 5 and confirm give $12.50. Here button12 acts as the
                // decimal point and button13 confirms.
                using (Answer<WageSelector>(w => {
                    Press(Find(w, "button1"));
                    Press(Find(w, "button2"));
                    Press(Find(w, "button12"));
                    Press(Find(w, "button5"));
                    Press(Find(w, "button13"));
                })) {
                    Press(Find(game, "CustomWagerButton"));
                }
                Assert.Equal("$12.50", wager.Text);

                // button10 leaves the dialog without a wager, so $12.50 stays.
                using (Answer<WageSelector>(w => Press(Find(w, "button10")))) {
                    Press(Find(game, "CustomWagerButton"));
                }
                Assert.Equal("$12.50", wager.Text);

                // A culture with a decimal comma takes the point button as the decimal point too.
                InCulture("de-DE", () => {
                    // 7, point, 5 and confirm must still give $7.50 under de-DE, where the decimal
                    // separator is a comma.
                    using (Answer<WageSelector>(w => {
                        foreach (string button in new[] { "button7", "button12", "button5", "button13" }) {
                            Press(Find(w, button));
                        }
                    })) {
                        Press(Find(game, "CustomWagerButton"));
                    }
                });
                Assert.Equal("$7.50", wager.Text);
            });
        }

        [Fact]
        public void DrawTimeButtonsTellTheClerkWhenTodaysDrawIsClosed() {
            StartNewTicket(main => {
                Control game = Games(main)[0];
                foreach (var draw in new[] { Tuple.Create("1PM", 13), Tuple.Create("9PM", 21) }) {
                    string text = null;
                    using (var message = Answer<Message>(m => {
                        text = Find(m, "richTextBox1").Text;
                        Press(Find(m, "GoButton"));
                    })) {
                        Press(Find(game, draw.Item1));
                        // Same 30-minute rule as the page. Before 12:30 the 1PM button shows no
                        // message. From 12:30 on, a message names tomorrow's 1PM draw in the
                        // current culture's ToString form.
                        bool closed = DateTime.Now.AddMinutes(30) >= DateTime.Today.AddHours(draw.Item2);
                        Assert.Equal(closed ? 1 : 0, message.Count);
                        if (closed) Assert.Contains(DateTime.Today.AddDays(1).AddHours(draw.Item2).ToString(), text);
                    }
                    // Whether or not the draw is closed, the chosen draw button turns green.
                    Assert.Equal(System.Drawing.Color.Green, Find(game, draw.Item1).BackColor);
                }
            });
        }

        [Fact]
        public void PostAddsTheLineAndTotal_AndXLeavesThePostedLineAsItIs() {
            StartNewTicket(main => {
                Control game = Games(main)[0];
                // Play makes a $2 quick pick, so the row is named "PICK 3 QP" and the total
                // becomes $2.00.
                Play(game, "9PM");
                Press(Find(game, "GoButton"));

                ListViewItem row = List(main).Items.Cast<ListViewItem>().Single();
                string numbers = row.SubItems[1].Text;
                Assert.Equal("PICK 3 QP", row.SubItems[0].Text);
                Assert.Matches("^[0-9] [0-9] [0-9]$", numbers);
                Assert.Equal("$2.00", row.SubItems[2].Text);
                Assert.Equal("1", row.SubItems[3].Text);
                Assert.Equal("$2.00", Find(main, "TotalsBox").Text);
                // After a post, the panel's number box is cleared for the next line.
                Assert.Equal("", Find(game, "NumbersTextBox").Text);

                Play(game, "1PM");
                // X clears the panel and disables POST, but the line already posted keeps its
                // numbers, name and $2 wager.
                Press(Find(game, "X"));
                Assert.Equal("", Find(game, "NumbersTextBox").Text);
                Assert.False(Find(game, "GoButton").Enabled);
                Assert.Equal(numbers, List(main).Items.Cast<ListViewItem>().Single().SubItems[1].Text);
                Assert.Equal("PICK 3 QP", List(main).Items[0].Text);
                Assert.Equal(2M, zalvono.Tasks.TaskResources.NewTicketTaskResources.CheckoutGameList.Single().Wager);
            });
        }

        [Fact]
        public void DelLineRemovesTheSelectedLineAndItsWager() {
            StartNewTicket(main => {
                Play(Games(main)[0], "9PM");
                Press(Find(Games(main)[0], "GoButton"));
                Play(Games(main)[1], "9PM");
                Press(Find(Games(main)[1], "Wager5Button"));
                Press(Find(Games(main)[1], "GoButton"));
                // The $2 PICK 3 line plus the $5 PICK 4 line give $7.00. Deleting the selected
                // first row leaves $5.00 and only PICK 4 in the shared list.
                Assert.Equal("$7.00", Find(main, "TotalsBox").Text);

                List(main).Items[0].Selected = true;
                Press(Find(main, "DEL LINE"));
                Assert.Equal("PICK 4 QP", List(main).Items.Cast<ListViewItem>().Single().Text);
                Assert.Equal("$5.00", Find(main, "TotalsBox").Text);
                Assert.Equal("PICK 4", zalvono.Tasks.TaskResources.NewTicketTaskResources.CheckoutGameList.Single().Name);
            });
        }

        [Fact]
        public void ChangeGameFillsTheGridAgain() {
            StartNewTicket(main => {
                Control[] before = Games(main);
                Press(Find(main, "CHNG GAME"));
                // The old panels are disposed at once, but the new ones arrive later, so the test
                // waits. An empty intersection shows that every panel is new.
                Assert.All(before, game => Assert.True(game.IsDisposed));
                WaitFor(() => Games(main).Length == 3);
                Assert.Empty(Games(main).Intersect(before));
            });
        }

        [Fact]
        public void ScanAddOpensTheScanWindowAndReturns() {
            StartNewTicket(main => {
                // The scan window opens once per press. GoButton and CancelButton both return to
                // the page, which DEL LINE still being shown confirms.
                using (var scan = Answer<ScanWindow>(w => Press(Find(w, "GoButton")))) {
                    Press(Find(main, "SCN ADD"));
                    Assert.Equal(1, scan.Count);
                }
                using (var scan = Answer<ScanWindow>(w => Press(Find(w, "CancelButton")))) {
                    Press(Find(main, "SCN ADD"));
                    Assert.Equal(1, scan.Count);
                }
                Assert.Equal("DEL LINE", Find(main, "SmallCloseButton").Text);
            });
        }

        [Fact]
        public void CancelDropsTheLinesAndShowsHome() {
            StartNewTicket(main => {
                Play(Games(main)[0], "9PM");
                Press(Find(Games(main)[0], "GoButton"));
                // CANCEL empties the shared lines, resets the total to 0 and shows home. Reopening
                // New Ticket then starts with an empty list.
                Press(Find(main, "CANCEL"));
                Assert.Equal("NEW TICKET", Find(main, "button4").Text);
                Assert.Empty(zalvono.Tasks.TaskResources.NewTicketTaskResources.CheckoutGameList);
                Assert.Equal(0M, zalvono.Tasks.TaskResources.NewTicketTaskResources.CurrentTicketTotal);

                Press(Find(main, "button4"));
                WaitFor(() => Games(main).Length == 3);
                Assert.Empty(List(main).Items);
            });
        }
    }
}
