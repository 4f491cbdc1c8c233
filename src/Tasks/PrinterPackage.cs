using System;
using System.Collections.Generic;
using objlib;
using dtsvc.Services.TicketServiceRequests;

namespace zalvono.Tasks {
    /// <summary>
    /// One receipt: the lines of one draw time and the ticket they were posted as.
    /// </summary>
    public class PrinterPackage {
        public List<Game> Lines;
        public decimal Total;
        public DateTime TimeForNextDraw;
        public Ticket Ticket;
    }
}
