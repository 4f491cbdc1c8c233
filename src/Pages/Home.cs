/*
 * Shows the start page: a banner, the assembly version and four large buttons inside one 1024 by
 * 768 panel, which PanelToSwitch exposes. Each button handler calls Switch with a newly built
 * page. Pressing the banner tries to open a fixed web page in private browsing through a browser
 * executable at two install paths.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Reflection;

namespace zalvono.Pages {
    public class Home : Page, IPanelProvider {

        #region IProvider Impl

        public Panel PanelToSwitch { get { return this.Panel; } }

        #endregion

        #region Form Design

        private IContainer components = null;
        private Panel Panel;
        private PictureBox pictureBox1;
        private Button CheckTicketButton;
        private Button button2;
        private Button button3;
        private Label VersionLabel;
        private Button button4;

        #endregion

        public Home() {
            InitializeComponent();

            // The label shows the four-part version of the executing assembly, read once when the
            // page is built.
            VersionLabel.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        public void OnPageLoad() {
            
        }

        #region UI Events

        /// <summary>
        /// This handler is wired to MouseDown rather than Click, so the page changes as soon as the
        /// button is pressed, before release; the same holds for the check-ticket and reports
        /// buttons.
        /// </summary>
        private void button4_Click(object sender, MouseEventArgs e) {
            this.Switch(new NewTicket());
        }

        /// <summary>
        /// Unlike the other buttons, this one is wired to Click, so it fires on release rather than
        /// on press.
        /// </summary>
        private void button3_Click(object sender, EventArgs e) {
            this.Switch(new Admin_Lockout());
            
        }

        private void CheckTicketButton_Click(object sender, MouseEventArgs e) {
            this.Switch(new CheckTicket());
        }

        /// <summary>
        /// Each install path is tried on its own and any failure is swallowed. If neither exists,
        /// nothing happens and no error is shown; if both exist, two windows open. Disposing the
        /// Process object does not close the browser it started.
        /// </summary>
        private void KenoDisplay_Down(object sender, MouseEventArgs e) {
            string Url = "http://numbers-api.example/kenoview-p.html";

            try {
                using (Process proc = new Process())
                {
                    proc.StartInfo.FileName = @"C:\Program Files (x86)\Google\Chrome\Application\chrome.exe";
                    proc.StartInfo.Arguments = Url + " --incognito";
                    proc.Start();
                }
            } catch { }

            try {
                using (Process proc = new Process()) {
                    proc.StartInfo.FileName = @"C:\Program Files\Google\Chrome\Application\chrome.exe";
                    proc.StartInfo.Arguments = Url + " --incognito";
                    proc.Start();
                }
            } catch { }
        }

        private void ReportsButton_Down(object sender, MouseEventArgs e) {
            this.Switch(new Reporting());
        }

        #endregion

        #region Form Designer

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.Panel = new System.Windows.Forms.Panel();
            this.button4 = new System.Windows.Forms.Button();
            this.VersionLabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.CheckTicketButton = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.BackColor = System.Drawing.Color.DarkGray;
            this.Panel.Controls.Add(this.button4);
            this.Panel.Controls.Add(this.VersionLabel);
            this.Panel.Controls.Add(this.pictureBox1);
            this.Panel.Controls.Add(this.CheckTicketButton);
            this.Panel.Controls.Add(this.button2);
            this.Panel.Controls.Add(this.button3);
            this.Panel.Location = new System.Drawing.Point(12, 12);
            this.Panel.Name = "Panel";
            this.Panel.Size = new System.Drawing.Size(1024, 768);
            this.Panel.TabIndex = 5;
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.SystemColors.ControlLight;
            this.button4.Font = new System.Drawing.Font("Swis721 BT", 50F);
            this.button4.Location = new System.Drawing.Point(3, 159);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(335, 300);
            this.button4.TabIndex = 6;
            this.button4.Text = "NEW TICKET";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button4_Click);
            // 
            // VersionLabel
            // 
            this.VersionLabel.Location = new System.Drawing.Point(921, 3);
            this.VersionLabel.Name = "VersionLabel";
            this.VersionLabel.Size = new System.Drawing.Size(100, 23);
            this.VersionLabel.TabIndex = 5;
            this.VersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::zalvono.Properties.Resources.RFLogoBanner;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1018, 135);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KenoDisplay_Down);
            // 
            // CheckTicketButton
            // 
            this.CheckTicketButton.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CheckTicketButton.Font = new System.Drawing.Font("Swis721 BT", 50F);
            this.CheckTicketButton.Location = new System.Drawing.Point(3, 465);
            this.CheckTicketButton.Name = "CheckTicketButton";
            this.CheckTicketButton.Size = new System.Drawing.Size(335, 300);
            this.CheckTicketButton.TabIndex = 1;
            this.CheckTicketButton.Text = "CHECK TICKET";
            this.CheckTicketButton.UseVisualStyleBackColor = true;
            this.CheckTicketButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CheckTicketButton_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.button2.Font = new System.Drawing.Font("Swis721 BT", 40F);
            this.button2.ForeColor = System.Drawing.Color.Black;
            this.button2.Location = new System.Drawing.Point(344, 465);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(335, 300);
            this.button2.TabIndex = 2;
            this.button2.Text = "REPORTS";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReportsButton_Down);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.SystemColors.ControlLight;
            this.button3.Font = new System.Drawing.Font("Swis721 BT", 50F);
            this.button3.Location = new System.Drawing.Point(685, 465);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(335, 300);
            this.button3.TabIndex = 3;
            this.button3.Text = "ADMIN";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // Home
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.ClientSize = new System.Drawing.Size(1920, 1080);
            this.Controls.Add(this.Panel);
            this.Name = "Home";
            this.Text = "Home";
            this.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
