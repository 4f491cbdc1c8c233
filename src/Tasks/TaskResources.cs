using System.Collections.Generic;
using System.Windows.Forms;
using objlib;

namespace zalvono.Tasks {
    /// <summary>
    /// What the pages and their background tasks share.
    /// </summary>
    public static class TaskResources {

        /// <summary>
        /// Empties what is held, so nothing carries over to the next ticket.
        /// </summary>
        public static void Dispose() {
            NewTicketTaskResources.FlowPanel = null;
            NewTicketTaskResources.TotalsBox = null;
            NewTicketTaskResources.List = null;
            NewTicketTaskResources.CheckoutGameList = new List<Game>();
            NewTicketTaskResources.CurrentTicketTotal = 0M;
        }

        public static class NewTicketTaskResources {
            public static FlowLayoutPanel FlowPanel;
            public static TextBox TotalsBox;
            public static ListView List;
            /// <summary>
            /// The posted lines, index-aligned with the rows of List.
            /// </summary>
            public static List<Game> CheckoutGameList = new List<Game>();
            public static decimal CurrentTicketTotal;
        }
    }
}
