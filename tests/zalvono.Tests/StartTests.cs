/*
 * Checks start-up through Program.Main and the home page's navigation. It covers the version
 * label, NEW TICKET replacing the home page as the window's only child, and CHECK TICKET, REPORTS
 * and ADMIN each reached and left again through HomeButton.
 */
using System.Windows.Forms;
using Xunit;
using static zalvono.Tests.Ui;

namespace zalvono.Tests {
    public class StartTests {

        [Fact]
        public void StartShowsHomeAndNewTicketTakesItsPlace() {
            Start(main => {
                Assert.Equal("1.0.0.0", Find(main, "VersionLabel").Text);
                // At start the home page is the window's first child; after NEW TICKET it is still
                // the only child, but a different control.
                Control home = main.Controls[0];
                Press(Find(main, "NEW TICKET"));
                Assert.Single(main.Controls);
                Assert.NotSame(home, main.Controls[0]);
                // DEL LINE is on the New Ticket page, so finding it shows that page is the one now
                // shown.
                Assert.Equal("DEL LINE", Find(main, "SmallCloseButton").Text);
            });
        }

        [Fact]
        public void HomeLeadsToEachPageAndBack() {
            Start(main => {
                Press(Find(main, "pictureBox1"));

                Press(Find(main, "CHECK TICKET"));
                Assert.Equal("CHECK TICKET", Find(main, "TitleLabel").Text);
                Press(Find(main, "HomeButton"));

                Press(Find(main, "REPORTS"));
                Assert.Equal("REPORTS", Find(main, "TitleLabel").Text);
                Press(Find(main, "HomeButton"));

                // ADMIN is driven through OnClick instead of the mouse-down that Press sends.
                Click(Find(main, "ADMIN"));
                Assert.Equal("ADMIN", Find(main, "TitleLabel").Text);
                Press(Find(main, "HomeButton"));

                // After the three round trips only the home page remains, with its NEW TICKET
                // button.
                Assert.Single(main.Controls);
                Assert.Equal("NEW TICKET", Find(main, "button4").Text);
            });
        }
    }
}
