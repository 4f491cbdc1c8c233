/*
 * A modal text-entry dialog in which the user types into a large box and confirms with the arrow
 * button or Enter, or cancels with X. After an OK result, the caller reads the typed text through
 * TextInput.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace zalvono.Popups
{
    public class ScanWindow : Popup
    {
        int type;
        private IContainer components;
        private TextBox InputBox;
        private Button CancelButton;
        private Button GoButton;

        public ScanWindow(int type)
        {
            InitializeComponent();
            this.type = type;
        }

        /// <summary>
        /// Still readable after the dialog returns, because a form shown with ShowDialog is hidden
        /// rather than disposed when it closes.
        /// </summary>
        public string TextInput { get { return InputBox.Text; } }

        private void GoButton_Click(object sender, MouseEventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void CancelButton_Click(object sender, MouseEventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Enter reuses the OK handler, which ignores its arguments, so passing nulls does not
        /// matter. Other keys just go into the box.
        /// </summary>
        private void Input_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                GoButton_Click(null,null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.InputBox = new TextBox();
            this.CancelButton = new Button();
            this.GoButton = new Button();
            this.SuspendLayout();
            // 
            // InputBox
            // 
            this.InputBox.Font = new Font("Microsoft Sans Serif", 50F);
            this.InputBox.Location = new Point(12, 12);
            this.InputBox.Name = "InputBox";
            this.InputBox.Size = new Size(774, 83);
            this.InputBox.TabIndex = 0;
            this.InputBox.KeyDown += new KeyEventHandler(this.Input_KeyDown);
            // 
            // CancelButton
            // 
            this.CancelButton.BackColor = Color.WhiteSmoke;
            this.CancelButton.Font = new Font("Swis721 BT", 25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CancelButton.ForeColor = Color.Red;
            this.CancelButton.Location = new Point(12, 141);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new Size(186, 171);
            this.CancelButton.TabIndex = 17;
            this.CancelButton.Text = "X";
            this.CancelButton.UseVisualStyleBackColor = false;
            this.CancelButton.MouseDown += new MouseEventHandler(this.CancelButton_Click);
            // 
            // GoButton
            // 
            this.GoButton.BackColor = Color.WhiteSmoke;
            this.GoButton.Font = new Font("Swis721 BT", 25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.GoButton.ForeColor = Color.FromArgb(0, 192, 0);
            this.GoButton.Location = new Point(600, 141);
            this.GoButton.Name = "GoButton";
            this.GoButton.Size = new Size(186, 171);
            this.GoButton.TabIndex = 18;
            this.GoButton.Text = "->";
            this.GoButton.UseVisualStyleBackColor = false;
            this.GoButton.MouseDown += new MouseEventHandler(this.GoButton_Click);
            // 
            // ScanWindow
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.AppWorkspace;
            this.ClientSize = new Size(798, 324);
            this.Controls.Add(this.GoButton);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.InputBox);
            this.Name = "ScanWindow";
            this.Text = "NumberSelector";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
