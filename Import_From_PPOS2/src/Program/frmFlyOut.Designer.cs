using System;
using System.Drawing;
using System.Windows.Forms;

namespace Program
{
    public class frmFlyOut : Form
    {
        public enum Caller
        {
            NA
        }

        public TabControl tabFlyOut;
        private Timer t1;
        private Label label1;
        private TableLayoutPanel tlpFlayOut;
        public Label lblFlyOutHeading;
        public TabPage pFlyOutTodo;
        public TableLayoutPanel tlpFlyOutToolsMenu;
        public Button btn1;
        public Button btnOK;
        public Button btn3;
        public Button btn2;

        [System.Runtime.InteropServices.DllImport("User32")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        [System.Runtime.InteropServices.DllImport("User32")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        public void GotoMainMenu()
        {
            foreach (System.Diagnostics.Process process in System.Diagnostics.Process.GetProcesses())
            {
                if (process.ProcessName == "PPOS")
                {
                    ShowWindow(process.MainWindowHandle, 3);
                    SetForegroundWindow(process.MainWindowHandle);
                }
            }
        }
        public Color backColor = Color.FromArgb(1, 65, 81);
        public Color mouseOverColor = Color.FromArgb(21, 85, 101);
        public Color mouseDownColor = Color.FromArgb(0, 45, 61);

        public Caller flyOutReason = Caller.NA;

        public bool flyOutWasVisibleOnMessage = false;
        public string selTransID = String.Empty;
        public bool isVatRegistered = false;

        frmMain mainForm = null;

        private System.ComponentModel.IContainer components = null;

        public frmFlyOut()
        {
            InitializeComponent();
        }

        public frmFlyOut(Form callingForm)
        {
            mainForm = callingForm as frmMain;
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {

        }

        private void frmFlyOut_Activated(object sender, EventArgs e)
        {
            if (!t1.Enabled) t1.Start();
        }

        private void t1_Tick(object sender, EventArgs e)
        {
            if (!(Left > mainForm.Width - Width)) t1.Stop();
            else Left -= 60;
        }

        private void frmFlyOut_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    Hide();
                    break;
                case Keys.F9:
                    btnOK.PerformClick();
                    break;
            }
        }

        private void btnFlyOutConfProgram_Click(object sender, EventArgs e)
        {
            mainForm.SetButtonBarState(frmMain.btnBarStates.ConfProgram);
            Hide();
        }

        private void frmFlyOut_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFlyOut));
            this.tabFlyOut = new TabControl();
            this.pFlyOutTodo = new TabPage();
            this.tlpFlyOutToolsMenu = new TableLayoutPanel();
            this.btn1 = new Button();
            this.btn2 = new Button();
            this.btn3 = new Button();
            this.t1 = new Timer(this.components);
            this.label1 = new Label();
            this.tlpFlayOut = new TableLayoutPanel();
            this.btnOK = new Button();
            this.lblFlyOutHeading = new Label();
            this.tabFlyOut.SuspendLayout();
            this.pFlyOutTodo.SuspendLayout();
            this.tlpFlyOutToolsMenu.SuspendLayout();
            this.tlpFlayOut.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabFlyOut
            // 
            this.tabFlyOut.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabFlyOut.Appearance = TabAppearance.FlatButtons;
            this.tabFlyOut.Controls.Add(this.pFlyOutTodo);
            this.tabFlyOut.ItemSize = new Size(2, 1);
            this.tabFlyOut.Location = new Point(-5, 104);
            this.tabFlyOut.Name = "tabFlyOut";
            this.tabFlyOut.SelectedIndex = 0;
            this.tabFlyOut.Size = new Size(493, 504);
            this.tabFlyOut.TabIndex = 0;
            // 
            // pFlyOutTodo
            // 
            this.pFlyOutTodo.BackColor = Color.FromArgb(1, 65, 81);
            this.pFlyOutTodo.Controls.Add(this.tlpFlyOutToolsMenu);
            this.pFlyOutTodo.Location = new Point(4, 5);
            this.pFlyOutTodo.Name = "pFlyOutTodo";
            this.pFlyOutTodo.Size = new Size(485, 495);
            this.pFlyOutTodo.TabIndex = 7;
            this.pFlyOutTodo.Text = "Todo";
            // 
            // tlpFlyOutToolsMenu
            // 
            this.tlpFlyOutToolsMenu.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tlpFlyOutToolsMenu.AutoSize = true;
            this.tlpFlyOutToolsMenu.ColumnCount = 3;
            this.tlpFlyOutToolsMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpFlyOutToolsMenu.ColumnStyles.Add(new ColumnStyle());
            this.tlpFlyOutToolsMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpFlyOutToolsMenu.Controls.Add(this.btn1, 1, 1);
            this.tlpFlyOutToolsMenu.Controls.Add(this.btn2, 1, 2);
            this.tlpFlyOutToolsMenu.Controls.Add(this.btn3, 1, 3);
            this.tlpFlyOutToolsMenu.Location = new Point(0, 0);
            this.tlpFlyOutToolsMenu.Name = "tlpFlyOutToolsMenu";
            this.tlpFlyOutToolsMenu.RowCount = 5;
            this.tlpFlyOutToolsMenu.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.tlpFlyOutToolsMenu.RowStyles.Add(new RowStyle());
            this.tlpFlyOutToolsMenu.RowStyles.Add(new RowStyle());
            this.tlpFlyOutToolsMenu.RowStyles.Add(new RowStyle());
            this.tlpFlyOutToolsMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpFlyOutToolsMenu.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpFlyOutToolsMenu.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpFlyOutToolsMenu.Size = new Size(480, 464);
            this.tlpFlyOutToolsMenu.TabIndex = 1;
            // 
            // btn1
            // 
            this.btn1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.btn1.AutoSize = true;
            this.btn1.BackColor = Color.FromArgb(1, 75, 94);
            this.btn1.DialogResult = DialogResult.Cancel;
            this.btn1.FlatAppearance.BorderSize = 0;
            this.btn1.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
            this.btn1.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
            this.btn1.FlatStyle = FlatStyle.Flat;
            this.btn1.Font = new Font("Segoe UI", 11F);
            this.btn1.ForeColor = Color.White;
            this.btn1.ImageAlign = ContentAlignment.MiddleLeft;
            this.btn1.Location = new Point(84, 42);
            this.btn1.Margin = new Padding(15, 10, 15, 10);
            this.btn1.Name = "btn1";
            this.btn1.Padding = new Padding(3);
            this.btn1.Size = new Size(312, 36);
            this.btn1.TabIndex = 6;
            this.btn1.Text = "Future Use";
            this.btn1.UseVisualStyleBackColor = false;
            // 
            // btn2
            // 
            this.btn2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.btn2.AutoSize = true;
            this.btn2.BackColor = Color.FromArgb(1, 75, 94);
            this.btn2.DialogResult = DialogResult.Cancel;
            this.btn2.FlatAppearance.BorderSize = 0;
            this.btn2.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
            this.btn2.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
            this.btn2.FlatStyle = FlatStyle.Flat;
            this.btn2.Font = new Font("Segoe UI", 11F);
            this.btn2.ForeColor = Color.White;
            this.btn2.ImageAlign = ContentAlignment.MiddleLeft;
            this.btn2.Location = new Point(84, 98);
            this.btn2.Margin = new Padding(15, 10, 15, 10);
            this.btn2.Name = "btn2";
            this.btn2.Padding = new Padding(3);
            this.btn2.Size = new Size(312, 36);
            this.btn2.TabIndex = 10;
            this.btn2.Text = "Future Use";
            this.btn2.UseVisualStyleBackColor = false;
            // 
            // btn3
            // 
            this.btn3.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.btn3.AutoSize = true;
            this.btn3.BackColor = Color.FromArgb(1, 75, 94);
            this.btn3.DialogResult = DialogResult.Cancel;
            this.btn3.FlatAppearance.BorderSize = 0;
            this.btn3.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
            this.btn3.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
            this.btn3.FlatStyle = FlatStyle.Flat;
            this.btn3.Font = new Font("Segoe UI", 11F);
            this.btn3.ForeColor = Color.White;
            this.btn3.ImageAlign = ContentAlignment.MiddleLeft;
            this.btn3.Location = new Point(84, 154);
            this.btn3.Margin = new Padding(15, 10, 15, 10);
            this.btn3.Name = "btn3";
            this.btn3.Padding = new Padding(3);
            this.btn3.Size = new Size(312, 36);
            this.btn3.TabIndex = 9;
            this.btn3.Text = "Future Use";
            this.btn3.UseVisualStyleBackColor = false;
            // 
            // t1
            // 
            this.t1.Interval = 10;
            this.t1.Tick += new EventHandler(this.t1_Tick);
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label1.BackColor = Color.FromArgb(1, 65, 81);
            this.label1.Location = new Point(-8, 101);
            this.label1.Name = "label1";
            this.label1.Size = new Size(496, 8);
            this.label1.TabIndex = 3;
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
            this.tlpFlayOut.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.None;
            this.btnOK.AutoSize = true;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
            this.btnOK.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Font = new Font("Segoe UI", 11F);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Image = ((Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageAlign = ContentAlignment.TopCenter;
            this.btnOK.Location = new Point(405, 7);
            this.btnOK.Margin = new Padding(3, 3, 15, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(60, 85);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // lblFlyOutHeading
            // 
            this.lblFlyOutHeading.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblFlyOutHeading.AutoSize = true;
            this.lblFlyOutHeading.BackColor = Color.FromArgb(1, 65, 81);
            this.lblFlyOutHeading.Font = new Font("Segoe UI Light", 20F);
            this.lblFlyOutHeading.ForeColor = Color.White;
            this.lblFlyOutHeading.Location = new Point(43, 0);
            this.lblFlyOutHeading.Name = "lblFlyOutHeading";
            this.lblFlyOutHeading.Size = new Size(356, 100);
            this.lblFlyOutHeading.TabIndex = 6;
            this.lblFlyOutHeading.Text = "Header";
            this.lblFlyOutHeading.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // frmFlyOut
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(1, 65, 81);
            this.ClientSize = new Size(480, 601);
            this.Controls.Add(this.tlpFlayOut);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tabFlyOut);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "frmFlyOut";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "frmFlyOut";
            this.Activated += new EventHandler(this.frmFlyOut_Activated);
            this.FormClosed += new FormClosedEventHandler(this.frmFlyOut_FormClosed);
            this.KeyDown += new KeyEventHandler(this.frmFlyOut_KeyDown);
            this.tabFlyOut.ResumeLayout(false);
            this.pFlyOutTodo.ResumeLayout(false);
            this.pFlyOutTodo.PerformLayout();
            this.tlpFlyOutToolsMenu.ResumeLayout(false);
            this.tlpFlyOutToolsMenu.PerformLayout();
            this.tlpFlayOut.ResumeLayout(false);
            this.tlpFlayOut.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
