/*
 * Builds the CHECK TICKET page as a 1024 by 768 panel holding a title and a HOME button. The form
 * itself stays hidden while the main window hosts the panel. A press on HOME, caught on MouseDown,
 * asks Switch to put a new Home page's panel in this one's place.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace zalvono.Pages {
    /// <summary>
    /// CHECK TICKET page; its button leads back Home.
    /// </summary>
    public class CheckTicket : Page, IPanelProvider {

        #region IProvider Impl

        public Panel PanelToSwitch { get { return this.Panel; } }

        #endregion

        #region Form Design

        private IContainer components = null;
        private Panel Panel;
        private Label TitleLabel;
        private Button HomeButton;

        #endregion

        public CheckTicket() {
            InitializeComponent();
        }

        public void OnPageLoad() {

        }

        #region UI Events

        private void HomeButton_Down(object sender, MouseEventArgs e) {
            this.Switch(new Home());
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
            this.TitleLabel = new System.Windows.Forms.Label();
            this.HomeButton = new System.Windows.Forms.Button();
            this.Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.BackColor = System.Drawing.Color.DarkGray;
            this.Panel.Controls.Add(this.TitleLabel);
            this.Panel.Controls.Add(this.HomeButton);
            this.Panel.Location = new System.Drawing.Point(12, 12);
            this.Panel.Name = "Panel";
            this.Panel.Size = new System.Drawing.Size(1024, 768);
            this.Panel.TabIndex = 5;
            // 
            // TitleLabel
            // 
            this.TitleLabel.Font = new System.Drawing.Font("Swis721 BT", 50F);
            this.TitleLabel.Location = new System.Drawing.Point(3, 3);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new System.Drawing.Size(1018, 135);
            this.TitleLabel.TabIndex = 0;
            this.TitleLabel.Text = "CHECK TICKET";
            this.TitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HomeButton
            // 
            this.HomeButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.HomeButton.Font = new System.Drawing.Font("Swis721 BT", 21F);
            this.HomeButton.ForeColor = System.Drawing.Color.Red;
            this.HomeButton.Location = new System.Drawing.Point(652, 620);
            this.HomeButton.Name = "HomeButton";
            this.HomeButton.Size = new System.Drawing.Size(180, 145);
            this.HomeButton.TabIndex = 1;
            this.HomeButton.Text = "HOME";
            this.HomeButton.UseVisualStyleBackColor = false;
            this.HomeButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HomeButton_Down);
            // 
            // CheckTicket
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.ClientSize = new System.Drawing.Size(1920, 1080);
            this.Controls.Add(this.Panel);
            this.Name = "CheckTicket";
            this.Text = "CheckTicket";
            this.Panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
