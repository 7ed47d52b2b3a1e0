/*
 * Builds and shows a borderless popup menu for the sales main form, and holds the form's control
 * fields and string constants. Callers queue items (buttons, labels, dividers and text boxes) as
 * rows in the itemData table, then call ShowPopup. ShowPopup rebuilds the flow panel from those
 * rows, sizes and places the popup beside the calling control, empties the queue and shows it. A
 * chosen item sends its result back in one of two ways: combo-style buttons and the text box write
 * text into the calling control, while action buttons dispatch on their tag to transaction,
 * printing and bookmark operations. InitializePopUp must run once before any item is queued,
 * because it defines the table's columns and wires the popup's key and activation handlers.
 */
using System;
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

using MySql.Data.MySqlClient;

using Printing;
using hCast;

using Recovery;

using DataAccess;

using ConnectionLib;
using LocationSelectionLib;
using TransApprovalLib;
using FormDesignLib;
using FormLibrary;
using System.Resources;
using MyControls;
using System.Data.Common;
using System.Data.SqlClient;


namespace Program
{
    public partial class frmMain : Form
    {
        #region Variables
        //String comparisons

        public const string programName = "Sales";

        /// <summary>
        /// Paired captions for the total label; any code that compares label text against these
        /// must use the exact strings, including the trailing colon.
        /// </summary>
        public const string TotDueLabel_TotalDue = "Total Due:";
        public const string TotDueLabel_Change = "Change:";

        /// <summary>
        /// The four AfterTransDo values are held as lowercase phrases, so comparisons against them
        /// only match text in this exact form.
        /// </summary>
        private const string AfterTransDo_Nothing = "do nothing";
        private const string AfterTransDo_Print = "print document";
        private const string AfterTransDo_Email = "email document";
        private const string AfterTransDo_SavePDF = "save document as pdf";

        /// <summary>
        /// Kept as a plain phrase so a printer setting can be compared against it as text rather
        /// than as a printer name.
        /// </summary>
        internal const string useDefaultPrinterString = "use default printer";

        //Client Search

        public const string btnClientSearch_Label = "Clients";
        public MySqlDataReader drMySql;

        //Side Panel
        public frmFlyOut Rightflyout;

