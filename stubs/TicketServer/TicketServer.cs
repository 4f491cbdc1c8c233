// Stand-in for the ticket server, which can't be had here. It accepts one agent and token, checks
// that every ticket has lines with numbers and a wager, and logs the accepted tickets to a file.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TicketServer {
    public class TicketServer : IDisposable {
        private readonly HttpListener Listener = new HttpListener();
        private readonly string AgentId;
        private readonly string AuthToken;
        private readonly string LogPath;

        /// <summary>
        /// Starts serving on url (e.g. http://127.0.0.1:5080/).
        /// </summary>
        public TicketServer(string url, string agentId, string authToken, string logPath) {
            AgentId = agentId;
            AuthToken = authToken;
            LogPath = logPath;
            Listener.Prefixes.Add(url);
            Listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve() {
            while (Listener.IsListening) {
                HttpListenerContext context;
                try {
                    context = Listener.GetContext();
                } catch (HttpListenerException) {
                    return;
                } catch (ObjectDisposedException) {
                    return;
                }
                string request = new StreamReader(context.Request.InputStream).ReadToEnd();
                int code;
                string message;
                Answer(JObject.Parse(request), out code, out message);

                var status = new { code, description = code == 200 ? "OK" : "Refused", logMessage = message, userMessage = message };
                byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { status }));
                context.Response.StatusCode = code;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// 401 for another agent or token, 400 for a ticket without lines or a line without
        /// numbers or wager, else 200 once the tickets are logged.
        /// </summary>
        private void Answer(JObject request, out int code, out string message) {
            if ((string)request["authToken"] != AuthToken || (string)request["agentId"] != AgentId) {
                code = 401;
                message = "The terminal is not authorised for this agent";
                return;
            }
            JArray tickets = (JArray)request["tickets"];
            bool complete = tickets.All(ticket => ticket["GameLines"] is JArray lines && lines.Count > 0
                && lines.All(line => line["Numbers"] is JArray numbers && numbers.Count > 0 && line.Value<decimal?>("Wager") > 0));
            if (!complete) {
                code = 400;
                message = "A ticket has no lines, or a line lacks numbers or a wager";
                return;
            }
            File.AppendAllText(LogPath, tickets.ToString(Formatting.None) + Environment.NewLine);
            code = 200;
            message = "Tickets accepted";
        }

        public void Dispose() {
            Listener.Close();
        }
    }
}
