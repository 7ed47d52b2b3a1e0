/*
 * Runs the main window of a tool that works out and posts interest on overdue client accounts. On
 * load it finds configuration.xml by walking up from the program folder and then lets Session.xml
 * override those settings. It connects to MySQL, falling back to this machine's IP, and then reads
 * the workstation's company, last user and privileges before it shows the main page. One shared
 * connection, command and reader serve every query here, and a five-second timer probes that
 * connection and reconnects it. Page changes go through the top button bar and the frmFlyOut
 * companion form. The window also builds its own modal dialog, sliding banner, colour schemes and
 * a pop-up menu whose items are queued in a DataTable and consumed by ShowPopup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Media;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Xml;
using System.Net;
using System.Diagnostics;
using System.Xml.XPath;
using System.Net.NetworkInformation;

namespace Program
{
    /// <summary>
    /// Main window. It loads the connection settings, connects, and keeps the connection alive. It
    /// lets the user pick a company and lists clients. It also hosts its own pop-up menu, modal
    /// message, sliding notification and colour schemes.
    /// </summary>
    public class frmMain : Form
    {
        #region Pop-up Menu (MakePopUp)

        /// <summary>
        /// One borderless, taskbar-less form is reused for every pop-up. ShowPopup rebuilds its
        /// contents each time. The pop-up handlers only hide it; it is closed when the main form
        /// closes or when the message dialog's Close button is used.
        /// </summary>
        public Form frmPopupMenu = new Form();
        /// <summary>
        /// This panel fills frmPopupMenu and holds the built items. Because both auto-size, the
        /// pop-up's outer size follows whatever ShowPopup puts in the panel.
        /// </summary>
        private FlowLayoutPanel flpMenu = new FlowLayoutPanel();
        /// <summary>
        /// Pending menu items, one row per AddPopup call, in the order they were queued. The
        /// columns are created in InitializePopUp, and ShowPopup clears the rows after building
        /// from them.
        /// </summary>
        private DataTable itemData = new DataTable();
        /// <summary>
        /// The control that opened the current pop-up. Combo-style buttons and Enter in a pop-up
        /// text box write their text into it. It starts as a blank Control, so those writes never
        /// meet a null before the first ShowPopup.
        /// </summary>
        public Control callingControl = new Control();
/// <summary>
/// Chooses which control ShowPopup builds for a row. Button is the final else branch, so any type
/// not matched earlier is built as a button.
/// </summary>
enum itemType
        {
            Button,
            Label,
            Divider,
            TextBox
        }
/// <summary>
/// BellowCaller drops the menu just under the caller. OverCaller overlays the caller and moves the
/// menu upward when the form's height would cut it off.
/// </summary>
public enum menuLocation
        {
            OverCaller,
            BellowCaller
        }
/// <summary>
/// Picks whose colours the pop-up borrows: this form's current scheme fields, or the flyout's back,
/// hover and press colours.
/// </summary>
public enum colorScheme
        {
            MainForm,
            FlyOut
        }
/// <summary>
/// Left lines up the menu's left edge with the caller's left edge. Right lines up the right edges
/// (see the worked example in ShowPopup).
/// </summary>
public enum menuOffset
        {
            Left,
            Right
        }
/// <summary>
/// The column order here must match the object arrays built in the AddPopup methods.
/// </summary>
private void InitializePopUp()
        {
            // Create pop-up
            itemData.Columns.Add("ItemType", typeof(itemType));
            itemData.Columns.Add("ItemName", typeof(string));
            itemData.Columns.Add("ItemTag", typeof(string));
            // The columns are typed, so DataTable converts each slot of an AddPopup array on
            // Rows.Add. A value that cannot become an int here makes Rows.Add throw at queue time
            // rather than in ShowPopup.
            itemData.Columns.Add("ItemWidth", typeof(int));
            // Both flags are stored for every row, but ShowPopup reads them only for rows built as
            // buttons. Labels, dividers and text boxes pass false.
            itemData.Columns.Add("AddButtonClickEvent", typeof(bool));
            itemData.Columns.Add("AddComboClickEvent", typeof(bool));

            flpMenu.BackColor = Color.Transparent;
            flpMenu.AutoSize = true;
            // Dock Fill together with GrowAndShrink lets the panel fill the pop-up and also set
            // its size. The form therefore shrinks again when a shorter menu is built after a
            // longer one.
            flpMenu.Dock = DockStyle.Fill;
            flpMenu.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flpMenu.FlowDirection = FlowDirection.TopDown;
            flpMenu.BorderStyle = BorderStyle.FixedSingle;

            frmPopupMenu.ShowInTaskbar = false;
            frmPopupMenu.FormBorderStyle = FormBorderStyle.None;
            // The pop-up starts hidden. ShowPopup shows it, and the click and key handlers only
            // switch Visible back off.
            frmPopupMenu.Visible = false;
            frmPopupMenu.AutoSize = true;
            frmPopupMenu.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // Together with KeyPreview on the next line, this routes Escape to frmMenu_KeyDown
            // even while a button or text box inside the menu has focus.
            frmPopupMenu.KeyDown += new KeyEventHandler(frmMenu_KeyDown);
            frmPopupMenu.KeyPreview = true;
            // Manual placement makes Windows keep the Location that ShowPopup computes, instead of
            // choosing its own position.
            frmPopupMenu.StartPosition = FormStartPosition.Manual;
            frmPopupMenu.Controls.Add(flpMenu);
        }

        /// <summary>
        /// Rows are built into the menu in the order they were added. A width of 0 lets the button
        /// size itself to its text.
        /// </summary>
        public void AddPopupButton(string ItemName, string ItemTag, int ItemWidth, bool AddButtonMouseUpEvent, bool AddComboMouseUpEvent)
        {
            // Both flags are stored as given. In ShowPopup, true in the first slot attaches
            // PopupButton_Click and true in the second attaches PopupCombo_Click, both to the
            // button's Click event.
            itemData.Rows.Add(new object[] { itemType.Button, ItemName, ItemTag, ItemWidth, AddButtonMouseUpEvent, AddComboMouseUpEvent });
        }

        /// <summary>
        /// Queues a caption that cannot be clicked. Labels do not use the tag or width, so
        /// placeholders fill those slots.
        /// </summary>
        public void AddPopupLabel(string ItemName)
        {
            itemData.Rows.Add(new object[] { itemType.Label, ItemName, String.Empty, 0, false, false });
        }

        /// <summary>
        /// Queues a thin white line. Only the row's type matters; every other slot is a
        /// placeholder.
        /// </summary>
        public void AddPopupDivider()
        {
            itemData.Rows.Add(new object[] { itemType.Divider, String.Empty, String.Empty, 0, false, false });
        }

        /// <summary>
        /// Queues a text box. ItemWidth becomes the width of the spacer button built after it, and
        /// that width sets how far the text box stretches.
        /// </summary>
        public void AddPopupTextBox(int ItemWidth)
        {
            itemData.Rows.Add(new object[] { itemType.TextBox, String.Empty, String.Empty, ItemWidth, false, false });
        }

        /// <summary>
        /// Turns the queued rows into controls in queue order and colours them by ColorScheme. It
        /// then places the pop-up in screen coordinates and shows it without blocking. The call
        /// returns at once, and the user's choice arrives later through the click and key handlers.
        /// </summary>
        public void ShowPopup(Control Caller, Control ContainingControl, IWin32Window Owner, menuLocation MenuLocation, colorScheme ColorScheme, menuOffset MenuOffset)
        {
            // Hiding first lets the menu be rebuilt off screen if it is still open from an earlier
            // call.
            frmPopupMenu.Visible = false;
            callingControl = Caller;
            // The previous menu's items are removed, so each call shows only the rows queued since
            // the last ShowPopup.
            flpMenu.Controls.Clear();
            // The background is the scheme colour lightened by 5 per channel. The default
            // (75,75,75) becomes (80,80,80).
            if (ColorScheme == colorScheme.MainForm)
                frmPopupMenu.BackColor = StyleColorPlusX(5, schemeBackColor);
            else if (ColorScheme == colorScheme.FlyOut)
                frmPopupMenu.BackColor = StyleColorPlusX(5, Rightflyout.backColor);
            // Assemble pop-up
            foreach (DataRow dr in itemData.Rows)
            {
                // The stored value casts straight back to itemType because InitializePopUp created
                // the column with typeof(itemType).
                if ((itemType)dr["ItemType"] == itemType.Divider)
                {
                    Label lblMenuDivider = new Label();
                    // A Left|Right anchor in a top-down FlowLayoutPanel stretches the empty label
                    // to the widest item, which turns it into a full-width line.
                    lblMenuDivider.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    lblMenuDivider.AutoSize = true;
                    lblMenuDivider.BackColor = Color.White;
                    lblMenuDivider.Height = 2;
                    // The 8-pixel bottom margin puts space between the divider and the next item.
                    // Labels use the same margin.
                    lblMenuDivider.Margin = new Padding(0, 0, 0, 8);
                    flpMenu.Controls.Add(lblMenuDivider);
                }
                else if ((itemType)dr["ItemType"] == itemType.Label)
                {
                    Label lblMenuLabel = new Label();
                    lblMenuLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    lblMenuLabel.AutoSize = true;
                    lblMenuLabel.Font = new Font("Segoe UI", 11, FontStyle.Regular);
                    // This is the same orange that the designer code gives lblWelcome,
                    // lblMenuTitle and the dividers.
                    lblMenuLabel.ForeColor = Color.FromArgb(255, 119, 40);
                    lblMenuLabel.Margin = new Padding(0, 0, 0, 8);
                    lblMenuLabel.TextAlign = ContentAlignment.MiddleLeft;
                    // ItemName is the only column a label reads.
                    lblMenuLabel.Text = dr["ItemName"].ToString();
                    flpMenu.Controls.Add(lblMenuLabel);
                }
                else if ((itemType)dr["ItemType"] == itemType.TextBox)
                {
                    TextBox txtMenu = new TextBox();
                    // Setting Anchor after Dock resets Dock to None in WinForms. The Left|Right
                    // anchor on the next line is therefore what sizes the text box.
                    txtMenu.Dock = DockStyle.Fill;
                    txtMenu.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    // This is only a starting size. The final width comes from the anchor
                    // stretching the text box to the spacer button added below it.
                    txtMenu.Size = new Size(295, 27);
                    txtMenu.Font = new Font("Segoe UI", 11, FontStyle.Regular);
                    // Enter copies the typed text into callingControl and Escape closes the menu;
                    // see txtBox_KeyDown.
                    txtMenu.KeyDown += new KeyEventHandler(txtBox_KeyDown);
                    flpMenu.Controls.Add(txtMenu);

                    // A disabled, 1-pixel-high button sets the menu's width. In a top-down
                    // FlowLayoutPanel, controls anchored Left|Right stretch to the widest control,
                    // so the text box above takes this width.
                    Button btnMenuDummy = new Button();
                    btnMenuDummy.FlatStyle = FlatStyle.Flat;
                    btnMenuDummy.FlatAppearance.BorderSize = 0;
                    btnMenuDummy.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    btnMenuDummy.AutoSize = true;
                    // DataRow name lookup falls back to case-insensitive matching, so "itemWidth"
                    // finds the ItemWidth column.
                    btnMenuDummy.Width = Convert.ToInt32(dr["itemWidth"].ToString());
                    btnMenuDummy.Enabled = false;
                    btnMenuDummy.Height = 1;
                    btnMenuDummy.Margin = new Padding(0);
                    flpMenu.Controls.Add(btnMenuDummy);
                }
                else
                {
                    // Default branch: Button rows, and any type not matched above, become flat
                    // buttons.
                    Button btnMenuButton = new Button();
                    btnMenuButton.FlatStyle = FlatStyle.Flat;
                    // Hover and press colours follow the chosen scheme. The resting colour is the
                    // same +5 shade used for the pop-up's own background, so the buttons blend
                    // into the menu until the mouse is over them.
                    if (ColorScheme == colorScheme.MainForm)
                    {
                        btnMenuButton.FlatAppearance.MouseOverBackColor = schemeMouseOver;
                        btnMenuButton.FlatAppearance.MouseDownBackColor = schemeMouseDown;
                        btnMenuButton.BackColor = StyleColorPlusX(5, schemeBackColor);
                    }
                    else if (ColorScheme == colorScheme.FlyOut)
                    {
                        // The flyout's public colour fields supply the FlyOut look, so the menu
                        // matches the flyout panel it opens from.
                        btnMenuButton.FlatAppearance.MouseOverBackColor = Rightflyout.mouseOverColor;
                        btnMenuButton.FlatAppearance.MouseDownBackColor = Rightflyout.mouseDownColor;
                        btnMenuButton.BackColor = StyleColorPlusX(5, Rightflyout.backColor);
                    }
                    btnMenuButton.FlatAppearance.BorderSize = 0;
                    // The Text is what the user sees. The Tag carries the action key that
                    // PopupButton_Click switches on.
                    btnMenuButton.Text = dr["ItemName"].ToString();
                    btnMenuButton.Tag = dr["ItemTag"].ToString();
                    btnMenuButton.Font = new Font("Segoe UI", 11, FontStyle.Regular);
                    btnMenuButton.TextAlign = ContentAlignment.MiddleLeft;
                    btnMenuButton.ForeColor = Color.White;
                    btnMenuButton.Margin = new Padding(0, 0, 0, 0);
                    btnMenuButton.AutoSize = true;
                    // Width 0 leaves the button at its AutoSize width.
                    if (Convert.ToInt32(dr["itemWidth"].ToString()) > 0)
                    {
                        btnMenuButton.Width = Convert.ToInt32(dr["itemWidth"].ToString());
                    }
                    btnMenuButton.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    // A fixed height of 40 gives every button the same row height whatever its
                    // text.
                    btnMenuButton.Height = 40;

                    // Both handlers may be attached. The combo handler copies the trimmed button
                    // text into callingControl.
                    if (Convert.ToBoolean(dr["AddButtonClickEvent"].ToString()))
                        btnMenuButton.Click += new EventHandler(PopupButton_Click);

                    if (Convert.ToBoolean(dr["AddComboClickEvent"].ToString()))
                        btnMenuButton.Click += new EventHandler(PopupCombo_Click);

                    flpMenu.Controls.Add(btnMenuButton);
                }
            }
            // locate pop-up
            Console.WriteLine("Menu Location - " + menuLocation.BellowCaller.ToString());
            // Both placement branches turn Caller.Location into screen coordinates through
            // ContainingControl, because frmPopupMenu is a top-level form that is positioned on
            // the screen.
            if (MenuLocation == menuLocation.BellowCaller)
            {
                // Caller.Location is relative to its parent, so ContainingControl must be Caller's
                // parent for the screen point to be right.
                Point menuPt = ContainingControl.PointToScreen(Caller.Location);
                int xPos = new int();
                // The Right offset lines up the right edges. With the caller at X=700, width 84,
                // and a menu 200 wide, xPos = 700 - (200 - 84) = 584, and the right edge is 784 =
                // 700 + 84.
                if (MenuOffset == menuOffset.Left)
                    xPos = menuPt.X;
                else
                    xPos = menuPt.X - (frmPopupMenu.Width - Caller.Width);
                // The menu goes two pixels below the caller's bottom edge. A caller whose screen
                // top is 26 and whose height is 48 puts the menu at Y 76.
                int yPos = menuPt.Y + Caller.Height + 2;
                frmPopupMenu.Location = new Point(xPos, yPos);
            }
            else
            {
                Point menuPt = ContainingControl.PointToScreen(Caller.Location);
                // OverCaller keeps trying placements until one fits. It first puts the top at the
                // caller, then centres the menu on the caller's top, then puts the menu's bottom
                // level with the caller's bottom. For example, with Y=500, a menu 300 high and a
                // form 725 high: 800 > 725, but 650 < 725, so yPos = 350. The screen Y is compared
                // with the form's height, which matches only while the form's top is at the
                // screen's top.
                if (menuPt.Y + frmPopupMenu.Height < this.Height)
                {
                    // First choice: the menu's top-left corner sits on the caller's top-left
                    // corner. This branch ignores MenuOffset.
                    frmPopupMenu.Location = menuPt;
                }
                else if (menuPt.Y + frmPopupMenu.Height / 2 < this.Height)
                {
                    int xPos = new int();
                    if (MenuOffset == menuOffset.Left)
                        xPos = menuPt.X;
                    else
                        xPos = menuPt.X - (frmPopupMenu.Width - Caller.Width);
                    int yPos = menuPt.Y - frmPopupMenu.Height / 2;
                    frmPopupMenu.Location = new Point(xPos, yPos);
                }
                else
                {
                    int xPos = new int();
                    if (MenuOffset == menuOffset.Left)
                        xPos = menuPt.X;
                    else
                        xPos = menuPt.X - (frmPopupMenu.Width - Caller.Width);
                    // Bottom-aligned case. With Y 600, a caller 40 high and a menu 300 high, yPos
                    // is 600 - 300 + 40 = 340, so the menu ends at 640, level with the caller's
                    // bottom.
                    int yPos = menuPt.Y - frmPopupMenu.Height + Caller.Height;
                    frmPopupMenu.Location = new Point(xPos, yPos);
                }
            }
            // Queued items are used once. Callers add the items again before every ShowPopup.
            itemData.Rows.Clear();
            // Show is not modal, so ShowPopup returns here and the selection is reported later by
            // the handlers.
            frmPopupMenu.Show();
            // At least one item must be queued before ShowPopup, because the first built control
            // takes focus and Controls[0] throws on an empty menu.
            flpMenu.Controls[0].Select();
        }

        /// <summary>
        /// Buttons queued with the first flag come here. The tag is acted on first and the menu is
        /// hidden afterwards.
        /// </summary>
        private void PopupButton_Click(object sender, EventArgs e)
        {
            // The tag is compared in lower case. Any tag other than "goto_main_menu" only closes
            // the menu.
            switch (((Button)sender).Tag.ToString().ToLower())
            {
                case "goto_main_menu":
                    // This is the only action recognised here, and the flyout form carries it out.
                    Rightflyout.GotoMainMenu();
                    break;
            }
            frmPopupMenu.Visible = false;
        }

        private void PopupCombo_Click(object sender, EventArgs e)
        {
            // The type check is exact, so a Button subclass would not copy its text.
            if (sender.GetType() == typeof(Button))
                callingControl.Text = ((Button)sender).Text.Trim();
            // The menu is hidden whether or not the text was copied.
            frmPopupMenu.Visible = false;
        }

        /// <summary>
        /// Enter passes the text to callingControl exactly as typed, without trimming. Escape drops
        /// it. Other keys reach the text box normally.
        /// </summary>
        private void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                callingControl.Text = ((TextBox)sender).Text;
                frmPopupMenu.Visible = false;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                frmPopupMenu.Visible = false;
            }
        }

        /// <summary>
        /// Runs through the pop-up's KeyPreview, so Escape closes the menu whichever item has
        /// focus. The text box's own Escape handling also only hides the form, so handling the key
        /// twice does no harm.
        /// </summary>
        private void frmMenu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                frmPopupMenu.Visible = false;
            }
        }

        #endregion

        #region Declarations and FrmMain Load

        /// <summary>
        /// Stays empty until FindFile sees configuration.xml. OpenNavigatorConfFromXML keeps
        /// climbing folders while its length is 0.
        /// </summary>
        private string mainConfPath = string.Empty; // populated from FindFile()

        // the following are referenced from other classes, and are therefore public
        public string pposInstallationPath = string.Empty;
        public appState currState = appState.NA;
        /// <summary>
        /// The company that queries filter on. It is set in turn from configuration.xml
        /// (lastCompanyID), Session.xml (company_number), the workstation lookup in frmMain_Load,
        /// and the user's choice in btnNext_Click. Each later source overwrites the earlier one.
        /// </summary>
        public int companyID = 0;
        public string companyName = string.Empty;
        /// <summary>
        /// Read from companies.IsMultiUser during load. While it is false, GetCurrentLoggedInUser
        /// and LoadUserPrivileges skip their queries.
        /// </summary>
        public bool isMultiUser = false;

        /// <summary>
        /// The side panel form, created once in the constructor. Client details, Post Interest and
        /// the FlyOut pop-up colours all go through it.
        /// </summary>
        public frmFlyOut Rightflyout;

        private IContainer components = null;

        /// <summary>
        /// LoadUserPrivileges sets this to true when the user's program list has a "use tools"
        /// entry. The shown code never sets it back to false.
        /// </summary>
        private bool useTools = false;

        /// <summary>
        /// The connection settings come from the XML files. serverName can later change to this
        /// machine's IP when the fallback connection succeeds, and tConnectionStatus reconnects
        /// with these same five values.
        /// </summary>
        public string databaseName = string.Empty;
        public string serverName = string.Empty;
        public string portName = string.Empty;
        public string userName = string.Empty;
        /// <summary>
        /// Held in decrypted form after loading. EncryptDecrypt.Decrypt runs only when the stored
        /// value is not empty.
        /// </summary>
        public string passWord = string.Empty;
        /// <summary>
        /// Holds LastUserName from workstation_state. LoadUserPrivileges uses it as the key for its
        /// users lookup.
        /// </summary>
        public string currentUserName = string.Empty;
        public string serverIPFromConfig = string.Empty;

        /// <summary>
        /// A WinForms timer, so Tick runs on the UI thread between other UI work and uses cnnMySql
        /// without any locking.
        /// </summary>
        private System.Windows.Forms.Timer tConnectionStatus = new System.Windows.Forms.Timer();
        /// <summary>
        /// Stays false until a connection opens. A failed probe sets it to false, and a successful
        /// reconnect in the timer sets it back to true.
        /// </summary>
        private bool isConnected = false;
        /// <summary>
        /// One connection, command and reader are shared by this form and read through public
        /// fields. The connector allows one open reader per connection, so every query closes
        /// drMySql before the next one runs.
        /// </summary>
        public MySqlConnection cnnMySql = new MySqlConnection();
        /// <summary>
        /// Each query sets CommandText here. The parameterised queries clear Parameters before and
        /// after use, so no values are left for the next query.
        /// </summary>
        public MySqlCommand cmmMySql = new MySqlCommand();
        public MySqlDataReader drMySql;

        /// <summary>
        /// A modal dialog that is built once by InitializeMessage and shown by ShowMessage. OK,
        /// Cancel and Escape hide it, while its Close button closes it and exits the application.
        /// </summary>
        public Form FrmMessage = new Form();
        private TableLayoutPanel tlpMessage = new TableLayoutPanel();
        private Label lblMessage = new Label();
        private Label lblSubMessage = new Label();
        private Button btnMessageOK = new Button();
        private Button btnMessageCancel = new Button();
        private Button btnMessageClose = new Button();

        /// <summary>
        /// ShowMessage maps these to green, blue and red backgrounds.
        /// </summary>
        public enum MessageColor
        {
            Green,
            Blue,
            Red
        }
/// <summary>
/// NA is what Escape records, and it is also ShowMessage's fallback result when msgReturn holds
/// neither OK nor Cancel.
/// </summary>
public enum MessageReturn
        {
            OK,
            Cancel,
            NA
        }
/// <summary>
/// Shared by the dialog handlers and ShowMessage. It keeps its value between calls; see
/// ShowMessage.
/// </summary>
public MessageReturn msgReturn = MessageReturn.NA;

        /// <summary>
        /// A banner that is not modal. ShowNotification shows it, and tNotifyHide slides it upward
        /// out of view.
        /// </summary>
        private Form FrmNotification = new Form();
        private TableLayoutPanel tlpNotification = new TableLayoutPanel();
        private Label lblNotificationMessage = new Label();
        private Label lblNotificationSubMessage = new Label();
        public enum NotificationColor
        {
            Green,
            Blue,
            Red
        }

        public enum appState
        {
            ConfigureClient,
            NA
        }

        /// <summary>
        /// The current scheme colours. Every SetScheme_ method overwrites all five, and SkinControl
        /// and ShowPopup read them. These starting values stay in force until a scheme is loaded.
        /// </summary>
        private Color schemeBackColor = Color.FromArgb(75, 75, 75);
        private Color schemeMouseOver = Color.FromArgb(97, 97, 97);
        private Color schemeMouseDown = Color.Gray;
        private Color schemeCheckedColor = Color.DimGray;
        private Color schemeButtonColor = Color.FromArgb(87, 87, 87);
        private enum schemeName
        {
            Default,
            Brown,
            Blue,
            Green,
            Red,
            Pink,
            Bonsai,
            Black
        }

        // program functions
        public frmMain()
        {
            // Designer controls must exist before any of the set-up below touches them.
            InitializeComponent();
    // Invariant culture makes number parsing and formatting use '.' as the decimal point on every
    // machine. frmMain_KeyPress turns a typed ',' into '.' to match.
    System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            // The dialog, pop-up and notification forms are built in code here, before Load runs,
            // because Load can already call ShowMessage.
            InitializeMessage();
            InitializePopUp();
            InitializeNotification();
            // The handler is attached now, but the timer is started only after a successful
            // connection in frmMain_Load.
            tConnectionStatus.Tick += new System.EventHandler(tConnectionStatus_Tick);

            // A single flyout instance is created here and reused for every client detail view and
            // for posting interest.
            Rightflyout = new frmFlyOut(this);

            // The welcome page says "Busy loading" while Load runs. frmMain_Load switches to pMain
            // once it has connected.
            tabMain.SelectedTab = pWelcome;
            
        }

        /// <summary>
        /// Searches only the top level of searchFolder, matching the file name in any letter case.
        /// An empty mainConfPath means nothing has been found yet.
        /// </summary>
        private void FindFile(string searchFolder)
        {
            // Store all files found in the directory specified in string 'searchFolder' in an array
            string[] files = Directory.GetFiles(searchFolder);
            // Switch through the files found in the array (files) and assign 'Configuration.xml'
            // to the designated variables, if found.
            foreach (string s in files)
            {
                if (Path.GetFileName(s).ToLower() == "configuration.xml")
                {
                    mainConfPath = s;
                    // The folder that holds configuration.xml becomes the installation path, and
                    // OpenSessionXML looks for Session.xml in that folder.
                    pposInstallationPath = Directory.GetParent(s).ToString();
                } // if (Path.GetFileName(s).ToLower() == "configuration.xml")
            } // foreach (string s in files)
        }

        /// <summary>
        /// Searches the program folder and then each parent folder for configuration.xml. It reads
        /// the connection, company and scheme settings from that file and exits the application
        /// when no file is found within 100 passes.
        /// </summary>
        private void OpenNavigatorConfFromXML()
        {
            // BaseDirectory ends in a separator, and GetParent of "C:\App\" gives "C:\App". The
            // first pass therefore searches the program's own folder, and each later pass moves up
            // one level.
            string originalPath = AppDomain.CurrentDomain.BaseDirectory;
            string path = originalPath;
            // Counts the passes, one folder level per pass, up to the 100-pass limit below.
            int i = 0;
            do
            {
                i++;
                // At a drive root GetParent returns null and path stays unchanged. The same folder
                // is then searched again until the 100-pass limit ends the loop.
                if (Directory.GetParent(path) != null)
                    path = Directory.GetParent(path).ToString();
                FindFile(path);
                if (i == 100) // prevent infinite loop... set number higher to find the folder further up the tree...
                {
                    break;
                } // if (i == 100)
            } while (mainConfPath.Length == 0);
            if (mainConfPath.Length > 0)
            {
                // The reader streams the file node by node, and every check below runs against
                // each node it reaches.
                XmlTextReader xmlReader = new XmlTextReader(mainConfPath);
                // A null resolver stops the reader from fetching external resources that the file
                // refers to, such as a DTD.
                xmlReader.XmlResolver = null;
                while (xmlReader.Read())
                {
                    // The names "ip", "password" and "ip_address" are matched in any letter case
                    // and without a node-type test. Every other name must match exactly, and only
                    // on an element.
                    if (String.Compare(xmlReader.Name, "ip", true) == 0)
                        serverName = xmlReader.ReadString();
                    if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == "user_name")
                        userName = xmlReader.ReadString();
                    if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == "database_name")
                        databaseName = xmlReader.ReadString();
                    // The password and ip_address tests chain off this if, so they run only when
                    // the node is not a port_name element.
                    if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == "port_name")
                        portName = xmlReader.ReadString();
                    else if (String.Compare(xmlReader.Name, "password", true) == 0)
                    {
                        passWord = xmlReader.ReadString();
                        // An empty element leaves passWord empty, because Decrypt is skipped for
                        // it.
                        if (passWord.Length > 0)
                            passWord = EncryptDecrypt.Decrypt(passWord);
                    }
                    else if (String.Compare(xmlReader.Name, "ip_address", true) == 0)
                        serverIPFromConfig = xmlReader.ReadString();
                    // A non-numeric lastCompanyID throws FormatException out of this method,
                    // because nothing here catches it.
                    if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == "lastCompanyID")
                        companyID = Convert.ToInt32(xmlReader.ReadString());
                    if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == "lastCompanyName")
                    {
                        companyName = xmlReader.ReadString();
                        // The label on the main page shows the company before any database lookup
                        // replaces it.
                        lblCurrentCompany.Text = companyName;
                        // Appends to the current title each time the element is read.
                        this.Text = this.Text + "  -  " + companyName;
                    }
    // Applying the scheme here recolours the whole form through SkinControl while Load is still
    // running.
    if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == "scheme")
                    {
                        LoadScheme(xmlReader.ReadString().ToLower());
                    }
                } // while (xmlReader.Read())
                // Closing the reader releases the file once every node has been read.
                xmlReader.Close();
            } // if (mainConfPath.Length > 0)
            else
            {
                // Only the Close button is visible, and its handler exits the application.
                // Application.Exit then ends the message loop.
                ShowMessage("Configuration file missing", "Run the initial configuration of the main PPOS program first.", string.Empty, string.Empty, false, false, true, MessageColor.Red);
                Application.Exit();
            }
        }

        /// <summary>
        /// Runs after configuration.xml is read, so any value found here replaces the one read
        /// there. A missing file leaves everything as it was, and read errors are shown but not
        /// rethrown.
        /// </summary>
        private void OpenSessionXML()
        {
            try
            {
                // Load general configuration settings
                string sesPath = pposInstallationPath + "\\Session.xml";
                if (File.Exists(sesPath))
                {
                    using (XmlTextReader xmlReader = new XmlTextReader(sesPath))
                    {
                        xmlReader.XmlResolver = null;
                        while (xmlReader.Read())
                        {
                            // Unlike the configuration.xml reader, this one tests only element
                            // nodes and compares every name in any letter case.
                            if (xmlReader.NodeType == XmlNodeType.Element)
                            {
                                if (String.Compare(xmlReader.Name, "ip", true) == 0)
                                {
                                    serverName = xmlReader.ReadString();
                                    serverIPFromConfig = serverName; // incase the server name was set to "localhost", the ip will be loaded here to switch to, depending on which computer's workstation state is referenced.
                                }
                                else if (String.Compare(xmlReader.Name, "user_name", true) == 0)
                                    userName = xmlReader.ReadString();
                                else if (String.Compare(xmlReader.Name, "password", true) == 0)
                                {
                                    passWord = xmlReader.ReadString();
                                    if (passWord.Length > 0)
                                        passWord = EncryptDecrypt.Decrypt(passWord);
                                }
                                else if (String.Compare(xmlReader.Name, "database_name", true) == 0)
                                    databaseName = xmlReader.ReadString();
                                else if (String.Compare(xmlReader.Name, "port_name", true) == 0)
                                    portName = xmlReader.ReadString();
                                else if (String.Compare(xmlReader.Name, "company_number", true) == 0)
                                    companyID = Convert.ToInt32(xmlReader.ReadString());
                                else if (String.Compare(xmlReader.Name, "company_name", true) == 0)
                                    companyName = xmlReader.ReadString();
                                else if (String.Compare(xmlReader.Name, "company_scheme", true) == 0)
                                    LoadScheme(xmlReader.ReadString());
                            }
                        }
                        xmlReader.Close();
                    }
                }
            }
            catch (Exception err)
            {
                // Resets the wait cursor that frmMain_Load set before calling this method, so the
                // error message is not shown under an hourglass.
                this.Cursor = Cursors.Default;
                // A non-numeric company_number or malformed XML ends up here. Values read before
                // the error are kept.
                ShowMessage("Problem opening session file", err.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
            }
        }

        /// <summary>
        /// Matches scheme names in any letter case. An unknown name leaves the current colours in
        /// place.
        /// </summary>
        private void LoadScheme(string scheme)
        {
            if (String.Compare(scheme, "default", true) == 0)
                SetScheme_Default();
            else if (String.Compare(scheme, "blue", true) == 0)
                SetScheme_Blue();
            else if (String.Compare(scheme, "brown", true) == 0)
                SetScheme_Brown();
            else if (String.Compare(scheme, "green", true) == 0)
                SetScheme_Green();
            else if (String.Compare(scheme, "red", true) == 0)
                SetScheme_Red();
            else if (String.Compare(scheme, "pink", true) == 0)
                SetScheme_Pink();
            else if (String.Compare(scheme, "bonsai", true) == 0)
                SetScheme_Bonsai();
            else if (String.Compare(scheme, "black", true) == 0)
                SetScheme_Black();
        }

        /// <summary>
        /// Finds which user last worked at this workstation for the current company, for the
        /// privilege check that follows.
        /// </summary>
        private void GetCurrentLoggedInUser()
        {
            if (isMultiUser)
            {
                // Matches this workstation by name or IP and takes the first row. Without a row,
                // currentUserName keeps its value.
                cmmMySql.CommandText = "SELECT LastUserName FROM workstation_state WHERE CompanyID = @companyID AND (ComputerName = @computerName OR ComputerIP = @computerIP)";
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@companyID", companyID);
                cmmMySql.Parameters.AddWithValue("@computerName", GetComputerName());
                cmmMySql.Parameters.AddWithValue("@computerIP", GetCurrentIP());
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    drMySql.Read();
                    currentUserName = drMySql.GetString("LastUserName");
                }
                // Closing the reader frees the shared connection for LoadUserPrivileges, which
                // runs next.
                drMySql.Close();
                cmmMySql.Parameters.Clear();
            }
        }

        /// <summary>
        /// Startup runs in this order: XML settings, connection attempts with fallbacks, then
        /// company, user and privileges, and finally the timer start and the page switch. A failed
        /// connection leaves the welcome page under a message that offers only Close.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            //---------------------------------
            // Open Main Configuration from XML
            //---------------------------------
            OpenNavigatorConfFromXML();
            OpenSessionXML();

            //---------------------------------
            // DB or Server Connection
            //---------------------------------
            Application.DoEvents();
            // ConnectToDB returns 1 on success and otherwise the MySqlException number. The switch
            // below maps those numbers to the text shown.
            int connResult = 0;
            // The single '&' evaluates both sides, so IsServer runs even when serverName is not
            // the loopback address. A start that IsServer does not take as the server, with a
            // loopback serverName, connects to serverIPFromConfig instead.
            if (!IsServer() & serverName == "127.0.0.1")
            {
                // use the IP host address from the config file
                connResult = ConnectToDB(serverIPFromConfig, portName, databaseName, userName, passWord);
                if (connResult == 1)
                {
                    isConnected = true;
                } // if
            }
            else
            {
                // A start taken as the server, or any serverName other than loopback, tries
                // serverName first.
                connResult = ConnectToDB(serverName, portName, databaseName, userName, passWord);
                if (connResult == 1)
                {
                    isConnected = true;
                }
                else
                {
                    // if connection fails, try to connect through current IP address (this is so because when client computers are moved or network is reset, MySQL doesn't register the localhost IP (127.0.0.1)
                    string ip = GetCurrentIP();
                    // The second attempt uses this machine's IPv4 address with the same port,
                    // database and credentials.
                    connResult = ConnectToDB(ip, portName, databaseName, userName, passWord);
                    if (connResult == 1)
                    {
                        isConnected = true;
                        // Keeping the IP that worked in serverName makes tConnectionStatus
                        // reconnect to that same address later.
                        serverName = ip;
                    }
                }
            }
            // The company linked to this workstation, by name or IP, replaces the one read from
            // the XML files. With no row, the XML values stay. GetInt16 requires the ID to fit in
            // a 16-bit integer.
            if (isConnected)
            {
                // find company for workstation
                cmmMySql.CommandText = "SELECT c.Name, c.ID, c.Scheme, c.IsMultiUser FROM companies c, workstation_state w WHERE c.ID = w.CompanyID AND (w.ComputerName = @computerName OR w.ComputerIP = @computerIP)";
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@computerName", GetComputerName());
                cmmMySql.Parameters.AddWithValue("@computerIP", GetCurrentIP());
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    drMySql.Read();
                    // IsMultiUser is read as a 16-bit integer and turned into a bool, so any value
                    // other than zero counts as true.
                    isMultiUser = Convert.ToBoolean(drMySql.GetInt16("IsMultiUser"));
                    companyName = drMySql.GetString("Name");
                    companyID = drMySql.GetInt16("ID");
                    // The company's scheme from the database overrides any scheme taken from the
                    // XML files.
                    LoadScheme(drMySql.GetString("Scheme"));
                }
                drMySql.Close();
                cmmMySql.Parameters.Clear();
                //---------------------------------
                // Next steps
                //---------------------------------
                GetCurrentLoggedInUser();
                // Must run after GetCurrentLoggedInUser, which sets the currentUserName used as
                // the lookup key.
                LoadUserPrivileges();
                // Starts the five-second probe and reconnect timer only after a successful
                // connection.
                isConnected = true;
                tConnectionStatus.Interval = 5000;
                tConnectionStatus.Start();
                SetButtonBarState(btnBarStates.Main);
                tabMain.SelectedTab = pMain;
            } // if isConnected
            else
            {
                string connError = string.Empty;
                // connResult holds the last attempt's result. On the fallback path the text shown
                // is therefore for the attempt with this machine's IP, while the message names
                // serverName.
                switch (connResult)
                {
                    case 0:
                        connError = "Connection was made, but with errors. \nCheck your username or password, then try again.";
                        break;
                    case 1045:
                        connError = "Cannot connect to the server. \nCheck the Database Name, IP/Host Name or Port Number in the advanced settings below, then try again.";
                        break;
                    default:
                        connError = "Cannot Connect to Server: " + serverName + "\nCheck if the server is running in the Server Console, then try again.";
                        break;
                }
                // Only Close is offered, so the user can only leave the program from here.
                ShowMessage("Connection failure. Debtor Interest will close now.", "Error Message: " + connError, string.Empty, string.Empty, false, false, true, MessageColor.Red);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Hides the flyout when the form regains focus, unless the flyout was open when a message
        /// appeared. That flag is used once, then cleared.
        /// </summary>
        private void frmMain_Activated(object sender, EventArgs e)
        {
            if (Rightflyout.Visible & !Rightflyout.flyOutWasVisibleOnMessage)
            {
                Rightflyout.Hide();
            }
            else
                Rightflyout.flyOutWasVisibleOnMessage = false;
            // Clicking back onto the main window also dismisses an open pop-up.
            if (frmPopupMenu.Visible)
                frmPopupMenu.Visible = false;
        }

        #endregion

        #region Form Handlers

        /// <summary>
        /// PerformClick does nothing while a button is hidden or disabled. F9 therefore acts only
        /// where btnNext is shown.
        /// </summary>
        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            // btnPrev's action follows its text. Escape therefore goes back one page from the
            // company or client pages, and asks to close the program on the main page.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    btnPrev.PerformClick();
                    break;
                case Keys.F9:
                    btnNext.PerformClick();
                    break;
            }
        }

        /// <summary>
        /// KeyPreview is on, so this runs for every control on the form. Handled stays false, so
        /// the replaced character still reaches the focused control. The effect is that typed text
        /// never contains ',', a single quote or a backslash.
        /// </summary>
        private void frmMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            char keyChar = e.KeyChar;
            // Typing 1,5 into any field gives 1.5.
            if (keyChar == ',')
            {
                e.KeyChar = '.';
                e.Handled = false;
            }
            else if (keyChar == '\'')
            {
                // Typing it's gives it`s.
                e.KeyChar = '`';
                e.Handled = false;
            }
            else if (keyChar == '\\')
            {
                e.KeyChar = '/';
                e.Handled = false;
            }
        }
        #endregion

        #region Main Menu Handlers

        /// <summary>
        /// Only a user close asks for confirmation. Every close that goes ahead also closes the
        /// separate message and pop-up forms.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // ShowMessage is modal, so the close waits for the answer. Only Cancel stops it;
                // Escape records NA and lets the close go ahead.
                if (ShowMessage("Close Program", "This will close Debtor Interest.", "&Proceed", "&Cancel", true, true, false, MessageColor.Green) == MessageReturn.Cancel)
                    e.Cancel = true;
                else
                {
                    FrmMessage.Close();
                    frmPopupMenu.Close();
                }
            }
            else
            {
                // Closes that do not come from the user, such as Application.Exit, skip the
                // question.
                FrmMessage.Close();
                frmPopupMenu.Close();
            }
        }

        /// <summary>
        /// Reloads the companies from the database before switching pages, so newly added companies
        /// appear without a restart.
        /// </summary>
        private void btnChange_Click(object sender, EventArgs e)
        {
            LoadCompanies();
            lblCompanies_Current.Text = "Current company: " + companyName;
            SetButtonBarState(btnBarStates.ChooseCompany);
        }

        /// <summary>
        /// The list is cleared only when rows come back, so an empty result keeps the previous
        /// list. Sub-item order is ID, name, scheme, and btnNext_Click reads the ID from Text and
        /// the name from SubItems[1].
        /// </summary>
        public void LoadCompanies()
        {
            this.Cursor = Cursors.WaitCursor;
            // The ID >= 0 condition leaves out rows with negative IDs.
            cmmMySql.CommandText = "SELECT ID, Name, Scheme FROM companies WHERE ID >= 0";
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                if (lvCompanies.Items.Count > 0)
                    lvCompanies.Items.Clear();
                while (drMySql.Read())
                {
                    // GetString reads every column as text. The ID is therefore stored as a string
                    // and parsed back to a number by btnNext_Click.
                    lvCompanies.Items.Add(drMySql.GetString(0));
                    lvCompanies.Items[lvCompanies.Items.Count - 1].SubItems.Add(drMySql.GetString(1));
                    // The scheme goes into the zero-width third column, so it is stored with the
                    // row but not shown.
                    lvCompanies.Items[lvCompanies.Items.Count - 1].SubItems.Add(drMySql.GetString(2));
                }
            }
            drMySql.Close();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Takes a start with no arguments as the server case. The quote-stripped command line is
        /// compared by length with the assembly path. For example, "C:\App\Di.exe" gives equal
        /// lengths and returns true, while "C:\App\Di.exe /x" is longer and returns false.
        /// </summary>
        public bool IsServer()
        {
            string startupPath = System.Environment.CommandLine;
            // Quotes are removed so that a quoted program path, used when the path has spaces, is
            // the same length as the bare path.
            startupPath = startupPath.Replace("\"", "");
            startupPath = startupPath.Trim();

            string path = new Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase).AbsolutePath;
            path = path.Replace("/", @"\");
            // CodeBase is a URI, so spaces appear as "%20" and forward slashes as separators. Both,
            // and every other escape, are turned back to match the command line.
            path = Uri.UnescapeDataString(path);
            path = path.Trim();

            if (startupPath.Length == path.Length)
                return true;
            else
                return false;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the four pages of tabMain, with the tab headers shrunk to 1x1 pixels and the
        /// control moved 5 pixels left, so code switches pages through SelectedTab. It also builds
        /// the client grid, the company list and the top button bar, and wires their events.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.tabMain = new System.Windows.Forms.TabControl();
            this.pWelcome = new System.Windows.Forms.TabPage();
            this.tlpWelcome = new System.Windows.Forms.TableLayoutPanel();
            this.lblWelcome = new System.Windows.Forms.Label();
            this.lblWelcomeMsg = new System.Windows.Forms.Label();
            this.pMain = new System.Windows.Forms.TabPage();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.btnChange = new System.Windows.Forms.Button();
            this.btnPostInterest = new System.Windows.Forms.Button();
            this.btnConfigureDebtors = new System.Windows.Forms.Button();
            this.lblCurrentCompany = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pConfigure = new System.Windows.Forms.TabPage();
            this.tlpConfigure = new System.Windows.Forms.TableLayoutPanel();
            this.grdClients = new System.Windows.Forms.DataGridView();
            this.cClientName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cClientEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cClientID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cClientContactNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cClientInterestOver = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cClientInterestValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pCompanies = new System.Windows.Forms.TabPage();
            this.tlpCompanies = new System.Windows.Forms.TableLayoutPanel();
            this.lvCompanies = new System.Windows.Forms.ListView();
            this.cCompanyID = new System.Windows.Forms.ColumnHeader();
            this.cCompanyName = new System.Windows.Forms.ColumnHeader();
            this.cCompanyScheme = new System.Windows.Forms.ColumnHeader();
            this.lblCompanies_Current = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tlpMenu = new System.Windows.Forms.TableLayoutPanel();
            this.btnTools = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.lblDivider2 = new System.Windows.Forms.Label();
            this.lblDivider1 = new System.Windows.Forms.Label();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnMinimize = new System.Windows.Forms.Button();
            this.lblMenuTitle = new System.Windows.Forms.Label();
            this.tabMain.SuspendLayout();
            this.pWelcome.SuspendLayout();
            this.tlpWelcome.SuspendLayout();
            this.pMain.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.pConfigure.SuspendLayout();
            this.tlpConfigure.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdClients)).BeginInit();
            this.pCompanies.SuspendLayout();
            this.tlpCompanies.SuspendLayout();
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
            this.tabMain.Controls.Add(this.pConfigure);
            this.tabMain.Controls.Add(this.pCompanies);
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
            this.pWelcome.Controls.Add(this.tlpWelcome);
            this.pWelcome.Location = new System.Drawing.Point(4, 5);
            this.pWelcome.Name = "pWelcome";
            this.pWelcome.Size = new System.Drawing.Size(1022, 623);
            this.pWelcome.TabIndex = 2;
            // 
            // tlpWelcome
            // 
            this.tlpWelcome.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpWelcome.ColumnCount = 1;
            this.tlpWelcome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpWelcome.Controls.Add(this.lblWelcome, 0, 1);
            this.tlpWelcome.Controls.Add(this.lblWelcomeMsg, 0, 2);
            this.tlpWelcome.Location = new System.Drawing.Point(0, 0);
            this.tlpWelcome.Name = "tlpWelcome";
            this.tlpWelcome.RowCount = 4;
            this.tlpWelcome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpWelcome.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpWelcome.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpWelcome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tlpWelcome.Size = new System.Drawing.Size(1024, 576);
            this.tlpWelcome.TabIndex = 0;
            // 
            // lblWelcome
            // 
            this.lblWelcome.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWelcome.AutoSize = true;
            this.lblWelcome.Font = new System.Drawing.Font("Segoe UI Light", 42F);
            this.lblWelcome.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.lblWelcome.Location = new System.Drawing.Point(10, 151);
            this.lblWelcome.Margin = new System.Windows.Forms.Padding(10);
            this.lblWelcome.Name = "lblWelcome";
            this.lblWelcome.Size = new System.Drawing.Size(1004, 74);
            this.lblWelcome.TabIndex = 0;
            this.lblWelcome.Text = "Welcome to Debtor Interest";
            this.lblWelcome.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWelcomeMsg
            // 
            this.lblWelcomeMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWelcomeMsg.AutoSize = true;
            this.lblWelcomeMsg.Font = new System.Drawing.Font("Segoe UI Light", 20F);
            this.lblWelcomeMsg.ForeColor = System.Drawing.Color.White;
            this.lblWelcomeMsg.Location = new System.Drawing.Point(10, 245);
            this.lblWelcomeMsg.Margin = new System.Windows.Forms.Padding(10);
            this.lblWelcomeMsg.Name = "lblWelcomeMsg";
            this.lblWelcomeMsg.Size = new System.Drawing.Size(1004, 37);
            this.lblWelcomeMsg.TabIndex = 1;
            this.lblWelcomeMsg.Text = "Busy loading, please wait...";
            this.lblWelcomeMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pMain
            // 
            this.pMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.pMain.Controls.Add(this.tlpMain);
            this.pMain.Location = new System.Drawing.Point(4, 5);
            this.pMain.Name = "pMain";
            this.pMain.Padding = new System.Windows.Forms.Padding(3);
            this.pMain.Size = new System.Drawing.Size(1022, 623);
            this.pMain.TabIndex = 0;
            // 
            // tlpMain
            // 
            this.tlpMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMain.ColumnCount = 6;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.00063F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.00063F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.99813F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.00062F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpMain.Controls.Add(this.btnChange, 4, 1);
            this.tlpMain.Controls.Add(this.btnPostInterest, 1, 4);
            this.tlpMain.Controls.Add(this.btnConfigureDebtors, 1, 3);
            this.tlpMain.Controls.Add(this.lblCurrentCompany, 2, 1);
            this.tlpMain.Controls.Add(this.label2, 2, 0);
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 6;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tlpMain.Size = new System.Drawing.Size(1024, 576);
            this.tlpMain.TabIndex = 0;
            // 
            // btnChange
            // 
            this.btnChange.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnChange.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnChange.FlatAppearance.BorderSize = 2;
            this.btnChange.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.btnChange.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btnChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChange.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnChange.ForeColor = System.Drawing.Color.White;
            this.btnChange.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnChange.Location = new System.Drawing.Point(754, 116);
            this.btnChange.Name = "btnChange";
            this.btnChange.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.btnChange.Size = new System.Drawing.Size(107, 38);
            this.btnChange.TabIndex = 5;
            this.btnChange.Text = "Change";
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // btnPostInterest
            // 
            this.btnPostInterest.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPostInterest.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.SetColumnSpan(this.btnPostInterest, 4);
            this.btnPostInterest.FlatAppearance.BorderSize = 2;
            this.btnPostInterest.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.btnPostInterest.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btnPostInterest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPostInterest.Font = new System.Drawing.Font("Segoe UI Light", 20F);
            this.btnPostInterest.ForeColor = System.Drawing.Color.White;
            this.btnPostInterest.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPostInterest.Location = new System.Drawing.Point(350, 273);
            this.btnPostInterest.Name = "btnPostInterest";
            this.btnPostInterest.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.btnPostInterest.Size = new System.Drawing.Size(315, 74);
            this.btnPostInterest.TabIndex = 4;
            this.btnPostInterest.Text = "Post Interest ";
            this.btnPostInterest.Click += new System.EventHandler(this.btnPostInterest_Click);
            // 
            // btnConfigureDebtors
            // 
            this.btnConfigureDebtors.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnConfigureDebtors.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.SetColumnSpan(this.btnConfigureDebtors, 4);
            this.btnConfigureDebtors.FlatAppearance.BorderSize = 2;
            this.btnConfigureDebtors.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.btnConfigureDebtors.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btnConfigureDebtors.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfigureDebtors.Font = new System.Drawing.Font("Segoe UI Light", 20F);
            this.btnConfigureDebtors.ForeColor = System.Drawing.Color.White;
            this.btnConfigureDebtors.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConfigureDebtors.Location = new System.Drawing.Point(350, 193);
            this.btnConfigureDebtors.Name = "btnConfigureDebtors";
            this.btnConfigureDebtors.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.btnConfigureDebtors.Size = new System.Drawing.Size(315, 74);
            this.btnConfigureDebtors.TabIndex = 3;
            this.btnConfigureDebtors.Text = "Configure Debtors ";
            this.btnConfigureDebtors.Click += new System.EventHandler(this.btnConfigureDebtors_Click);
            // 
            // lblCurrentCompany
            // 
            this.lblCurrentCompany.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCurrentCompany.AutoSize = true;
            this.tlpMain.SetColumnSpan(this.lblCurrentCompany, 2);
            this.lblCurrentCompany.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.lblCurrentCompany.ForeColor = System.Drawing.Color.White;
            this.lblCurrentCompany.Location = new System.Drawing.Point(267, 122);
            this.lblCurrentCompany.Name = "lblCurrentCompany";
            this.lblCurrentCompany.Size = new System.Drawing.Size(141, 25);
            this.lblCurrentCompany.TabIndex = 7;
            this.lblCurrentCompany.Text = "company name";
            this.lblCurrentCompany.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(267, 93);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 20);
            this.label2.TabIndex = 6;
            this.label2.Text = "Current company:";
            // 
            // pConfigure
            // 
            this.pConfigure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.pConfigure.Controls.Add(this.tlpConfigure);
            this.pConfigure.Location = new System.Drawing.Point(4, 5);
            this.pConfigure.Name = "pConfigure";
            this.pConfigure.Size = new System.Drawing.Size(1022, 623);
            this.pConfigure.TabIndex = 3;
            this.pConfigure.Text = "Configure";
            // 
            // tlpConfigure
            // 
            this.tlpConfigure.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpConfigure.ColumnCount = 3;
            this.tlpConfigure.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConfigure.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpConfigure.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConfigure.Controls.Add(this.grdClients, 1, 1);
            this.tlpConfigure.Location = new System.Drawing.Point(0, 0);
            this.tlpConfigure.Name = "tlpConfigure";
            this.tlpConfigure.RowCount = 3;
            this.tlpConfigure.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConfigure.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpConfigure.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConfigure.Size = new System.Drawing.Size(1022, 582);
            this.tlpConfigure.TabIndex = 0;
            // 
            // grdClients
            // 
            this.grdClients.AllowUserToAddRows = false;
            this.grdClients.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.GrayText;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.grdClients.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grdClients.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdClients.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.grdClients.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.grdClients.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdClients.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdClients.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grdClients.ColumnHeadersHeight = 40;
            this.grdClients.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cClientName,
            this.cClientEmail,
            this.cClientID,
            this.cClientContactNo,
            this.cClientInterestOver,
            this.cClientInterestValue});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdClients.DefaultCellStyle = dataGridViewCellStyle3;
            this.grdClients.EnableHeadersVisualStyles = false;
            this.grdClients.GridColor = System.Drawing.Color.Gray;
            this.grdClients.Location = new System.Drawing.Point(23, 23);
            this.grdClients.MultiSelect = false;
            this.grdClients.Name = "grdClients";
            this.grdClients.ReadOnly = true;
            this.grdClients.RowHeadersVisible = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.grdClients.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.grdClients.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(135)))), ((int)(((byte)(65)))));
            this.grdClients.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.grdClients.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdClients.ShowEditingIcon = false;
            this.grdClients.Size = new System.Drawing.Size(976, 536);
            this.grdClients.StandardTab = true;
            this.grdClients.TabIndex = 33;
            this.grdClients.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdClients_CellClick);
            // 
            // cClientName
            // 
            this.cClientName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.cClientName.DefaultCellStyle = dataGridViewCellStyle5;
            this.cClientName.FillWeight = 600F;
            this.cClientName.HeaderText = "Name";
            this.cClientName.Name = "cClientName";
            this.cClientName.ReadOnly = true;
            // 
            // cClientEmail
            // 
            this.cClientEmail.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cClientEmail.FillWeight = 700F;
            this.cClientEmail.HeaderText = "Email Address";
            this.cClientEmail.Name = "cClientEmail";
            this.cClientEmail.ReadOnly = true;
            // 
            // cClientID
            // 
            this.cClientID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cClientID.DefaultCellStyle = dataGridViewCellStyle6;
            this.cClientID.FillWeight = 300F;
            this.cClientID.HeaderText = "ID";
            this.cClientID.Name = "cClientID";
            this.cClientID.ReadOnly = true;
            this.cClientID.Visible = false;
            // 
            // cClientContactNo
            // 
            this.cClientContactNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.cClientContactNo.DefaultCellStyle = dataGridViewCellStyle7;
            this.cClientContactNo.FillWeight = 300F;
            this.cClientContactNo.HeaderText = "Conact No";
            this.cClientContactNo.Name = "cClientContactNo";
            this.cClientContactNo.ReadOnly = true;
            // 
            // cClientInterestOver
            // 
            this.cClientInterestOver.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cClientInterestOver.FillWeight = 300F;
            this.cClientInterestOver.HeaderText = "Interest Over";
            this.cClientInterestOver.Name = "cClientInterestOver";
            this.cClientInterestOver.ReadOnly = true;
            // 
            // cClientInterestValue
            // 
            this.cClientInterestValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cClientInterestValue.FillWeight = 150F;
            this.cClientInterestValue.HeaderText = "Interest % per month";
            this.cClientInterestValue.Name = "cClientInterestValue";
            this.cClientInterestValue.ReadOnly = true;
            // 
            // pCompanies
            // 
            this.pCompanies.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.pCompanies.Controls.Add(this.tlpCompanies);
            this.pCompanies.Location = new System.Drawing.Point(4, 5);
            this.pCompanies.Name = "pCompanies";
            this.pCompanies.Size = new System.Drawing.Size(1022, 623);
            this.pCompanies.TabIndex = 4;
            this.pCompanies.Text = "tabPage1";
            // 
            // tlpCompanies
            // 
            this.tlpCompanies.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCompanies.ColumnCount = 3;
            this.tlpCompanies.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpCompanies.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 500F));
            this.tlpCompanies.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpCompanies.Controls.Add(this.lvCompanies, 1, 2);
            this.tlpCompanies.Controls.Add(this.lblCompanies_Current, 1, 1);
            this.tlpCompanies.Location = new System.Drawing.Point(0, 0);
            this.tlpCompanies.Name = "tlpCompanies";
            this.tlpCompanies.RowCount = 4;
            this.tlpCompanies.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCompanies.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpCompanies.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCompanies.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpCompanies.Size = new System.Drawing.Size(984, 576);
            this.tlpCompanies.TabIndex = 24;
            // 
            // lvCompanies
            // 
            this.lvCompanies.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvCompanies.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.lvCompanies.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvCompanies.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cCompanyID,
            this.cCompanyName,
            this.cCompanyScheme});
            this.lvCompanies.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvCompanies.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lvCompanies.FullRowSelect = true;
            this.lvCompanies.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvCompanies.HideSelection = false;
            this.lvCompanies.Location = new System.Drawing.Point(245, 63);
            this.lvCompanies.MultiSelect = false;
            this.lvCompanies.Name = "lvCompanies";
            this.lvCompanies.Size = new System.Drawing.Size(494, 470);
            this.lvCompanies.TabIndex = 5;
            this.lvCompanies.UseCompatibleStateImageBehavior = false;
            this.lvCompanies.View = System.Windows.Forms.View.Details;
            // 
            // cCompanyID
            // 
            this.cCompanyID.Text = "#";
            this.cCompanyID.Width = 40;
            // 
            // cCompanyName
            // 
            this.cCompanyName.Text = "Name";
            this.cCompanyName.Width = 400;
            // 
            // cCompanyScheme
            // 
            this.cCompanyScheme.Width = 0;
            // 
            // lblCompanies_Current
            // 
            this.lblCompanies_Current.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCompanies_Current.AutoSize = true;
            this.lblCompanies_Current.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompanies_Current.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCompanies_Current.Location = new System.Drawing.Point(245, 30);
            this.lblCompanies_Current.Name = "lblCompanies_Current";
            this.lblCompanies_Current.Size = new System.Drawing.Size(127, 20);
            this.lblCompanies_Current.TabIndex = 9;
            this.lblCompanies_Current.Text = "Current Company:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Location = new System.Drawing.Point(0, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1024, 8);
            this.label1.TabIndex = 0;
            // 
            // tlpMenu
            // 
            this.tlpMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMenu.ColumnCount = 12;
            this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpMenu.Controls.Add(this.btnTools, 8, 0);
            this.tlpMenu.Controls.Add(this.btnNext, 10, 0);
            this.tlpMenu.Controls.Add(this.lblDivider2, 9, 0);
            this.tlpMenu.Controls.Add(this.lblDivider1, 7, 0);
            this.tlpMenu.Controls.Add(this.btnPrev, 2, 0);
            this.tlpMenu.Controls.Add(this.btnEdit, 4, 0);
            this.tlpMenu.Controls.Add(this.btnRemove, 5, 0);
            this.tlpMenu.Controls.Add(this.btnAdd, 6, 0);
            this.tlpMenu.Controls.Add(this.btnMinimize, 1, 0);
            this.tlpMenu.Controls.Add(this.lblMenuTitle, 3, 0);
            this.tlpMenu.Location = new System.Drawing.Point(0, 0);
            this.tlpMenu.Name = "tlpMenu";
            this.tlpMenu.RowCount = 1;
            this.tlpMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMenu.Size = new System.Drawing.Size(1020, 100);
            this.tlpMenu.TabIndex = 2;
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
            this.btnTools.Image = global::Debtor_Interest.Properties.Resources.Down;
            this.btnTools.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTools.Location = new System.Drawing.Point(747, 26);
            this.btnTools.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.btnTools.Name = "btnTools";
            this.btnTools.Size = new System.Drawing.Size(84, 48);
            this.btnTools.TabIndex = 5;
            this.btnTools.Text = "Tools";
            this.btnTools.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTools.Visible = false;
            this.btnTools.Click += new System.EventHandler(this.btnTools_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnNext.AutoSize = true;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnNext.ForeColor = System.Drawing.Color.White;
            this.btnNext.Image = global::Debtor_Interest.Properties.Resources.OK;
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNext.Location = new System.Drawing.Point(843, 7);
            this.btnNext.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(54, 85);
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = "OK";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNext.Visible = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // lblDivider2
            // 
            this.lblDivider2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblDivider2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.lblDivider2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblDivider2.Location = new System.Drawing.Point(836, 7);
            this.lblDivider2.Margin = new System.Windows.Forms.Padding(0);
            this.lblDivider2.Name = "lblDivider2";
            this.lblDivider2.Size = new System.Drawing.Size(2, 85);
            this.lblDivider2.TabIndex = 2;
            this.lblDivider2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblDivider1
            // 
            this.lblDivider1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblDivider1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.lblDivider1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblDivider1.Location = new System.Drawing.Point(740, 7);
            this.lblDivider1.Margin = new System.Windows.Forms.Padding(0);
            this.lblDivider1.Name = "lblDivider1";
            this.lblDivider1.Size = new System.Drawing.Size(2, 85);
            this.lblDivider1.TabIndex = 1;
            this.lblDivider1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPrev.AutoSize = true;
            this.btnPrev.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnPrev.FlatAppearance.BorderSize = 0;
            this.btnPrev.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.btnPrev.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrev.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnPrev.ForeColor = System.Drawing.Color.White;
            this.btnPrev.Image = global::Debtor_Interest.Properties.Resources.Close;
            this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPrev.Location = new System.Drawing.Point(107, 7);
            this.btnPrev.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(54, 85);
            this.btnPrev.TabIndex = 3;
            this.btnPrev.Text = "Close";
            this.btnPrev.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnEdit.Enabled = false;
            this.btnEdit.FlatAppearance.BorderSize = 0;
            this.btnEdit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.btnEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnEdit.ForeColor = System.Drawing.Color.White;
            this.btnEdit.Image = global::Debtor_Interest.Properties.Resources.Edit;
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnEdit.Location = new System.Drawing.Point(553, 7);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(54, 85);
            this.btnEdit.TabIndex = 8;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnEdit.Visible = false;
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRemove.Enabled = false;
            this.btnRemove.FlatAppearance.BorderSize = 0;
            this.btnRemove.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.btnRemove.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemove.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnRemove.ForeColor = System.Drawing.Color.White;
            this.btnRemove.Image = global::Debtor_Interest.Properties.Resources.Delete;
            this.btnRemove.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRemove.Location = new System.Drawing.Point(617, 7);
            this.btnRemove.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(54, 85);
            this.btnRemove.TabIndex = 9;
            this.btnRemove.Text = "Del";
            this.btnRemove.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRemove.Visible = false;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Image = global::Debtor_Interest.Properties.Resources.Add;
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAdd.Location = new System.Drawing.Point(681, 7);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(54, 85);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAdd.Visible = false;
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
            this.btnMinimize.Image = global::Debtor_Interest.Properties.Resources.Minimize;
            this.btnMinimize.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnMinimize.Location = new System.Drawing.Point(43, 7);
            this.btnMinimize.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.btnMinimize.Name = "btnMinimize";
            this.btnMinimize.Size = new System.Drawing.Size(54, 85);
            this.btnMinimize.TabIndex = 10;
            this.btnMinimize.Text = "Min";
            this.btnMinimize.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnMinimize.Click += new System.EventHandler(this.btnMinimize_Click);
            // 
            // lblMenuTitle
            // 
            this.lblMenuTitle.AutoEllipsis = true;
            this.lblMenuTitle.AutoSize = true;
            this.lblMenuTitle.Font = new System.Drawing.Font("Segoe UI Light", 42F);
            this.lblMenuTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(40)))));
            this.lblMenuTitle.Location = new System.Drawing.Point(174, 10);
            this.lblMenuTitle.Margin = new System.Windows.Forms.Padding(10);
            this.lblMenuTitle.Name = "lblMenuTitle";
            this.lblMenuTitle.Size = new System.Drawing.Size(210, 80);
            this.lblMenuTitle.TabIndex = 11;
            this.lblMenuTitle.Text = "Debtor Interest";
            this.lblMenuTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.ClientSize = new System.Drawing.Size(1020, 725);
            this.ControlBox = false;
            this.Controls.Add(this.tlpMenu);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tabMain);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmMain";
            this.Text = "Debtor Interest";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.frmMain_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmMain_KeyPress);
            this.tabMain.ResumeLayout(false);
            this.pWelcome.ResumeLayout(false);
            this.tlpWelcome.ResumeLayout(false);
            this.tlpWelcome.PerformLayout();
            this.pMain.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.pConfigure.ResumeLayout(false);
            this.tlpConfigure.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdClients)).EndInit();
            this.pCompanies.ResumeLayout(false);
            this.tlpCompanies.ResumeLayout(false);
            this.tlpCompanies.PerformLayout();
            this.tlpMenu.ResumeLayout(false);
            this.tlpMenu.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage pMain;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.TabPage pWelcome;
        private System.Windows.Forms.TableLayoutPanel tlpWelcome;
        private System.Windows.Forms.Label lblWelcome;
        private System.Windows.Forms.Label lblWelcomeMsg;
        private System.Windows.Forms.TableLayoutPanel tlpMenu;
        private System.Windows.Forms.Button btnTools;
        public System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Label lblDivider2;
        private System.Windows.Forms.Label lblDivider1;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnMinimize;
        public System.Windows.Forms.Button btnConfigureDebtors;
        private System.Windows.Forms.TabPage pConfigure;
        private System.Windows.Forms.TableLayoutPanel tlpConfigure;
        /// <summary>
        /// Read-only, with single full-row selection. LoadClients fills it and
        /// ReflectClientUpdateInGrid updates it in place.
        /// </summary>
        public System.Windows.Forms.DataGridView grdClients;
        public System.Windows.Forms.Button btnPostInterest;
        private System.Windows.Forms.DataGridViewTextBoxColumn cClientName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cClientEmail;
        /// <summary>
        /// A hidden column that holds each client's ID for grdClients_CellClick.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn cClientID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cClientContactNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cClientInterestOver;
        private System.Windows.Forms.DataGridViewTextBoxColumn cClientInterestValue;
        public System.Windows.Forms.Button btnChange;
        private System.Windows.Forms.Label lblCurrentCompany;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage pCompanies;
        private System.Windows.Forms.TableLayoutPanel tlpCompanies;
        public System.Windows.Forms.ListView lvCompanies;
        private System.Windows.Forms.ColumnHeader cCompanyID;
        private System.Windows.Forms.ColumnHeader cCompanyName;
        /// <summary>
        /// Width 0 keeps the scheme LoadCompanies stores for each company hidden from view.
        /// </summary>
        public System.Windows.Forms.ColumnHeader cCompanyScheme;
        public System.Windows.Forms.Label lblCompanies_Current;
        public System.Windows.Forms.Label lblMenuTitle;
        /// <summary>
        /// Both notification timers are created in InitializeNotification rather than by the
        /// designer code.
        /// </summary>
        private System.Windows.Forms.Timer tNotifyWait;
        private System.Windows.Forms.Timer tNotifyHide;


        #region Button Bar State Handling

        public enum btnBarStates
        {
            Login,
            Main,
            ConfigureClients,
            ChooseCompany
        }
/// <summary>
/// Hides the whole bar first, then shows just what the state needs. Login has no case, so the bar
/// stays hidden for it.
/// </summary>
public void SetButtonBarState(btnBarStates state)
        {
            tlpMenu.Visible = false;
            btnTools.Visible = false;
            btnPrev.Visible = false;
            btnNext.Visible = false;
            lblDivider1.Visible = false;
            lblDivider2.Visible = false;

            switch (state)
            {
                case btnBarStates.Main:
                    // btnBar
                    lblMenuTitle.Text = "Debtor Interest";
                    tlpMenu.Visible = true;
                    // btnPrev's text also sets its mode: "Close" exits and "Prev" goes back (see
                    // btnPrev_Click).
                    btnPrev.Image = global::Debtor_Interest.Properties.Resources.Close;
                    btnPrev.Text = "Close";
                    btnPrev.Visible = true;
                    tabMain.SelectedTab = pMain;
                    break;
                case btnBarStates.ConfigureClients:
                    lblMenuTitle.Text = "Available clients";
                    tlpMenu.Visible = true;
                    btnPrev.Image = global::Debtor_Interest.Properties.Resources.Previous;
                    btnPrev.Text = "Prev";
                    btnPrev.Visible = true;
                    tabMain.SelectedTab = pConfigure;
                    break;
                case btnBarStates.ChooseCompany:
                    lblMenuTitle.Text = "Available companies";
                    tlpMenu.Visible = true;
                    btnPrev.Image = global::Debtor_Interest.Properties.Resources.Previous;
                    btnPrev.Text = "Prev";
                    btnPrev.Visible = true;
                    tabMain.SelectedTab = pCompanies;
                    // The Next image replaces the designer's OK image, and a click confirms the
                    // selected company through btnNext_Click.
                    btnNext.Image = global::Debtor_Interest.Properties.Resources.Next;
                    btnNext.Visible = true;
                    break;
            }
        }

        private void btnMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Chooses the action by the button's text, which SetButtonBarState sets. "Close" exits
        /// through FormClosing's confirmation; "Prev" returns to the main page.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (btnPrev.Text.ToLower() == "close")
            {
                this.Close();
            } // close program
            else if (tabMain.SelectedTab == pConfigure | tabMain.SelectedTab == pCompanies)
            {
                SetButtonBarState(btnBarStates.Main);
            }
        }

        /// <summary>
        /// Queues a blank label, a caption and one button whose tag is not "goto_main_menu", so
        /// clicking that button only closes the menu. The menu opens below btnTools with its right
        /// edge lined up with the button's.
        /// </summary>
        private void btnTools_Click(object sender, EventArgs e)
        {
            AddPopupLabel(" ");
            AddPopupLabel("Todo...");
            AddPopupButton("  Todo", "Todo", 0, true, false);
            ShowPopup(btnTools, tlpMenu, this, menuLocation.BellowCaller, colorScheme.MainForm, menuOffset.Right);
        }

        /// <summary>
        /// Acts only on the companies page with a row selected. The chosen ID and name replace the
        /// current company in memory only.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (tabMain.SelectedTab == pCompanies && lvCompanies.SelectedItems.Count > 0)
            {
                companyName = lvCompanies.SelectedItems[0].SubItems[1].Text;
                lblCurrentCompany.Text = companyName;
                // The title is rebuilt from its base text here rather than appended to, as
                // OpenNavigatorConfFromXML does.
                this.Text = "Debtor Interest   -  " + companyName;
                // Parses the ID text that LoadCompanies stored; "12" becomes 12.
                companyID = Convert.ToInt32(lvCompanies.SelectedItems[0].Text);
                SetButtonBarState(btnBarStates.Main);
            }
        }

        #endregion
        #region Main Menu Functions

        private void btnConfigureDebtors_Click(object sender, EventArgs e)
        {
            SearchForClients();
        }

        /// <summary>
        /// Only OK goes ahead, so No or Escape leave the accounts untouched.
        /// </summary>
        private void btnPostInterest_Click(object sender, EventArgs e)
        {
            if (ShowMessage("Post Interest", "Are you shure you want to post interest to overdue accounts?", "&Yes", "&No", true, true, false, MessageColor.Blue) == MessageReturn.OK)
            {
                // The flyout does the posting and reports back as a string.
                string result = Rightflyout.PostInterest();
                // Success is signalled by a leading '|'; any other text is shown as the problem.
                // result[0] needs PostInterest to return at least one character.
                if (result[0].ToString() == "|")
                    ShowMessage("Interest added to overdue accounts", "You can now print the statements reflecting the interest.", "&OK", string.Empty, true, false, false, MessageColor.Green);
                else
                    ShowMessage("Interest could not be added to the debtor's statements", "The following problem was encountered:\n" + result, "&OK", string.Empty, true, false, false, MessageColor.Red);
            }
        }

        /// <summary>
        /// Shows the client page for the current company, or a message when that company has no
        /// active clients.
        /// </summary>
        private void SearchForClients()
        {
            int clients_count = 0;
            // Used only as an existence check. IFNULL gives 0 when the company has no active
            // clients.
            cmmMySql.CommandText = "SELECT IFNULL(MAX(ClientID), 0) FROM clients WHERE `Status` = 'Active' AND CompanyID = " + companyID;
            // ExecuteScalar returns the single MAX value. With client IDs 3 and 9 it gives 9, and
            // only 0 means there are none.
            clients_count = Convert.ToInt32(cmmMySql.ExecuteScalar());
            if (clients_count == 0)
            {
                ShowMessage("No Clients to choose from.", "Please create clients in one of the main modules first.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
            }
            else
            {
                SetButtonBarState(btnBarStates.ConfigureClients);
                // Lets the clients page appear before the query blocks the UI thread.
                Application.DoEvents();
                // Lists at most 500 active clients, in name order.
                LoadClients("SELECT * FROM clients WHERE `Status` = 'Active' AND CompanyID = " + companyID + " ORDER BY Name LIMIT 500");
                grdClients.Focus();
                // Focuses the first row when there is one.
                if (grdClients.RowCount != 0) grdClients.CurrentCell = grdClients[0, 0];
            }
        }

        /// <summary>
        /// The query must return Name, Email, ClientID, ContactNo, InterestOver and InterestValue.
        /// GetString reads each one by name for every row.
        /// </summary>
        public void LoadClients(string query)
        {
            this.Cursor = Cursors.WaitCursor;
            // The grid is cleared before the query runs, so an empty result leaves an empty grid.
            // LoadCompanies instead keeps its old list when no rows come back.
            grdClients.Rows.Clear();
            cmmMySql.CommandText = query;
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                while (drMySql.Read())
                {
                    // Rows.Add appends one empty row. Its index is Count - 1 because
                    // AllowUserToAddRows is false, so no new-row placeholder sits at the end.
                    grdClients.Rows.Add();
                    int thisRow = grdClients.Rows.Count - 1;
                    grdClients[cClientName.Index, thisRow].Value = drMySql.GetString("Name");
                    grdClients[cClientEmail.Index, thisRow].Value = drMySql.GetString("Email");
                    // The ID is kept as text in the hidden column and parsed back to a number when
                    // a row is clicked.
                    grdClients[cClientID.Index, thisRow].Value = drMySql.GetString("ClientID");
                    grdClients[cClientContactNo.Index, thisRow].Value = drMySql.GetString("ContactNo");
                    grdClients[cClientInterestOver.Index, thisRow].Value = drMySql.GetString("InterestOver");
                    grdClients[cClientInterestValue.Index, thisRow].Value = drMySql.GetString("InterestValue");
                }
            }
            drMySql.Close();
            this.Cursor = Cursors.Default;
        }

        private void grdClients_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (grdClients.SelectedRows.Count > 0)
            {
                // The client ID comes from the hidden cClientID column of the current row. The
                // current cell is used because a header click has no row of its own.
                Rightflyout.LoadSelClient(Convert.ToInt32(grdClients[cClientID.Index, grdClients.CurrentCell.RowIndex].Value.ToString()));
                // The flyout takes this form's top and height. Its Left is this form's width plus
                // its own width; a form 1036 wide and a flyout 350 wide give 1386.
                Rightflyout.Top = this.Top;
                Rightflyout.Left = this.Width + Rightflyout.Width;
                Rightflyout.Height = this.Height;
                // The reason and the selected page tell the flyout which view to show.
                Rightflyout.flyOutReason = frmFlyOut.Caller.ClientDetails;
                Rightflyout.tabFlyOut.SelectedTab = Rightflyout.pFlyoutClientDetails;
                Rightflyout.lblFlyOutHeading.Text = "Interest details";
                // Show(this) makes the flyout a window owned by this form, so it stays in front of
                // this form and minimizes with it.
                Rightflyout.Show(this);
            }
        }

        /// <summary>
        /// Writes into the current row, so that row must still be the client the flyout loaded.
        /// </summary>
        public void ReflectClientUpdateInGrid(string interestOver, string interestValue)
        {
            grdClients[cClientInterestOver.Index, grdClients.CurrentRow.Index].Value = interestOver;
            grdClients[cClientInterestValue.Index, grdClients.CurrentRow.Index].Value = interestValue;
        }

        #endregion
        #region Other Functions

        /// <summary>
        /// ProgramsToUse is a '|'-separated list, and an entry counts only when a '|' follows it.
        /// "use tools|reports|" sets useTools, but "reports|use tools" does not, because the last
        /// entry has no closing '|'. The match ignores case.
        /// </summary>
        private void LoadUserPrivileges()
        {
            if (isMultiUser)
            {
                cmmMySql.CommandText = "SELECT ProgramsToUse FROM `users` WHERE UserName = @userName";
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@userName", currentUserName);
                // Convert.ToString turns a missing user, a null result, into an empty string,
                // which the length check below then skips.
                string programsToUse = Convert.ToString(cmmMySql.ExecuteScalar());
                cmmMySql.Parameters.Clear();
                if (programsToUse.Length > 0)
                {
                    string aProgram = string.Empty;
                    // Builds each entry one character at a time. For "USE TOOLS|" the text "USE
                    // TOOLS" collects until the '|' arrives, then matches without regard to case
                    // and is reset.
                    for (int i = 0; i <= programsToUse.Length - 1; i++)
                    {
                        if (programsToUse[i] == '|')
                        {
                            if (String.Compare(aProgram, "use tools", true) == 0)
                                useTools = true;
                            aProgram = string.Empty;
                        }
                        else
                        {
                            aProgram += programsToUse[i].ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first IPv4 ("InterNetwork") address, or null when the host has none. A
        /// lookup failure is shown and gives an empty string.
        /// </summary>
        public string GetCurrentIP()
        {
            //Returns the first available non loopback IP address of this Computer
            IPHostEntry host;
            string localIP, localIPFinal = String.Empty;

            try
            {
                // Resolves this machine's own host name through DNS. A lookup failure falls
                // through to the catch below.
                host = Dns.GetHostEntry(Dns.GetHostName());
                localIP = host.AddressList.Where(addr => addr.AddressFamily.ToString() == "InterNetwork").Select(addr => addr.ToString()).FirstOrDefault();
                localIPFinal = localIP;
            }
            catch (Exception err)
            {
                // Errors appear in a standard MessageBox, not the form's own dialog.
                MessageBox.Show(err.Message);
                localIPFinal = String.Empty;
            }
            return localIPFinal;
        }

        public string GetComputerName()
        {
            //Returns the computer name of this Computer
            try
            {
                // MachineName is the NetBIOS name, which the queries compare with
                // workstation_state.ComputerName.
                return System.Environment.MachineName;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns 1 when the connection opens, otherwise the MySqlException number. Other
        /// exception types are not caught here. The open connection is closed first because
        /// ConnectionString cannot be changed while it is open.
        /// </summary>
        private int ConnectToDB(string server, string port, string database, string username, string password)
        {
            // With server "dbhost" and port "3306", the string starts "server=dbhost;port=3306;".
            string MyConnectionString = String.Format("server={0};port={1};database={2};uid={3};pwd={4}", server, port, database, username, password);
            try
            {
                if (cnnMySql.State == ConnectionState.Open)
                    cnnMySql.Close();
                cnnMySql.ConnectionString = MyConnectionString;
                cnnMySql.Open();
                // Every query in this form runs through cmmMySql, so binding it here is what puts
                // the queries on the new connection.
                cmmMySql.Connection = cnnMySql;
                return 1;
            }
            catch (MySqlException ex)
            {
                // frmMain_Load chooses the text it shows from this error number.
                return ex.Number;
            }
        }

        /// <summary>
        /// Probes the connection every tick and reconnects when the last probe failed. The
        /// "connection lost" message is shown after the Tick returns, so the timer keeps ticking
        /// while its modal dialog is open. A tick that reconnects ends that dialog; this is how the
        /// message closes itself.
        /// </summary>
        private void tConnectionStatus_Tick(object sender, EventArgs e)
        {
            try
            {
                if (isConnected)
                {
                    // A cheap query whose only purpose is to check that the server still answers;
                    // its result is discarded.
                    cmmMySql.CommandText = "SELECT MIN(ID) FROM `users` WHERE ID >= 0";
                    cmmMySql.ExecuteScalar();
                }
                else
                {
                    // Reconnects with serverName. If startup fell back to this machine's own IP,
                    // serverName already holds that IP.
                    string MyConnectionString = String.Format("server={0};port={1};database={2};uid={3};pwd={4}", serverName, portName, databaseName, userName, passWord);
                    // The connection is closed before ConnectionString is changed, as in
                    // ConnectToDB.
                    if (cnnMySql.State == System.Data.ConnectionState.Open)
                        cnnMySql.Close();
                    cnnMySql.ConnectionString = MyConnectionString;
                    cnnMySql.Open();
                    cmmMySql.Connection = cnnMySql;
                    isConnected = true;
                    FrmMessage.DialogResult = DialogResult.Cancel;
                    FrmMessage.Hide();
                }
            }
            catch (Exception)
            {
                // The next tick therefore takes the reconnect branch instead of probing.
                isConnected = false;
                // Shows the lost-connection message only when no message is open and the window
                // isn't minimized, so repeated failing ticks never stack dialogs.
                if (!FrmMessage.Visible && !(this.WindowState == FormWindowState.Minimized))
                {
                    BeginInvoke((MethodInvoker)(() => ShowMessage("Connection with database is lost!", "Please check if the server is off, or if a network cable was unplugged.\nThis message will go away as soon as a connection is established, or click Close to quit PPOS", string.Empty, string.Empty, false, false, true, MessageColor.Red)));
                }
            }
        }
        
        /// <summary>
        /// Restores the text shown before the refill. Item 0 is always "Use default printer".
        /// </summary>
        public void LoadAvailablePrinters(ComboBox cboToFill)
        {
            // The current text is saved so the previous choice can be put back after the list is
            // rebuilt.
            string currPrinter = cboToFill.Text;
            cboToFill.Items.Clear();
            cboToFill.Items.Add("Use default printer");
            string sPrinterName;
            // Adds every printer that PrinterSettings reports, in that order, after the default
            // entry.
            for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
            {
                sPrinterName = PrinterSettings.InstalledPrinters[i];
                cboToFill.Items.Add(sPrinterName);
            }
            // Assigning Text after the refill puts back the previous choice, including "Use
            // default printer".
            cboToFill.Text = currPrinter;
        }
        #endregion

        #region Message Box Handling

        /// <summary>
        /// Builds the dialog once. ShowMessage later changes only the texts, button visibility,
        /// colour and position.
        /// </summary>
        private void InitializeMessage()
        {
            FrmMessage.ShowInTaskbar = false;
            FrmMessage.FormBorderStyle = FormBorderStyle.None;
            FrmMessage.BackColor = Color.Green;
            // The height stays fixed at 260, and ShowMessage uses it to centre the dialog.
            FrmMessage.Height = 260;
            FrmMessage.Controls.Add(tlpMessage);
            // Manual placement makes ShowDialog honour the Left and Top that ShowMessage sets.
            FrmMessage.StartPosition = FormStartPosition.Manual;
            FrmMessage.KeyPreview = true;
            FrmMessage.KeyDown += new KeyEventHandler(frmMessage_KeyDown);

            tlpMessage.Dock = DockStyle.Fill;
            tlpMessage.AutoSize = true;
            tlpMessage.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // Eight columns: two side margins and a wide text column sized by percent, then three
            // auto-sized button columns with 5-pixel gaps between them. The percent columns share
            // the space left in the ratio 50:150:50, that is 20%, 60% and 20%.
            tlpMessage.ColumnCount = 8;
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 150F));
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpMessage.Controls.Add(lblMessage, 1, 1);
            tlpMessage.Controls.Add(lblSubMessage, 1, 2);
            tlpMessage.Controls.Add(btnMessageOK, 2, 3);
            tlpMessage.Controls.Add(btnMessageCancel, 4, 3);
            tlpMessage.Controls.Add(btnMessageClose, 6, 3);
            tlpMessage.Name = "tlpMessage";
            // Five rows: 40 pixels of top padding, two equal text rows, an auto-sized button row,
            // and 40 pixels of bottom padding.
            tlpMessage.RowCount = 5;
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));

            lblMessage.Anchor = AnchorStyles.Left;
            lblMessage.AutoSize = true;
            // Spanning columns 1 and 2 lets the heading run over the OK button's column.
            tlpMessage.SetColumnSpan(lblMessage, 2);
            lblMessage.Font = new Font("Segoe UI", 20);
            lblMessage.ForeColor = Color.WhiteSmoke;
            lblMessage.Location = new Point(123, 71);
            lblMessage.Size = new Size(139, 37);
            lblMessage.Text = string.Empty;

            lblSubMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            lblSubMessage.AutoSize = true;
            tlpMessage.SetColumnSpan(lblSubMessage, 2);
            lblSubMessage.Font = new Font("Segoe UI", 11, FontStyle.Regular);
            lblSubMessage.ForeColor = Color.WhiteSmoke;
            lblSubMessage.Location = new Point(123, 71);
            lblSubMessage.Size = new Size(139, 37);
            lblSubMessage.Text = string.Empty;
            // A 25-pixel left margin indents the sub-message under the heading.
            lblSubMessage.Margin = new Padding(25, 0, 0, 0);

            btnMessageOK.Anchor = AnchorStyles.None;
            btnMessageOK.AutoSize = true;
            btnMessageOK.FlatStyle = FlatStyle.Flat;
            btnMessageOK.FlatAppearance.MouseOverBackColor = Color.DarkGray;
            btnMessageOK.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnMessageOK.FlatAppearance.BorderSize = 2;

            // These texts are defaults. ShowMessage overwrites the OK and Cancel text on every
            // call, while Close keeps "&Close".
            btnMessageOK.Text = "&OK";
            btnMessageOK.Font = new Font("Segoe UI", 11);
            btnMessageOK.TextAlign = ContentAlignment.MiddleCenter;
            btnMessageOK.ForeColor = Color.White;
            btnMessageOK.BackColor = Color.Gray;
            btnMessageOK.Width = 120;
            btnMessageOK.Height = 45;
            // Tab order runs OK, Cancel, Close.
            btnMessageOK.TabIndex = 0;
            btnMessageCancel.UseMnemonic = true;
            btnMessageOK.Click += new EventHandler(btnMessageOK_Click);

            btnMessageCancel.Anchor = AnchorStyles.None;
            btnMessageCancel.AutoSize = true;
            btnMessageCancel.FlatStyle = FlatStyle.Flat;
            btnMessageCancel.FlatAppearance.MouseOverBackColor = Color.DarkGray;
            btnMessageCancel.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnMessageCancel.FlatAppearance.BorderSize = 2;
            btnMessageCancel.Text = "&Cancel";
            btnMessageCancel.Font = new Font("Segoe UI", 11);
            btnMessageCancel.TextAlign = ContentAlignment.MiddleCenter;
            btnMessageCancel.ForeColor = Color.White;
            btnMessageCancel.BackColor = Color.Gray;
            btnMessageCancel.Width = 120;
            btnMessageCancel.Height = 45;
            btnMessageCancel.TabIndex = 1;
            btnMessageCancel.UseMnemonic = true;
            btnMessageCancel.Click += new EventHandler(btnMessageCancel_Click);

            btnMessageClose.Anchor = AnchorStyles.None;
            btnMessageClose.AutoSize = true;
            btnMessageClose.FlatStyle = FlatStyle.Flat;
            btnMessageClose.FlatAppearance.MouseOverBackColor = Color.DarkGray;
            btnMessageClose.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnMessageClose.FlatAppearance.BorderSize = 2;
            btnMessageClose.Text = "&Close";
            btnMessageClose.Font = new Font("Segoe UI", 11);
            btnMessageClose.TextAlign = ContentAlignment.MiddleCenter;
            btnMessageClose.ForeColor = Color.White;
            btnMessageClose.BackColor = Color.Gray;
            btnMessageClose.Width = 120;
            btnMessageClose.Height = 45;
            btnMessageClose.TabIndex = 2;
            btnMessageClose.UseMnemonic = true;
            btnMessageClose.Click += new EventHandler(btnMessageClose_Click);
        }

        /// <summary>
        /// Blocks until the dialog is hidden, then returns msgReturn. Only Escape, OK and Cancel
        /// write msgReturn. If the dialog is hidden any other way, the value left from the previous
        /// call is returned.
        /// </summary>
        public MessageReturn ShowMessage(string message, string subMessage, string okButtonText, string cancelButtonText, bool okButtonVisible, bool cancelButtonVisible, bool closeButtonVissible, MessageColor msgColor)
        {
            // Every MessageColor value has a branch, so the green set in InitializeMessage is
            // replaced on each call.
            if (msgColor == MessageColor.Green)
                FrmMessage.BackColor = Color.FromArgb(0, 127, 36);
            else if (msgColor == MessageColor.Blue)
                FrmMessage.BackColor = Color.FromArgb(14, 93, 178);
            else if (msgColor == MessageColor.Red)
                FrmMessage.BackColor = Color.FromArgb(229, 0, 0);
            lblMessage.Text = message;
            lblSubMessage.Text = subMessage;
            btnMessageOK.Text = okButtonText;
            btnMessageOK.Visible = okButtonVisible;
            btnMessageCancel.Text = cancelButtonText;
            btnMessageCancel.Visible = cancelButtonVisible;
            btnMessageClose.Visible = closeButtonVissible;
            // The dialog spans this form's full width and starts at its left edge.
            FrmMessage.Width = this.Width;
            FrmMessage.Left = this.Left;
            // Centres the dialog within the form's height, not offset by this.Top. With a form 725
            // high and a dialog 260 high: 362 - 130 = 232.
            FrmMessage.Top = (this.Height / 2) - (FrmMessage.Height / 2);
            // ShowDialog blocks here but keeps pumping messages, so timers such as
            // tConnectionStatus go on ticking while it is open.
            FrmMessage.ShowDialog(this);
            btnMessageOK.Select();
            if (msgReturn == MessageReturn.OK)
                return MessageReturn.OK;
            else if (msgReturn == MessageReturn.Cancel)
                return MessageReturn.Cancel;
            else
                return MessageReturn.NA;
        }

        private void frmMessage_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Escape records NA and hides the dialog. Setting DialogResult is what ends
                // ShowDialog.
                case Keys.Escape:
                    msgReturn = MessageReturn.NA;
                    FrmMessage.DialogResult = DialogResult.Cancel;
                    FrmMessage.Hide();
                    break;
            }
        }

        private void btnMessageOK_Click(object sender, EventArgs e)
        {
            msgReturn = MessageReturn.OK;
            // Setting DialogResult ends the modal loop of ShowDialog, so ShowMessage returns
            // right after this.
            FrmMessage.DialogResult = DialogResult.OK;
            FrmMessage.Hide();
            if (Rightflyout.Visible)
                Rightflyout.Focus();
            else
                this.Focus();
        }

        private void btnMessageCancel_Click(object sender, EventArgs e)
        {
            msgReturn = MessageReturn.Cancel;
            FrmMessage.DialogResult = DialogResult.Cancel;
            FrmMessage.Hide();
        }

        /// <summary>
        /// The Close button ends the whole application, not just the dialog.
        /// </summary>
        private void btnMessageClose_Click(object sender, EventArgs e)
        {
            // Closes the helper forms first. Application.Exit then raises FormClosing with a
            // reason other than the user's, so no confirmation is asked.
            FrmMessage.Close();
            frmPopupMenu.Close();
            Application.Exit();
        }
        #endregion

        #region Notification Message Handling

        private void InitializeNotification()
        {
            FrmNotification.ShowInTaskbar = false;
            FrmNotification.FormBorderStyle = FormBorderStyle.None;
            FrmNotification.BackColor = Color.FromArgb(0, 127, 36);
            // ShowNotification replaces this height with 100 on every call.
            FrmNotification.Height = 260;
            FrmNotification.Controls.Add(tlpNotification);
            FrmNotification.StartPosition = FormStartPosition.Manual;

            tlpNotification.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tlpNotification.ColumnCount = 3;
            tlpNotification.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            tlpNotification.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpNotification.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            tlpNotification.Controls.Add(lblNotificationMessage, 1, 1);
            tlpNotification.Controls.Add(lblNotificationSubMessage, 1, 2);
            tlpNotification.Name = "tlpNotification";
            tlpNotification.RowCount = 4;
            tlpNotification.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpNotification.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlpNotification.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlpNotification.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));

            lblNotificationMessage.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblNotificationMessage.AutoSize = true;
            lblNotificationMessage.Font = new Font("Segoe UI", 20);
            lblNotificationMessage.ForeColor = Color.WhiteSmoke;
            lblNotificationMessage.Location = new Point(123, 71);
            lblNotificationMessage.Size = new Size(139, 37);
            lblNotificationMessage.Text = string.Empty;

            lblNotificationSubMessage.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblNotificationSubMessage.AutoSize = true;
            lblNotificationSubMessage.Font = new Font("Segoe UI", 11, FontStyle.Regular);
            lblNotificationSubMessage.ForeColor = Color.WhiteSmoke;
            lblNotificationSubMessage.Location = new Point(123, 71);
            lblNotificationSubMessage.Size = new Size(139, 37);
            lblNotificationSubMessage.Text = string.Empty;

            // tNotifyWait_Tick stops its own timer and starts tNotifyHide, so the pause comes
            // before the slide.
            tNotifyWait = new Timer();
            tNotifyWait.Interval = 2500;
            tNotifyWait.Tick += new EventHandler(tNotifyWait_Tick);
            tNotifyHide = new Timer();
            tNotifyHide.Interval = 10;
            tNotifyHide.Tick += new EventHandler(tNotifyHide_Tick);
        }

        /// <summary>
        /// Shows the notification at the form's top for 2.5 s. Then tNotifyHide slides it up 10 px
        /// every 10 ms until it is fully above the form's top; a 100-pixel banner takes ten steps.
        /// </summary>
        public void ShowNotification(string message, string subMessage, NotificationColor notfiColor)
        {
            // The banner takes this form's width; its height is set to 100 below.
            FrmNotification.Width = this.Width;
            if (notfiColor == NotificationColor.Green)
                FrmNotification.BackColor = Color.Green;
            else if (notfiColor == NotificationColor.Blue)
                FrmNotification.BackColor = Color.Blue;
            else if (notfiColor == NotificationColor.Red)
                FrmNotification.BackColor = Color.DarkRed;
            lblNotificationMessage.Text = message;
            lblNotificationSubMessage.Text = subMessage;
            // The banner starts level with the form's top, and tNotifyHide moves it up from there.
            FrmNotification.Top = this.Top;
            FrmNotification.Height = 100;
            tlpNotification.Height = FrmNotification.Height;
            tlpNotification.Width = FrmNotification.Width;
            FrmNotification.TopMost = true;
            // Show(this) then makes the banner a window owned by this form and displays it.
            FrmNotification.Visible = false;
            FrmNotification.Show(this);
            tNotifyWait.Start();
        }

        private void tNotifyWait_Tick(object sender, EventArgs e)
        {
            tNotifyWait.Stop();
            tNotifyHide.Start();
        }

        /// <summary>
        /// With this.Top at 0 and a height of 100, the banner steps through 0, -10 and on to -100.
        /// At -100 the test fails, so it stops and hides.
        /// </summary>
        private void tNotifyHide_Tick(object sender, EventArgs e)
        {
            // Stops once the banner's top is at or above this.Top minus its height.
            if (!(FrmNotification.Top > this.Top - FrmNotification.Height))
            {
                tNotifyHide.Stop();
                FrmNotification.Hide();
            }
            else
                FrmNotification.Top -= 10;
        }
        #endregion
        #region Skinning

        /// <summary>
        /// Type checks are exact, so subclasses are skipped. Only controls that are not Button,
        /// ListView, RadioButton or DataGridView are searched further. A TabPage is coloured when
        /// it is the control passed in.
        /// </summary>
        private void SkinControl(Control control)
        {
            if (control.GetType() == typeof(TabPage))
            {
                control.BackColor = schemeBackColor;
            }
            foreach (Control ctrl in control.Controls)
            {
                // Buttons get the scheme's back colour, not schemeButtonColor.
                if (ctrl.GetType() == typeof(Button))
                {
                    ctrl.BackColor = schemeBackColor;
                    ((Button)ctrl).FlatAppearance.MouseOverBackColor = schemeMouseOver;
                    ((Button)ctrl).FlatAppearance.MouseDownBackColor = schemeMouseDown;
                }
                else if (ctrl.GetType() == typeof(ListView))
                {
                    // ListViews are lightened by 5 per channel, matching the pop-up menu
                    // background.
                    ctrl.BackColor = StyleColorPlusX(5, schemeBackColor);
                }
                else if (ctrl.GetType() == typeof(RadioButton))
                {
                    ctrl.BackColor = schemeBackColor;
                    ((RadioButton)ctrl).FlatAppearance.MouseOverBackColor = schemeMouseOver;
                    ((RadioButton)ctrl).FlatAppearance.MouseDownBackColor = schemeMouseDown;
                    ((RadioButton)ctrl).FlatAppearance.CheckedBackColor = schemeCheckedColor;
                }
                else if (ctrl.GetType() == typeof(DataGridView))
                {
                    ((DataGridView)ctrl).BackgroundColor = schemeButtonColor;
                    ((DataGridView)ctrl).ColumnHeadersDefaultCellStyle.BackColor = schemeButtonColor;
                    ((DataGridView)ctrl).AlternatingRowsDefaultCellStyle.BackColor = StyleColorPlusX(10, schemeBackColor);
                    ((DataGridView)ctrl).AlternatingRowsDefaultCellStyle.ForeColor = Color.White;
                    ((DataGridView)ctrl).AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
                    ((DataGridView)ctrl).RowsDefaultCellStyle.BackColor = StyleColorPlusX(20, schemeBackColor);
                    ((DataGridView)ctrl).RowsDefaultCellStyle.ForeColor = Color.White;
                    ((DataGridView)ctrl).RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
                }
                else
                    SkinControl(ctrl);
            }
        }

        /// <summary>
        /// Lightens each channel by x only if the result stays at or below 255. A channel that
        /// would overflow is left unchanged, not clamped. For example, (250,100,100) with x=10
        /// gives (250,110,110). Alpha is dropped, so the result is opaque.
        /// </summary>
        private Color StyleColorPlusX(int x, Color color)
        {
            int r, g, b;
            r = color.R; g = color.G; b = color.B;
            if (!(r + x > 255))
                r += x;
            if (!(g + x > 255))
                g += x;
            if (!(b + x > 255))
                b += x;
            return Color.FromArgb(r, g, b);
        }

        /// <summary>
        /// Each scheme sets the form colour and its hover, press and checked colours. Button colour
        /// is the back colour plus 10 (20 for Black); SkinControl then applies them.
        /// </summary>
        private void SetScheme_Default()
        {
            // this.BackColor is set first so that schemeBackColor can copy it.
            this.BackColor = Color.FromArgb(75, 75, 75);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(95, 95, 95);
            schemeMouseDown = Color.Gray;
            schemeCheckedColor = Color.Gray;
            // (75,75,75) plus 10 gives (85,85,85). SkinControl uses schemeButtonColor for the grid
            // background and headers.
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);
            // SkinControl walks every child of this form, so pages, lists and grids take the new
            // colours at once.
            SkinControl(this);
        }

        private void SetScheme_Brown()
        {
            this.BackColor = Color.FromArgb(140, 97, 59);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(160, 117, 79);
            schemeMouseDown = Color.FromArgb(120, 77, 39);
            schemeCheckedColor = Color.FromArgb(115, 78, 64);
            // (140,97,59) plus 10 gives (150,107,69).
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);
            SkinControl(this);
        }

        private void SetScheme_Blue()
        {
            this.BackColor = Color.FromArgb(0, 88, 95);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(20, 108, 115);
            schemeMouseDown = Color.FromArgb(23, 174, 191);
            schemeCheckedColor = Color.FromArgb(255, 56, 0);
            // (0,88,95) plus 10 gives (10,98,105).
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);
            SkinControl(this);
        }

        private void SetScheme_Green()
        {
            this.BackColor = Color.FromArgb(44, 94, 46);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(64, 114, 66);
            schemeMouseDown = Color.FromArgb(102, 174, 83);
            schemeCheckedColor = Color.FromArgb(84, 189, 227);
            // (44,94,46) plus 10 gives (54,104,56).
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);
            SkinControl(this);
        }

        private void SetScheme_Red()
        {
            this.BackColor = Color.FromArgb(96, 0, 0);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(116, 20, 20);
            schemeMouseDown = Color.FromArgb(172, 17, 17);
            schemeCheckedColor = Color.FromArgb(9, 109, 172);
            // (96,0,0) plus 10 gives (106,10,10).
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);
            SkinControl(this);
        }

        private void SetScheme_Pink()
        {
            this.BackColor = Color.FromArgb(205, 44, 36);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(225, 64, 56);
            schemeMouseDown = Color.FromArgb(200, 50, 40);
            schemeCheckedColor = Color.FromArgb(99, 166, 159);
            // (205,44,36) plus 10 gives (215,54,46).
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);
            SkinControl(this);
        }

        private void SetScheme_Bonsai()
        {
            this.BackColor = Color.FromArgb(158, 148, 65);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(178, 168, 85);
            schemeMouseDown = Color.FromArgb(165, 155, 75);
            schemeCheckedColor = Color.FromArgb(63, 82, 43);
            // (158,148,65) plus 10 gives (168,158,75).
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);
            SkinControl(this);
        }

        private void SetScheme_Black()
        {
            this.BackColor = Color.FromArgb(0, 0, 0);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(20, 20, 20);
            schemeMouseDown = Color.FromArgb(10, 10, 10);
            schemeCheckedColor = Color.FromArgb(236, 160, 16);
            // Black plus 20 gives (20,20,20), which is still visible against the black back
            // colour.
            schemeButtonColor = StyleColorPlusX(20, schemeBackColor);
            SkinControl(this);
        }

        #endregion
    }
}
