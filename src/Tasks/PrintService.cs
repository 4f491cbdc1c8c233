using System.Globalization;
using System.IO;
using System.Text;
using objlib;

namespace zalvono.Tasks {
    /// <summary>
    /// Lays out receipts and sends them to the receipt printer. On a terminal PrinterPath is the
    /// printer's share; here it is a plain file, the printer's stand-in.
    /// </summary>
    public class PrintService {
        private readonly string PrinterPath;
        private readonly StringBuilder Receipt = new StringBuilder();

        public PrintService(string printerPath) {
            PrinterPath = printerPath;
        }

        /// <summary>
        /// Lays out one receipt: ticket, draw, a row per line and the total.
        /// </summary>
        public void PrintPackage(PrinterPackage pack) {
            Receipt.AppendLine("TICKET " + pack.Ticket.TicketID);
            Receipt.AppendLine("DRAW " + pack.TimeForNextDraw.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture) + " " + pack.Ticket.drawType);
            foreach (Game line in pack.Lines) {
                Receipt.AppendLine(string.Join("  ", line.Name, line.NumbersUI, line.WagerUI, "x" + line.ConsecutivePlays));
            }
            Receipt.AppendLine("TOTAL " + Game.FormatMoney(pack.Total));
        }

        /// <summary>
        /// Finishes the receipt and sends it to the printer. The cash drawer belongs to the
        /// printer device, which is not rebuilt, so openDrawer is not acted on here.
        /// </summary>
        public void End(bool openDrawer) {
            Receipt.AppendLine(new string('-', 32));
            File.AppendAllText(PrinterPath, Receipt.ToString());
            Receipt.Clear();
        }
    }
}
