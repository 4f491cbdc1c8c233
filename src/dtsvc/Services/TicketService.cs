using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using dtsvc.Services.TicketServiceRequests;

namespace dtsvc.Services {
    public static class TicketService {
        private static readonly HttpClient Client = new HttpClient();

        /// <summary>
        /// The ticket server's address, from appSettings TicketServiceUrl.
        /// </summary>
        public static string Url;

        /// <summary>
        /// Posts all tickets in one request and returns the server's answer, or a status with code 0
        /// when the server can't be reached.
        /// </summary>
        public static async Task<TicketServiceResponse> PostTicket(string client, string authToken, string agentId, string terminalId, string terminalSerial, List<Ticket> tickets) {
            string body = JsonConvert.SerializeObject(new { client, authToken, agentId, terminalId, terminalSerial, tickets });
            HttpResponseMessage response;
            try {
                response = await Client.PostAsync(Url, new StringContent(body, Encoding.UTF8, "application/json")).ConfigureAwait(false);
            } catch (HttpRequestException e) {
                // No answer at all is told to the caller as a status, the same way as a refusal.
                return new TicketServiceResponse { status = new ResponseStatus { code = 0, description = "No answer", logMessage = e.Message, userMessage = "The ticket server could not be reached" } };
            }
            string answer = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            return JsonConvert.DeserializeObject<TicketServiceResponse>(answer);
        }
    }
}
