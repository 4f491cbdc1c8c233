/*
 * Assembles and posts a ticket from game lines. When the flow panel gets its handle, the page
 * stores the flow panel, totals box and list view in shared static task resources and queues
 * PopulateGameGrid on a worker. CheckoutGameList in those resources is read at the same index as
 * the rows of listView1, so the two must stay aligned. The finish handler groups lines by draw
 * period into printer packages and turns each into a service ticket. It posts them in one call,
 * prints each package when the status code is 200 and shows the status otherwise, then disposes
 * the resources and returns to Home.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using objlib;
using zalvono.Popups;
using zalvono.Worker;

namespace zalvono.Pages {
    public class NewTicket : Page, IFormProvider, IPanelProvider {

        #region IProvider Impl

        public Panel PanelToSwitch { get { return this.Panel; } }

        public Control.ControlCollection ControlReferenceList { get { return this.Controls; } }

        #endregion

        #region Form Design

        private IContainer components = null;
        private Panel Panel;
        private FlowLayoutPanel flowLayoutPanel1;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Button SmallCloseButton;
        private Button ScanAddButton;
        private Button button1;
        private TextBox TotalsBox;
        private TextBox textBox1;
        private Button ChangeGameButton;
        private ColumnHeader columnHeader4;
        private Button button14;
        private Button button13;

        #endregion

        public NewTicket() {
            InitializeComponent();
        }

        #region Setups

        #region Form Setup

        /// <summary>
        /// Runs once the flow panel has a window handle, so the controls exist before they are
        /// stored and before PopulateGameGrid is queued on a worker.
        /// </summary>
        private void FlowLayoutPanel1_HandleCreated(object sender, EventArgs e) {

            Tasks.TaskResources.NewTicketTaskResources.FlowPanel = this.flowLayoutPanel1;
            Tasks.TaskResources.NewTicketTaskResources.TotalsBox = this.TotalsBox;
            Tasks.TaskResources.NewTicketTaskResources.List = this.listView1;

            Service.CreateWorker(new DoWorkEventHandler(Tasks.TaskList.NewTicketTasks.PopulateGameGrid));

        }

        #endregion

        #endregion

        #region UI Events

        /// <summary>
        /// Disposing the shared resources before switching drops every pending line, so cancelling
        /// leaves nothing behind for the next page.
        /// </summary>
        private void button14_Click(object sender, MouseEventArgs e) {
            Tasks.TaskResources.Dispose();
            Switch(new Home());
        }

        /// <summary>
        /// The page is disabled while packages are built and posted, so further presses are ignored
        /// until it switches away.
        /// </summary>
        private async void button13_Click(object sender, MouseEventArgs e) {
            var WindowFinal = new Popups.Final();
            var Result = WindowFinal.ShowDialog(this);

            if (Result == DialogResult.OK) {
                this.Enabled = false;

                List<Tasks.PrinterPackage> PrinterPackages = new List<Tasks.PrinterPackage>();
                // At most ten packages are built. Each pass takes the period of the first
                // remaining line and moves every line with that period into one package.
                for (int i = 0; i < 10; i++) {
                    if (Tasks.TaskResources.NewTicketTaskResources.CheckoutGameList.Count == 0)
                        break;

                    Tasks.PrinterPackage Package = new Tasks.PrinterPackage();
                    Package.Lines = new List<Game>();

                    var Compare = Tasks.TaskResources.NewTicketTaskResources.CheckoutGameList[0];
                    // After a removal, z is set to -1 so the scan restarts at index 0, because
                    // removing shifts later indices down. For periods [3,5,3], the first pass
                    // takes index 0, rescans [5,3], takes the 3 at index 1 and leaves [5]; the
                    // second pass takes [5].
                    for (int z = 0; z < Tasks.TaskResources.NewTicketTaskResources.CheckoutGameList.Count; z++) {
                        if (Tasks.TaskResources.NewTicketTaskResources.CheckoutGameList[z].SelectedDrawTime.Period == Compare.SelectedDrawTime.Period) {
                            // The wager is read from the row's third column before the row is
                            // removed, with "$" stripped and invariant parsing, so "$2.50" adds
                            // 2.50.
                            Package.Total += Convert.ToDecimal(this.listView1.Items[z].SubItems[2].Text.Replace("$", ""), CultureInfo.InvariantCulture);
                            this.listView1.Items.RemoveAt(z);

                            Game game = new Game(Tasks.TaskResources.NewTicketTaskResources.CheckoutGameList[z]);
                            Package.Lines.Add(game);

                            Tasks.TaskResources.NewTicketTaskResources.CheckoutGameList.RemoveAt(z);
                            z = -1;
                        }
                    }

                    PrinterPackages.Add(Package);
                }


                List<dtsvc.Services.TicketServiceRequests.Ticket> Tickets = new List<dtsvc.Services.TicketServiceRequests.Ticket>();

                DateTime Midnight = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
                DateTime Buffered = DateTime.Now.AddMinutes(30);

                //per draw time
                foreach (var pack in PrinterPackages) {
                    // The period, cast to int, is taken as hours after local midnight. At 13:40
                    // with period 14, Buffered is 14:10, which is at or after 14:00, so the draw
                    // moves to 14:00 tomorrow.
                    DateTime NextTopOfHour = Midnight.AddHours((int)pack.Lines[0].SelectedDrawTime.Period);
                    if (
                        Buffered >= NextTopOfHour //draw is less than 30 minutes away or already past

                        ) {
                        NextTopOfHour = NextTopOfHour.AddDays(1);
                    }

                    var Ticket = new dtsvc.Services.TicketServiceRequests.Ticket();
                    Ticket.agentId = Program.Authentication.AgentId;
                    Ticket.GameLines = pack.Lines;
                    // Month and day are not zero-padded, so single-digit months and days appear as
                    // one digit.
                    Ticket.drawDate = NextTopOfHour.Year + "-" + NextTopOfHour.Month + "-" + NextTopOfHour.Day;
                    Ticket.drawType = "" + Ticket.GameLines[0].SelectedDrawTime.Period;
                    // Each read of NextTicketID advances the static counter, so every ticket in
                    // this loop gets a different identifier.
                    Ticket.TicketID = NextTicketID;
                    pack.TimeForNextDraw = NextTopOfHour;
                    pack.Ticket = Ticket;
                    Tickets.Add(Ticket);
                }

                // All tickets from every package go in one request; the result status decides
                // whether anything prints.
                var FinalResults = await dtsvc.Services.TicketService.PostTicket("ATG", Program.Authentication.AuthToken, Program.Authentication.AgentId, "123123", "XX1122334455", Tickets);

                if (FinalResults.status.code == 200) {
                    // Each package is printed and then closed with End(false) before the next one
                    // starts.
                    foreach (var pack in PrinterPackages) {
                        Program.PrintService.PrintPackage(pack);
                        Program.PrintService.End(false);
                    }
                } else {
                    this.Pop(this, new Popups.Message(FinalResults.status.userMessage + ".\n\n\n\n\n\n\nDebug info below...\nDEBUG-----------------\n" + FinalResults.status.code + "\n" + FinalResults.status.description + "\n" + FinalResults.status.logMessage + "\n" + FinalResults.status.userMessage, MessageBoxButtons.OK));
                }

                // This runs whether or not the post succeeded, so lines are cleared and the page
                // returns to Home in both cases.
                Tasks.TaskResources.Dispose();
                WindowFinal.Close();
                this.Switch(new Home());

            } else if (Result == DialogResult.Cancel) {
                WindowFinal.Close();
            }
            // The dialog is disposed for every result, including ones other than OK and Cancel.
            WindowFinal.Dispose();
        }

        /// <summary>
        /// Static, so the last identifier is shared by every NewTicket page for the life of the
        /// process.
        /// </summary>
        private static long LastTicketID;

        //Ten-thousandths of a second since Jan 1, 2015
        private string NextTicketID {
            get {
                DateTime epoch = new DateTime(2015, 1, 1, 0, 0, 0, 0);
                // Counted in ten-thousandths of a second, so 12.3456 s gives "123456" and 12.5 s
                // gives "125000"; a value not above the last one given is raised past it, so
                // tickets built within one clock tick still get their own identifiers.
                LastTicketID = Math.Max(LastTicketID + 1, (DateTime.Now - epoch).Ticks / 1000);
                return LastTicketID.ToString();
            }
        }

        /// <summary>
        /// Only the first selected row is handled, and MultiSelect is off, so there is at most one.
        /// Its wager is subtracted and the entry at the same index is removed before the row,
        /// keeping list and rows aligned; any exception is swallowed.
        /// </summary>
        private void SmallCloseButton_Click(object sender, MouseEventArgs e) {
            try {
                if (this.listView1.SelectedItems.Count > 0) {
                    var item = this.listView1.SelectedItems[0];
                    Tasks.TaskResources.NewTicketTaskResources.CurrentTicketTotal -= Tasks.TaskResources.NewTicketTaskResources.CheckoutGameList[item.Index].Wager;
                    Tasks.TaskResources.NewTicketTaskResources.CheckoutGameList.RemoveAt(item.Index);
                    Tasks.TaskList.TicketsTaskList.UpdateList();
                    this.listView1.Items.Remove(item);
                }
            } catch { }

        }

        #endregion

        #region Page Derivations

        public void OnPageLoad() {

        }

        #endregion

        /// <summary>
        /// The scanner dialog is opened with argument 0. Its text is read only when it returns OK,
        /// and a blank result returns early.
        /// </summary>
        private void ScanAddButton_Click(object sender, MouseEventArgs e) {
            var window = new ScanWindow(0);
            var result = window.ShowDialog(this);
            
            string resultHash = "";

            if (result == DialogResult.OK) {
                resultHash = window.TextInput;
                window.Close();
            } else
                window.Close();

            if (string.IsNullOrWhiteSpace(resultHash))
                return;
        }

        /// <summary>
        /// The flow panel is cleared first, so the worker refills an empty grid rather than adding
        /// to the old one.
        /// </summary>
        private void ChangeGameButton_Down(object sender, MouseEventArgs e) {
            Tasks.TaskList.General.ClearFlowPanel(Tasks.TaskResources.NewTicketTaskResources.FlowPanel);
            Service.CreateWorker(new DoWorkEventHandler(Tasks.TaskList.NewTicketTasks.PopulateGameGrid));
        }

        #region Form Designer

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.Panel = new System.Windows.Forms.Panel();
            this.ChangeGameButton = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.TotalsBox = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.ScanAddButton = new System.Windows.Forms.Button();
            this.SmallCloseButton = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.button14 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.BackColor = System.Drawing.Color.DarkGray;
            this.Panel.Controls.Add(this.ChangeGameButton);
            this.Panel.Controls.Add(this.textBox1);
            this.Panel.Controls.Add(this.TotalsBox);
            this.Panel.Controls.Add(this.button1);
            this.Panel.Controls.Add(this.ScanAddButton);
            this.Panel.Controls.Add(this.SmallCloseButton);
            this.Panel.Controls.Add(this.listView1);
            this.Panel.Controls.Add(this.button14);
            this.Panel.Controls.Add(this.button13);
            this.Panel.Controls.Add(this.flowLayoutPanel1);
            this.Panel.Location = new System.Drawing.Point(12, 12);
            this.Panel.Name = "Panel";
            this.Panel.Size = new System.Drawing.Size(1024, 768);
            this.Panel.TabIndex = 5;
            // 
            // ChangeGameButton
            // 
            this.ChangeGameButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ChangeGameButton.Font = new System.Drawing.Font("Swis721 BT", 23F);
            this.ChangeGameButton.ForeColor = System.Drawing.Color.Black;
            this.ChangeGameButton.Location = new System.Drawing.Point(776, 372);
            this.ChangeGameButton.Name = "ChangeGameButton";
            this.ChangeGameButton.Size = new System.Drawing.Size(118, 118);
            this.ChangeGameButton.TabIndex = 25;
            this.ChangeGameButton.Text = "CHNG GAME";
            this.ChangeGameButton.UseVisualStyleBackColor = false;
            this.ChangeGameButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ChangeGameButton_Down);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.InfoText;
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 35F);
            this.textBox1.ForeColor = System.Drawing.Color.Yellow;
            this.textBox1.Location = new System.Drawing.Point(417, 705);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(229, 60);
            this.textBox1.TabIndex = 24;
            // 
            // TotalsBox
            // 
            this.TotalsBox.BackColor = System.Drawing.SystemColors.InfoText;
            this.TotalsBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 35F);
            this.TotalsBox.ForeColor = System.Drawing.Color.Yellow;
            this.TotalsBox.Location = new System.Drawing.Point(4, 705);
            this.TotalsBox.Name = "TotalsBox";
            this.TotalsBox.Size = new System.Drawing.Size(229, 60);
            this.TotalsBox.TabIndex = 23;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button1.Enabled = false;
            this.button1.Font = new System.Drawing.Font("Swis721 BT", 23F);
            this.button1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button1.Location = new System.Drawing.Point(900, 372);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(118, 118);
            this.button1.TabIndex = 21;
            this.button1.Text = "VOID";
            this.button1.UseVisualStyleBackColor = false;
            // 
            // ScanAddButton
            // 
            this.ScanAddButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ScanAddButton.Font = new System.Drawing.Font("Swis721 BT", 23F);
            this.ScanAddButton.ForeColor = System.Drawing.Color.Black;
            this.ScanAddButton.Location = new System.Drawing.Point(652, 496);
            this.ScanAddButton.Name = "ScanAddButton";
            this.ScanAddButton.Size = new System.Drawing.Size(118, 118);
            this.ScanAddButton.TabIndex = 19;
            this.ScanAddButton.Text = "SCN ADD";
            this.ScanAddButton.UseVisualStyleBackColor = false;
            this.ScanAddButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ScanAddButton_Click);
            // 
            // SmallCloseButton
            // 
            this.SmallCloseButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.SmallCloseButton.Font = new System.Drawing.Font("Swis721 BT", 21F);
            this.SmallCloseButton.ForeColor = System.Drawing.Color.Red;
            this.SmallCloseButton.Location = new System.Drawing.Point(652, 372);
            this.SmallCloseButton.Name = "SmallCloseButton";
            this.SmallCloseButton.Size = new System.Drawing.Size(118, 118);
            this.SmallCloseButton.TabIndex = 18;
            this.SmallCloseButton.Text = "DEL LINE";
            this.SmallCloseButton.UseVisualStyleBackColor = false;
            this.SmallCloseButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SmallCloseButton_Click);
            // 
            // listView1
            // 
            this.listView1.BackColor = System.Drawing.Color.Black;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listView1.Font = new System.Drawing.Font("Swis721 BT", 18F);
            this.listView1.ForeColor = System.Drawing.Color.White;
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.Location = new System.Drawing.Point(4, 372);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.listView1.Size = new System.Drawing.Size(642, 327);
            this.listView1.TabIndex = 16;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Game";
            this.columnHeader1.Width = 224;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Numbers";
            this.columnHeader2.Width = 224;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Wager";
            this.columnHeader3.Width = 121;
            // 
            // button14
            // 
            this.button14.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button14.Font = new System.Drawing.Font("Swis721 BT", 21F);
            this.button14.ForeColor = System.Drawing.Color.Red;
            this.button14.Location = new System.Drawing.Point(652, 620);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(180, 145);
            this.button14.TabIndex = 15;
            this.button14.Text = "CANCEL";
            this.button14.UseVisualStyleBackColor = false;
            this.button14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button14_Click);
            // 
            // button13
            // 
            this.button13.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button13.Font = new System.Drawing.Font("Swis721 BT", 23F);
            this.button13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.button13.Location = new System.Drawing.Point(838, 620);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(180, 145);
            this.button13.TabIndex = 14;
            this.button13.Text = "->";
            this.button13.UseVisualStyleBackColor = false;
            this.button13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button13_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(4, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1017, 363);
            this.flowLayoutPanel1.TabIndex = 1;
            this.flowLayoutPanel1.HandleCreated += new System.EventHandler(this.FlowLayoutPanel1_HandleCreated);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Plays";
            this.columnHeader4.Width = 69;
            // 
            // NewTicket
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lime;
            this.ClientSize = new System.Drawing.Size(1920, 1080);
            this.Controls.Add(this.Panel);
            this.Name = "NewTicket";
            this.Text = "Home";
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
