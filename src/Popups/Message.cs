/*
 * A modal dialog that shows caller-supplied text in a rich text box above two buttons. Like the
 * other popups, it returns OK or Cancel through DialogResult.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace zalvono.Popups
{
    public class Message : Popup
    {
        private IContainer components;
        private Button CancelButton;
        private Button GoButton;
        private RichTextBox richTextBox1;

        #region Parameters
        /// <summary>
        /// With MessageBoxButtons.OK the X button is disabled, so it raises no MouseDown and only
        /// the arrow can close the dialog by button. Every other value leaves both buttons active.
        /// </summary>
        public Message(string msg, MessageBoxButtons buttons)
        {
            InitializeComponent();
            if (buttons == MessageBoxButtons.OK) CancelButton.Enabled = false;
            richTextBox1.Text = msg;
        }
        #endregion

        #region Events
        /// <summary>
        /// Runs on MouseDown, and assigning DialogResult closes the dialog when it was shown
        /// modally.
        /// </summary>
        private void GoButton_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion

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

        #region Designer
        private void InitializeComponent()
        {
            this.CancelButton = new Button();
            this.GoButton = new Button();
            this.richTextBox1 = new RichTextBox();
            this.SuspendLayout();
            // 
            // CancelButton
            // 
            this.CancelButton.BackColor = Color.WhiteSmoke;
            this.CancelButton.Font = new Font("Swis721 BT", 25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CancelButton.ForeColor = Color.Red;
            this.CancelButton.Location = new Point(12, 255);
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
            this.GoButton.Location = new Point(613, 255);
            this.GoButton.Name = "GoButton";
            this.GoButton.Size = new Size(186, 171);
            this.GoButton.TabIndex = 17;
            this.GoButton.Text = "->";
            this.GoButton.UseVisualStyleBackColor = false;
            this.GoButton.MouseDown += new MouseEventHandler(this.GoButton_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Font = new Font("Microsoft Sans Serif", 18F);
            this.richTextBox1.Location = new Point(12, 13);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new Size(787, 236);
            this.richTextBox1.TabIndex = 18;
            this.richTextBox1.Text = "";
            // 
            // Message
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.AppWorkspace;
            this.ClientSize = new Size(811, 438);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.GoButton);
            this.Controls.Add(this.CancelButton);
            this.Name = "Message";
            this.Text = "NumberSelector";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