        //Controls
        private TableLayoutPanel tlpMenu;
        private Button btnPrev;
        private Button btnTools;
        private Label label1;
        private TableLayoutPanel tlpMain;
        private TabPage pWelcome;
        private TableLayoutPanel tlpWelcome;
        private Label lblWelcome;
        private Label lblWelcomeMsg;
        private Button btnItemSearch;
        private TableLayoutPanel tlpItemSearch;
        private ImageList imageList1;
        private Button btnTransNote;
        private TableLayoutPanel tlpClientSearch;
        public Button btnClientSearch;
        public DataGridView grdTrans;
        public Label lblTransSlipNote;
        private Button btnAddItem;
        public TabControl tabMain;
        public TabPage pMain;
        public TabPage pClientSearch;
        public TabPage pItemSearch;
        public Label lblTotal;
        public DataGridView grdClients;
        private TabPage pTransSearch;
        private TableLayoutPanel tlpTransSearch;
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
        private Label lblTransReturnClientName;
        public Label lblTransSearchTotSelected;
        public Label lblTransSearchTotDue;
        private Button btnScan;
        private Button btnTransDetails;
        private Button btnMinimize;
        private TextBox txtStatementNote;
        private Label lblStatementNote;
        public Button btnAddClient;
        public Button btnAdd;
        public Button btnEdit;
        public Button btnRemove;
        private ToolTip tt1;
        public TabPage pPayouts;
        private TableLayoutPanel tlpFlyOutPayOut;
        public Label label7;
        public Label label8;
        public TextBox txtPayOutAmount;
        public Button btnPayOutPaymentMethod;
        public Button btnPayOutReason;
        public TextBox txtPayOutRelNo;
        public Label label5;
        public Label label9;
        public Button btnReturnMethod;
        private Label lblReturnMethod;
        public Label lblTotal_Label;
        public Label lblTotVAT_Label;
        public Label lblSubTotal_Label;
        public Label lblSubTotal;
        public Label lblTotVat;
        public Button btnTransSearchSelection;
        public TabPage pTransChoose;
        private TableLayoutPanel tlpTransChoose;
        private FlowLayoutPanel flpMain;
        public Label lblMenuTitle;
        private Label label2;
        private Label label3;
        public Label lblDivider2;
        public Label lblDivider1;
        private DelayTextBox txtTransSearch;
        public DelayTextBox txtClientSearch;
        public DelayTextBox txtItemSearch;
        public DataGridView grdTransSearch;
        public DataGridViewTextBoxColumn cTransSearchDate;
        public DataGridViewTextBoxColumn cTransSearchDocNo;
        public DataGridViewTextBoxColumn cTransSearchTransType;
        public DataGridViewTextBoxColumn cTransSearchClientName;
        public DataGridViewTextBoxColumn cTransSearchTotExcl;
        public DataGridViewTextBoxColumn cTransSearchTotIncl;
        public DataGridViewTextBoxColumn cTransSearchTotDue;
        public DataGridViewCheckBoxColumn cTransSearchCheck;
        public DataGridViewTextBoxColumn cTransSearchSalesRep;
        public DataGridViewTextBoxColumn cTransSearchCustom1;
        public DataGridViewTextBoxColumn cTransSearchCustom2;
        public DataGridViewTextBoxColumn cTransSearchCustom3;
        public DataGridViewTextBoxColumn cTransSearchCustom4;
        public DataGridViewTextBoxColumn cTransSearchCustom5;
        public DataGridViewTextBoxColumn cTransSearchCustom6;
        public DataGridViewTextBoxColumn cTransSearchClientID;
        public DataGridViewTextBoxColumn cTransSearchCompanyID;
        public Label lblTotalOwing;
        private DataGridViewTextBoxColumn cTransReturnProductCode;
        private DataGridViewTextBoxColumn cTransReturnDescription;
        private DataGridViewTextBoxColumn cTransReturnQtySold;
        private DataGridViewTextBoxColumn cTransReturnQtyToReturn;
        private DataGridViewTextBoxColumn cTransReturnUnitPrice;
        private DataGridViewTextBoxColumn cTransReturnTotal;
        private DataGridViewTextBoxColumn cTransReturnProductID;
        private DataGridViewTextBoxColumn cTransReturnCostPrice;
        private DataGridViewTextBoxColumn cTransReturnQtyAvailable;
        private DataGridViewTextBoxColumn cTransReturnTotalTax;
        private DataGridViewTextBoxColumn cTransReturnUnitTax;
        private DataGridViewTextBoxColumn cTransReturnIsProduct;
        private DataGridViewTextBoxColumn cTransReturnTaxRate;
        private DataGridViewTextBoxColumn cTransReturnReason;
        private DataGridViewTextBoxColumn cTransReturnIsOnPromotion;
        private SplitContainer splitMain;
        private TableLayoutPanel tlpSidePanel;
        private PictureBox picItem;
        private Label lblItemDetails;
        public DataGridViewTextBoxColumn cSearchItemCode;
        public DataGridViewTextBoxColumn cSearchDescription;
        public DataGridViewTextBoxColumn cSearchQtyAvailable;
        public DataGridViewTextBoxColumn cSearchItemID;
        public DataGridViewTextBoxColumn cSearchSellingPrice;
        public DataGridViewTextBoxColumn cSearchSellingPriceIncl;
        public DataGridViewTextBoxColumn cSearchCostPrice;
        public DataGridViewTextBoxColumn cSearchUnitTax;
        public DataGridViewTextBoxColumn cSearchTaxRate;
        public DataGridViewTextBoxColumn cSearchIsProduct;
        public DataGridViewTextBoxColumn cSearchMaxDiscount;
        public DataGridViewTextBoxColumn cSearchIsNegativeItem;
        public DataGridViewTextBoxColumn cSearchIsOnPromotion;
        public DataGridViewTextBoxColumn cSearchPicName;
        public DataGridViewTextBoxColumn cSearchNote;
        public DataGridViewTextBoxColumn cSearchItemDetails;
        private Label lblNote;
        public Label lblNoteLabel;
        public Label lblItemDetailsLabel;
        public DataGridViewTextBoxColumn cItemCode;
        private DataGridViewTextBoxColumn cDescription;
        private DataGridViewTextBoxColumn cQty;
        public DataGridViewTextBoxColumn cUnitPrice;
        private DataGridViewTextBoxColumn cTotal;
        private DataGridViewTextBoxColumn cProductID;
        private DataGridViewTextBoxColumn cCostPrice;
        private DataGridViewTextBoxColumn cQtyAvailable;
        private DataGridViewTextBoxColumn cTotTax;
        public DataGridViewTextBoxColumn cUnitTax;
        private DataGridViewTextBoxColumn cIsProduct;
        public DataGridViewTextBoxColumn cTaxRate;
        public DataGridViewTextBoxColumn cMaxDiscount;
        public DataGridViewTextBoxColumn cOrigUnitPrice;
        public DataGridViewTextBoxColumn cDiscount;
        private DataGridViewTextBoxColumn cIsOnPromotion;
        private DataGridViewTextBoxColumn cNote;
        private DataGridViewTextBoxColumn cPicName;
        private DataGridViewTextBoxColumn cItemDetails;
        private Label lblAltItemsLabel;
        public DataGridView grdAltItems;
        private DataGridViewTextBoxColumn cSidePanelItemCode;
        private DataGridViewTextBoxColumn cSidePanelQtyAvailable;
        public Label label4;
        public TextBox txtVatAmount;
        public DataGridViewTextBoxColumn cClientName;
        public DataGridViewTextBoxColumn cClientBillingInfo;
        public DataGridViewTextBoxColumn cClientEmail;
        public DataGridViewTextBoxColumn cClientID;
        public DataGridViewTextBoxColumn cClientContactNo;
        public DataGridViewTextBoxColumn cClientPriceOverrideRule;
        public DataGridViewTextBoxColumn cClientPriceOverrideValue;
        public DataGridViewTextBoxColumn cClientNote;
        public DataGridViewTextBoxColumn cClientArea;
        public DataGridViewTextBoxColumn cClientCity;
        public DataGridViewTextBoxColumn cClientCreditLimit;
        private System.Windows.Forms.Timer tNotifyWait;
        private System.Windows.Forms.Timer tNotifyHide;
        #endregion

