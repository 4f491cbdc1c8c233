/*
 * An on-screen keypad that builds a dollar amount as a string and returns it as a decimal. Each
 * digit button and the point button append to Current, which starts as "$" and is copied into the
 * text box after each press. The arrow button parses Current and, on success, stores the amount in
 * Wager and closes with OK, while X closes with Cancel. Callers should read Wager only after an OK
 * result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace zalvono.Popups
{
    public class WageSelector : Popup
    {
        /// <summary>
        /// The entry being built. The confirm handler parses this string rather than textBox1.Text,
        /// so typing directly into the box does not change Wager.
        /// </summary>
        string Current = "$";
        /// <summary>
        /// Set only by a successful confirm, and otherwise left at its default of 0.
        /// </summary>
        public decimal Wager;

        private IContainer components;
        private Button button1;
        private Button button2;
        private Button button3;
        private Button button4;
        private Button button5;
        private Button button6;
        private Button button7;
        private Button button8;
        private Button button9;
        private Button button10;
        private Button button11;
        private TextBox textBox1;
        private Button button12;
        private Button button13;

        public WageSelector()
        {
            InitializeComponent();
        }

        private void AppendDigit(int num)
        {
            Current += num.ToString();
            textBox1.Text = Current;
        }

        private void button11_Click(object sender, EventArgs e)
        {
            AppendDigit(0);
        }

        /// <summary>
        /// Appends a point without checking whether the entry already has one. An entry like
        /// "$1.2.3" then fails to parse on confirm.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            Current += ".";
            textBox1.Text = Current;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            AppendDigit(1);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            AppendDigit(2);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            AppendDigit(3);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            AppendDigit(6);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            AppendDigit(5);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            AppendDigit(4);
        }

        private void WageSelector_Load(object sender, EventArgs e)
        {

        }

        private void button8_Click(object sender, EventArgs e)
        {
            AppendDigit(8);
        }

        private void button9_Click(object sender, EventArgs e)
        {
            AppendDigit(9);
        }

        private void button10_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void button7_Click(object sender, EventArgs e)
        {
            AppendDigit(7);
        }

        private void button13_Click(object sender, EventArgs e)
        {
            Current = Current.Trim();
            // The dollar sign must go before parsing; "$12.50" becomes "12.50" and parses as 12.5,
            // the point being the decimal point in any culture.
            Current = Current.Replace("$", "");
            double bet;
            // Parsing fails on an empty entry, where only "$" remained, or on more than one point.
            // In that case the entry resets to "$" and the dialog stays open for another try.
            if (!double.TryParse(Current, NumberStyles.Float, CultureInfo.InvariantCulture, out bet))
            {
                Current = "$";
                textBox1.Text = Current;
                return;
            }
            // Reformats Current as currency in the current culture before closing. For example,
            // 12.5 shows as "$12.50" under en-US.
            Current = string.Format("{0:C}", bet);
            Wager = (decimal)bet;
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

        private void InitializeComponent()
        {
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.button4 = new Button();
            this.button5 = new Button();
            this.button6 = new Button();
            this.button7 = new Button();
            this.button8 = new Button();
            this.button9 = new Button();
            this.button10 = new Button();
            this.button11 = new Button();
            this.textBox1 = new TextBox();
            this.button12 = new Button();
            this.button13 = new Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.BackColor = Color.White;
            this.button1.Font = new Font("Swis721 BT", 25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button1.Location = new Point(98, 379);
            this.button1.Name = "button1";
            this.button1.Size = new Size(118, 111);
            this.button1.TabIndex = 14;
            this.button1.Text = "1";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.MouseDown += new MouseEventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.BackColor = Color.White;
            this.button2.Font = new Font("Swis721 BT", 25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button2.Location = new Point(222, 379);
            this.button2.Name = "button2";
            this.button2.Size = new Size(118, 111);
            this.button2.TabIndex = 15;
            this.button2.Text = "2";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.MouseDown += new MouseEventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.BackColor = Color.White;
            this.button3.Font = new Font("Swis721 BT", 25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button3.Location = new Point(346, 379);
            this.button3.Name = "button3";
            this.button3.Size = new Size(118, 111);
            this.button3.TabIndex = 16;
            this.button3.Text = "3";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.MouseDown += new MouseEventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.BackColor = Color.White;
            this.button4.Font = new Font("Swis721 BT", 25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button4.Location = new Point(98, 262);
            this.button4.Name = "button4";
            this.button4.Size = new Size(118, 111);
            this.button4.TabIndex = 17;
            this.button4.Text = "4";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.MouseDown += new MouseEventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.BackColor = Color.White;
            this.button5.Font = new Font("Swis721 BT", 25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button5.Location = new Point(222, 262);
            this.button5.Name = "button5";
            this.button5.Size = new Size(118, 111);
            this.button5.TabIndex = 18;
            this.button5.Text = "5";
            this.button5.UseVisualStyleBackColor = false;
            this.button5.MouseDown += new MouseEventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.BackColor = Color.White;
            this.button6.Font = new Font("Swis721 BT", 25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button6.Location = new Point(346, 262);
            this.button6.Name = "button6";
            this.button6.Size = new Size(118, 111);
            this.button6.TabIndex = 19;
            this.button6.Text = "6";
            this.button6.UseVisualStyleBackColor = false;
            this.button6.MouseDown += new MouseEventHandler(this.button6_Click);
            // 
            // button7
            // 
            this.button7.BackColor = Color.White;
            this.button7.Font = new Font("Swis721 BT", 25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button7.Location = new Point(98, 145);
            this.button7.Name = "button7";
            this.button7.Size = new Size(118, 111);
            this.button7.TabIndex = 20;
            this.button7.Text = "7";
            this.button7.UseVisualStyleBackColor = false;
            this.button7.MouseDown += new MouseEventHandler(this.button7_Click);
            // 
            // button8
            // 
            this.button8.BackColor = Color.White;
            this.button8.Font = new Font("Swis721 BT", 25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button8.Location = new Point(222, 145);
            this.button8.Name = "button8";
            this.button8.Size = new Size(118, 111);
            this.button8.TabIndex = 21;
            this.button8.Text = "8";
            this.button8.UseVisualStyleBackColor = false;
            this.button8.MouseDown += new MouseEventHandler(this.button8_Click);
            // 
            // button9
            // 
            this.button9.BackColor = Color.White;
            this.button9.Font = new Font("Swis721 BT", 25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button9.Location = new Point(346, 145);
            this.button9.Name = "button9";
            this.button9.Size = new Size(118, 111);
            this.button9.TabIndex = 22;
            this.button9.Text = "9";
            this.button9.UseVisualStyleBackColor = false;
            this.button9.MouseDown += new MouseEventHandler(this.button9_Click);
            // 
            // button10
            // 
            this.button10.BackColor = Color.White;
            this.button10.Font = new Font("Swis721 BT", 25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button10.ForeColor = Color.Crimson;
            this.button10.Location = new Point(12, 613);
            this.button10.Name = "button10";
            this.button10.Size = new Size(118, 111);
            this.button10.TabIndex = 23;
            this.button10.Text = "X";
            this.button10.UseVisualStyleBackColor = false;
            this.button10.MouseDown += new MouseEventHandler(this.button10_Click);
            // 
            // button11
            // 
            this.button11.BackColor = Color.White;
            this.button11.Font = new Font("Swis721 BT", 25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button11.Location = new Point(222, 496);
            this.button11.Name = "button11";
            this.button11.Size = new Size(118, 111);
            this.button11.TabIndex = 24;
            this.button11.Text = "0";
            this.button11.UseVisualStyleBackColor = false;
            this.button11.MouseDown += new MouseEventHandler(this.button11_Click);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = Color.Black;
            this.textBox1.Font = new Font("Swis721 BT", 72F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.textBox1.ForeColor = Color.White;
            this.textBox1.Location = new Point(13, 13);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(547, 123);
            this.textBox1.TabIndex = 26;
            // 
            // button12
            // 
            this.button12.BackColor = Color.White;
            this.button12.Font = new Font("Swis721 BT", 25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button12.Location = new Point(346, 496);
            this.button12.Name = "button12";
            this.button12.Size = new Size(118, 111);
            this.button12.TabIndex = 25;
            this.button12.Text = ".";
            this.button12.UseVisualStyleBackColor = false;
            this.button12.MouseDown += new MouseEventHandler(this.button12_Click);
            // 
            // button13
            // 
            this.button13.BackColor = Color.White;
            this.button13.Font = new Font("Swis721 BT", 25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button13.ForeColor = Color.Green;
            this.button13.Location = new Point(441, 613);
            this.button13.Name = "button13";
            this.button13.Size = new Size(119, 111);
            this.button13.TabIndex = 27;
            this.button13.Text = "->";
            this.button13.UseVisualStyleBackColor = false;
            this.button13.MouseDown += new MouseEventHandler(this.button13_Click);
            // 
            // WageSelector
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.AppWorkspace;
            this.ClientSize = new Size(572, 728);
            this.Controls.Add(this.button13);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button12);
            this.Controls.Add(this.button11);
            this.Controls.Add(this.button10);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Name = "WageSelector";
            this.Text = "NumberSelector";
            this.Load += new EventHandler(this.WageSelector_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
