/*
 * Runs the New Ticket checkout end to end against a TicketServer started in-process on a loopback
 * port, which writes what it receives to a log file in a per-test temporary folder. The
 * constructor picks the port and starts the server, and Dispose stops it and deletes the folder,
 * so each test has its own server, log and printer file. Checkout points the program's service
 * URL, credentials and print service at these before posting lines. The tests then read the log
 * and printer file to check the tickets and receipts, or that a refused or failed checkout leaves
 * neither file behind.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using zalvono.Popups;
using Xunit;
using static zalvono.Tests.Ui;
using Message = zalvono.Popups.Message;

namespace zalvono.Tests {
    /// <summary>
    /// The checkout against the ticket-server stand-in, started in-process on a free port.
    /// </summary>
    public class CheckoutTests : IDisposable {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh folder and no log
        /// or printer file carries over.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        readonly string serverLog;
        readonly string printer;
        readonly TicketServer.TicketServer server;
        readonly string url;

        public CheckoutTests() {
            Directory.CreateDirectory(folder);
            serverLog = Path.Combine(folder, "tickets.log");
            printer = Path.Combine(folder, "printer.txt");
            // Port 0 asks the OS for a free loopback port; the probe is stopped before the server
            // is created so that port is released for it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            url = "http://" + IPAddress.Loopback + ":" + port + "/";
            // The tests expect this server to accept AGENT7 with token7 and to refuse the same
            // agent with any other token.
            server = new TicketServer.TicketServer(url, "AGENT7", "token7", serverLog);
        }

        public void Dispose() {
            // Stops the server, then removes the folder recursively with the log and printer file
            // in it.
            server.Dispose();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Posts two 1PM lines and one 9PM line, then -> and OK on the Finalize dialog; the
        /// settings Main read are pointed at the stand-in and a printer file first.
        /// </summary>
        void Checkout(Form main, string token) {
            // These are static settings that Main reads, so they are set before any line is
            // played.
            dtsvc.Services.TicketService.Url = url;
            Program.Authentication = new Credentials { AgentId = "AGENT7", AuthToken = token };
            Program.PrintService = new Tasks.PrintService(printer);
            // Each Play wagers $2. Game 0 at 1PM, game 2 at 9PM, then game 1 at 1PM are expected
            // to post as one 1PM ticket with PICK 3 and PICK 4 and one 9PM ticket with LOTTO 5.
            // That shows lines are grouped by draw time, not kept in posting order.
            foreach (var line in new[] { Tuple.Create(0, "1PM"), Tuple.Create(2, "9PM"), Tuple.Create(1, "1PM") }) {
                Control game = Games(main)[line.Item1];
                Play(game, line.Item2);
                Press(Find(game, "GoButton"));
            }
            // The answerer is armed before -> is pressed because the Finalize dialog is modal; the
            // press returns only after the timer has pressed its GoButton.
            using (Answer<Final>(f => Press(Find(f, "GoButton")))) {
                Press(Find(main, "->"));
            }
        }

        /// <summary>
        /// Expected draw date for an hour of the day, using the same rule the page applies: a draw
        /// less than 30 minutes away counts as closed and moves to tomorrow. At 12:45 DrawDate(13)
        /// gives tomorrow; at 12:20 it gives today. Months and days are not zero-padded.
        /// </summary>
        static string DrawDate(int hour) {
            DateTime draw = DateTime.Today.AddHours(hour);
            if (DateTime.Now.AddMinutes(30) >= draw) draw = draw.AddDays(1);
            return draw.Year + "-" + draw.Month + "-" + draw.Day;
        }

        /// <summary>
        /// Runs on a terminal whose culture writes decimals with a comma; the wagers and ticket
        /// identifiers must read the same.
        /// </summary>
        [Fact]
        public void CheckoutPostsOneTicketPerDrawTimeAndPrintsEach() {
            // de-DE writes decimals with a comma, so a wager or identifier formatted with the
            // current culture would not match the invariant text asserted below.
            InCulture("de-DE", () => StartNewTicket(main => {
                Checkout(main, "token7");
                // button4 is the home page's NEW TICKET button; its return marks the checkout as
                // finished.
                WaitFor(() => main.Controls.Find("button4", true).Any());

                // The log must hold exactly one line: the JSON array of the tickets from one post,
                // in draw-time order.
                JArray tickets = JArray.Parse(File.ReadAllLines(serverLog).Single());
                Assert.Equal(new[] { "PM1", "PM9" }, tickets.Select(t => (string)t["drawType"]));
                Assert.Equal(new[] { DrawDate(13), DrawDate(21) }, tickets.Select(t => (string)t["drawDate"]));
                Assert.Equal(new[] { "PICK 3", "PICK 4" }, tickets[0]["GameLines"].Select(l => (string)l["Name"]));
                Assert.Equal("LOTTO 5", (string)tickets[1]["GameLines"].Single()["Name"]);
                Assert.All(tickets, t => Assert.Equal("AGENT7", (string)t["agentId"]));

                // Each ticket its own identifier: ten-thousandths of a second since 2015.
                long seconds = (long)(DateTime.Now - new DateTime(2015, 1, 1)).TotalSeconds;
                long[] ids = tickets.Select(t => long.Parse((string)t["TicketID"])).ToArray();
                // Both tickets are made in the same checkout, yet each must get a different
                // identifier.
                Assert.NotEqual(ids[0], ids[1]);
                // Dividing by 10000 turns ten-thousandths back into seconds, which must fall
                // within the last minute before now.
                Assert.All(ids, id => Assert.InRange(id / 10000, seconds - 60, seconds));

                string receipts = File.ReadAllText(printer);
                // Splitting on "TICKET " gives one more piece than there are receipts, so
                // subtracting one counts them: two, one per draw time.
                Assert.Equal(2, receipts.Split(new[] { "TICKET " }, StringSplitOptions.None).Length - 1);
                // $4.00 is the 1PM ticket's two $2 lines; $2.00 is the 9PM ticket's single line.
                Assert.Contains("TOTAL $4.00", receipts);
                Assert.Contains("TOTAL $2.00", receipts);
                Assert.Contains("LOTTO 5", receipts);
                Assert.Contains(" PM9", receipts);
                // A successful checkout empties the shared list of posted lines.
                Assert.Empty(Tasks.TaskResources.NewTicketTaskResources.CheckoutGameList);
            }));
        }

        [Fact]
        public void RefusedCheckoutShowsTheServersMessageAndPrintsNothing() {
            StartNewTicket(main => {
                string text = null;
                // The popup's text is captured before GoButton closes it, because the control is
                // gone once the dialog is dismissed.
                using (var message = Answer<Message>(m => {
                    text = Find(m, "richTextBox1").Text;
                    Press(Find(m, "GoButton"));
                })) {
                    Checkout(main, "stolen");
                    WaitFor(() => main.Controls.Find("button4", true).Any());
                }
                Assert.StartsWith("The terminal is not authorised for this agent.", text);
                // The HTTP status from the refusal must appear on a line of its own within the
                // message.
                Assert.Contains("\n401\n", text);
                // A refused post writes no receipt, and the server logs nothing for it.
                Assert.False(File.Exists(printer));
                Assert.False(File.Exists(serverLog));
            });
        }

        [Fact]
        public void UnreachableServerShowsAMessageAndPrintsNothing() {
            StartNewTicket(main => {
                // With the server stopped, nothing listens on the port, so the post cannot
                // connect.
                server.Dispose();
                string text = null;
                using (Answer<Message>(m => {
                    text = Find(m, "richTextBox1").Text;
                    Press(Find(m, "GoButton"));
                })) {
                    Checkout(main, "token7");
                    // Waits for both the captured text and the home page, so the assertions run
                    // only after the popup has been answered.
                    WaitFor(() => text != null && main.Controls.Find("button4", true).Any());
                }
                Assert.StartsWith("The ticket server could not be reached.", text);
                Assert.False(File.Exists(printer));
            });
        }
    }
}
