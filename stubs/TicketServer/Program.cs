// Stand-in for the ticket server, which can't be had here: see TicketServer.cs.
using System;

namespace TicketServer {
    public static class Program {

        /// <summary>
        /// TicketServer.exe agentId authToken logFile [url]; the url defaults to the app's.
        /// </summary>
        public static void Main(string[] args) {
            string url = args.Length > 3 ? args[3] : "http://127.0.0.1:5080/";
            using (new TicketServer(url, args[0], args[1], args[2])) {
                Console.WriteLine("Ticket server stand-in listening on " + url + "; Ctrl+C stops it.");
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
        }
    }
}
