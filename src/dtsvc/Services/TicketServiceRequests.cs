using System.Collections.Generic;
using objlib;

namespace dtsvc.Services.TicketServiceRequests {
    /// <summary>
    /// One ticket of a post: the lines of one draw.
    /// </summary>
    public class Ticket {
        public string agentId;
        public List<Game> GameLines;
        public string drawDate;
        public string drawType;
        public string TicketID;
    }
}
