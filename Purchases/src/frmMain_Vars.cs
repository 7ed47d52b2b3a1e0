/*
 * Declares the controls and grid columns of the main purchases form, and builds a keyboard-driven
 * popup menu on a separate borderless form. InitializePopUp must run once first to define the
 * itemData columns and set up flpMenu and frmPopupMenu. Callers then queue rows with the AddPopup*
 * methods, each of which increments controlCount, and call ShowPopup. ShowPopup turns the queued
 * rows into controls, sizes and places the popup next to the calling control, and then empties the
 * queue. Button clicks either run an action chosen by the button's Tag or copy the button's text
 * back into the calling control, and a text box does the same when Enter is pressed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Program
{
    public partial class frmMain : Form
    {
        public const string programName = "Purchases";
        public const string btnSupplierSearch_Label = "Suppliers";

        public MySql.Data.MySqlClient.MySqlDataReader drMySql;
        public frmFlyOut Rightflyout;

        //top level menu
        private TableLayoutPanel tlpMenu;
        private Button btnPrev;
        private Button btnTools;
        private Label label1;

        //main form container
        private TableLayoutPanel tlpMain;

        //pages
        private TabPage pWelcome;

        private TableLayoutPanel tlpWelcome;
        private Label lblWelcome;
        private Label lblWelcomeMsg;
        private Label label3;
        private Label label2;
        private Label label4;
        private Label lblSubTotal;

        private Button btnItemSearch;
        private TableLayoutPanel tlpItemSearch;
        private ImageList imageList1;
        private TableLayoutPanel tlpSupplierSearch;
        public Button btnSupplierSearch;
        public DataGridView grdTrans;
        public Label lblTransSlipNote;
        private Button btnAddItem;
        public TabControl tabMain;
        public TabPage pMain;
        public TabPage pSupplierSearch;
        public TabPage pItemSearch;
        public Label lblTotal;
        private Label lblTotVat;
        public DataGridView grdSuppliers;
        private Label label12;
        private Label label13;
        private TabPage pTransSearch;
        private TableLayoutPanel tlpTransSearch;
        private Button btnTransSearchSelection;
        public Button btnNext;
        public DataGridView grdItemSearch;

        public TabPage pTransRefundItemSelect;
        private TableLayoutPanel tlpTransRefundItemSelect;
        public DataGridView grdTransReturn;
        private TableLayoutPanel tlpTransReturnDetails;
        private Label label17;
        private Label lblTransReturnTotalIncl;
        private Label lblTransReturnTotQty;
        private Label label19;
        private Label lblTransReturnTotVat;
        private Label lblTransReturnTotalExcl;
        private Label lblTransReturnSummary;
        private Label lblTransReturnSupplierName;

        public Label lblTransSearchTotSelected;
        public Label lblTransSearchTotDue;
        private Button btnScan;
        private Button btnTransDetails;

        /// <summary>
        /// Must run exactly once, before any AddPopup* call. Adding the same column names a second
        /// time makes DataColumnCollection.Add throw. The column order here is the order that the
        /// object arrays in AddPopupButton, AddPopupLabel, AddPopupDivider and AddPopupTextBox rely
        /// on.
        /// </summary>
        private void InitializePopUp()
        {
            //define the columns for itemData datatable object

            itemData.Columns.Add("ItemType", typeof(itemType));
            itemData.Columns.Add("ItemName", typeof(string));
            itemData.Columns.Add("ItemTag", typeof(string));
            itemData.Columns.Add("ItemWidth", typeof(int));
            itemData.Columns.Add("AddButtonClickEvent", typeof(bool));
            itemData.Columns.Add("AddComboClickEvent", typeof(bool));

            //initialize the Flow Layout Panel

            flpMenu.AutoScroll = true;
            // TopDown flow with WrapContents off stacks every item in a single column. When
            // ShowPopup trims the popup's height to fit, AutoScroll lets the user scroll to the
            // items that no longer show.
            flpMenu.AutoSize = true;
            flpMenu.Dock = DockStyle.Fill;
            flpMenu.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flpMenu.FlowDirection = FlowDirection.TopDown;
            flpMenu.BorderStyle = BorderStyle.FixedSingle;
            flpMenu.WrapContents = false;

            //initialize frm that acts as the popupmenu

            frmPopupMenu.ShowInTaskbar = false;
            // The popup is a borderless, hidden form that has no taskbar entry. KeyPreview lets
            // frmMenu_KeyDown see Escape before the focused child does. Manual start position
            // makes Windows keep the Location that ShowPopup assigns.
            frmPopupMenu.FormBorderStyle = FormBorderStyle.None;
            frmPopupMenu.Visible = false;
            frmPopupMenu.KeyDown += frmMenu_KeyDown;
            frmPopupMenu.KeyPreview = true;
            frmPopupMenu.StartPosition = FormStartPosition.Manual;
            frmPopupMenu.Controls.Add(flpMenu);
        }

        public string[] confCustomValue1_lines;
        public string[] confCustomValue2_lines;
        public string[] confCustomValue3_lines;
        public string[] confCustomValue4_lines;
        public string[] confCustomValue5_lines;
        public string[] confCustomValue6_lines;

        /// <summary>
        /// Counts the items queued since the last ShowPopup. Every AddPopup* call adds one, and
        /// ShowPopup sets it back to 0 once the controls are built.
        /// </summary>
        public int ControlCount
        {
            get { return controlCount; }
            set { controlCount = value; }
        }

        public const string TotDueLabel_TotalDue = "Total Due:";
        public const string TotDueLabel_Change = "Change:";

        private const string AfterTransDo_Nothing = "do nothing";
        private const string AfterTransDo_Print = "print document";
        private const string AfterTransDo_Email = "email document";
        private const string AfterTransDo_SavePDF = "save document as pdf";

        [DllImport("User32")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("User32")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        public DataGridViewTextBoxColumn cSupplierName;
        public DataGridViewTextBoxColumn cSupplierBillingInfo;
        public DataGridViewTextBoxColumn cSupplierEmail;
        public DataGridViewTextBoxColumn cSupplierID;
        public DataGridViewTextBoxColumn cSupplierContactNo;
        public DataGridViewTextBoxColumn cSupplierTaxOnInvoice;
        public DataGridViewTextBoxColumn cSupplierNote;

        private Label lblStatementNote;
        private TextBox txtStatementNote;

        private ToolTip tt1;
        public TabPage pTransChoose;
        private TableLayoutPanel tlpTransChoose;
        private Button btnMinimize;

        private Label lblInvoiceNo;
        public Label lblInvoiceDate;
        public TextBox txtInvoiceNo;
        private DateTimePicker dtpInvoiceDate;
        private FlowLayoutPanel flpMain;
        public Label lblMenuTitle;
        public Label lblDivider2;
        public Label lblDivider1;
        public Button btnAddSupplier;
        public Button btnAdd;

        private MyControls.DelayTextBox txtTransSearch;
        public MyControls.DelayTextBox txtSupplierSearch;
        public MyControls.DelayTextBox txtItemSearch;
        public Button btnEdit;
        public Button btnRemove;

        private Timer tNotifyWait;
        private Timer tNotifyHide;

        #region Methods

        /// <summary>
        /// Adds a value to the popup menu.
        /// </summary>
        /// <param name="ItemName"></param>
        /// <param name="ItemTag"></param>
        /// <param name="ItemWidth"></param>
        /// <param name="AddButtonMouseUpEvent"></param>
        /// <param name="AddComboMouseUpEvent"></param>
        public void AddPopupButton(string ItemName, string ItemTag, int ItemWidth, bool AddButtonMouseUpEvent, bool AddComboMouseUpEvent)
        {
            // The two flags decide which handlers ShowPopup attaches to the button's Click event.
            // AddComboClickEvent attaches PopupCombo_Click, AddButtonClickEvent attaches
            // PopupButton_Click, and when both are true both handlers run on a click. ItemTag is
            // the key that PopupButton_Click switches on.
            itemData.Rows.Add(new object[] { itemType.Button, ItemName, ItemTag, ItemWidth, AddButtonMouseUpEvent, AddComboMouseUpEvent });
            controlCount++;
        }

        /// <summary>
        /// Adds a Label with value to the popup menu.
        /// </summary>
        /// <param name="ItemName"></param>
        public void AddPopupLabel(string ItemName, int itemWidth = 0)
        {
            // An itemWidth of 0, the default, makes ShowPopup auto-size the label. Any positive
            // value is used as a fixed width.
            itemData.Rows.Add(new object[] { itemType.Label, ItemName, string.Empty, itemWidth, false, false });
            controlCount++;
        }

        /// <summary>
        /// Adds a divider to the popup menu.
        /// </summary>
        public void AddPopupDivider()
        {
            // A divider has no text or width of its own. ShowPopup draws it as a thin white label
            // whose width is set by the menuWidth mode.
            itemData.Rows.Add(new object[] { itemType.Divider, string.Empty, string.Empty, 0, false, false });
            controlCount++;
        }

        /// <summary>
        /// Adds a Textbox Control to the popup menu.
        /// </summary>
        /// <param name="ItemWidth"></param>
        public void AddPopupTextBox(int ItemWidth)
        {
            // ItemWidth is the full slot width. ShowPopup subtracts vertScrollWidth and a further
            // 10 pixels, which cover the text box's 5-pixel left and right margins.
            itemData.Rows.Add(new object[] { itemType.TextBox, string.Empty, string.Empty, ItemWidth, false, false });
            controlCount++;
        }

        /// <summary>
        /// Display itemData in the form and show frmPopupMenu.
        /// </summary>
        public void ShowPopup(Control Caller, menuLocation MenuLocation, colorScheme ColorScheme, menuOffset MenuOffset, menuWidth MenuWidth)
        {
            // Hidden first so that the popup is not visible while its controls are torn down and
            // rebuilt.
            frmPopupMenu.Visible = false;
            // Kept so that PopupCombo_Click and txtBox_KeyDown can later write the chosen text
            // back into the control that opened the menu.
            callingControl = Caller;
            // Controls.Clear only removes controls and does not dispose them, so they are copied
            // to an array and disposed one by one afterwards.
            var oldControls = flpMenu.Controls.Cast<Control>().ToArray();
            flpMenu.Controls.Clear();
            foreach (var oldControl in oldControls)
            {
                var oldFont = oldControl.Font;
                oldControl.Dispose();
                // Labels, buttons and text boxes are each given their own new Font, and those
                // fonts are disposed here. A divider never gets a font, so once it is detached it
                // reports the shared Control.DefaultFont, which must never be disposed.
                if (oldFont != Control.DefaultFont)
                    oldFont.Dispose();
            }
            if (ColorScheme == colorScheme.MainForm)
                frmPopupMenu.BackColor = this.StyleColorPlusX(5, schemeBackColor);
            else if (ColorScheme == colorScheme.FlyOut)
                frmPopupMenu.BackColor = this.StyleColorPlusX(5, Rightflyout.backColor);
            // Rows are turned into controls in queue order, so the order of the AddPopup* calls is
            // the order of the menu items from top to bottom.
            foreach (DataRow row in itemData.Rows)
            {
                if ((itemType)row["ItemType"] == itemType.Divider)
                {
                    var lbl = new Label();
                    lbl.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                    lbl.AutoSize = true;
                    lbl.BackColor = Color.White;
                    lbl.Height = 2;
                    lbl.Margin = new Padding(0, 0, 0, 8);
                    if (MenuWidth == menuWidth.Auto)
                        lbl.AutoSize = true;
                    else
                        lbl.Width = Caller.Width - vertScrollWidth;

                    flpMenu.Controls.Add(lbl);
                }
                else if ((itemType)row["ItemType"] == itemType.Label)
                {
                    var lbl = new Label();
                    lbl.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                    // DataRow looks up column names without regard to case when there is no exact
                    // match, so "itemWidth" resolves to the ItemWidth column.
                    if (Convert.ToInt32(row["itemWidth"].ToString()) > 0)
                        lbl.Width = Convert.ToInt32(row["itemWidth"]);
                    else
                        lbl.AutoSize = true;
                    lbl.Font = new Font("Segoe UI", 11);
                    lbl.ForeColor = Color.FromArgb(255, 119, 40);
                    lbl.Margin = new Padding(0, 10, 0, 0);
                    // The right padding keeps the label text clear of the vertical scroll bar that
                    // appears when the popup is clipped.
                    lbl.Padding = new Padding(0, 0, vertScrollWidth, 0);
                    lbl.TextAlign = ContentAlignment.BottomLeft;
                    lbl.Text = row["ItemName"].ToString();
                    flpMenu.Controls.Add(lbl);
                }
                else if ((itemType)row["ItemType"] == itemType.TextBox)
                {
                    Console.WriteLine("ContextMenu - TextBox - ItemWidth:" + Convert.ToInt32(row["itemWidth"]).ToString());
                    var textBox = new TextBox();
                    textBox.Height = 45;
                    // For example, with ItemWidth 300 and a vertScrollWidth of 20, the box is 300
                    // − 20 − 10 = 270 pixels wide, and its 5-pixel margins fill the remaining
                    // width.
                    textBox.Width = Convert.ToInt32(row["itemWidth"]) - vertScrollWidth - 10;
                    textBox.Margin = new Padding(5, 5, 5, 5);
                    textBox.Font = new Font("Segoe UI", 11);
                    textBox.KeyDown += txtBox_KeyDown;
                    flpMenu.Controls.Add(textBox);
                }
                else
                {
                    var button = new Button();

                    button.FlatStyle = FlatStyle.Flat;
                    // The button colours follow the same scheme as the popup's background. Without
                    // a matching scheme the button keeps its default colours.
                    if (ColorScheme == colorScheme.MainForm)
                    {
                        button.FlatAppearance.MouseOverBackColor = schemeMouseOver;
                        button.FlatAppearance.MouseDownBackColor = schemeMouseDown;
                        button.BackColor = this.StyleColorPlusX(5, schemeBackColor);
                    }
                    else if (ColorScheme == colorScheme.FlyOut)
                    {
                        button.FlatAppearance.MouseOverBackColor = Rightflyout.mouseOverColor;
                        button.FlatAppearance.MouseDownBackColor = Rightflyout.mouseDownColor;
                        button.BackColor = this.StyleColorPlusX(5, Rightflyout.backColor);
                    }
                    button.FlatAppearance.BorderSize = 0;
                    button.Text = row["ItemName"].ToString();
                    button.Tag = row["ItemTag"].ToString();
                    button.Font = new Font("Segoe UI", 11);
                    button.TextAlign = ContentAlignment.MiddleLeft;
                    button.ForeColor = Color.White;
                    button.Margin = new Padding(0, 0, 0, 0);
                    // In Auto mode each button sizes to its text. In the other modes every button
                    // takes the caller's width, so the whole menu is as wide as the control it
                    // drops from.
                    if (MenuWidth == menuWidth.Auto)
                    {
                        button.AutoSize = true;
                        button.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                    }
                    else
                        button.Width = Caller.Width - vertScrollWidth;

                    button.Height = 45;
                    // PopupCombo_Click is subscribed first, so when both flags are set it copies
                    // the text before PopupButton_Click runs the tagged action.
                    if (Convert.ToBoolean(row["AddComboClickEvent"].ToString()))
                        button.Click += PopupCombo_Click;
                    if (Convert.ToBoolean(row["AddButtonClickEvent"].ToString()))
                        button.Click += PopupButton_Click;
                    button.GotFocus += btnMenu_GotFocus;
                    button.LostFocus += btnMenu_LostFocus; ;
                    flpMenu.Controls.Add(button);
                }
            }
            // The height starts with 5 pixels of slack and adds each control's height plus its top
            // and bottom margins. For example, three buttons (height 45, margin 0) give 5 + 45·3 =
            // 140 pixels. The widest control is also tracked, for use in Auto width.
            var menuHeight = 5;
            var menuWidth1 = 0;
            for (int i = 0, loopTo = flpMenu.Controls.Count - 1; i <= loopTo; i++)
            {
                menuHeight = menuHeight + flpMenu.Controls[i].Height + flpMenu.Controls[i].Margin.Bottom + flpMenu.Controls[i].Margin.Top;
                if (flpMenu.Controls[i].Width > menuWidth1)
                    menuWidth1 = flpMenu.Controls[i].Width;
            }
            frmPopupMenu.Height = menuHeight;
            // CallerWidth copies the caller's width exactly. Any other mode uses the widest item
            // plus room for the scroll bar.
            if (MenuWidth == menuWidth.CallerWidth)
                frmPopupMenu.Width = Caller.Width;
            else
                frmPopupMenu.Width = menuWidth1 + vertScrollWidth;

            Console.WriteLine("Menu Location - " + menuLocation.BellowCaller);
            if (MenuLocation == menuLocation.BellowCaller)
            {
                // The caller's Location is relative to its parent. Converting it with the parent's
                // PointToScreen gives screen coordinates, which the top-level popup form needs.
                var showAt = Caller.Parent.PointToScreen(Caller.Location);
                int x;
                // Left lines up the left edges. Otherwise the right edges line up: a caller at X
                // 500 and width 100 with a popup 250 wide gives x = 500 − 150 = 350, so both right
                // edges sit at 600.
                if (MenuOffset == menuOffset.Left)
                    x = showAt.X;
                else
                    x = showAt.X - (frmPopupMenu.Width - Caller.Width);
                // The popup opens 2 pixels below the caller's bottom edge.
                var y = showAt.Y + Caller.Height + 2;
                frmPopupMenu.Location = new Point(x, y);
            }
            else
            {
                var showAt = Caller.Parent.PointToScreen(Caller.Location);
                // If the popup fits below the caller's top edge within the form's Height, it opens
                // at the caller's top-left corner. MenuOffset is not applied in this branch.
                if (showAt.Y + frmPopupMenu.Height < Height)
                {
                    frmPopupMenu.Location = showAt;
                }
                else if ((showAt.Y + frmPopupMenu.Height) / 2 < Height)
                {
                    int x;
                    if (MenuOffset == menuOffset.Left)
                        x = showAt.X;
                    else
                        x = showAt.X - (frmPopupMenu.Width - Caller.Width);
                    var y = showAt.Y - frmPopupMenu.Height / 2;
                    if (y < 0)
                        y = 10;
                    var newShowAt = new Point(x, y);
                    frmPopupMenu.Location = newShowAt;
                }
                else
                {
                    int x;
                    if (MenuOffset == menuOffset.Left)
                        x = showAt.X;
                    else
                        x = showAt.X - (frmPopupMenu.Width - Caller.Width);
                    // Otherwise the popup's bottom edge is aligned with the caller's bottom edge,
                    // so the menu grows upwards from the caller.
                    var y = showAt.Y - frmPopupMenu.Height + Caller.Height;
                    var newShowAt = new Point(x, y);
                    frmPopupMenu.Location = newShowAt;
                }
            }
            // Whatever placement was chosen, the height is clipped so the bottom stays 10 pixels
            // inside the form's bottom edge. The FlowLayoutPanel's AutoScroll then handles the
            // overflow.
            if (frmPopupMenu.Location.Y + menuHeight > Bottom)
                frmPopupMenu.Height = Bottom - frmPopupMenu.Location.Y - 10;

            // The queue is emptied and the count reset only after the controls are built, so the
            // visible menu is unaffected. Each ShowPopup therefore needs a fresh set of AddPopup*
            // calls.
            itemData.Rows.Clear();
            controlCount = 0;

            frmPopupMenu.Show(Owner);
            // The first item gets focus so that the arrow keys and Enter work at once. At least
            // one item must have been queued, because an empty flpMenu has no index 0.
            flpMenu.Controls[0].Select();
        }

        #endregion Methods

        private void PopupButton_Click(object sender, EventArgs e)
        {
            // The Tag is compared in lower case, so the tags given to AddPopupButton match
            // regardless of case. A tag that matches no case does nothing but hide the popup.
            switch (((Button)sender).Tag.ToString().ToLower())
            {
                case "bookmark_trans":
                    {
                        HandleBookmarkOKButton();
                        break;
                    }
                case "prev_bookmarks":
                    {
                        LoadBookmarks();
                        break;
                    }
                case "override":
                    {
                        OverridePrinter();
                        break;
                    }
                case "reprint_last_trans":
                    {
                        ReprintLastTrans();
                        break;
                    }
                case "remove_line":
                    {
                        RemoveSelGridLine();
                        break;
                    }
                case "insert_line":
                    {
                        InsertGridLine();
                        break;
                    }
                case "goto_void_trans":
                    {
                        GotoVoidTrans();
                        break;
                    }
                case "goto_main_menu":
                    {
                        GotoMainMenu();
                        break;
                    }
                case "item_history":
                    {
                        ShowItemHistory();
                        break;
                    }
                case "change_description":
                    {
                        // Starts editing the current cell of grdTrans without selecting all of its
                        // text, so typing adds to the existing description.
                        grdTrans.BeginEdit(false);
                        break;
                    }

                // purchases

                case "prev_cash_purchases":
                    {
                        // Each "prev_" entry sets CurrTransType before loading its list of earlier
                        // documents. Focus then moves to the search box so that the user can
                        // filter the list straight away.
                        CurrTransType = transType.cash;
                        Prev_CashPurchases();
                        txtTransSearch.Focus();
                        break;
                    }
                case "prev_cash_returns":
                    {
                        CurrTransType = transType.cash_return;
                        Prev_CashPurchaseReturns();
                        txtTransSearch.Focus();
                        break;
                    }
                case "prev_acc_purchases":
                    {
                        CurrTransType = transType.acc;
                        Prev_AccPurchases();
                        txtTransSearch.Focus();
                        break;
                    }
                case "prev_debit_notes":
                    {
                        CurrTransType = transType.dn;
                        Prev_DebitNotes();
                        txtTransSearch.Focus();
                        break;
                    }
                case "prev_journals":
                    {
                        CurrTransType = transType.jnl;
                        Prev_Journals();
                        txtTransSearch.Focus();
                        break;
                    }
                case "prev_payments":
                    {
                        CurrTransType = transType.pmnt;
                        Prev_Payments();
                        txtTransSearch.Focus();
                        break;
                    }
                case "prev_purchase_orders":
                    {
                        CurrTransType = transType.po;
                        Prev_PurchaseOrders();
                        txtTransSearch.Focus();
                        break;
                    }
            }
            // Reached on every path, so the popup always closes once its action has run.
            frmPopupMenu.Visible = false;
        }

        /// <summary>
        /// Flat buttons are drawn without a border, so a 1-pixel border is added while a button has
        /// focus to show where the keyboard is. btnMenu_LostFocus removes it again.
        /// </summary>
        private void btnMenu_GotFocus(object sender, EventArgs e)
        {
            Console.WriteLine("btnMenu Got focus");
            ((Button)sender).FlatAppearance.BorderSize = 1;
        }

        private void btnMenu_LostFocus(object sender, EventArgs e)
        {
            Console.WriteLine("btnMenu Lost focus");
            ((Button)sender).FlatAppearance.BorderSize = 0;
        }

        /// <summary>
        /// Makes the popup act as a drop-down list: the trimmed caption of the clicked button
        /// becomes the calling control's Text.
        /// </summary>
        private void PopupCombo_Click(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(Button))
                callingControl.Text = ((Button)sender).Text.Trim();
            frmPopupMenu.Visible = false;
        }

        private void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter copies the typed text into the calling control and closes the popup. Escape
            // closes it and leaves the caller's text as it was.
            if ((e.KeyCode == Keys.Return))
            {
                callingControl.Text = ((TextBox)sender).Text;
                frmPopupMenu.Visible = false;
            }
            else if ((e.KeyCode == Keys.Escape))
            {
                frmPopupMenu.Visible = false;
            }
        }

        /// <summary>
        /// Because KeyPreview is set on frmPopupMenu, this sees Escape whichever child has focus,
        /// so Escape closes the popup from any item.
        /// </summary>
        private void frmMenu_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Escape))
            {
                frmPopupMenu.Visible = false;
            }
        }

        public void HandleBookmarkOKButton()
        {
            // EditedFormattedValue includes a value that is still being edited and not yet
            // committed. An empty item code in the first row therefore counts as an empty
            // transaction, and nothing is bookmarked.
            if (grdTrans[cItemCode.Index, 0].EditedFormattedValue.ToString().Length == 0)
            {
                ShowMessage("Nothing to bookmark", "You have not specified anything to bookmark.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                return;
            }
            var newTransID = 0;
            // A selTransID of 0 means the current transaction is not a bookmark yet. It decides
            // whether the notification or error below says "added" or "updated".
            var bookmarkTransID = Rightflyout.selTransID;
            var bookmarkState = AddBookmark();
            // AddBookmark reports success as "|" followed by the transaction ID, for example "|42"
            // gives 42. Any other string is an error text and is shown as the body of the failure
            // message.
            if (bookmarkState[0].ToString() == "|")
            {
                newTransID = Convert.ToInt32(bookmarkState.Substring(1));
                if (bookmarkTransID == 0)
                    ShowNotification("New Bookmark added.", $"A Bookmark was created for `{btnSupplierSearch.Text}`", NotificationColor.Green);
                else
                    ShowNotification("Bookmark updated.", $"A Bookmark was updated for `{btnSupplierSearch.Text}`", NotificationColor.Green);
                // DoEvents lets the notification draw before the current transaction is voided.
                // Resetting selTransID to 0 afterwards means the next bookmark is created as a new
                // one.
                Application.DoEvents();
                VoidTransaction_Purchase();
                Rightflyout.selTransID = 0;
                grdTrans.CurrentCell = grdTrans[0, 0];
                grdTrans.Focus();
            }
            else
            {
                if (bookmarkTransID == 0)
                    ShowMessage("New Bookmark failed", bookmarkState, "&OK", string.Empty, true, false, false, MessageColor.Red);
                else
                    ShowMessage("Bookmark update failed", bookmarkState, "&OK", string.Empty, true, false, false, MessageColor.Red);
            }
        }

        private Label lblSlipNote;
        public Label lblTotalOwing;
        private DataGridViewTextBoxColumn cTransReturnItemCode;
        private DataGridViewTextBoxColumn cTransReturnDescription;
        private DataGridViewTextBoxColumn cTransReturnQtySold;
        private DataGridViewTextBoxColumn cTransReturnQtyToReturn;
        private DataGridViewTextBoxColumn cTransReturnUnitPrice;
        private DataGridViewTextBoxColumn cTransReturnTotal;
        private DataGridViewTextBoxColumn cTransReturnItemID;
        private DataGridViewTextBoxColumn cTransReturnCostPrice;
        private DataGridViewTextBoxColumn cTransReturnQtyAvailable;
        private DataGridViewTextBoxColumn cTransReturnTotalTax;
        private DataGridViewTextBoxColumn cTransReturnUnitTax;
        private DataGridViewTextBoxColumn cTransReturnIsProduct;
        private DataGridViewTextBoxColumn cTransReturnTaxRate;
        private DataGridViewTextBoxColumn cTransReturnReason;
        public DataGridViewTextBoxColumn cSearchItemCode;
        public DataGridViewTextBoxColumn cSearchDescription;
        public DataGridViewTextBoxColumn cSearchQtyAvailable;
        public DataGridViewTextBoxColumn cSearchUnitPrice;
        public DataGridViewTextBoxColumn cSearchUnitTax;
        public DataGridViewTextBoxColumn cSearchTaxRate;
        public DataGridViewTextBoxColumn cSearchIsProduct;
        public DataGridViewTextBoxColumn cSearchItemID;
        public DataGridViewTextBoxColumn cSearchMaxDiscount;
        public DataGridViewTextBoxColumn cSearchIsNegativeItem;
        public DataGridView grdTransSearch;
        public DataGridViewTextBoxColumn cTransSearchDate;
        public DataGridViewTextBoxColumn cTransSearchDocNo;
        public DataGridViewTextBoxColumn cTransSearchSupplierName;
        public DataGridViewTextBoxColumn cTransSearchTotExcl;
        public DataGridViewTextBoxColumn cTransSearchTotIncl;
        public DataGridViewTextBoxColumn cTransSearchTotDue;
        public DataGridViewCheckBoxColumn cTransSearchCheck;
        public DataGridViewTextBoxColumn cTransSearchUser;
        public DataGridViewTextBoxColumn cTransSearchCustom1;
        public DataGridViewTextBoxColumn cTransSearchCustom2;
        public DataGridViewTextBoxColumn cTransSearchCustom3;
        public DataGridViewTextBoxColumn cTransSearchCustom4;
        public DataGridViewTextBoxColumn cTransSearchCustom5;
        public DataGridViewTextBoxColumn cTransSearchCustom6;
        public DataGridViewTextBoxColumn cTransSearchSupplierID;
        public DataGridViewTextBoxColumn cTransSearchCompanyID;
        public DataGridViewTextBoxColumn cTransSearchTransType;
        public DataGridViewTextBoxColumn cTransSearchInvoiceNo;
        private DataGridViewTextBoxColumn cItemCode;
        public DataGridViewTextBoxColumn cDiscount;
        private DataGridViewTextBoxColumn cDescription;
        private DataGridViewTextBoxColumn cQty;
        public DataGridViewTextBoxColumn cUnitPrice;
        private DataGridViewTextBoxColumn cTotal;
        private DataGridViewTextBoxColumn cItemID;
        private DataGridViewTextBoxColumn cQtyAvailable;
        private DataGridViewTextBoxColumn cTotTax;
        public DataGridViewTextBoxColumn cUnitTax;
        private DataGridViewTextBoxColumn cIsProduct;
        public DataGridViewTextBoxColumn cTaxRate;
        private DataGridViewTextBoxColumn cMaxDiscount;
        private DataGridViewTextBoxColumn cOrigUnitPrice;
    }
}