        /// <summary>
        /// Win32 imports. SetForegroundWindow brings a window handle to the front, and ShowWindow
        /// applies a Win32 show command (nCmdShow) such as minimise or restore.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        [System.Runtime.InteropServices.DllImport("User32")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        #region PopUpMenu
        
        /// <summary>
        /// Queues a clickable button row. The two flags end up in the AddButtonClickEvent and
        /// AddComboClickEvent columns, which ShowPopup reads to decide whether a click dispatches
        /// on the tag, copies the text into the caller, or does both. The object array must stay in
        /// the same order as the columns defined in InitializePopUp.
        /// </summary>
        public void AddPopupButton(string ItemName, string ItemTag, int ItemWidth, bool AddButtonMouseUpEvent, bool AddComboMouseUpEvent)
        {
            itemData.Rows.Add(new object[] { itemType.Button, ItemName, ItemTag, ItemWidth, AddButtonMouseUpEvent, AddComboMouseUpEvent});
        }
        /// <summary>
        /// Queues a heading label. A width of 0 (the default) makes ShowPopup auto-size the label,
        /// and any positive width is applied as a fixed width.
        /// </summary>
        public void AddPopupLabel(string ItemName, int itemWidth = 0)
        {
            itemData.Rows.Add(new object[] { itemType.Label, ItemName, string.Empty, itemWidth, false,false});
        }
        /// <summary>
        /// Queues a divider. Its name, tag and width are blank because ShowPopup sizes dividers
        /// from the menu width mode and never reads these values.
        /// </summary>
        public void AddPopupDivider()
        {
            itemData.Rows.Add(new object[] { itemType.Divider, string.Empty, string.Empty, 0, false, false });
        }
        /// <summary>
        /// Queues a single text box. ShowPopup subtracts the scroll width and 10 pixels of margin
        /// from ItemWidth, so a width of 200 gives a box 190 pixels wide minus the scroll width.
        /// </summary>
        public void AddPopupTextBox(int ItemWidth)
        {
            itemData.Rows.Add(new object[] { itemType.TextBox, string.Empty, string.Empty, ItemWidth, false, false });
        }
        //We need to know:
        // 1. Who called the popup - control being passed to the show popup
        // 2. Where to display the popup Show
        // 3. Colors to use
        // 4. Width
        private void InitializePopUp()
        {
            // Column order must match the object arrays in the AddPopup methods. Running this
            // method a second time would try to add columns that already exist in itemData and
            // fail, so it must run once only.
            itemData.Columns.Add("ItemType", typeof(itemType));
            itemData.Columns.Add("ItemName",typeof(string));
            itemData.Columns.Add("ItemTag", typeof(string));
            itemData.Columns.Add("ItemWidth", typeof(int));
            itemData.Columns.Add("AddButtonClickEvent", typeof(bool));
            itemData.Columns.Add("AddComboClickEvent", typeof(bool));
            

            // AutoScroll combined with a top-down, non-wrapping flow stacks items in one column
            // and scrolls when ShowPopup clips the form height to fit inside the main form.
            flpMenu.AutoScroll = true;
            flpMenu.AutoSize = true;
            flpMenu.Dock = DockStyle.Fill;
            flpMenu.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flpMenu.FlowDirection = FlowDirection.TopDown;
            flpMenu.BorderStyle = BorderStyle.FixedSingle;
            flpMenu.WrapContents = false;

            frmPopupMenu.ShowInTaskbar = false;
            frmPopupMenu.FormBorderStyle = FormBorderStyle.None;
            frmPopupMenu.Visible = false;
            // KeyPreview (set below) lets this handler see Escape before the focused button does,
            // so Escape closes the menu whichever item has focus.
            frmPopupMenu.KeyDown += new KeyEventHandler(frmMenu_KeyDown);
            frmPopupMenu.Activated += new EventHandler(frmPopupMenu_Activated);
            
            frmPopupMenu.KeyPreview = true;
            // Manual start position is required because ShowPopup assigns Location itself. Without
            // it, Windows would pick a default position on show.
            frmPopupMenu.StartPosition = FormStartPosition.Manual;
            frmPopupMenu.Controls.Add(flpMenu);
        }
        /// <summary>
        /// Focuses the first item each time the popup activates, so keyboard navigation starts at
        /// the top. This assumes the menu has at least one item; with none, indexing the first
        /// control is out of range.
        /// </summary>
        private void frmPopupMenu_Activated(object sender, EventArgs e)
        {
            flpMenu.Controls[0].Select();
        }

