namespace dtsvc.Services {
    /// <summary>
    /// The ticket server's answer to a post.
    /// </summary>
    public class TicketServiceResponse {
        public ResponseStatus status;
    }

    public class ResponseStatus {
        public int code;
        public string description;
        public string logMessage;
        public string userMessage;
    }
}
