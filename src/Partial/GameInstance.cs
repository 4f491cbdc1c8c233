/*
 * Drives one game's ticket-entry panel. Mouse-down handlers let the user pick numbers (random, or
 * through a NumberSelector dialog), a wager (preset, or through a WageSelector dialog),
 * consecutive plays and a 1PM or 9PM draw. Each handler writes into GameReference and then calls
 * CheckGoButton. Buttons are grouped into arrays, so pressing one highlights it and clears the
 * rest of its group. POST appends the game to NewTicketTaskResources and refreshes the ticket
 * list, then the cancel path swaps in a fresh Game and clears the selections.
 */
namespace zalvono.Partial
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using zalvono.Pages;
    using objlib;
    using dtsvc;
    using zalvono.Popups;
    using zalvono.Tasks;
    using zalvono.Tasks.TaskList;
    using static zalvono.Tasks.TaskResources;
    using Message = zalvono.Popups.Message;

    public partial class GameInstance : Page, IPanelProvider, IGameProvider
    {
        public Game GameReference { get; set; }
        /// <summary>
        /// True after a quick pick and false after accepted custom numbers. It is handed to
        /// TicketsTaskList.getTicket when the game is posted.
        /// </summary>
        public bool QuickPick { get; set; }
        /// <summary>
        /// Exposes the designer-built Panel for IPanelProvider.
        /// </summary>
        public Panel PanelToSwitch => Panel;

        public GameInstance(Game reference)
        {
            // Order matters here. InitializeLists copies the button references, so it must run
            // after InitializeComponent has created them, or the group arrays would hold nulls.
            // CheckGoButton needs GameReference assigned.
            InitializeComponent();
            InitializeLists();
            GameReference = reference;
            CheckGoButton();
        }

        /// <summary>
        /// Highlights the pressed button within its own group. Buttons outside the two listed
        /// groups are left as they are.
        /// </summary>
        private void Button_Down(object sender, MouseEventArgs e)
        {
            Button b = sender as Button;
            if (b == QPButton || b == CustomNumbersButton)
            {
                SetButtonTarget(b, QPOrCustomButtons, true);
            }
            else if (b == Wager1Button || b == Wager2Button || b == Wager5Button || b == Wager10Button || b == CustomWagerButton)
            {
                SetButtonTarget(b, WagerButtons, true);
            }
        }

        private void CheckGoButton()
        {
            // All three conditions must pass for POST to be enabled. For example, with Way.Picks 3
            // and only two numbers chosen, 2 != 3 keeps POST disabled. With a null GameReference,
            // only the null SelectedDrawTime test is true, which is enough to disable it.
            if (GameReference?.Wager == 0M ||
                GameReference?.Numbers?.Count != GameReference?.Way?.Picks ||
                GameReference?.SelectedDrawTime == null)
            {
                // The disabled branch leaves ForeColor as it is. Only SetButton(AllButtons, false)
                // on cancel turns it back to black.
                GoButton.Enabled = false;
            }
            else
            {
                GoButton.Enabled = true;
                GoButton.ForeColor = Color.SpringGreen;
            }
        }

        /// <summary>
        /// Flips a button between the selected look (white on green) and the reset look (black on
        /// white), judging only by whether ForeColor is currently white.
        /// </summary>
        private void ToggleButton(Button b)
        {
            if (b.ForeColor == Color.White)
            {
                b.ForeColor = Color.Black;
                b.BackColor = Color.White;
            }
            else
            {
                b.ForeColor = Color.White;
                b.BackColor = Color.Green;
            }
        }

        /// <summary>
        /// Resets every button in the group, then paints the target. With selected false, the group
        /// is painted selected and the target unselected.
        /// </summary>
        private void SetButtonTarget(Button b, Button[] others, bool selected = true)
        {
            // b need not be a member of others. If it is, its own paint comes second and overrides
            // the group paint.
            if (!selected)
            {
                SetButton(others, true);
                b.ForeColor = Color.Black;
                b.BackColor = Color.White;
            }
            else
            {
                SetButton(others, false);
                b.ForeColor = Color.White;
                b.BackColor = Color.Green;
            }
        }

        /// <summary>
        /// When selected is true, every button gets the selected look; when false, every button is
        /// reset to black on white.
        /// </summary>
        private void SetButton(Button[] b, bool selected)
        {
            if (selected)
            {
                foreach (Button button in b)
                {
                    button.ForeColor = Color.White;
                    button.BackColor = Color.Green;
                }
            }
            else
            {
                foreach (Button button in b)
                {
                    button.ForeColor = Color.Black;
                    button.BackColor = Color.White;
                }
            }
        }

        private void QPButton_Click(object sender, MouseEventArgs e)
        {
            SetButtonTarget(sender as Button, QPOrCustomButtons, true);
            QuickPick = true;
            // GetRandoms receives MaxBall + 1 as its upper bound, while NumberSelector receives
            // MaxBall unchanged.
            GameReference.Numbers = new List<int>(dtsvc.RNG.GetRandoms(GameReference.Way.Picks, GameReference.Way.FirstSet.MinBall, GameReference.Way.FirstSet.MaxBall + 1, GameReference.Way.FirstSet.AllowDuplication));
            NumbersTextBox.Text = GameReference.NumbersUI;
            CheckGoButton();
        }

        private void CustomNumbersButton_Click(object sender, MouseEventArgs e)
        {
            SetButtonTarget(sender as Button, QPOrCustomButtons, true);
            NumberSelector popup = new NumberSelector(GameReference.Way.Picks, GameReference.Way.FirstSet.MinBall, GameReference.Way.FirstSet.MaxBall, GameReference.Way.FirstSet.AllowDuplication);
            // If the dialog is cancelled, the earlier numbers and their QuickPick flag remain. The
            // button stays highlighted, and CheckGoButton still runs.
            DialogResult dlgRes = popup.ShowDialog(this);
            if (dlgRes == DialogResult.Cancel)
            {
                popup.Close();
            }
            else if (dlgRes == DialogResult.OK)
            {
                QuickPick = false;
                GameReference.Numbers = popup.Numbers;
                NumbersTextBox.Text = GameReference.NumbersUI;
            }
            popup.Dispose();
            CheckGoButton();
        }

        /// <summary>
        /// Every preset wager handler follows the same steps. It highlights its button, stores the
        /// fixed amount, shows it through WagerUI and rechecks POST.
        /// </summary>
        private void Wager1Button_Click(object sender, MouseEventArgs e)
        {
            SetButtonTarget(sender as Button, WagerButtons, true);
            GameReference.Wager = 1.00M;
            WagerTextBox.Text = GameReference.WagerUI;
            CheckGoButton();
        }

        private void Wager2Button_Click(object sender, MouseEventArgs e)
        {
            SetButtonTarget(sender as Button, WagerButtons, true);
            GameReference.Wager = 2.00M;
            WagerTextBox.Text = GameReference.WagerUI;
            CheckGoButton();
        }

        private void Wager5Button_Click(object sender, MouseEventArgs e)
        {
            SetButtonTarget(sender as Button, WagerButtons, true);
            GameReference.Wager = 5.00M;
            WagerTextBox.Text = GameReference.WagerUI;
            CheckGoButton();
        }

        private void Wager10Button_Click(object sender, MouseEventArgs e)
        {
            SetButtonTarget(sender as Button, WagerButtons, true);
            GameReference.Wager = 10.00M;
            WagerTextBox.Text = GameReference.WagerUI;
            CheckGoButton();
        }

        private void CustomWagerButton_Click(object sender, MouseEventArgs e)
        {
            SetButtonTarget(sender as Button, WagerButtons, true);
            // On cancel, the earlier wager is kept even though the C button is now highlighted.
            WageSelector popup = new WageSelector();
            DialogResult dlgRes = popup.ShowDialog(this);
            if (dlgRes == DialogResult.Cancel)
            {
                popup.Close();
            }
            else if (dlgRes == DialogResult.OK)
            {
                GameReference.Wager = popup.Wager;
                WagerTextBox.Text = GameReference.WagerUI;
            }
            popup.Dispose();
            CheckGoButton();
        }

        private void CancelButton_Click(object sender, MouseEventArgs e)
        {
            SetButton(AllButtons, false);
            // A new Game object is needed because the previous one may already sit in
            // CheckoutGameList after a post. Editing it further would alter the posted entry.
            GameReference = new Game(GameReference);
            // ConsecutivePlays and QuickPick are not reset here.
            GameReference.Numbers = new List<int>();
            GameReference.Wager = default;
            GameReference.SelectedDrawTime = null;
            // Both text boxes are cleared by one chained assignment.
            WagerTextBox.Text =
            NumbersTextBox.Text = "";
            CheckGoButton();
        }

        private void GoButton_Click(object sender, MouseEventArgs e)
        {
            // Updates static shared state: the posted game joins the checkout list, and its wager
            // is added to the running total once.
            NewTicketTaskResources.CheckoutGameList.Add(GameReference);
            NewTicketTaskResources.CurrentTicketTotal += GameReference.Wager;
            ListViewItem item = TicketsTaskList.getTicket(GameReference, QuickPick);
            // If List is null, no row is added, but the game and its wager have already been
            // recorded above.
            NewTicketTaskResources.List?.Items.Add(item);
            TicketsTaskList.UpdateList();
            // Reuses the cancel logic to start a new entry. The handler ignores sender and e, so
            // nulls are acceptable.
            CancelButton_Click(null, null);
        }

        public void OnPageLoad()
        {

        }

        /// <summary>
        /// The designer creates the consecutive-play buttons disabled, so these handlers run only
        /// once the buttons are enabled. CheckGoButton does not consider ConsecutivePlays.
        /// </summary>
        private void ConsecButton1_Down(object sender, MouseEventArgs e)
        {
            SetButtonTarget(sender as Button, ConsecButtons, true);
            GameReference.ConsecutivePlays = 1;
            CheckGoButton();
        }

        private void ConsecButton2_Down(object sender, MouseEventArgs e)
        {
            SetButtonTarget(sender as Button, ConsecButtons, true);
            GameReference.ConsecutivePlays = 2;
            CheckGoButton();
        }

        private void ConsecButton5_Down(object sender, MouseEventArgs e)
        {
            SetButtonTarget(sender as Button, ConsecButtons, true);
            GameReference.ConsecutivePlays = 5;
            CheckGoButton();
        }

        private void ConsecButton10_Down(object sender, MouseEventArgs e)
        {
            SetButtonTarget(sender as Button, ConsecButtons, true);
            GameReference.ConsecutivePlays = 10;
            CheckGoButton();
        }

        private void EVEButton_Down(object sender, MouseEventArgs e)
        {
            // The draw time is stored before the cutoff check, so the popup below only informs the
            // user. SelectedDrawTime itself is not moved to tomorrow.
            GameReference.SelectedDrawTime = new DrawTime { IsTimeSpan = false, Period = Periods.PM9 };

            DateTime buffered = DateTime.Now.AddHours(0.5);

            DateTime selectedTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            // The Periods value is read as hours after midnight today. PM9 is 21, so the draw is
            // 21:00 and the cutoff 20:30.
            selectedTime = selectedTime.AddHours((int)GameReference.SelectedDrawTime.Period);

            // The half-hour buffer closes today's draw 30 minutes early. At 20:45, buffered is
            // 21:15, which is at or past 21:00, so the popup names tomorrow's 21:00. At 20:29,
            // buffered is 20:59 and no popup appears.
            if (buffered >= selectedTime)
            {
                Pop(this, new Message(
                        "Inform the customer that the draw has been moved to\n " +
                        $"{selectedTime.AddDays(1)}\n" +
                        "because today's draw is now closed.",
                        MessageBoxButtons.OK));
            }
            // The highlight and the POST check run whether or not the popup was shown.
            SetButtonTarget(sender as Button, PeriodButtons, true);
            CheckGoButton();
        }

        /// <summary>
        /// Same cutoff logic as the 9PM handler, using the PM1 period instead.
        /// </summary>
        private void MIDButton_Down(object sender, MouseEventArgs e)
        {
            GameReference.SelectedDrawTime = new DrawTime { IsTimeSpan = false, Period = Periods.PM1 };

            DateTime buffered = DateTime.Now.AddHours(0.5);
            DateTime selectedTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            selectedTime = selectedTime.AddHours((int)GameReference.SelectedDrawTime.Period);
            if (buffered >= selectedTime)
            {
                Pop(this, new Message(
                        "Inform the customer that the draw has been moved to\n " +
                        $"{selectedTime.AddDays(1)}\n" +
                        "because today's draw is now closed.",
                        MessageBoxButtons.OK));
            }
            SetButtonTarget(sender as Button, PeriodButtons, true);
            CheckGoButton();
        }
    }


    partial class GameInstance
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are disposed, and only on an explicit Dispose rather than
            // from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Panel = new System.Windows.Forms.Panel();
            this.EVEButton = new System.Windows.Forms.Button();
            this.MIDButton = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ConsecButton10 = new System.Windows.Forms.Button();
            this.ConsecButton5 = new System.Windows.Forms.Button();
            this.ConsecButton2 = new System.Windows.Forms.Button();
            this.ConsecButton1 = new System.Windows.Forms.Button();
            this.NumbersTextBox = new System.Windows.Forms.RichTextBox();
            this.CancelButton = new System.Windows.Forms.Button();
            this.GoButton = new System.Windows.Forms.Button();
            this.WagerTextBox = new System.Windows.Forms.RichTextBox();
            this.CustomWagerButton = new System.Windows.Forms.Button();
            this.Wager10Button = new System.Windows.Forms.Button();
            this.Wager5Button = new System.Windows.Forms.Button();
            this.Wager2Button = new System.Windows.Forms.Button();
            this.Wager1Button = new System.Windows.Forms.Button();
            this.CustomNumbersButton = new System.Windows.Forms.Button();
            this.QPButton = new System.Windows.Forms.Button();
            this.Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.BackColor = System.Drawing.Color.White;
            this.Panel.Controls.Add(this.EVEButton);
            this.Panel.Controls.Add(this.MIDButton);
            this.Panel.Controls.Add(this.label10);
            this.Panel.Controls.Add(this.label9);
            this.Panel.Controls.Add(this.label8);
            this.Panel.Controls.Add(this.label7);
            this.Panel.Controls.Add(this.label6);
            this.Panel.Controls.Add(this.label5);
            this.Panel.Controls.Add(this.label4);
            this.Panel.Controls.Add(this.label3);
            this.Panel.Controls.Add(this.label2);
            this.Panel.Controls.Add(this.label1);
            this.Panel.Controls.Add(this.ConsecButton10);
            this.Panel.Controls.Add(this.ConsecButton5);
            this.Panel.Controls.Add(this.ConsecButton2);
            this.Panel.Controls.Add(this.ConsecButton1);
            this.Panel.Controls.Add(this.NumbersTextBox);
            this.Panel.Controls.Add(this.CancelButton);
            this.Panel.Controls.Add(this.GoButton);
            this.Panel.Controls.Add(this.WagerTextBox);
            this.Panel.Controls.Add(this.CustomWagerButton);
            this.Panel.Controls.Add(this.Wager10Button);
            this.Panel.Controls.Add(this.Wager5Button);
            this.Panel.Controls.Add(this.Wager2Button);
            this.Panel.Controls.Add(this.Wager1Button);
            this.Panel.Controls.Add(this.CustomNumbersButton);
            this.Panel.Controls.Add(this.QPButton);
            this.Panel.Location = new System.Drawing.Point(3, 3);
            this.Panel.Name = "Panel";
            this.Panel.Size = new System.Drawing.Size(1007, 353);
            this.Panel.TabIndex = 2;
            // 
            // EVEButton
            // 
            this.EVEButton.BackColor = System.Drawing.Color.White;
            this.EVEButton.Font = new System.Drawing.Font("Swis721 BT", 20F);
            this.EVEButton.Location = new System.Drawing.Point(280, 195);
            this.EVEButton.Name = "EVEButton";
            this.EVEButton.Size = new System.Drawing.Size(90, 90);
            this.EVEButton.TabIndex = 30;
            this.EVEButton.Text = "9PM";
            this.EVEButton.UseVisualStyleBackColor = false;
            this.EVEButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EVEButton_Down);
            // 
            // MIDButton
            // 
            this.MIDButton.BackColor = System.Drawing.Color.White;
            this.MIDButton.Font = new System.Drawing.Font("Swis721 BT", 20F);
            this.MIDButton.Location = new System.Drawing.Point(184, 195);
            this.MIDButton.Name = "MIDButton";
            this.MIDButton.Size = new System.Drawing.Size(90, 90);
            this.MIDButton.TabIndex = 29;
            this.MIDButton.Text = "1PM";
            this.MIDButton.UseVisualStyleBackColor = false;
            this.MIDButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MIDButton_Down);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(570, 101);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 13);
            this.label10.TabIndex = 28;
            this.label10.Text = "UNDO TICKET";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(570, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 13);
            this.label9.TabIndex = 27;
            this.label9.Text = "WAGER";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(474, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 13);
            this.label8.TabIndex = 26;
            this.label8.Text = "WAGER";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(378, 5);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 13);
            this.label7.TabIndex = 25;
            this.label7.Text = "WAGER";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(282, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 13);
            this.label6.TabIndex = 24;
            this.label6.Text = "WAGER";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(186, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 13);
            this.label5.TabIndex = 23;
            this.label5.Text = "WAGER";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(474, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "CONSECUTIVE";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(378, 101);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "CONSECUTIVE";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(282, 102);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "CONSECUTIVE";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(186, 101);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "CONSECUTIVE";
            // 
            // ConsecButton10
            // 
            this.ConsecButton10.BackColor = System.Drawing.Color.White;
            this.ConsecButton10.Enabled = false;
            this.ConsecButton10.Font = new System.Drawing.Font("Swis721 BT", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ConsecButton10.Location = new System.Drawing.Point(472, 99);
            this.ConsecButton10.Name = "ConsecButton10";
            this.ConsecButton10.Size = new System.Drawing.Size(90, 90);
            this.ConsecButton10.TabIndex = 18;
            this.ConsecButton10.Text = "10";
            this.ConsecButton10.UseVisualStyleBackColor = false;
            this.ConsecButton10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ConsecButton10_Down);
            // 
            // ConsecButton5
            // 
            this.ConsecButton5.BackColor = System.Drawing.Color.White;
            this.ConsecButton5.Enabled = false;
            this.ConsecButton5.Font = new System.Drawing.Font("Swis721 BT", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ConsecButton5.Location = new System.Drawing.Point(376, 99);
            this.ConsecButton5.Name = "ConsecButton5";
            this.ConsecButton5.Size = new System.Drawing.Size(90, 90);
            this.ConsecButton5.TabIndex = 17;
            this.ConsecButton5.Text = "5";
            this.ConsecButton5.UseVisualStyleBackColor = false;
            this.ConsecButton5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ConsecButton5_Down);
            // 
            // ConsecButton2
            // 
            this.ConsecButton2.BackColor = System.Drawing.Color.White;
            this.ConsecButton2.Enabled = false;
            this.ConsecButton2.Font = new System.Drawing.Font("Swis721 BT", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ConsecButton2.Location = new System.Drawing.Point(280, 99);
            this.ConsecButton2.Name = "ConsecButton2";
            this.ConsecButton2.Size = new System.Drawing.Size(90, 90);
            this.ConsecButton2.TabIndex = 16;
            this.ConsecButton2.Text = "2";
            this.ConsecButton2.UseVisualStyleBackColor = false;
            this.ConsecButton2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ConsecButton2_Down);
            // 
            // ConsecButton1
            // 
            this.ConsecButton1.BackColor = System.Drawing.Color.White;
            this.ConsecButton1.Enabled = false;
            this.ConsecButton1.Font = new System.Drawing.Font("Swis721 BT", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ConsecButton1.Location = new System.Drawing.Point(184, 99);
            this.ConsecButton1.Name = "ConsecButton1";
            this.ConsecButton1.Size = new System.Drawing.Size(90, 90);
            this.ConsecButton1.TabIndex = 15;
            this.ConsecButton1.Text = "1";
            this.ConsecButton1.UseVisualStyleBackColor = false;
            this.ConsecButton1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ConsecButton1_Down);
            // 
            // NumbersTextBox
            // 
            this.NumbersTextBox.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.NumbersTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NumbersTextBox.Font = new System.Drawing.Font("Swis721 BT", 20F);
            this.NumbersTextBox.ForeColor = System.Drawing.Color.White;
            this.NumbersTextBox.Location = new System.Drawing.Point(664, 3);
            this.NumbersTextBox.Name = "NumbersTextBox";
            this.NumbersTextBox.Size = new System.Drawing.Size(340, 67);
            this.NumbersTextBox.TabIndex = 14;
            this.NumbersTextBox.Text = "";
            // 
            // CancelButton
            // 
            this.CancelButton.BackColor = System.Drawing.Color.White;
            this.CancelButton.Font = new System.Drawing.Font("Swis721 BT", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CancelButton.ForeColor = System.Drawing.Color.Red;
            this.CancelButton.Location = new System.Drawing.Point(568, 99);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(90, 155);
            this.CancelButton.TabIndex = 13;
            this.CancelButton.Text = "X";
            this.CancelButton.UseVisualStyleBackColor = false;
            this.CancelButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CancelButton_Click);
            // 
            // GoButton
            // 
            this.GoButton.BackColor = System.Drawing.Color.White;
            this.GoButton.Font = new System.Drawing.Font("Swis721 BT", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GoButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.GoButton.Location = new System.Drawing.Point(664, 149);
            this.GoButton.Name = "GoButton";
            this.GoButton.Size = new System.Drawing.Size(340, 201);
            this.GoButton.TabIndex = 12;
            this.GoButton.Text = "POST";
            this.GoButton.UseVisualStyleBackColor = false;
            this.GoButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GoButton_Click);
            // 
            // WagerTextBox
            // 
            this.WagerTextBox.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.WagerTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.WagerTextBox.Font = new System.Drawing.Font("Swis721 BT", 30F);
            this.WagerTextBox.ForeColor = System.Drawing.Color.White;
            this.WagerTextBox.Location = new System.Drawing.Point(664, 76);
            this.WagerTextBox.Name = "WagerTextBox";
            this.WagerTextBox.Size = new System.Drawing.Size(340, 67);
            this.WagerTextBox.TabIndex = 10;
            this.WagerTextBox.Text = "";
            // 
            // CustomWagerButton
            // 
            this.CustomWagerButton.BackColor = System.Drawing.Color.White;
            this.CustomWagerButton.Font = new System.Drawing.Font("Swis721 BT", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CustomWagerButton.Location = new System.Drawing.Point(568, 3);
            this.CustomWagerButton.Name = "CustomWagerButton";
            this.CustomWagerButton.Size = new System.Drawing.Size(90, 90);
            this.CustomWagerButton.TabIndex = 9;
            this.CustomWagerButton.Text = "C";
            this.CustomWagerButton.UseVisualStyleBackColor = false;
            this.CustomWagerButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CustomWagerButton_Click);
            // 
            // Wager10Button
            // 
            this.Wager10Button.BackColor = System.Drawing.Color.White;
            this.Wager10Button.Font = new System.Drawing.Font("Swis721 BT", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Wager10Button.Location = new System.Drawing.Point(472, 3);
            this.Wager10Button.Name = "Wager10Button";
            this.Wager10Button.Size = new System.Drawing.Size(90, 90);
            this.Wager10Button.TabIndex = 7;
            this.Wager10Button.Text = "10";
            this.Wager10Button.UseVisualStyleBackColor = false;
            this.Wager10Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Wager10Button_Click);
            // 
            // Wager5Button
            // 
            this.Wager5Button.BackColor = System.Drawing.Color.White;
            this.Wager5Button.Font = new System.Drawing.Font("Swis721 BT", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Wager5Button.Location = new System.Drawing.Point(376, 3);
            this.Wager5Button.Name = "Wager5Button";
            this.Wager5Button.Size = new System.Drawing.Size(90, 90);
            this.Wager5Button.TabIndex = 6;
            this.Wager5Button.Text = "5";
            this.Wager5Button.UseVisualStyleBackColor = false;
            this.Wager5Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Wager5Button_Click);
            // 
            // Wager2Button
            // 
            this.Wager2Button.BackColor = System.Drawing.Color.White;
            this.Wager2Button.Font = new System.Drawing.Font("Swis721 BT", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Wager2Button.Location = new System.Drawing.Point(280, 3);
            this.Wager2Button.Name = "Wager2Button";
            this.Wager2Button.Size = new System.Drawing.Size(90, 90);
            this.Wager2Button.TabIndex = 4;
            this.Wager2Button.Text = "2";
            this.Wager2Button.UseVisualStyleBackColor = false;
            this.Wager2Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Wager2Button_Click);
            // 
            // Wager1Button
            // 
            this.Wager1Button.BackColor = System.Drawing.Color.White;
            this.Wager1Button.Font = new System.Drawing.Font("Swis721 BT", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Wager1Button.Location = new System.Drawing.Point(184, 3);
            this.Wager1Button.Name = "Wager1Button";
            this.Wager1Button.Size = new System.Drawing.Size(90, 90);
            this.Wager1Button.TabIndex = 3;
            this.Wager1Button.Text = "1";
            this.Wager1Button.UseVisualStyleBackColor = false;
            this.Wager1Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Wager1Button_Click);
            // 
            // CustomNumbersButton
            // 
            this.CustomNumbersButton.BackColor = System.Drawing.Color.White;
            this.CustomNumbersButton.Font = new System.Drawing.Font("Swis721 BT", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CustomNumbersButton.Location = new System.Drawing.Point(3, 181);
            this.CustomNumbersButton.Name = "CustomNumbersButton";
            this.CustomNumbersButton.Size = new System.Drawing.Size(175, 169);
            this.CustomNumbersButton.TabIndex = 2;
            this.CustomNumbersButton.Text = "CUSTOM NUMBER";
            this.CustomNumbersButton.UseVisualStyleBackColor = false;
            this.CustomNumbersButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CustomNumbersButton_Click);
            // 
            // QPButton
            // 
            this.QPButton.BackColor = System.Drawing.Color.White;
            this.QPButton.Font = new System.Drawing.Font("Swis721 BT", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QPButton.Location = new System.Drawing.Point(3, 3);
            this.QPButton.Name = "QPButton";
            this.QPButton.Size = new System.Drawing.Size(175, 172);
            this.QPButton.TabIndex = 1;
            this.QPButton.Text = "QUICK NUMBER";
            this.QPButton.UseVisualStyleBackColor = false;
            this.QPButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.QPButton_Click);
            // 
            // GameInstance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lime;
            this.Controls.Add(this.Panel);
            this.Name = "GameInstance";
            this.Size = new System.Drawing.Size(1317, 569);
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ResumeLayout(false);

        }

        public Panel Panel;
        public Button CancelButton;
        public Button GoButton;
        public RichTextBox WagerTextBox;
        public Button CustomWagerButton;
        public Button Wager10Button;
        public Button Wager5Button;
        public Button Wager2Button;
        public Button Wager1Button;
        public Button CustomNumbersButton;
        public Button QPButton;
        public RichTextBox NumbersTextBox;
        /// <summary>
        /// Group arrays fed to SetButtonTarget and SetButton. They stay null until InitializeLists
        /// runs.
        /// </summary>
        public Button[] AllButtons;
        public Button[] QPOrCustomButtons;
        public Button[] WagerButtons;
        public Button[] ConsecButtons;
        public Button[] PeriodButtons;
        private Label label10;
        private Label label9;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        public Button ConsecButton10;
        public Button ConsecButton5;
        public Button ConsecButton2;
        public Button ConsecButton1;
        public Button EVEButton;
        public Button MIDButton;

        private void InitializeLists()
        {
            // Cancel and POST are in this array, so a reset repaints them black on white as well.
            // This replaces Cancel's red text and POST's green.
            AllButtons = new List<Button>
            {
                CancelButton,
                GoButton,

                CustomWagerButton,
                Wager10Button,
                Wager1Button,
                Wager2Button,
                Wager5Button,

                CustomNumbersButton,
                QPButton,

                ConsecButton1,
                ConsecButton2,
                ConsecButton5,
                ConsecButton10,

                MIDButton,
                EVEButton
            }.ToArray();

            QPOrCustomButtons = new List<Button>
            {
                CustomNumbersButton,
                QPButton
            }.ToArray();

            // Order within a group does not matter, because SetButton paints every member the same
            // way.
            WagerButtons = new List<Button>
            {
                Wager1Button,
                Wager2Button,
                Wager5Button,
                Wager10Button,
                CustomWagerButton
            }.ToArray();

            ConsecButtons = new List<Button>
            {
                ConsecButton1,
                ConsecButton2,
                ConsecButton5,
                ConsecButton10
            }.ToArray();

            // Holds only the two draw-time buttons, so picking one clears the other.
            PeriodButtons = new List<Button>
            {
                MIDButton,
                EVEButton
            }.ToArray();
        }
        #endregion
    }
}
