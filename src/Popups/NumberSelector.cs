/*
 * A popup that builds one button per number in a range and collects the clerk's presses into
 * Numbers. Presses append until picks numbers are held, skipping repeats unless they are allowed,
 * and the read-only box echoes the list. X sets Cancel, and -> sets OK only at exactly picks
 * numbers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace zalvono.Popups
{
    public class NumberSelector : Popup
    {
        /// <summary>
        /// The numbers chosen so far, in the order they were pressed.
        /// </summary>
        public List<int> Numbers = new List<int>();

        /// <summary>
        /// Upper bound on Numbers.Count; -&gt; confirms only when the count equals it.
        /// </summary>
        int picks;
        bool allowDuplication;

        private IContainer components;
        private TextBox textBox1;
        private Button button10;
        private Button button13;

        public NumberSelector(int picks, int minBall, int maxBall, bool allowDuplication)
        {
            this.picks = picks;
            this.allowDuplication = allowDuplication;
            // The layout depends on the range. For 1 to 36, count is 36, so (36 + 9) / 10 gives
            // four rows of 96 pixels. X and -> then sit at y 142 + 384 = 526, and the client
            // height is 649.
            InitializeComponent(minBall, maxBall);
        }

        /// <summary>
        /// Adds the pressed number while fewer than picks are chosen; a number already chosen is
        /// refused unless repeats are allowed.
        /// </summary>
        private void Number_Down(object sender, MouseEventArgs e)
        {
            int number = (int)((Button)sender).Tag;
            if (Numbers.Count >= picks || (!allowDuplication && Numbers.Contains(number)))
                return;
            Numbers.Add(number);
            textBox1.Text = string.Join(" ", Numbers);
        }

        private void button10_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Confirms only once exactly picks numbers are chosen; otherwise does nothing.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            if (Numbers.Count == picks)
                DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// One button per number from minBall to maxBall, ten to a row, above X and ->.
        /// </summary>
        private void InitializeComponent(int minBall, int maxBall)
        {
            int count = maxBall - minBall + 1;
            int bottom = 142 + (count + 9) / 10 * 96;
            this.textBox1 = new TextBox();
            this.button10 = new Button();
            this.button13 = new Button();
            this.SuspendLayout();
            // 
            // number buttons
            // 
            for (int i = 0; i < count; i++)
            {
                Button button = new Button();
                button.BackColor = Color.White;
                button.Font = new Font("Swis721 BT", 25F, FontStyle.Regular, GraphicsUnit.Point, 0);
                button.Location = new Point(12 + i % 10 * 96, 142 + i / 10 * 96);
                button.Size = new Size(90, 90);
                button.Tag = minBall + i;
                button.Text = (minBall + i).ToString();
                button.UseVisualStyleBackColor = false;
                button.MouseDown += new MouseEventHandler(this.Number_Down);
                this.Controls.Add(button);
            }
            // 
            // textBox1
            // 
            this.textBox1.BackColor = Color.Black;
            this.textBox1.Font = new Font("Swis721 BT", 72F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.textBox1.ForeColor = Color.White;
            this.textBox1.Location = new Point(13, 13);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new Size(958, 123);
            this.textBox1.TabIndex = 26;
            // 
            // button10
            // 
            this.button10.BackColor = Color.White;
            this.button10.Font = new Font("Swis721 BT", 25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button10.ForeColor = Color.Crimson;
            this.button10.Location = new Point(12, bottom);
            this.button10.Name = "button10";
            this.button10.Size = new Size(118, 111);
            this.button10.TabIndex = 23;
            this.button10.Text = "X";
            this.button10.UseVisualStyleBackColor = false;
            this.button10.MouseDown += new MouseEventHandler(this.button10_Click);
            // 
            // button13
            // 
            this.button13.BackColor = Color.White;
            this.button13.Font = new Font("Swis721 BT", 25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button13.ForeColor = Color.Green;
            this.button13.Location = new Point(853, bottom);
            this.button13.Name = "button13";
            this.button13.Size = new Size(119, 111);
            this.button13.TabIndex = 27;
            this.button13.Text = "->";
            this.button13.UseVisualStyleBackColor = false;
            this.button13.MouseDown += new MouseEventHandler(this.button13_Click);
            // 
            // NumberSelector
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.AppWorkspace;
            this.ClientSize = new Size(984, bottom + 123);
            this.Controls.Add(this.button13);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button10);
            this.Name = "NumberSelector";
            this.Text = "NumberSelector";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
