/*
 * Slides a borderless panel in from the right edge of the main form and offers actions on the
 * transaction picked there. Showing or activating the panel starts t1, which moves it left until
 * its left edge reaches the main form's width less its own. tHideFlyout moves it back right and
 * then hides it. Edit and Remove hide the panel and pass the work to the main form, which picks
 * cashup or deposit by its CurrTransType. The caller sets the position, heading, selTransID and
 * btnOK visibility before calling Show.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Program
{
    /// <summary>
    /// The side panel that slides in from the right when a previous cash-up or deposit is clicked
    /// in the search grid; its options load the selected one for editing or remove it.
    /// </summary>
    public class frmFlyOut : Form
    {
        public enum Caller
        {
            TransOptions,
            NA
        }

        public Color backColor = Color.FromArgb(1, 65, 81);
        public Color mouseOverColor = Color.FromArgb(21, 85, 101);
        public Color mouseDownColor = Color.FromArgb(0, 45, 61);

        public Caller flyOutReason = Caller.NA;
        public string selTransID = string.Empty;

        // Sliding properties
        public bool slidingOut = false;
        public bool hideFlyout = true;

        //Our Main Form
        frmMain mainForm = null;

        private System.ComponentModel.IContainer components = null;

        public TabControl tabFlyOut;
        public TabPage pFlyOutTransOptions;
        private TableLayoutPanel tlpFlyOutTransOptions;
        public Button btnEditTrans;
        public Button btnRemoveTrans;
        private Timer t1;
        private Timer tHideFlyout;
        private Label label1;
        private TableLayoutPanel tlpFlayOut;
        public Label lblFlyOutHeading;
        public Button btnOK;

        /// <summary>
        /// The caller must be a frmMain. Any other form leaves mainForm null, and every handler and
        /// timer tick reads it.
        /// </summary>
        public frmFlyOut(Form callingForm)
        {
            mainForm = callingForm as frmMain;
            InitializeComponent();
        }

        #region Trans Options
        private void btnEditTrans_Click(object sender, EventArgs e)
        {
            this.Hide();
            string errMsg = string.Empty;

            // The state is set to edit before loading, and the layout is set before
            // SetButtonBarState, which reads both to pick the screen and the "(Edit)" title. If
            // the type is neither cashup nor deposit, errMsg stays empty and no message is shown.
            if (mainForm.CurrTransType == frmMain.transType.cashup)
            {
                mainForm.ClearCashUpDetails(true);
                mainForm.CurrTransState = frmMain.transState.edit;
                errMsg = mainForm.LoadSelectedCashUp();
                mainForm.CurrScreenLayout = frmMain.screenLayout.CashUp;
            }
            else if (mainForm.CurrTransType == frmMain.transType.deposit)
            {
                mainForm.ClearDeposit();
                mainForm.CurrTransState = frmMain.transState.edit;
                errMsg = mainForm.LoadSelectedDeposit();
                mainForm.CurrScreenLayout = frmMain.screenLayout.Deposit;
            }
            mainForm.SetButtonBarState();

            if (errMsg.Length > 0)
                mainForm.ShowMessage("Problem loading transaction", errMsg, "&OK", string.Empty, true, false, false, frmMain.MessageColor.Red);
        }

        private void btnRemoveTrans_Click(object sender, EventArgs e)
        {
            this.Hide();

            if (mainForm.CurrTransType == frmMain.transType.cashup) mainForm.RemoveSelectedCashUp();
            else if (mainForm.CurrTransType == frmMain.transType.deposit) mainForm.RemoveSelectedDeposit();
        }
        #endregion

        #region Form Events
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Hide();
            hideFlyout = true;
        }

        private void frmFlyOut_Activated(object sender, EventArgs e)
        {
            // Both Activated and VisibleChanged call this. The Enabled check keeps a second event
            // from restarting a slide that is already running.
            if (!t1.Enabled) t1.Start();
        }

        private void frmFlyOut_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets these keys reach the form even while a button has focus. Escape
            // hides the panel at once, without the slide-out. F9 does nothing while OK is hidden,
            // as it is for transaction options.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    Hide();
                    break;
                case Keys.F9:
                    if (btnOK.Visible) btnOK.PerformClick();
                    break;
            }
        }
        #endregion

        #region Show and hide Fly-out
        private void t1_Tick(object sender, EventArgs e)
        {
            // Example: the main form is 1000 wide and the panel is 480, starting at 1480 as
            // ShowTransOptions places it. The target is 520, which is reached after 16 ticks of
            // 60. When the gap is not a multiple of 60, the last step passes the target and the
            // slide stops there.
            if (this.Left > mainForm.Width - this.Width)
            {
                this.Left -= 60;
                // slidingOut stays true until the tick that finds the target, so HideFlyout
                // ignores requests during the slide-in.
                slidingOut = true;
            }
            else
            {
                t1.Stop();
                slidingOut = false;
            }
        }

        private void tHideFlyout_Tick(object sender, EventArgs e)
        {
            if (this.Left < mainForm.Width)
            {
                this.Left += 60;
            }
            else
            {
                tHideFlyout.Stop();
                this.Visible = false;
            }
        }

        /// <summary>
        /// A hide request is dropped while the panel is sliding in or while a hide is already
        /// running.
        /// </summary>
        public void HideFlyout()
        {
            if (!this.slidingOut)
            {
                if (!tHideFlyout.Enabled)
                    tHideFlyout.Start();
            }
        }
        #endregion

        /// <summary>
        /// components owns both timers, so disposing the form disposes them too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each option button is 312 wide with 15-pixel margins on both sides, which together fill
        /// the 342-pixel middle column of the options table.
        /// </summary>
        private Button NewOptionButton(string name, string text, EventHandler click)
        {
            Button btn = new Button();
            btn.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btn.AutoSize = true;
            btn.BackColor = Color.FromArgb(1, 75, 94);
            btn.FlatAppearance.BorderSize = 0;
            btn.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
            btn.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
            btn.FlatStyle = FlatStyle.Flat;
            btn.Font = new Font("Segoe UI", 11F);
            btn.ForeColor = Color.White;
            btn.Margin = new Padding(15, 10, 15, 10);
            btn.Name = name;
            btn.Padding = new Padding(3);
            btn.Size = new Size(312, 36);
            btn.Text = text;
            btn.UseVisualStyleBackColor = false;
            btn.Click += click;
            return btn;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabFlyOut = new TabControl();
            this.pFlyOutTransOptions = new TabPage();
            this.tlpFlyOutTransOptions = new TableLayoutPanel();
            this.btnEditTrans = NewOptionButton("btnEditTrans", "Edit", new EventHandler(this.btnEditTrans_Click));
            this.btnRemoveTrans = NewOptionButton("btnRemoveTrans", "Remove", new EventHandler(this.btnRemoveTrans_Click));
            this.t1 = new Timer(this.components);
            this.tHideFlyout = new Timer(this.components);
            this.label1 = new Label();
            this.tlpFlayOut = new TableLayoutPanel();
            this.btnOK = new Button();
            this.lblFlyOutHeading = new Label();
            this.SuspendLayout();
            // 
            // tabFlyOut
            // 
            this.tabFlyOut.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabFlyOut.Appearance = TabAppearance.FlatButtons;
            this.tabFlyOut.Controls.Add(this.pFlyOutTransOptions);
            this.tabFlyOut.ItemSize = new Size(2, 1);
            this.tabFlyOut.Location = new Point(-5, 104);
            this.tabFlyOut.Name = "tabFlyOut";
            this.tabFlyOut.Size = new Size(493, 504);
            // 
            // pFlyOutTransOptions
            // 
            this.pFlyOutTransOptions.BackColor = Color.FromArgb(1, 65, 81);
            this.pFlyOutTransOptions.Controls.Add(this.tlpFlyOutTransOptions);
            this.pFlyOutTransOptions.Name = "pFlyOutTransOptions";
            this.pFlyOutTransOptions.Text = "Options";
            // 
            // tlpFlyOutTransOptions
            // 
            this.tlpFlyOutTransOptions.Dock = DockStyle.Fill;
            this.tlpFlyOutTransOptions.ColumnCount = 3;
            this.tlpFlyOutTransOptions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpFlyOutTransOptions.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 342F));
            this.tlpFlyOutTransOptions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpFlyOutTransOptions.RowCount = 4;
            this.tlpFlyOutTransOptions.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.tlpFlyOutTransOptions.RowStyles.Add(new RowStyle());
            this.tlpFlyOutTransOptions.RowStyles.Add(new RowStyle());
            this.tlpFlyOutTransOptions.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpFlyOutTransOptions.Controls.Add(this.btnEditTrans, 1, 1);
            this.tlpFlyOutTransOptions.Controls.Add(this.btnRemoveTrans, 1, 2);
            this.tlpFlyOutTransOptions.Name = "tlpFlyOutTransOptions";
            // 
            // t1
            // 
            this.t1.Interval = 10;
            this.t1.Tick += new EventHandler(this.t1_Tick);
            // 
            // tHideFlyout
            // 
            this.tHideFlyout.Interval = 10;
            this.tHideFlyout.Tick += new EventHandler(this.tHideFlyout_Tick);
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label1.BackColor = Color.FromArgb(1, 65, 81);
            this.label1.Location = new Point(-8, 101);
            this.label1.Name = "label1";
            this.label1.Size = new Size(496, 8);
            // 
            // tlpFlayOut
            // 
            this.tlpFlayOut.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tlpFlayOut.BackColor = Color.FromArgb(1, 65, 81);
            this.tlpFlayOut.ColumnCount = 3;
            this.tlpFlayOut.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            this.tlpFlayOut.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpFlayOut.ColumnStyles.Add(new ColumnStyle());
            this.tlpFlayOut.Controls.Add(this.btnOK, 2, 0);
            this.tlpFlayOut.Controls.Add(this.lblFlyOutHeading, 1, 0);
            this.tlpFlayOut.Location = new Point(0, 0);
            this.tlpFlayOut.Name = "tlpFlayOut";
            this.tlpFlayOut.RowCount = 1;
            this.tlpFlayOut.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpFlayOut.Size = new Size(480, 100);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.None;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
            this.btnOK.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Font = new Font("Segoe UI", 11F);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Image = CashUp.Properties.Resources.OK;
            this.btnOK.ImageAlign = ContentAlignment.TopCenter;
            this.btnOK.Margin = new Padding(3, 3, 15, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(60, 85);
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = ContentAlignment.BottomCenter;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // lblFlyOutHeading
            // 
            this.lblFlyOutHeading.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblFlyOutHeading.BackColor = Color.FromArgb(1, 65, 81);
            this.lblFlyOutHeading.Font = new Font("Segoe UI Light", 20F);
            this.lblFlyOutHeading.ForeColor = Color.White;
            this.lblFlyOutHeading.Name = "lblFlyOutHeading";
            this.lblFlyOutHeading.Text = "Header";
            this.lblFlyOutHeading.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // frmFlyOut
            // 
            this.BackColor = Color.FromArgb(1, 65, 81);
            this.ClientSize = new Size(480, 601);
            this.Controls.Add(this.tlpFlayOut);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tabFlyOut);
            this.Font = new Font("Segoe UI", 9F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frmFlyOut";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "frmFlyOut";
            this.Activated += new EventHandler(this.frmFlyOut_Activated);
            // Slides in on showing too, where the window manager gives no activation.
            this.VisibleChanged += new EventHandler(this.frmFlyOut_Activated);
            this.KeyDown += new KeyEventHandler(this.frmFlyOut_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
