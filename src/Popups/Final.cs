/*
 * A borderless modal dialog asking whether to finalize a transaction. The arrow button closes it
 * with OK and the X closes it with Cancel, and the caller reads that result from ShowDialog or
 * Popup.Pop.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace zalvono.Popups
{
    public class Final : Popup
    {
        private IContainer components;
        private Label label1;
        private Button CancelButton;
        private Button GoButton;

        public Final()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to MouseDown rather than Click, so the dialog closes the moment the button is
        /// pressed, because setting DialogResult ends the modal loop.
        /// </summary>
        private void GoButton_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #region IDisposable Support
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.CancelButton = new Button();
            this.GoButton = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new Font("Swis721 BT", 35.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(787, 63);
            this.label1.TabIndex = 0;
            this.label1.Text = "Finalize Transaction?";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // CancelButton
            // 
            this.CancelButton.BackColor = Color.WhiteSmoke;
            this.CancelButton.Font = new Font("Swis721 BT", 25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CancelButton.ForeColor = Color.Red;
            this.CancelButton.Location = new Point(12, 166);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new Size(186, 171);
            this.CancelButton.TabIndex = 16;
            this.CancelButton.Text = "X";
            this.CancelButton.UseVisualStyleBackColor = false;
            this.CancelButton.MouseDown += new MouseEventHandler(this.CancelButton_Click);
            // 
            // GoButton
            // 
            this.GoButton.BackColor = Color.WhiteSmoke;
            this.GoButton.Font = new Font("Swis721 BT", 25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.GoButton.ForeColor = Color.FromArgb(0, 192, 0);
            this.GoButton.Location = new Point(613, 166);
            this.GoButton.Name = "GoButton";
            this.GoButton.Size = new Size(186, 171);
            this.GoButton.TabIndex = 17;
            this.GoButton.Text = "->";
            this.GoButton.UseVisualStyleBackColor = false;
            this.GoButton.MouseDown += new MouseEventHandler(this.GoButton_Click);
            // 
            // Final
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.AppWorkspace;
            this.ClientSize = new Size(811, 349);
            this.Controls.Add(this.GoButton);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.label1);
            this.Name = "Final";
            this.Text = "NumberSelector";
            this.ResumeLayout(false);
        }
    }
}
