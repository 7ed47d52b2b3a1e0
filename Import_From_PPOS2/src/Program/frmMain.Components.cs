/*
 * Queues menu items as rows in itemData, and ShowPopup turns them into labels and buttons on a
 * borderless pop-up form placed next to the control that opened it. Clicking a button or pressing
 * Escape only hides that form, so it can be shown again. InitializePopUp must run once before the
 * first item is queued. Each ShowPopup call empties the queue, so items must be added again before
 * every showing. The form layout itself is a header strip of command buttons above a tab control
 * that holds a loading page and the main page.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Program
{
    // The designer code and the members frmMain's other files use: the readers, the flyout,
    // the notify timers and the pop-up menu.
    partial class frmMain
    {
        public frmFlyOut Rightflyout;
        public MySqlDataReader drMySql;
        /// <summary>
        /// The import steps use this reader, and ImportFromPPOS2 closes it if a step fails while it
        /// is still open.
        /// </summary>
        MySqlDataReader rdImport;
        System.Windows.Forms.Timer tNotifyWait;
        System.Windows.Forms.Timer tNotifyHide;

        #region Pop-up Menu

        /// <summary>
        /// Rows are added by position, so the column order here must stay the order in which
        /// AddPopupButton and AddPopupLabel pass their values.
        /// </summary>
        private void InitializePopUp()
        {
            itemData.Columns.Add("ItemType", typeof(itemType));
            itemData.Columns.Add("ItemName", typeof(string));
            itemData.Columns.Add("ItemTag", typeof(string));
            itemData.Columns.Add("ItemWidth", typeof(int));
            itemData.Columns.Add("AddButtonClickEvent", typeof(bool));
            itemData.Columns.Add("AddComboClickEvent", typeof(bool));

            flpMenu.BackColor = Color.Transparent;
            flpMenu.AutoSize = true;
            flpMenu.Dock = DockStyle.Fill;
            flpMenu.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flpMenu.FlowDirection = FlowDirection.TopDown;
            flpMenu.BorderStyle = BorderStyle.FixedSingle;

            frmPopupMenu.ShowInTaskbar = false;
            frmPopupMenu.FormBorderStyle = FormBorderStyle.None;
            frmPopupMenu.Visible = false;
            frmPopupMenu.AutoSize = true;
            frmPopupMenu.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // With KeyPreview set, Escape reaches frmMenu_KeyDown even while a menu button has
            // focus.
            frmPopupMenu.KeyDown += new KeyEventHandler(frmMenu_KeyDown);
            frmPopupMenu.KeyPreview = true;
            // The start position is Manual so that the Location set by ShowPopup is kept.
            frmPopupMenu.StartPosition = FormStartPosition.Manual;
            frmPopupMenu.Controls.Add(flpMenu);
        }

        public void AddPopupButton(string ItemName, string ItemTag, int ItemWidth, bool AddButtonClickEvent, bool AddComboClickEvent)
        {
            itemData.Rows.Add(new object[] { itemType.Button, ItemName, ItemTag, ItemWidth, AddButtonClickEvent, AddComboClickEvent });
        }

        public void AddPopupLabel(string ItemName)
        {
            // Width 0 and the false flags only fill the row, because ShowPopup reads them for
            // buttons alone.
            itemData.Rows.Add(new object[] { itemType.Label, ItemName, String.Empty, 0, false, false });
        }

        /// <summary>
        /// At least one item must be queued first, because the first item is selected after showing
        /// and an empty menu has no item 0. A scheme other than MainForm or FlyOut leaves the
        /// colors from the previous showing.
        /// </summary>
        public void ShowPopup(Control Caller, Control ContainingControl, IWin32Window Owner, menuLocation MenuLocation, colorScheme ColorScheme, menuOffset MenuOffset)
        {
            // The form is hidden and cleared first so that a menu that is already open gets
            // rebuilt instead of gaining extra items.
            frmPopupMenu.Visible = false;
            callingControl = Caller;
            flpMenu.Controls.Clear();
            if (ColorScheme == colorScheme.MainForm)
                frmPopupMenu.BackColor = StyleColorPlusX(5, schemeBackColor);
            else if (ColorScheme == colorScheme.FlyOut)
                frmPopupMenu.BackColor = StyleColorPlusX(5, Rightflyout.backColor);
            foreach (DataRow dr in itemData.Rows)
            {
                if ((itemType)dr["ItemType"] == itemType.Label)
                {
                    Label lblMenuLabel = new Label();
                    lblMenuLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    lblMenuLabel.AutoSize = true;
                    lblMenuLabel.Font = new Font("Segoe UI", 11, FontStyle.Regular);
                    lblMenuLabel.ForeColor = Color.FromArgb(255, 119, 40);
                    lblMenuLabel.Margin = new Padding(0, 0, 0, 8);
                    lblMenuLabel.TextAlign = ContentAlignment.MiddleLeft;
                    lblMenuLabel.Text = dr["ItemName"].ToString();
                    flpMenu.Controls.Add(lblMenuLabel);
                }
                else
                {
                    Button btnMenuButton = new Button();
                    btnMenuButton.FlatStyle = FlatStyle.Flat;
                    if (ColorScheme == colorScheme.MainForm)
                    {
                        btnMenuButton.FlatAppearance.MouseOverBackColor = schemeMouseOver;
                        btnMenuButton.FlatAppearance.MouseDownBackColor = schemeMouseDown;
                        btnMenuButton.BackColor = StyleColorPlusX(5, schemeBackColor);
                    }
                    else if (ColorScheme == colorScheme.FlyOut)
                    {
                        btnMenuButton.FlatAppearance.MouseOverBackColor = Rightflyout.mouseOverColor;
                        btnMenuButton.FlatAppearance.MouseDownBackColor = Rightflyout.mouseDownColor;
                        btnMenuButton.BackColor = StyleColorPlusX(5, Rightflyout.backColor);
                    }
                    btnMenuButton.FlatAppearance.BorderSize = 0;
                    btnMenuButton.Text = dr["ItemName"].ToString();
                    btnMenuButton.Tag = dr["ItemTag"].ToString();
                    btnMenuButton.Font = new Font("Segoe UI", 11, FontStyle.Regular);
                    btnMenuButton.TextAlign = ContentAlignment.MiddleLeft;
                    btnMenuButton.ForeColor = Color.White;
                    btnMenuButton.Margin = new Padding(0, 0, 0, 0);
                    btnMenuButton.AutoSize = true;
                    // A width of 0 keeps the button's auto size, and a positive width sets it.
                    if (Convert.ToInt32(dr["ItemWidth"].ToString()) > 0)
                        btnMenuButton.Width = Convert.ToInt32(dr["ItemWidth"].ToString());
                    btnMenuButton.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    btnMenuButton.Height = 40;
                    // Both flags may be set, and then both handlers run on one click.
                    if (Convert.ToBoolean(dr["AddButtonClickEvent"].ToString()))
                        btnMenuButton.Click += new EventHandler(PopupButton_Click);
                    if (Convert.ToBoolean(dr["AddComboClickEvent"].ToString()))
                        btnMenuButton.Click += new EventHandler(PopupCombo_Click);
                    flpMenu.Controls.Add(btnMenuButton);
                }
            }
            // Caller.Location is relative to ContainingControl, so converting it through
            // ContainingControl gives the caller's position on screen.
            Point menuPt = ContainingControl.PointToScreen(Caller.Location);
            // A Left offset lines up the left edges, and any other offset lines up the right
            // edges. For example, a menu 200 wide over a caller 80 wide at screen x 500 starts at
            // 500 - 120 = 380.
            int xPos = MenuOffset == menuOffset.Left ? menuPt.X : menuPt.X - (frmPopupMenu.Width - Caller.Width);
            if (MenuLocation == menuLocation.BellowCaller)
                frmPopupMenu.Location = new Point(xPos, menuPt.Y + Caller.Height + 2);
            else
                frmPopupMenu.Location = new Point(xPos, menuPt.Y);
            // Clearing the rows here means the items queued for this menu never carry over to the
            // next one.
            itemData.Rows.Clear();
            frmPopupMenu.Show();
            // Focusing the first item lets the menu be used from the keyboard straight away.
            flpMenu.Controls[0].Select();
        }

        private void PopupButton_Click(object sender, EventArgs e)
        {
            // Tags are lowercased so matching ignores case, and any other tag only hides the menu.
            switch (((Button)sender).Tag.ToString().ToLower())
            {
                case "goto_main_menu":
                    Rightflyout.GotoMainMenu();
                    break;
            }
            frmPopupMenu.Visible = false;
        }

        private void PopupCombo_Click(object sender, EventArgs e)
        {
            // callingControl is the Caller from the last ShowPopup, so the chosen button's trimmed
            // text becomes that control's text.
            if (sender.GetType() == typeof(Button))
                callingControl.Text = ((Button)sender).Text.Trim();
            frmPopupMenu.Visible = false;
        }

        private void frmMenu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                frmPopupMenu.Visible = false;
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// tabMain's 1-pixel tab headers and its placement at x -5 keep the tab strip out of view,
        /// so pages are switched from code. The welcome page is added first and selected, so it
        /// shows until code selects the main page. btnTools and btnNext start hidden, and
        /// KeyPreview lets the form's key handlers see each key before the focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabMain = new System.Windows.Forms.TabControl();
            this.pWelcome = new System.Windows.Forms.TabPage();
            this.lblWelcome = new System.Windows.Forms.Label();
            this.pMain = new System.Windows.Forms.TabPage();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.lblImportInfo = new System.Windows.Forms.Label();
            this.chkImportAdvanced = new System.Windows.Forms.CheckBox();
            this.tlpMenu = new System.Windows.Forms.TableLayoutPanel();
            this.btnMinimize = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.lblMenuTitle = new System.Windows.Forms.Label();
            this.lblDivider1 = new System.Windows.Forms.Label();
            this.btnTools = new System.Windows.Forms.Button();
            this.lblDivider2 = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.tabMain.SuspendLayout();
            this.pWelcome.SuspendLayout();
            this.pMain.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.tlpMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMain.Controls.Add(this.pWelcome);
            this.tabMain.Controls.Add(this.pMain);
            this.tabMain.ItemSize = new System.Drawing.Size(1, 1);
            this.tabMain.Location = new System.Drawing.Point(-5, 100);
            this.tabMain.Margin = new System.Windows.Forms.Padding(0);
            this.tabMain.Name = "tabMain";
            this.tabMain.Padding = new System.Drawing.Point(0, 0);
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(1030, 632);
            this.tabMain.TabIndex = 1;
            this.tabMain.TabStop = false;
            // 
            // pWelcome
            // 
            this.pWelcome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.pWelcome.Controls.Add(this.lblWelcome);
            this.pWelcome.Location = new System.Drawing.Point(4, 5);
            this.pWelcome.Name = "pWelcome";
            this.pWelcome.Size = new System.Drawing.Size(1022, 623);
            this.pWelcome.TabIndex = 1;
            // 
            // lblWelcome
            // 
            this.lblWelcome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWelcome.Font = new System.Drawing.Font("Segoe UI Light", 20F);
            this.lblWelcome.ForeColor = System.Drawing.Color.White;
            this.lblWelcome.Name = "lblWelcome";
            this.lblWelcome.TabIndex = 0;
            this.lblWelcome.Text = "Busy loading, please wait...";
            this.lblWelcome.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pMain
            // 
            this.pMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.pMain.Controls.Add(this.tlpMain);
            this.pMain.Location = new System.Drawing.Point(4, 5);
            this.pMain.Name = "pMain";
            this.pMain.Size = new System.Drawing.Size(1022, 623);
            this.pMain.TabIndex = 0;
            // 
            // tlpMain
            // 
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.lblCompanyName, 0, 1);
            this.tlpMain.Controls.Add(this.lblImportInfo, 0, 2);
            this.tlpMain.Controls.Add(this.chkImportAdvanced, 0, 3);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 5;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tlpMain.TabIndex = 0;
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Font = new System.Drawing.Font("Segoe UI Light", 24F);
            this.lblCompanyName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.lblCompanyName.Margin = new System.Windows.Forms.Padding(10);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.TabIndex = 0;
            // 
            // lblImportInfo
            // 
            this.lblImportInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblImportInfo.AutoSize = true;
            this.lblImportInfo.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblImportInfo.ForeColor = System.Drawing.Color.White;
            this.lblImportInfo.Margin = new System.Windows.Forms.Padding(10);
            this.lblImportInfo.Name = "lblImportInfo";
            this.lblImportInfo.TabIndex = 1;
            this.lblImportInfo.Text = "Copies the sales, purchases, suppliers, journals, payments, transfers and orders of PPOS2 into this company.\nPress OK (F9) to start.";
            this.lblImportInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkImportAdvanced
            // 
            this.chkImportAdvanced.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkImportAdvanced.AutoSize = true;
            this.chkImportAdvanced.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkImportAdvanced.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.chkImportAdvanced.ForeColor = System.Drawing.Color.White;
            this.chkImportAdvanced.Name = "chkImportAdvanced";
            this.chkImportAdvanced.TabIndex = 2;
            this.chkImportAdvanced.Text = "Advanced";
            // 
            // tlpMenu
            // 
            this.tlpMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMenu.ColumnCount = 9;
            this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpMenu.Controls.Add(this.btnMinimize, 1, 0);
            this.tlpMenu.Controls.Add(this.btnPrev, 2, 0);
            this.tlpMenu.Controls.Add(this.lblMenuTitle, 3, 0);
            this.tlpMenu.Controls.Add(this.lblDivider1, 4, 0);
            this.tlpMenu.Controls.Add(this.btnTools, 5, 0);
            this.tlpMenu.Controls.Add(this.lblDivider2, 6, 0);
            this.tlpMenu.Controls.Add(this.btnNext, 7, 0);
            this.tlpMenu.Location = new System.Drawing.Point(0, 0);
            this.tlpMenu.Name = "tlpMenu";
            this.tlpMenu.RowCount = 1;
            this.tlpMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMenu.Size = new System.Drawing.Size(1020, 100);
            this.tlpMenu.TabIndex = 2;
            // 
            // btnMinimize
            // 
            this.btnMinimize.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnMinimize.FlatAppearance.BorderSize = 0;
            this.btnMinimize.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.btnMinimize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btnMinimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMinimize.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnMinimize.ForeColor = System.Drawing.Color.White;
            this.btnMinimize.Image = global::Import_From_PPOS2.Properties.Resources.Minimize;
            this.btnMinimize.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnMinimize.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.btnMinimize.Name = "btnMinimize";
            this.btnMinimize.Size = new System.Drawing.Size(54, 85);
            this.btnMinimize.TabIndex = 10;
            this.btnMinimize.Text = "Min";
            this.btnMinimize.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnMinimize.Click += new System.EventHandler(this.btnMinimize_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPrev.FlatAppearance.BorderSize = 0;
            this.btnPrev.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.btnPrev.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrev.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnPrev.ForeColor = System.Drawing.Color.White;
            this.btnPrev.Image = global::Import_From_PPOS2.Properties.Resources.Close;
            this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPrev.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(54, 85);
            this.btnPrev.TabIndex = 3;
            this.btnPrev.Text = "Close";
            this.btnPrev.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // lblMenuTitle
            // 
            this.lblMenuTitle.AutoEllipsis = true;
            this.lblMenuTitle.AutoSize = true;
            this.lblMenuTitle.Font = new System.Drawing.Font("Segoe UI Light", 42F);
            this.lblMenuTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.lblMenuTitle.Margin = new System.Windows.Forms.Padding(10);
            this.lblMenuTitle.Name = "lblMenuTitle";
            this.lblMenuTitle.TabIndex = 11;
            this.lblMenuTitle.Text = "Import from PPOS2";
            this.lblMenuTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDivider1
            // 
            this.lblDivider1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblDivider1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.lblDivider1.Margin = new System.Windows.Forms.Padding(0);
            this.lblDivider1.Name = "lblDivider1";
            this.lblDivider1.Size = new System.Drawing.Size(2, 85);
            this.lblDivider1.TabIndex = 1;
            // 
            // btnTools
            // 
            this.btnTools.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnTools.AutoSize = true;
            this.btnTools.Enabled = false;
            this.btnTools.FlatAppearance.BorderSize = 0;
            this.btnTools.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.btnTools.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btnTools.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTools.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnTools.ForeColor = System.Drawing.Color.White;
            this.btnTools.Image = global::Import_From_PPOS2.Properties.Resources.Down;
            this.btnTools.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTools.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.btnTools.Name = "btnTools";
            this.btnTools.Size = new System.Drawing.Size(84, 48);
            this.btnTools.TabIndex = 5;
            this.btnTools.Text = "Tools";
            this.btnTools.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTools.Visible = false;
            this.btnTools.Click += new System.EventHandler(this.btnTools_Click);
            // 
            // lblDivider2
            // 
            this.lblDivider2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblDivider2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.lblDivider2.Margin = new System.Windows.Forms.Padding(0);
            this.lblDivider2.Name = "lblDivider2";
            this.lblDivider2.Size = new System.Drawing.Size(2, 85);
            this.lblDivider2.TabIndex = 2;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnNext.ForeColor = System.Drawing.Color.White;
            this.btnNext.Image = global::Import_From_PPOS2.Properties.Resources.OK;
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNext.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(54, 85);
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = "OK";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNext.Visible = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.ClientSize = new System.Drawing.Size(1020, 725);
            this.ControlBox = false;
            this.Controls.Add(this.tlpMenu);
            this.Controls.Add(this.tabMain);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "frmMain";
            this.Text = "Import from PPOS2";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.frmMain_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmMain_KeyPress);
            this.tabMain.ResumeLayout(false);
            this.pWelcome.ResumeLayout(false);
            this.pMain.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.tlpMenu.ResumeLayout(false);
            this.tlpMenu.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage pWelcome;
        private System.Windows.Forms.Label lblWelcome;
        private System.Windows.Forms.TabPage pMain;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.Label lblImportInfo;
        private System.Windows.Forms.CheckBox chkImportAdvanced;
        private System.Windows.Forms.TableLayoutPanel tlpMenu;
        private System.Windows.Forms.Button btnMinimize;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Label lblMenuTitle;
        private System.Windows.Forms.Label lblDivider1;
        private System.Windows.Forms.Button btnTools;
        private System.Windows.Forms.Label lblDivider2;
        /// <summary>
        /// This button is public, unlike the other controls, so code outside frmMain can reach it.
        /// </summary>
        public System.Windows.Forms.Button btnNext;
    }
}
