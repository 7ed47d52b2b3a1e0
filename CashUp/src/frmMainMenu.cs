/*
 * Sets up the main CashUp window and brings it to a usable state. The constructor builds the
 * helper message, popup and notification forms and wires the timers and display-change hook.
 * frmMain_Load then finds configuration.xml by climbing parent folders and reads it, followed by
 * Session.xml, into the shared connection and company fields. It connects to MySQL with fallback
 * addresses, upgrades the schema and opens the transaction menu. Later sources overwrite earlier
 * ones: Session.xml replaces configuration values, and the companies row replaces company name, ID
 * and scheme. Keyboard handlers map Escape and F9 to the back and next buttons and rewrite some
 * typed characters.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;
using System.Globalization;
using System.ComponentModel;

using FastReport;
using FastReport.Data;
using FastReport.Utils;
using Microsoft.Win32;
using MySql.Data.MySqlClient;

namespace Program
{
	public partial class frmMain : Form
	{
        #region RPOS 2.2 UPDATE
        //2.2
        decimal totalFromData = 0;
        private Label lblCaller = null;

        /// <summary>
        /// Popup form that is hidden whenever the main form is activated, and closed along with the
        /// main form.
        /// </summary>
        public Form frmPopupMenu = new Form();
        private FlowLayoutPanel flpMenu = new FlowLayoutPanel();
        private DataTable itemData = new DataTable();
        public Control callingControl = new Control();
        /// <summary>
        /// System vertical scroll bar width plus a 5 pixel margin, read once when the form is
        /// constructed.
        /// </summary>
        int vertScrollWidth = SystemInformation.VerticalScrollBarWidth + 5;

        string strName = string.Empty;
        string SqlQuery = string.Empty;

        //2.3 AddIn end of day deposit
        string column = string.Empty;
        string columnFirstPart = string.Empty;
        /// <summary>
        /// Scratch buffer for one CREATE TABLE statement; its text is copied into sbFinal and then
        /// cleared.
        /// </summary>
        StringBuilder newTable = new StringBuilder();
        /// <summary>
        /// Collects every schema statement appended by the UpdateX methods, each ending in a
        /// semicolon and line break, so UpdateTable can run them as one batch; UpdateTable empties
        /// it afterwards.
        /// </summary>
        StringBuilder sbFinal = new StringBuilder();
        /// <summary>
        /// Set by UpdateTable from SHOW TABLES; each flag decides whether its table is created from
        /// scratch or only checked for missing columns.
        /// </summary>
        bool cashup_addin_Found = false;
        bool cashup_addin_config_Found = false;
        bool cashup_addin_calculated_Found = false;
        bool cashup_addin_deposit_Found = false;
        //2.4 gift voucher AddIn
        bool cashup_addin_cheques_Found = false;

        public bool firstPageLoaded = false;

        /// <summary>
        /// Defers relayout after a display change: displaySettingsChanged starts it, and its first
        /// tick stops it and does the work.
        /// </summary>
        Timer tHandelScreenRotation = new Timer();

        //file paths
        string mainConfPath = string.Empty;
        /// <summary>
        /// Folder that holds configuration.xml, set by FindFile; Session.xml and the report files
        /// are looked up relative to it.
        /// </summary>
        public string pposInstallationPath = string.Empty;

        //new transaction management
        public transType CurrTransType = transType.NA;
        public transType PrevTransType = transType.NA;
        public transState CurrTransState = transState.NA;

        //session
        public int companyID = 0;
        public string companyName = string.Empty;
        public bool isMultiUser = false;
        #endregion

        //form Loader
        private System.ComponentModel.IContainer components = null;
		public screenLayout CurrScreenLayout = screenLayout.NA;

        //currency settings
        int CardsSalesMultiplier = 1;
        int CardsRefundsMultiplier = 1;
        int CardsPaymentsMultiplier = 1;
        int CardsOtherMultiplier = 1;
        bool useTools = false;
        
        //server access
        public string databaseName = string.Empty;
        public string serverName = string.Empty;
        public string portName = string.Empty;
        public string userName = string.Empty;
        public string passWord = string.Empty;
        /// <summary>
        /// Filled only when isMultiUser is set and a matching workstation_state row exists; shown
        /// in the window title.
        /// </summary>
        public string currentUserName = string.Empty;
        /// <summary>
        /// Server IP from the ip_address element of configuration.xml, or copied from the ip
        /// element of Session.xml; used instead of serverName when this machine is not a server but
        /// serverName is 127.0.0.1.
        /// </summary>
        public string serverIPFromConfig = string.Empty;
        /// <summary>
        /// Started with a 5000 ms interval only after a successful connection in frmMain_Load.
        /// </summary>
        System.Windows.Forms.Timer tConnectionStatus = new System.Windows.Forms.Timer();
        /// <summary>
        /// Set only when ConnectToDB returns 1; decides whether Load carries on or shows the
        /// connection failure message.
        /// </summary>
        bool isConnected = false;
		
        //MySql
        public MySqlConnection cnnMySql = new MySqlConnection();
        /// <summary>
        /// One command object is reused by every query here, so callers reset CommandText and
        /// Parameters before use, and the reader drMySql must be closed before the next execute on
        /// the same connection.
        /// </summary>
        public MySqlCommand cmmMySql = new MySqlCommand();
       
        //Messages
        public Form FrmMessage = new Form();
        TableLayoutPanel tlpMessage = new TableLayoutPanel();
        Label lblMessage = new Label();
        Label lblSubMessage = new Label();
        Button btnMessageOK = new Button();
        Button btnMessageCancel = new Button();
        Button btnMessageClose = new Button();
        public MessageReturn msgReturn = MessageReturn.NA;
        
        //Notification
        //Please Wait..
        Form FrmNotification = new Form();
        TableLayoutPanel tlpNotification = new TableLayoutPanel();       
        private Label lblNotificationMessage = new Label();
        private Label lblNotificationSubMessage = new Label();

        //Color Scheme
        Color schemeBackColor = Color.FromArgb(75, 75, 75);
        Color schemeMouseOver = Color.FromArgb(97, 97, 97);
        Color schemeMouseDown = Color.Gray;
        Color schemeCheckedColor = Color.DimGray;
        Color schemeButtonColor = Color.FromArgb(87, 87, 87);

        /// <summary>
        /// CurrScreenLayout takes one of these before each SetButtonBarState call; NA is its value
        /// until Load picks a screen.
        /// </summary>
        public enum screenLayout { NA, Login, Mode, MenuPage1, MenuPage2, MenuPage3, Help, RegisterOverview, Register, Administrator, TransChoose, CashUp, CashMovement, Void, ItemEntry, TransEntry, LastTransaction, Price, Currency, Payment, Tools, Loyalty, Settings, AddCompanyD, Search, ItemSearch, Deposit, Cheques };

        #region Application Events
        /// <summary>
        /// Builds the window in a fixed order: designer controls first, because everything after
        /// touches them, then the three helper forms, then the event hooks and the flyout, which
        /// receives this form. The thread culture is forced to invariant so decimal text uses '.'
        /// whatever the Windows regional settings are; this matches the comma-to-point rewrite in
        /// frmMain_KeyPress.
        /// </summary>
        public frmMain()
		{
            InitializeComponent();
			
			// The menu starts hidden with the welcome page selected; Load writes its progress text
			// to lblWelcomeMsg on that page.
			tlpMenu.Visible = false;
			tabMain.SelectedTab = pWelcome;

            System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

            //for the message box component
            InitializeMessage();
            //for PopupMenu
            InitializePopUp();
            //for notify box
            InitializeNotification();

            tConnectionStatus.Tick += new EventHandler(tConnectionStatus_Tick);
            // A display change, such as a screen rotation, only starts the short timer; the
            // relayout itself runs in tHandelScreenRotation_Tick.
            SystemEvents.DisplaySettingsChanged += new EventHandler(displaySettingsChanged);
            tHandelScreenRotation.Tick += new EventHandler(tHandelScreenRotation_Tick);

            Rightflyout = new frmFlyOut(this);
            
            //text box delay class setups
            txtTransSearch.Delay = 50;

            //alignment of labels in search cashup tables:
            cTransSearchTotCalculated.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cTransSearchTotCounted.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cTransSearchTotDiff.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            cCheques_ChequeNo.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cCheques_Amount.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cCheques_VAT.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cCheques_Total.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        #region 2.2 UPDATE
        /// <summary>
        /// Looks only at files directly inside searchFolder, not at subfolders, and compares each
        /// lower-cased file name with configuration.xml. On a match it sets mainConfPath to the
        /// file and pposInstallationPath to its folder. Without a match both keep their earlier
        /// values, which is what the caller's loop tests. Directory.GetFiles throws if the folder
        /// cannot be read.
        /// </summary>
        void FindFile(string searchFolder)
        {
            string[] files = Directory.GetFiles(searchFolder);
            foreach (string file in files)
            {
                if (Path.GetFileName(file).ToLower() == "configuration.xml")
                {
                    mainConfPath = file;

                    //will give us the installation path of Navigator, since we found the configuration file here.
                    pposInstallationPath = Directory.GetParent(file).ToString();
                }
            }
        }

        /// <summary>
        /// Climbs from the application base folder one parent per pass, calling FindFile at each
        /// level, until mainConfPath is set or 100 passes have run. At a drive root GetParent
        /// returns null, so fullPath stops changing and the same folder is rescanned until the
        /// counter reaches 100. That cap is what ends the search when no file exists. The XML is
        /// then read node by node into the server, login, company and scheme fields.
        /// </summary>
        private void OpenNavigatorConfFromXML()
        {
            string path;
            path = System.AppDomain.CurrentDomain.BaseDirectory;
            //Directory for debug would be \PPOS\Navigator\bin\Debug 
            //Directory for release would be \PPOS\Navigator\bin\Release
            //so here we have to travel up.

            string fullPath = path;
            int ctr = 0;
            do
            {
                ctr++;
                if (Directory.GetParent(fullPath) != null) fullPath = Directory.GetParent(fullPath).ToString();
                FindFile(fullPath);

                if (ctr == 100)
                {
                    //there is an infinite loop happening when mainConfPath = string.Empty
                    break;
                }

            } while (mainConfPath.Length == 0);

            //open the file at the configuration path now:
            if (mainConfPath.Length > 0)
            {
                // Clearing XmlResolver stops the reader from fetching external resources named in
                // the file.
                XmlTextReader r = new XmlTextReader(mainConfPath);
                r.XmlResolver = null;
                while (r.Read())
                {
                    //we should get all the required settings here, but the session.xml file might be more updated most of the time, as the userName changes most of the time.
                    if (string.Compare(r.Name, "ip", true) == 0) serverName = r.ReadString();
                    if (r.NodeType == XmlNodeType.Element && r.Name == "user_name") userName = r.ReadString();
                    if (r.NodeType == XmlNodeType.Element && r.Name == "database_name") databaseName = r.ReadString();
                    if (r.NodeType == XmlNodeType.Element && r.Name == "port_name") portName = r.ReadString();
                    else if (string.Compare(r.Name, "password", true) == 0)
                    {
                        passWord = r.ReadString();
                        // The stored password is kept encoded; an empty value is left empty
                        // instead of being passed to EncryptDecrypt.Decrypt.
                        if (passWord.Length > 0) passWord = EncryptDecrypt.Decrypt(passWord);
                    }
                    else if (string.Compare(r.Name, "ip_address", true) == 0) serverIPFromConfig = r.ReadString();

                    // A non-numeric lastCompanyID makes Convert.ToInt32 throw out of this method.
                    if (r.NodeType == XmlNodeType.Element && r.Name == "lastCompanyID") companyID = Convert.ToInt32(r.ReadString());
                    if (r.NodeType == XmlNodeType.Element && r.Name == "lastCompanyName") companyName = r.ReadString();
                    else if (string.Compare(r.Name, "scheme", true) == 0)
                    {
                        LoadScheme(r.ReadString());
                    }
                }
                r.Close();
            }
            else
            {
                //inform and quit
                ShowMessage("Configuration file missing", "Run the initial configuration of the main PPOS program first.", string.Empty, string.Empty, false, false, true, MessageColor.Red);
                Application.Exit();
            }
        }

        /// <summary>
        /// Reads Session.xml from the installation folder and, if the file exists, overwrites the
        /// connection and company fields read from configuration.xml; a missing file leaves them
        /// unchanged. It acts only on element nodes and uses a single else-if chain, so each
        /// element sets at most one field. The ip element also refreshes serverIPFromConfig, so
        /// both addresses agree afterwards. Any exception, including a non-numeric company_number,
        /// is shown in a red message, and the remaining elements are not read.
        /// </summary>
        void OpenSessionXML()
        {
            try
            {
                string xmlPath = pposInstallationPath + "\\Session.xml";
                if (File.Exists(xmlPath))
                {
                    using (XmlTextReader r = new XmlTextReader(xmlPath))
                    {
                        r.XmlResolver = null;
                        while (r.Read())
                        {
                            if (r.NodeType == XmlNodeType.Element)
                            {
                                if (string.Compare(r.Name, "ip", true) == 0)
                                {
                                    serverName = r.ReadString();
                                    serverIPFromConfig = serverName;
                                }
                                else if (string.Compare(r.Name, "user_name", true) == 0) userName = r.ReadString();
                                else if (string.Compare(r.Name, "password", true) == 0)
                                {
                                    passWord = r.ReadString();
                                    if (passWord.Length > 0) passWord = EncryptDecrypt.Decrypt(passWord);
                                }
                                else if (string.Compare(r.Name, "database_name", true) == 0) databaseName = r.ReadString();
                                else if (string.Compare(r.Name, "port_name", true) == 0) portName = r.ReadString();
                                else if (string.Compare(r.Name, "company_number", true) == 0) companyID = Convert.ToInt32(r.ReadString());
                                else if (string.Compare(r.Name, "company_name", true) == 0) companyName = r.ReadString();
                                else if (string.Compare(r.Name, "company_scheme", true) == 0) LoadScheme(r.ReadString());
                            }
                        }
                        r.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                ShowMessage("Problem opening session file", ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
            }
        }

        /// <summary>
        /// Picks a colour scheme by case-insensitive name. An unknown or empty name changes
        /// nothing, so the current colours stay. Both XML readers and the company row in
        /// frmMain_Load call this, and the last call wins.
        /// </summary>
        void LoadScheme(string scheme)
        {
            if (string.Compare(scheme, "default", true) == 0) SetScheme_Default();
            else if (string.Compare(scheme, "blue", true) == 0) SetScheme_Blue();
            else if (string.Compare(scheme, "brown", true) == 0) SetScheme_Brown();
            else if (string.Compare(scheme, "green", true) == 0) SetScheme_Green();
            else if (string.Compare(scheme, "red", true) == 0) SetScheme_Red();
            else if (string.Compare(scheme, "pink", true) == 0) SetScheme_Pink();
            else if (string.Compare(scheme, "bonsai", true) == 0) SetScheme_Bonsai();
            else if (string.Compare(scheme, "black", true) == 0) SetScheme_Black();
        }

        /// <summary>
        /// Runs only in multi-user mode, so isMultiUser must already be loaded from the companies
        /// row in frmMain_Load. It finds this workstation's row by company and by computer name or
        /// current IP, then takes LastUserName from the first row returned; with no row,
        /// currentUserName keeps its previous value. Parameters are cleared before and after, so
        /// values from other queries on the shared command neither leak in nor out.
        /// </summary>
        void GetCurrentLoggedInUser()
        {
            if (isMultiUser)
            {
                cmmMySql.Parameters.Clear();
                cmmMySql.CommandText = "SELECT LastUserName FROM workstation_state WHERE CompanyID = @CompanyID AND (ComputerName = @ComputerName OR ComputerIP = @ComputerIP)";
                cmmMySql.Parameters.AddWithValue("@CompanyID", companyID);
                cmmMySql.Parameters.AddWithValue("@ComputerName", GetComputerName());
                cmmMySql.Parameters.AddWithValue("@ComputerIP", GetCurrentIP());
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    drMySql.Read();
                    currentUserName = drMySql.GetString("LastUserName");
                }
                drMySql.Close();
                cmmMySql.Parameters.Clear();
            }
        }
       
        #endregion

        /// <summary>
        /// Runs the whole start-up: load both settings files, connect, upgrade the tables, load
        /// company and user, then show the transaction menu. The order matters because each step
        /// reads fields set by the step before. The database row read here overrides the company
        /// values taken from the XML files.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            AdjustHeaderLabelSize();

            OpenNavigatorConfFromXML();
            OpenSessionXML();

            // Lets pending window messages run so the wait cursor and welcome page appear before
            // the connection attempts block the UI thread.
            Application.DoEvents();

            int connResult = 0;

            //check if we can reach the server
            if (!IsServer() & serverName == "127.0.0.1") //not actually a server workstation, but configured for server local connection
            {
                //meaning the IP of the server was fetched as IP from main PPOS which would be 127.0.0.1 for client workstations, but is overriden here.
                connResult = ConnectToDB(serverIPFromConfig, portName, databaseName, userName, passWord);
                if (connResult == 1)
                {
                    //everything fine
                    isConnected = true;
                }
            }
            else
            {
                connResult = ConnectToDB(serverName, portName, databaseName, userName, passWord);
                if (connResult == 1)
                {
                    //everything fine
                    isConnected = true;
                }
                else
                {
                    //trying local host
                    string currentIP = GetCurrentIP();
                    connResult = ConnectToDB(currentIP, portName, databaseName, userName, passWord);
                    if (connResult == 1)
                    {
                        //everything fine
                        isConnected = true;
                        // After a successful connection through this machine's IP, serverName is
                        // replaced, so the report connection strings built later point at the
                        // address that worked.
                        serverName = currentIP;
                    }
                }
            }

            if (isConnected)
            {
                //2.2 UPDATE - Run DB Update now.
                lblWelcomeMsg.Text = "Updating the database...";
                Application.DoEvents();
                // The schema upgrade runs before any company query so the add-in tables and
                // columns exist for later screens; its errors are shown but do not stop start-up.
                UpdateTable();
                
                //2.4
                cmmMySql.Parameters.Clear();
                // Reads the company linked to this workstation by name or IP. Only the first row
                // is used, and with no row the values from the XML files stay. IsMultiUser is read
                // as a small integer and converted to bool, with non-zero meaning true.
                cmmMySql.CommandText = "SELECT c.Name, c.ID, c.Scheme, c.IsMultiUser FROM companies c, workstation_state w WHERE c.ID = w.CompanyID AND (w.ComputerName = @ComputerName OR w.ComputerIP = @ComputerIP)";
                cmmMySql.Parameters.AddWithValue("@ComputerName", GetComputerName());
                cmmMySql.Parameters.AddWithValue("@ComputerIP", GetCurrentIP());
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    drMySql.Read();
                    isMultiUser = Convert.ToBoolean(drMySql.GetInt16("IsMultiUser"));

                    companyName = drMySql.GetString("Name");
                    companyID = drMySql.GetInt16("ID");
                    LoadScheme(drMySql.GetString("Scheme"));
                }
                drMySql.Close();
                cmmMySql.Parameters.Clear();

                GetCurrentLoggedInUser();

                this.Text = "CashUp  -  " + companyName + "  -  " + currentUserName;

                LoadAppConfig();

                tConnectionStatus.Interval = 5000;
                tConnectionStatus.Start();
                
                // CreateTransMenu(true) fills the start menu, and the type, layout and
                // SetButtonBarState call then switch the screen to it.
                CreateTransMenu(true);
                CurrTransType = transType.choose;
                CurrScreenLayout = screenLayout.TransChoose;
                SetButtonBarState();

                //2.3 update so the back button is focused when started.
                tlpTransChoose.Controls[0].Focus();
                
            }
            else
            {
                //We want to show more detailed error of database connections
                string displayMsg = string.Empty;
                // Results 0 and 1045 get their own hints; any other code gets the generic text
                // naming serverName.
                switch (connResult)
                {
                    case 0: displayMsg = "Connection was made, but with errors. \nCheck your username or password, then try again."; break;
                    case 1045: displayMsg = "Cannot connect to the server. \nCheck the Database Name, IP/Host Name or Port Number in the advanced settings below, then try again."; break;
                    default: displayMsg = "Cannot Connect to Server: " + serverName + "\nCheck if the server is running in the Server Console, then try again."; break;
                }

                //let the user know about the faults, close the application
                ShowMessage(string.Format("Connection failure. {0} will close now.", programName), "Error Message: " + displayMsg, string.Empty, string.Empty, false, false, true, MessageColor.Red);
            }

            Cursor = Cursors.Default;
		}
        
        /// <summary>
        /// Whenever the main window regains focus, a flyout whose hideFlyout flag is set is hidden
        /// and an open popup menu is closed, so neither stays floating over the form.
        /// </summary>
        private void frmMain_Activated(object sender, EventArgs e)
        {
			if (Rightflyout.Visible & Rightflyout.hideFlyout)
            {
                Rightflyout.HideFlyout();
            }

            if (frmPopupMenu.Visible) frmPopupMenu.Visible = false;
        }
        #endregion

        #region Keyboard Events
        /// <summary>
        /// Delete removes a cheque row only when the cheque grid has focus and its current cell is
        /// not being edited, so Delete inside a cell editor still edits text. Escape and F9 reuse
        /// the back and next buttons' click logic through PerformClick.
        /// </summary>
        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    if (grdCheques.Focused && grdCheques.CurrentCell != null && !grdCheques.CurrentCell.IsInEditMode)
                        RemoveSelectedChequeItem();
                    break;
                case Keys.Escape:
                    btnPrev.PerformClick();
                    break;
                case Keys.F9:
                    btnNext.PerformClick();
                    break;
            }          
        }

        /// <summary>
        /// Rewrites typed characters before they reach the control. A comma becomes a point,
        /// matching the invariant culture's decimal separator set in the constructor; a single
        /// quote becomes a backtick; a backslash becomes a forward slash. Handled stays false so
        /// the changed character is still entered.
        /// </summary>
        private void frmMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            char keyChar = e.KeyChar;
            if (keyChar == ',')
            {
                e.KeyChar = '.';
                e.Handled = false;

            }
            else if (keyChar == '\'')
            {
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

        #region Window and Screen Handelling
        /// <summary>
        /// A minimized window is first maximized so the confirmation message appears over a visible
        /// form. Only a user close asks for confirmation: Yes closes the message and popup forms
        /// with the main form, and No cancels the close. Other close reasons skip the question and
        /// just close the secondary forms, checking IsDisposed first.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Maximized;
            }

			if (e.CloseReason == CloseReason.UserClosing)
			{
				if (ShowMessage("Close Program", string.Format("This will close {0}.", programName), "&Yes", "&No", true, true, false, MessageColor.Green) == MessageReturn.OK)
				{
					//Main Form is closing, make sure that secondary forms are closed too.
					if (!FrmMessage.IsDisposed) FrmMessage.Close();
					if (!frmPopupMenu.IsDisposed) frmPopupMenu.Close();
				}
				else
				{
					e.Cancel = true;
				}
			}
			else
			{
				//Main Form is closing, make sure that secondary forms are closed too.
				if (!FrmMessage.IsDisposed) FrmMessage.Close();
				if (!frmPopupMenu.IsDisposed) frmPopupMenu.Close();
			}
		}
        #endregion
        
        /// <summary>
        /// Only starts a 200 ms timer; the relayout runs on the timer's tick, after this event
        /// handler has returned.
        /// </summary>
        void displaySettingsChanged(object sender, EventArgs e)
        {
            tHandelScreenRotation.Interval = 200;
            tHandelScreenRotation.Start();
        }

        /// <summary>
        /// Stops itself first so each start gives exactly one relayout. A visible flyout is pinned
        /// to the right edge at the form's height minus 7 pixels; for example, a form width of 1280
        /// and a flyout width of 300 put its Left at 980.
        /// </summary>
        private void tHandelScreenRotation_Tick(object sender, EventArgs e)
        {
            tHandelScreenRotation.Stop();

            if (Rightflyout.Visible)
            {
                Rightflyout.Left = this.Width - Rightflyout.Width;
                Rightflyout.Height = this.Height - 7;
            }

            AdjustHeaderLabelSize();
        }

        /// <summary>
        /// Below 1024 pixels of form width the title uses 16 point text, otherwise 42 point; a
        /// width of exactly 1024 gets the large font.
        /// </summary>
        void AdjustHeaderLabelSize()
        {
            if (this.Width < 1024)
                lblMenuTitle.Font = new Font("Segoe UI Light", 16);
            else
                lblMenuTitle.Font = new Font("Segoe UI Light", 42);
        }
    }
}