        /// <summary>
        /// Rebuilds the popup from the queued rows, then sizes and places it relative to Caller.
        /// The popup is hidden first so the rebuild is not shown part-way. Caller is stored in
        /// callingControl so the combo and text box handlers know where to write their text.
        /// </summary>
        public void ShowPopup(Control Caller, menuLocation MenuLocation, colorScheme ColorScheme, menuOffset MenuOffset, menuWidth MenuWidth)
        {
            frmPopupMenu.Visible = false;
            callingControl = Caller;
            
            
            //Clear contols in flpMenu;
            Control[] oldItems = flpMenu.Controls.Cast<Control>().ToArray();
            // Fonts are captured before the controls are cleared, because each item received its
            // own new Font. The panel's own font is excluded so it stays in use, and Distinct
            // disposes each shared font object only once.
            Font[] oldFonts = oldItems.Select(c => c.Font).Where(f => !ReferenceEquals(f, flpMenu.Font)).Distinct().ToArray();
            flpMenu.Controls.Clear();
            foreach (Control oldItem in oldItems)
                oldItem.Dispose();
            foreach (Font oldFont in oldFonts)
                oldFont.Dispose();

            // Picks the background from either the main form's scheme or the fly-out's colour,
            // lifted by StyleColorPlusX(5, ...). Any other scheme value leaves the previous back
            // colour in place.
            if (ColorScheme == colorScheme.MainForm)
                frmPopupMenu.BackColor = StyleColorPlusX(5, this.schemeBackColor);
            else if (ColorScheme == colorScheme.FlyOut)
                frmPopupMenu.BackColor = StyleColorPlusX(5, Rightflyout.backColor);

            // Builds one control per queued row, in queue order. A row whose type is not Divider,
            // Label or TextBox becomes a button.
            foreach (DataRow row in itemData.Rows)
            {
                if ((itemType)row["ItemType"] == itemType.Divider)
                {
                    // The white divider is given a height of 2 and an 8-pixel bottom margin to
                    // separate groups. In fixed-width modes it matches the button width of
                    // Caller.Width minus the scroll width.
                    Label divider = new Label();
                    divider.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    divider.AutoSize = true;
                    divider.BackColor = Color.White;
                    divider.Height = 2;
                    divider.Margin = new Padding(0, 0, 0, 8);
                    if(MenuWidth == menuWidth.Auto)
                        divider.AutoSize = true;
                    else
                        divider.Width = Caller.Width - vertScrollWidth;

                    flpMenu.Controls.Add(divider);
                }
                else if ((itemType)row["ItemType"] == itemType.Label)
                {
                    Label lbl = new Label();
                    lbl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    // ItemWidth is the column AddPopupLabel fills. DataTable column lookups ignore
                    // case, so "itemWidth" finds it.
                    if (Convert.ToInt32(row["itemWidth"].ToString()) > 0)
                        lbl.Width = Convert.ToInt32(row["itemWidth"]);
                    else
                        lbl.AutoSize = true;
                    lbl.Font = new Font("Segoe UI", 11);
                    lbl.ForeColor = Color.FromArgb(255, 119, 40);
                    lbl.Margin = new Padding(0, 10, 0, 0);
                    // The right padding equal to the scroll width keeps label text clear of a
                    // vertical scrollbar once the panel scrolls.
                    lbl.Padding = new Padding(0, 0, vertScrollWidth, 0);
                    lbl.TextAlign = ContentAlignment.BottomLeft;
                    lbl.Text = row["ItemName"].ToString();
                    flpMenu.Controls.Add(lbl);
                }
                else if ((itemType)row["ItemType"] == itemType.TextBox)
                {
                    Console.WriteLine("ContextMenu - TextBox - ItemWidth:" + Convert.ToInt32(row["itemWidth"]).ToString());
                    TextBox txtBox = new TextBox();
                    // Each text box gets txtBox_KeyDown, so Return commits its text to the caller
                    // and Escape closes the menu.
                    txtBox.Width = Convert.ToInt32(row["itemWidth"]) - vertScrollWidth - 10;
                    txtBox.Margin = new Padding(5, 5, 5, 5);
                    txtBox.Font = new Font("Segoe UI", 11);
                    txtBox.KeyDown += new KeyEventHandler(txtBox_KeyDown);
                    flpMenu.Controls.Add(txtBox);
                }
                else
                {
                    // Flat buttons take their hover and pressed colours from the same scheme as
                    // the popup background. Their border stays at 0 until the button gains focus.
                    Button btn = new Button();
                    btn.FlatStyle = FlatStyle.Flat;
                    if (ColorScheme == colorScheme.MainForm)
                    {
                        btn.FlatAppearance.MouseOverBackColor = this.schemeMouseOver;
                        btn.FlatAppearance.MouseDownBackColor = this.schemeMouseDown;
                        btn.BackColor = StyleColorPlusX(5, this.schemeBackColor);
                    }
                    else if (ColorScheme == colorScheme.FlyOut)
            {
                btn.FlatAppearance.MouseOverBackColor = Rightflyout.mouseOverColor;
                btn.FlatAppearance.MouseDownBackColor = Rightflyout.mouseDownColor;
                        btn.BackColor = StyleColorPlusX(5, Rightflyout.backColor);
            }

                    btn.FlatAppearance.BorderSize = 0;
                    btn.Text = row["ItemName"].ToString();
                    btn.Tag = row["ItemTag"].ToString();
                    btn.Font = new Font("Segoe UI", 11);                    
                    btn.TextAlign = ContentAlignment.MiddleLeft;
                    btn.ForeColor = Color.White;
                    btn.Margin = new Padding(0, 0, 0, 0);
                    // In Auto mode the button sizes to its text and stretches to the panel width.
                    // In every other mode it takes Caller.Width minus the scroll width, so the
                    // menu lines up with the caller.
                    if(MenuWidth == menuWidth.Auto)
                    {
                        btn.AutoSize = true;
                        btn.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    }
                    else
                        btn.Width = Caller.Width- vertScrollWidth;
                    btn.Height = 45;
                    // The combo handler is subscribed before the button handler. A row with both
                    // flags set therefore copies its text into the caller first and then runs the
                    // tag action.
                    if (Convert.ToBoolean(row["AddComboClickEvent"].ToString()))
                        btn.Click += new System.EventHandler(PopupCombo_Click);
                    if (Convert.ToBoolean(row["AddButtonClickEvent"].ToString()))
                        btn.Click += new System.EventHandler(PopupButton_Click);
                    // Focus handlers show the keyboard focus as a 1-pixel border, because flat
                    // buttons with a border size of 0 otherwise give no sign of focus.
                    btn.GotFocus += new System.EventHandler(btnMenu_GotFocus);
                    btn.LostFocus += new System.EventHandler(btnMenu_LostFocus);

                    flpMenu.Controls.Add(btn);
                }

            }

            //Compute the height and Width;
            int newHeight = 5;
            // The height starts at 5 and adds each control's height plus its top and bottom
            // margins. For example, three 45-pixel buttons with zero margins give 5 + 135 = 140.
            // The widest control sets maxWidth.
            int maxWidth = 0;
            for (int i = 0; i <= flpMenu.Controls.Count - 1; i++)
            {
                newHeight += flpMenu.Controls[i].Height + flpMenu.Controls[i].Margin.Bottom + flpMenu.Controls[i].Margin.Top;
                if (flpMenu.Controls[i].Width > maxWidth)
                    maxWidth = flpMenu.Controls[i].Width;

            }

            frmPopupMenu.Height = newHeight;
            // CallerWidth makes the popup exactly as wide as the caller. Any other mode uses the
            // widest item plus room for a vertical scrollbar.
            if(MenuWidth == menuWidth.CallerWidth)
                frmPopupMenu.Width = Caller.Width;
            else    
                frmPopupMenu.Width = maxWidth+ vertScrollWidth;

            Console.WriteLine("Menu Location - " + menuLocation.BellowCaller.ToString());

            // Converts the caller's location into screen coordinates through its parent, because
            // the popup is a separate top-level form. The caller must therefore have a parent.
            Point p = Caller.Parent.PointToScreen(Caller.Location);
            int xAxis;
            int yAxis;
            if (MenuLocation == menuLocation.BellowCaller)
            {
                // The left offset aligns left edges. Otherwise the popup is shifted left by the
                // width difference so right edges align. For example, a caller at X=500 that is
                // 200 wide, with a 300-wide popup, puts the popup at X=400. The popup then sits 2
                // pixels below the caller.
                if (MenuOffset == menuOffset.Left)
                    xAxis = p.X;
                else
                    xAxis = p.X - (frmPopupMenu.Width - Caller.Width);
                yAxis = p.Y + Caller.Height + 2;
                frmPopupMenu.Location = new Point(xAxis, yAxis);
            }
            else
            {
                // The remaining placements follow three tiers, all compared against this form's
                // height. If the popup fits when opened at the caller's top-left, it opens there
                // and covers the caller. Otherwise, if half of the bottom edge is within the form
                // height, the popup is centred vertically on the caller's top. Otherwise its
                // bottom is aligned with the caller's bottom.
                if (p.Y + frmPopupMenu.Height < this.Height)
                {
                    frmPopupMenu.Location = p;
                }
                else if ((p.Y + frmPopupMenu.Height) / 2 < this.Height)
                {
                    if (MenuOffset == menuOffset.Left)
                        xAxis = p.X;
                    else
                        xAxis = p.X - (frmPopupMenu.Width - Caller.Width);
                    yAxis = p.Y - frmPopupMenu.Height / 2;
                    // A centred popup that would start above the screen top is moved down to Y=10
                    // instead.
                    if (yAxis < 0)
                        yAxis = 10;
                    frmPopupMenu.Location = new Point(xAxis, yAxis);
                }
                else
                {
                    if (MenuOffset == menuOffset.Left)
                        xAxis = p.X;
                    else
                        xAxis = p.X - (frmPopupMenu.Width - Caller.Width);
                    yAxis = p.Y - frmPopupMenu.Height + Caller.Height;
                    frmPopupMenu.Location = new Point(xAxis, yAxis);
                }
            }

            // A popup that would run past this form's bottom edge is shortened to end 10 pixels
            // above it. The panel's AutoScroll then lets the user scroll to the items that are cut
            // off.
            if (frmPopupMenu.Location.Y + newHeight > this.Bottom)
                frmPopupMenu.Height = this.Bottom - frmPopupMenu.Location.Y - 10;

            // The queue is emptied once the popup is built, so every ShowPopup call needs a fresh
            // set of AddPopup calls. The popup is shown as owned by this form's owner.
            itemData.Rows.Clear();
            frmPopupMenu.Show(this.Owner);
        }
        /// <summary>
        /// Shows a 1-pixel border on the focused button.
        /// </summary>
        private void btnMenu_GotFocus(object sender, EventArgs e)
        {
            Console.WriteLine("btnMenu Got focus");
            ((Button)sender).FlatAppearance.BorderSize = 1;
        }
        /// <summary>
        /// Hides the border again so only the focused button is outlined.
        /// </summary>
        private void btnMenu_LostFocus(object sender, EventArgs e)
        {
            Console.WriteLine("btnMenu Lost focus");
            ((Button)sender).FlatAppearance.BorderSize = 0;
        }
        /// <summary>
        /// The popup is hidden before dispatching, so any dialog or screen the action opens is not
        /// covered by the menu. Tags are lowercased, so they match case-insensitively, and an
        /// unknown tag only closes the menu.
        /// </summary>
        private void PopupButton_Click(object sender, EventArgs e)
        {
            frmPopupMenu.Visible = false;
            switch (((Button)sender).Tag.ToString().ToLower())
            {
                case "bookmark_trans":
                    this.HandleBookmarkOKButton();
                    break;
                case "prev_bookmarks":
                    this.LoadBookmarks();
                    break;
                case "override":
                    {
                        OverridePrinter();
                        break;
                    }
                case "open_drawer":
                    {
                        OpenDrawer();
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
                        this.GotoVoidTrans();
                        break;
                    }
                case "goto_main_menu":
                    {
                        this.GotoMainMenu();
                        break;
                    }
                case "item_history":
                    {
                        this.ShowItemHistory();
                        break;
                    }
                case "change_description":
                    {
                        // Starts editing the current cell of the transaction grid. The false
                        // argument means the cell's text is not selected, so typing does not
                        // replace it.
                        grdTrans.BeginEdit(false);
                        break;
                    }
                case "give_discount":
                    {
                        Rightflyout.ShowDiscountScreen();
                        break;
                    }
                case "prev_cash_invoices":
                    {
                        // Each "prev_" case follows the same order: set CurrTransType, run the
                        // matching list loader, then focus the transaction search box so the user
                        // can type a filter straight away.
                        this.CurrTransType = transType.cash_inv;
                        this.prev_CashInvoices();
                        txtTransSearch.Focus();
                        break;
                    }
                case "prev_cash_refunds":
                    {
                        this.CurrTransType = transType.refund;
                        this.prev_CashRefunds();
                        txtTransSearch.Focus();
                        break;
                    }
                case "prev_payouts":
                    {
                        this.CurrTransType = transType.payout;
                        this.prev_Payouts();
                        txtTransSearch.Focus();
                        break;
                    }
                case "prev_acc_invoices":
                    {
                        this.CurrTransType = transType.acc_inv;
                        this.prev_AccInvoices();
                        txtTransSearch.Focus();
                        break;
                    }
                case "prev_credit_notes":
                {
                    this.CurrTransType = transType.cn;
                    this.prev_CreditNotes();
                    txtTransSearch.Focus();
                    break;
                }
                case "prev_journals":
                    {
                        this.CurrTransType = transType.jnl;
                        this.prev_Journals();
                        txtTransSearch.Focus();
                        break;
                    }
                case "prev_receipts":
                    {
                        this.CurrTransType = transType.rcpt;
                        this.prev_Receipts();
                        txtTransSearch.Focus();
                        break;
                    }
                case "prev_quotations":
                    {
                        this.CurrTransType = transType.qtn;
                        this.prev_Quotations();
                        txtTransSearch.Focus();
                        break;
                    }
                case "prev_proforma_invoices":
                    {
                        this.CurrTransType = transType.prof;
                        this.prev_ProformaInvoices();
                        txtTransSearch.Focus();
                        break;
                    }
                case "prev_ibt":
                    {
                        this.CurrTransType = transType.ibt;
                        this.prev_IBTs();
                        txtTransSearch.Focus();
                        break;
                    }
                case "prev_ibt_returns":
                    {
                        this.CurrTransType = transType.ibt_return;
                        this.prev_IBT_Returns();
                        txtTransSearch.Focus();
                        break;
                    }
            }
            
        }
        /// <summary>
        /// Acts like a combo box selection: the trimmed text of the chosen button replaces the text
        /// of the control that opened the popup, and the popup closes. The type check skips the
        /// copy for any other sender.
        /// </summary>
        private void PopupCombo_Click(object sender, EventArgs e)
        {            
            if (sender.GetType() == typeof(Button))
                this.callingControl.Text = ((Button)sender).Text.Trim();
            frmPopupMenu.Visible = false;
        }
        /// <summary>
        /// Return copies the typed text, untrimmed, into the calling control and closes the popup.
        /// Escape closes it without changing the caller.
        /// </summary>
        private void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return))
            {
                this.callingControl.Text = ((TextBox)sender).Text;
                frmPopupMenu.Visible = false;
            }
            else if ((e.KeyCode == Keys.Escape))
            {
                frmPopupMenu.Visible = false;

            }
        }
        /// <summary>
        /// Receives Escape through KeyPreview, whatever item has focus, and only hides the popup.
        /// The items themselves are kept until the next ShowPopup rebuild.
        /// </summary>
        private void frmMenu_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Escape))
            {
                frmPopupMenu.Visible = false;
            }
        }
        /// <summary>
        /// Saves the current transaction as a bookmark, or asks the user what to do if it is empty.
        /// The first row's item code is read through EditedFormattedValue, so text still being
        /// typed into the cell counts.
        /// </summary>
        public void HandleBookmarkOKButton()
        {
            if (grdTrans[cItemCode.Index, 0].EditedFormattedValue.ToString().Length == 0)
            {
                // The first button, Search, returns OK and opens item search. The second, Add New,
                // returns Cancel and opens the add-item screen.
                MessageReturn retMsg = ShowMessage("Nothing to bookmark", "You have not specified anything to bookmark.\nWould you like to Search for a product/service Or Add a new product/service.", "&Search", "&Add New", true, true, false, MessageColor.Blue);
                if (retMsg == MessageReturn.OK)
                {
                    btnItemSearch.PerformClick();
                }
                else if (retMsg == MessageReturn.Cancel)
                {
                    btnAddItem.PerformClick();
                }
            }
            else
            {
                int bookmarkId = 0;
                // A zero selTransID marks a new bookmark and a nonzero value marks an update of an
                // existing one. It is read before AddBookmark so the messages below use the state
                // from before the save.
                int originalBookmarkId = Rightflyout.selTransID;
                string strReturn = this.AddBookmark();
                // AddBookmark signals success with a leading "|" followed by the bookmark id; for
                // example, "|42" gives 42. Any other text is treated as the error message and
                // shown unchanged.
                if (strReturn[0].ToString() == "|")
                {
                    bookmarkId = Convert.ToInt32(strReturn.Substring(1)); //Get the bookmark id returned after the |
                    if (originalBookmarkId == 0)
                        ShowNotification("New Bookmark added.", string.Format("A Bookmark was created for `{0}`", this.btnClientSearch.Text), NotificationColor.Green);
                    else
                        ShowNotification("Bookmark updated.", string.Format("A Bookmark was updated for `{0}`", this.btnClientSearch.Text), NotificationColor.Green);
                    // Pending messages are processed so the notification can paint before the
                    // transaction is voided. selTransID is then reset to 0 so the next bookmark
                    // counts as new, and focus returns to the grid's first cell.
                    Application.DoEvents();
                    this.VoidTransaction_Invoice();
                    Rightflyout.selTransID = 0;

                    grdTrans.CurrentCell = grdTrans[0, 0];
                    grdTrans.Focus();
                }
                else
                {
                    if (originalBookmarkId == 0)
                        ShowMessage("New Bookmark failed", strReturn, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    else
                        ShowMessage("Bookmark update failed", strReturn, "&OK", string.Empty, true, false, false, MessageColor.Red);
                }
            }
        }   
        
        
        #endregion
    }
}
