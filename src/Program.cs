using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Windows.Forms;
using zalvono.Pages;

namespace zalvono {
    public static class Program {
        public static Credentials Authentication;
        public static Tasks.PrintService PrintService;

        /// <summary>
        /// Reads the settings, then runs the first Home page as the main window.
        /// </summary>
        [STAThread]
        static void Main() {
            NameValueCollection settings = ConfigurationManager.AppSettings;
            Authentication = new Credentials { AgentId = settings["AgentId"], AuthToken = settings["AuthToken"] };
            PrintService = new Tasks.PrintService(settings["PrinterPath"]);
            dtsvc.Services.TicketService.Url = settings["TicketServiceUrl"];

            Application.EnableVisualStyles();
            Application.Run(new Home());
        }
    }

    /// <summary>
    /// The agent this terminal sells for and its token at the ticket server.
    /// </summary>
    public class Credentials {
        public string AgentId;
        public string AuthToken;
    }
}
