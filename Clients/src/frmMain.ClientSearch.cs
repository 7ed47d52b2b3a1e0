/*
 * Backs the client maintenance screen of the main form and the startup settings it needs. The
 * startup code finds configuration.xml by climbing parent folders from the application folder,
 * then reads connection, company and colour-scheme values from it and from an optional Session.xml
 * beside it. The client code searches, adds, edits and soft-removes rows in the MySQL clients
 * table and keeps the search grid in step. Every query shares the one cmmMySql command and drMySql
 * reader. Parameters must therefore be added just before the text that uses them is run, and the
 * reader must be closed before the next query. clientState decides whether a save inserts or
 * updates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
using System.Globalization;

using MySql.Data.MySqlClient;

using MyControls;

namespace Program
{
    public partial class frmMain: Form
    {
        #region Controls and Variables

        /// <summary>
        /// Pop-up window and panel that ShowDropDown fills with the buttons added by
        /// AddDropDownButton.
        /// </summary>
        private Form frmDropDownMenu = new Form();
        private FlowLayoutPanel flpDropDownMenu = new FlowLayoutPanel();
        private DataTable dropDownItemData = new DataTable();
        private Control callingControl = new Control();
        /// <summary>
        /// Width to allow for a vertical scrollbar: the system scrollbar width plus 5 pixels of
        /// margin.
        /// </summary>
        private int vertScrollWidth = SystemInformation.VerticalScrollBarWidth + 5;
        /// <summary>
        /// Name and number of the client as last loaded or saved, kept for comparison with what the
        /// user has typed.
        /// </summary>
        private string origClientName = string.Empty;
        private string origClientNumber = string.Empty;
        /// <summary>
        /// Search text that last returned rows. TxtClientSearch_TextChanged compares against it so
        /// that the same text is not searched again.
        /// </summary>
        private string origClientText = string.Empty;
        /// <summary>
        /// Chooses between INSERT and UPDATE in SaveClientDetails, and decides whether
        /// UpdateClientSearch adds a row or rewrites the current one.
        /// </summary>
        private ClientStates clientState = ClientStates.NA;
        private SearchType searchType = SearchType.all;
        /// <summary>
        /// Grid index of the last selected client row; -1 until a row with a ClientID has been
        /// selected.
        /// </summary>
        private int selIndex = -1;
        #endregion

        #region FormControl
        private System.Windows.Forms.Timer tHandelScreenRotation = new System.Windows.Forms.Timer();
        string mainConfPath = string.Empty;
        string pposInstallationPath = string.Empty;
        private AppState currTransType = AppState.NA;
        /// <summary>
        /// Company whose rows every query filters on through CompanyID; loaded from
        /// configuration.xml or Session.xml.
        /// </summary>
        private int companyID = 0;
        private string companyName = string.Empty;
        private bool isMultiUser = false;
        #endregion

        private IContainer components = null;
        private ScreenLayout CurrScreenLayout = ScreenLayout.NA;
        private bool useTools = false;
        public string databaseName = string.Empty;
        public string serverName = string.Empty;
        public string portName = string.Empty;
        public string userName = string.Empty;
        public string passWord = string.Empty;
        public string currentUserName = string.Empty;
        public string serverIPFromConfig = string.Empty;
        private System.Windows.Forms.Timer tConnectionStatus = new System.Windows.Forms.Timer();
        private bool isConnected = false;
        /// <summary>
        /// Shared connection and command used by every query in this form. Callers set CommandText
        /// and Parameters just before each execution.
        /// </summary>
        public MySqlConnection cnnMySql = new MySqlConnection();
        public MySqlCommand cmmMySql = new MySqlCommand();
        private Form FrmMessage = new Form();
        private TableLayoutPanel tlpMessage = new TableLayoutPanel();
        private Label lblMessage = new Label();
        private Label lblSubMessage = new Label();
        private Button btnMessageOK = new Button();
        private Button btnMessageCancel = new Button();
        private Button btnMessageClose = new Button();
        /// <summary>
        /// Result of the last ShowMessage dialog.
        /// </summary>
        private MessageReturn msgReturn = MessageReturn.NA;
        private Form FrmNotification = new Form();
        private TableLayoutPanel tlpNotification = new TableLayoutPanel();
        private Label lblNotificationMessage = new Label();
        private Label lblNotificationSubMessage = new Label();
        /// <summary>
        /// Current scheme colours, replaced by the SetScheme_ methods that LoadScheme picks.
        /// </summary>
        private Color schemeBackColor = Color.FromArgb(75, 75, 75);
        private Color schemeMouseOver = Color.FromArgb(97, 97, 97);
        private Color schemeMouseDown = Color.Gray;
        private Color schemeCheckedColor = Color.DimGray;
        private Color schemeButtonColor = Color.FromArgb(87, 87, 87);

        /// <summary>
        /// Builds the form on the welcome tab with the nav bar hidden, creates the pop-up message,
        /// drop-down and notification windows, and wires the timers and display-change events.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();

            TlpNavBar.Visible = false;
            tabMain.SelectedTab = pWelcome;

            // Makes the UI thread use invariant culture, so numbers formatted into SQL text and
            // parsed with Convert follow the same rules on every Windows regional setting.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;

            InitializeMessage();
            InitializeDropDownMenu();
            InitializeNotification();

            tConnectionStatus.Tick += new EventHandler(tConnectionStatus_Tick);

            Microsoft.Win32.SystemEvents.DisplaySettingsChanged += new EventHandler(DisplaySettingsChanged);
            tHandelScreenRotation.Tick += new EventHandler(THandelScreenRotation_Tick);

            txtClientSearch.Delay = 50;
            split1.SplitterWidth = 25;

            Microsoft.Win32.SystemEvents.DisplaySettingsChanged += new EventHandler(DisplaySettingsChanged);
            tHandelScreenRotation.Tick += new EventHandler(THandelScreenRotation_Tick);
        }

        /// <summary>
        /// Checks the files directly inside searchFolder for one named configuration.xml, compared
        /// without case. On a match it records that file as mainConfPath and its folder as the
        /// installation path, which later file paths are built from. Sub-folders are not searched.
        /// </summary>
        private void FindFile(string searchFolder)
        {
            string[] fileList = Directory.GetFiles(searchFolder);

            foreach (string filePath in fileList)
            {
                if (Path.GetFileName(filePath).ToLower() == "configuration.xml")
                {
                    mainConfPath = filePath;
                    pposInstallationPath = Directory.GetParent(filePath).ToString();
                }
            }
        }

        /// <summary>
        /// Finds and reads the main configuration file, filling the connection fields, the last
        /// company and the colour scheme.
        /// </summary>
        private void OpenNavigatorConfFromXML() //Opens a configuration xml file
        {
            string curDir = AppDomain.CurrentDomain.BaseDirectory;
            string searchFolder = curDir;

            int i = 0;

            // Each pass first moves one folder up and then searches it, so the application folder
            // itself is not searched. Once the drive root is reached GetParent returns null and
            // the same folder is searched again. The counter stops the loop after 100 passes if
            // nothing is found.
            do
            {
                i++;
                if (Directory.GetParent(searchFolder) != null) searchFolder = Directory.GetParent(searchFolder).ToString();
                FindFile(searchFolder);

                if (i == 100) { break; }

            } while (mainConfPath.Length == 0);

            if (mainConfPath.Length > 0)
            {
                // The reader walks every node and picks values by node name. The password is
                // passed through EncryptDecrypt.Decrypt only when non-empty, and a scheme name is
                // applied at once through LoadScheme.
                XmlTextReader reader = new XmlTextReader(mainConfPath);
                reader.XmlResolver = null;

                while (reader.Read())
                {
                    if (string.Compare(reader.Name, "ip", true) == 0) serverName = reader.ReadString();
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "user_name") userName = reader.ReadString();
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "database_name") databaseName = reader.ReadString();
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "port_name") portName = reader.ReadString();
                    else if (string.Compare(reader.Name, "password", true) == 0)
                    {
                        passWord = reader.ReadString();
                        if (passWord.Length > 0) passWord = EncryptDecrypt.Decrypt(passWord);
                    }

                    else if (string.Compare(reader.Name, "ip_address", true) == 0) serverIPFromConfig = reader.ReadString();

                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "lastCompanyID") companyID = Convert.ToInt32(reader.ReadString());
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "lastCompanyName") companyName = reader.ReadString();
                    else if (string.Compare(reader.Name, "scheme", true) == 0) 
                    {
                        LoadScheme(reader.ReadString()); 
                    }
                }
                reader.Close();
            }
            else
            {
                // Without a configuration file there are no connection details, so the user is
                // told and the application exits.
                ShowMessage("Configuration file missing", "Run the initial configuration of the main PPOS program first.", string.Empty, string.Empty, false, false, true, MessageColor.Red);
                Application.Exit();
            }
        }

        /// <summary>
        /// Applies a named colour scheme, compared without case. A name that matches none of the
        /// listed schemes leaves the current colours unchanged.
        /// </summary>
        private void LoadScheme(string scheme)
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
        /// In multi-user mode, looks up the last user who signed in on this workstation, matched by
        /// computer name or IP within the current company. Only the first matching row is used.
        /// When nothing matches, currentUserName keeps its previous value.
        /// </summary>
        private void GetCurrentLoggedInUser()
        {
            if (isMultiUser)
            {
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@computerName", GetComputerName());
                cmmMySql.Parameters.AddWithValue("@computerIP", GetCurrentIP());
                cmmMySql.CommandText = string.Format("SELECT LastUserName FROM workstation_state WHERE CompanyID = {0} AND " +
                    "(ComputerName = @computerName OR ComputerIP = @computerIP)", companyID);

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

        /// <summary>
        /// Reads Session.xml from the installation folder when it exists. Its values overwrite
        /// those read from configuration.xml, so it must run after OpenNavigatorConfFromXML. When
        /// the file is missing, nothing changes.
        /// </summary>
        private void OpenSessionXML() //Opens a session xml file
        {
            try
            {
                string path = pposInstallationPath + "\\Session.xml";

                if (File.Exists(path))
                {
                    using (XmlTextReader reader = new XmlTextReader(path))
                    {
                        reader.XmlResolver = null;

                        while (reader.Read())
                        {
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                // The session ip replaces both the server name and
                                // serverIPFromConfig.
                                if (string.Compare(reader.Name, "ip", true) == 0) { serverName = reader.ReadString(); serverIPFromConfig = serverName; }
                                else if (string.Compare(reader.Name, "user_name", true) == 0) userName = reader.ReadString();
                                else if (string.Compare(reader.Name, "password", true) == 0) { passWord = reader.ReadString(); if (passWord.Length > 0) passWord = EncryptDecrypt.Decrypt(passWord); }
                                else if (string.Compare(reader.Name, "database_name", true) == 0) databaseName = reader.ReadString();
                                else if (string.Compare(reader.Name, "port_name", true) == 0) portName = reader.ReadString();
                                else if (string.Compare(reader.Name, "company_number", true) == 0) companyID = Convert.ToInt32(reader.ReadString());
                                else if (string.Compare(reader.Name, "company_name", true) == 0) companyName = reader.ReadString();
                                else if (string.Compare(reader.Name, "company_scheme", true) == 0) LoadScheme(reader.ReadString());
                            }
                        }
                        reader.Close();
                    }
                }
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                ShowMessage("Problem opening session file", exc.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
            }
        }

        #region client search
        /// <summary>
        /// Validates the required name and number fields, saves the client, then refreshes the
        /// main-account ID, the grid and, for edits, the client's transaction rows.
        /// </summary>
        private void HandleClientOKbutton()
        {
            if (txtClientName.Text.Length == 0)
            {
                // The connection status timer is paused while the modal message is shown, so its
                // Tick handler does not run behind the dialog. It is restarted afterwards, and
                // this pattern repeats around every message in this file.
                tConnectionStatus.Stop();
                ShowMessage("Empty Client Name", "Please provide a name for this client", "OK", string.Empty, true, false, false, MessageColor.Blue);
                tConnectionStatus.Start();
                txtClientName.Focus();
            }
            else if (TxtClientNumber.Text.Length == 0)
            {
                tConnectionStatus.Stop();
                ShowMessage("Empty Client Number", "Please provide a unique number for this client", "OK", string.Empty, true, false, false, MessageColor.Blue);
                tConnectionStatus.Start();
                TxtClientNumber.Focus();
            }
            else
            {
                // SaveClientDetails returns 0 when the save failed and has already shown an error,
                // so nothing below runs in that case.
                int clientID = SaveClientDetails();

                if (clientID > 0)
                {
                    // Get the clients MainClientID
                    cmmMySql.Parameters.Clear();
                    // The parameter is added before GetColumnValues because that method clears the
                    // parameters after running. When no active client has the main-account name,
                    // the Tag falls back to "0".
                    cmmMySql.Parameters.AddWithValue("@mainAccount", btnMainAccount.Text);
                    Dictionary<string, string> matchingClientID = GetColumnValues(string.Format(@"SELECT ClientID FROM clients " +
                                                                             "WHERE CompanyID = {0} AND Name = @mainAccount AND `Status` = 'Active'",
                                                                             companyID));

                    // UpdateTransactions reads this Tag, so it must be set before that call.
                    btnMainAccount.Tag = matchingClientID.ContainsKey("ClientID") ? matchingClientID["ClientID"] : "0";

                    if (clientState == ClientStates.Add)
                    {
                        ShowNotification(string.Format("Client - {0} created", txtClientName.Text), string.Empty, NotificationColor.Green);
                        UpdateClientSearch(clientID);
                        // After an add the form is cleared and focus goes to the number field,
                        // ready for the next client.
                        ClearClientDetails();
                        tabClientDetails.SelectedTab = pClientRequired;
                        TxtClientNumber.Focus();
                    }
                    else if (clientState == ClientStates.Edit)
                    {
                        UpdateTransactions(clientID);
                        // After an edit the saved values become the new originals.
                        origClientNumber = TxtClientNumber.Text;
                        origClientName = txtClientName.Text;
                        ShowNotification(string.Format("Client - {0} updated", txtClientName.Text), string.Empty, NotificationColor.Green);
                        UpdateClientSearch(clientID);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the form's client fields to the clients table and returns the ClientID used. It
        /// returns 0 on any error, after showing the error.
        /// </summary>
        private int SaveClientDetails()
        {
            int clientID = 0;

            try
            {
                this.Cursor = Cursors.WaitCursor;
                StringBuilder sqlCode = new StringBuilder();
                
                // Get the clients ClientID
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@mainAccount", btnMainAccount.Text);
                var queryString = String.Format(@"SELECT ClientID FROM clients " +
                                                 "WHERE CompanyID = {0} AND Status = 'Active' AND Name = @mainAccount",
                                                 companyID);

                Dictionary<string, string> matchingClientID = GetColumnValues(queryString);

                // MainClientID is the ClientID of the active client whose Name equals the
                // main-account button text, or "0" when none matches.
                var mainClientID = matchingClientID.ContainsKey("ClientID") ? matchingClientID["ClientID"] : "0";

                if (clientState == ClientStates.Add)
                {
                    // A new ClientID is the company's highest ClientID plus one. For example, a
                    // maximum of 41 gives 42, and a company with no clients gets 1 through IFNULL.
                    cmmMySql.CommandText = "SELECT IFNULL(MAX(ClientID) + 1, 1) FROM clients WHERE CompanyID = " + companyID;
                    clientID = Convert.ToInt32(cmmMySql.ExecuteScalar());
                    cmmMySql.CommandText = "INSERT INTO clients SET ";
                }
                else if (clientState == ClientStates.Edit)
                {
                    // Edits take the ClientID from the grid's current row, so that row must still
                    // be the client shown on the form.
                    clientID = Convert.ToInt32(grdClientSearch[cClientID.Index, grdClientSearch.CurrentRow.Index].Value.ToString());
                    cmmMySql.CommandText = "UPDATE clients SET ";
                }

                // Clearing here drops the @mainAccount parameter from the lookup above before the
                // save parameters are added.
                cmmMySql.Parameters.Clear();
                sqlCode.AppendFormat("MainClientID = '{0}', ", mainClientID);
                sqlCode.AppendFormat("ClientID = '{0}', ", clientID.ToString());
                sqlCode.Append("ClientNumber = @clientNumber, ");
                cmmMySql.Parameters.AddWithValue("@clientNumber", TxtClientNumber.Text);
                sqlCode.Append("Name = @name, ");
                cmmMySql.Parameters.AddWithValue("@name", txtClientName.Text);
                sqlCode.Append("Email = @email, ");
                cmmMySql.Parameters.AddWithValue("@email", txtClientEmail.Text);
                sqlCode.Append("BillingAddress = @billingAddress, ");
                cmmMySql.Parameters.AddWithValue("@billingAddress", txtClientBillingAddress.Text);
                sqlCode.Append("DeliveryAddress = @deliveryAddress, ");
                cmmMySql.Parameters.AddWithValue("@deliveryAddress", txtDeliveryAddress.Text);
                sqlCode.Append("ContactNo = @contactNo, ");
                cmmMySql.Parameters.AddWithValue("@contactNo", txtClientContactNo.Text);
                sqlCode.AppendFormat("CompanyID = '{0}', ", companyID);
                sqlCode.Append("Note = @note, ");
                cmmMySql.Parameters.AddWithValue("@note", txtClientNote.Text);
                sqlCode.Append("Area = @area, ");
                cmmMySql.Parameters.AddWithValue("@area", btnClientArea.Text);
                sqlCode.Append("City = @city, ");
                cmmMySql.Parameters.AddWithValue("@city", btnClientCity.Text);
                sqlCode.Append("Industry = @industry, ");
                cmmMySql.Parameters.AddWithValue("@industry", btnClientIndustry.Text);
                sqlCode.Append("PriceOverrideRule = @priceOverrideRule, ");
                cmmMySql.Parameters.AddWithValue("@priceOverrideRule", btnPriceOverrideRule.Text);
                sqlCode.Append("PriceOverrideValue = @priceOverrideValue, ");
                cmmMySql.Parameters.AddWithValue("@priceOverrideValue", txtPriceOverrideValue.Text);
                // The booleans are formatted as True or False, which MySQL reads as its boolean
                // keywords.
                sqlCode.AppendFormat("HideFromSales = {0}, ", chkHideFromSales.Checked);
                sqlCode.AppendFormat("IsMainAccount = {0}, ", chkIsMainAccount.Checked);

                // picItem.Tag holds the picture file name. Without one, the stored name is an
                // empty string.
                if (picItem.Tag != null)
                {
                    sqlCode.Append("PictureName = @pictureName, ");
                    cmmMySql.Parameters.AddWithValue("@pictureName", picItem.Tag.ToString());
                }
                else sqlCode.Append("PictureName = '', ");

                sqlCode.Append("CreditLimit = @creditLimit");
                // Spaces are stripped from the credit limit, so "1 500.00" is sent as "1500.00".
                cmmMySql.Parameters.AddWithValue("@creditLimit", txtCreditLimit.Text.Replace(" ", ""));

                cmmMySql.CommandText += sqlCode.ToString();
                // The same SET list serves both INSERT and UPDATE. Only the update gets a WHERE
                // clause limiting it to this client in this company.
                if (clientState == ClientStates.Edit)
                {
                    cmmMySql.CommandText += string.Format(" WHERE ClientID = {0} AND CompanyID = {1}", clientID, companyID);
                }

                cmmMySql.ExecuteNonQuery();
                cmmMySql.Parameters.Clear();
                return clientID;
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                tConnectionStatus.Stop();
                ShowMessage("Problem saving client", exc.Message, "OK", string.Empty, true, false, false, MessageColor.Red);
                tConnectionStatus.Start();
                return 0;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reflects a save in the grid without reloading it. An add inserts a new row at the top
        /// with the new ClientID, and an edit rewrites the current row. In both cases the number
        /// and name cells are then set from the form.
        /// </summary>
        private void UpdateClientSearch(int clientID)
        {
            int rowIndex = 0;

            if (clientState == ClientStates.Add)
            {
                grdClientSearch.Rows.Insert(0, 1);
                grdClientSearch[cClientID.Index, 0].Value = clientID.ToString();
            }
            else if (clientState == ClientStates.Edit)
            {
                rowIndex = grdClientSearch.CurrentRow.Index;
            }

            grdClientSearch[cClientNumber.Index, rowIndex].Value = TxtClientNumber.Text;
            grdClientSearch[cName.Index, rowIndex].Value = txtClientName.Text;
        }

        /// <summary>
        /// Soft-removes the selected client after checking that the stored balance is zero and the
        /// user confirms.
        /// </summary>
        private void RemoveSelectedClient()
        {
            if (grdClientSearch.SelectedRows.Count > 0)
            {
                // The ID is read from the grid's ClientID cell.
                int ClientID = Convert.ToInt32(grdClientSearch.SelectedRows[0].Cells["cClientID"].EditedFormattedValue.ToString());

                // ensure that total owing for the client is zero before deleting
                decimal totOwing = GetTotOwingForSelClient(ClientID);

                // Any non-zero TotalDue, including a credit balance, blocks removal until it is
                // settled.
                if (totOwing != 0)
                {
                    tConnectionStatus.Stop();
                    ShowMessage(string.Format("This client has a balance of {0}", totOwing.ToString()),
                        "Settle this amount with a payment or a journal then try again.", "&OK", string.Empty,
                        true, false, false, MessageColor.Blue);
                    tConnectionStatus.Start();
                }
                else
                {
                    tConnectionStatus.Stop();
                    MessageReturn msg = ShowMessage("Confirm Removal of Client",
                        string.Format("This will remove `{0}`.", grdClientSearch.SelectedRows[0].Cells["cName"].Value.ToString()),
                        "&Proceed", "&Cancel", true, true, false, MessageColor.Blue);
                    tConnectionStatus.Start();

                    if (msg == MessageReturn.OK)
                    {
                        // The row is not deleted. Its Status becomes InActive, and every lookup
                        // here filters on Active, so the client drops out of searches and
                        // main-account matches.
                        cmmMySql.CommandText = string.Format(@"UPDATE clients SET `Status` = 'InActive' WHERE ClientID = {0} AND CompanyID = {1}",
                            ClientID, companyID);

                        cmmMySql.ExecuteNonQuery();

                        grdClientSearch.Rows.RemoveAt(grdClientSearch.SelectedRows[0].Index);

                        // After the row is removed, the first remaining row becomes current, which
                        // raises selection handling for that client.
                        if (grdClientSearch.RowCount > 0) grdClientSearch.CurrentCell = grdClientSearch[cName.Index, 0];
                    }
                }
            }
        }

        /// <summary>
        /// Returns the client's stored TotalDue, or 0 without querying when ClientID is not
        /// positive.
        /// </summary>
        private decimal GetTotOwingForSelClient(int ClientID)
        {
            decimal totOwing = new decimal();

            if (ClientID > 0)
            {
                cmmMySql.CommandText = string.Format("SELECT TotalDue FROM clients WHERE CompanyID = {0} AND ClientID = {1}",
                    companyID, ClientID);
                totOwing = Convert.ToDecimal(cmmMySql.ExecuteScalar());
            }
            return totOwing;
        }

        /// <summary>
        /// Copies the edited client name and number onto the client's rows in the listed
        /// transaction tables. All the statements are sent in one command, sharing the two
        /// parameters. Tables updated with MainClientID also take btnMainAccount.Tag, which
        /// HandleClientOKbutton sets just before calling this.
        /// </summary>
        private void UpdateTransactions(int clientID)
        {
            StringBuilder sb = new StringBuilder();
            cmmMySql.Parameters.Clear();
            cmmMySql.Parameters.AddWithValue("@clientName", txtClientName.Text);
            cmmMySql.Parameters.AddWithValue("@clientNumber", TxtClientNumber.Text);
            sb.AppendFormat("UPDATE cash_sales SET ClientName = @clientName, ClientNumber = @clientNumber WHERE CompanyID = {0} AND ClientID = {1};", companyID, clientID);
            sb.AppendFormat("UPDATE cash_refunds SET ClientName = @clientName, ClientNumber = @clientNumber WHERE CompanyID = {0} AND ClientID = {1};", companyID, clientID);
            sb.AppendFormat("UPDATE credit_sales SET ClientName = @clientName, ClientNumber = @clientNumber, MainClientID = {0} WHERE CompanyID = {1} AND ClientID = {2};", btnMainAccount.Tag.ToString(), companyID, clientID);
            sb.AppendFormat("UPDATE credit_notes SET ClientName = @clientName, ClientNumber = @clientNumber, MainClientID = {0} WHERE CompanyID = {1} AND ClientID = {2};", btnMainAccount.Tag.ToString(), companyID, clientID);
            sb.AppendFormat("UPDATE debtor_journals SET ClientName = @clientName, ClientNumber = @clientNumber, MainClientID = {0} WHERE CompanyID = {1} AND ClientID = {2};", btnMainAccount.Tag.ToString(), companyID, clientID);
            sb.AppendFormat("UPDATE receipts SET ClientName = @clientName, ClientNumber = @clientNumber, MainClientID = {0} WHERE CompanyID = {1} AND ClientID = {2};", btnMainAccount.Tag.ToString(), companyID, clientID);
            sb.AppendFormat("UPDATE quotations SET ClientName = @clientName, ClientNumber = @clientNumber WHERE CompanyID = {0} AND ClientID = {1};", companyID, clientID);
            sb.AppendFormat("UPDATE proforma_invoices SET ClientName = @clientName, ClientNumber = @clientNumber WHERE CompanyID = {0} AND ClientID = {1};", companyID, clientID);
            sb.AppendFormat("UPDATE ibt SET ClientName = @clientName, ClientNumber = @clientNumber, MainClientID = {0} WHERE CompanyID = {1} AND ClientID = {2};", btnMainAccount.Tag.ToString(), companyID, clientID);
            sb.AppendFormat("UPDATE ibt_returns SET ClientName = @clientName, ClientNumber = @clientNumber, MainClientID = {0} WHERE CompanyID = {1} AND ClientID = {2};", btnMainAccount.Tag.ToString(), companyID, clientID);
            sb.AppendFormat("UPDATE sales_orders SET ClientName = @clientName, ClientNumber = @clientNumber WHERE CompanyID = {0} AND ClientID = {1};", companyID, clientID);
            // Deposits receive only the client number.
            sb.AppendFormat("UPDATE deposits SET ClientNumber = @clientNumber WHERE CompanyID = {0} AND ClientID = {1};", companyID, clientID);

            cmmMySql.CommandText = sb.ToString();
            cmmMySql.ExecuteNonQuery();
            cmmMySql.Parameters.Clear();
        }

        /// <summary>
        /// Runs a query and returns column values keyed by column name. It returns an empty
        /// dictionary when there are no rows, which callers treat as "0". It clears the command
        /// parameters afterwards, so callers add theirs before calling.
        /// </summary>
        private Dictionary<string, string> GetColumnValues(string commandText)
        {
            Dictionary<string, string> columnValues = new Dictionary<string, string>();
            cmmMySql.CommandText = commandText;
            drMySql = cmmMySql.ExecuteReader();

            if (drMySql.HasRows)
            {
                for (int i = 0; i < drMySql.FieldCount; i++)
                {
                    drMySql.Read();
                    columnValues.Add(drMySql.GetName(i), drMySql.GetString(i));
                }
            }

            drMySql.Close();
            cmmMySql.Parameters.Clear();
            return columnValues;
        }

        /// <summary>
        /// Shows the client's picture from the Resources\Pictures folder under the installation
        /// path. Backslashes are turned into the platform separator before the file is opened. A
        /// missing Tag, or any failure opening the file, shows the box's ErrorImage instead.
        /// </summary>
        private void LoadPicture()
        {
            try
            {
                if (picItem.Tag != null)
                {
                    picItem.Image = new Bitmap((pposInstallationPath + @"\Resources\Pictures\" + picItem.Tag.ToString()).Replace('\\', Path.DirectorySeparatorChar));
                }
                else
                {
                    picItem.Image = picItem.ErrorImage;
                }
            }
            catch
            {
                picItem.Image = picItem.ErrorImage;
            }
        }

        #endregion

        #region client search events
        /// <summary>
        /// Shows a drop-down over the search button holding a single search option.
        /// </summary>
        private void BtnClientSearch_Click(object sender, EventArgs e)
        {
            // build search all menu
            AddDropDownButton("Everything containing", "everything", 0, true, true);
            ShowDropDown(btnClientSearch, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }

        /// <summary>
        /// Searches only while the main tab is showing, and only when the text differs from the
        /// last search that found rows.
        /// </summary>
        private void TxtClientSearch_TextChanged(object sender, EventArgs e)
        {
            if (tabMain.SelectedTab == pMain)
            {
                if (txtClientSearch.Text != origClientText)
                {
                    LoadSearchedClients();
                }
            }
        }

        /// <summary>
        /// Enter forces a search even when the text is unchanged.
        /// </summary>
        private void TxtClientSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                LoadSearchedClients();
            }
        }

        /// <summary>
        /// Sets the selection colour of both plain and alternating rows when the grid gets focus.
        /// </summary>
        private void GrdClientSearch_Enter(object sender, EventArgs e)
        {
            // give control color
            grdClientSearch.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
            grdClientSearch.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
        }

        /// <summary>
        /// On each selection change, shows the Edit and Remove buttons in client-details mode only
        /// while a row is selected. When the selected row has a ClientID, it records its index and
        /// loads that client into the form.
        /// </summary>
        private void GrdClientSearch_SelectionChanged(object sender, EventArgs e)
        {
            if (grdClientSearch.SelectedRows.Count > 0)
            {
                if (currTransType == AppState.ClientDetails)
                {
                    BtnNavBar_Edit.Visible = true;
                    BtnNavBar_Remove.Visible = true;
                }
                if (grdClientSearch[cClientID.Index, grdClientSearch.SelectedRows[0].Index].EditedFormattedValue.ToString().Length > 0)
                {
                    int ClientID = int.Parse(grdClientSearch[cClientID.Index, grdClientSearch.SelectedRows[0].Index].EditedFormattedValue.ToString());
                    if (grdClientSearch.SelectedRows.Count > 0) selIndex = grdClientSearch.SelectedRows[0].Index;
                    LoadSelectedClientDetails(ClientID);
                }
            }
            else
            {
                if (currTransType == AppState.ClientDetails)
                {
                    BtnNavBar_Edit.Visible = false;
                    BtnNavBar_Remove.Visible = false;
                }
            }
        }

        /// <summary>
        /// Loads clients whose number, name, email, note, city, area, industry or billing address
        /// contain the search text, active clients only, sorted by name. The first row's details
        /// are then shown, or the form is cleared when nothing matched.
        /// </summary>
        private void LoadSearchedClients()
        {
            string commandText = string.Empty;
            if (searchType == SearchType.all)
            {
                cmmMySql.Parameters.Clear();
                // The text is wrapped in % wildcards for LIKE, so "smi" matches "Smith" and
                // "Blacksmith".
                cmmMySql.Parameters.AddWithValue("@search", "%" + txtClientSearch.Text + "%");
                commandText = string.Format(@"SELECT * FROM clients WHERE CompanyID = {0} AND (ClientNumber LIKE @search OR Name LIKE @search 
                                        OR Email LIKE @search OR Note LIKE @search OR City LIKE @search 
                                        OR Area LIKE @search OR Industry LIKE @search 
                                        OR BillingAddress LIKE @search) AND `Status` = 'Active' 
                                        ORDER BY Name LIMIT 1000", companyID);
            }

            int clientsFound = LoadClients(commandText);
            ReflectClientsFound(clientsFound);

            if (clientsFound > 0)
            {
                int ClientID = int.Parse(grdClientSearch[cClientID.Index, 0].EditedFormattedValue.ToString());
                LoadSelectedClientDetails(ClientID);
            }
            else
            {
                ClearClientDetails();
            }
        }

        /// <summary>
        /// The query's LIMIT is 1000, so a count of 1000 means the limit was reached and the label
        /// says more than 1000 were found.
        /// </summary>
        private void ReflectClientsFound(int qtyFound)
        {
            if (qtyFound < 1000) lblClientsFound.Text = string.Format("Clients found: {0}", qtyFound);
            else lblClientsFound.Text = "More than 1000 clients found";
        }

        /// <summary>
        /// Clears the grid, fills it with the ClientID, number and name of each row the query
        /// returns, and returns the row count.
        /// </summary>
        private int LoadClients(string query)
        {
            int rowCount = 0;

            // Layout is suspended while rows are added one by one, then resumed after the reader
            // is closed.
            grdClientSearch.SuspendLayout();
            grdClientSearch.Rows.Clear();
            cmmMySql.CommandText = query;
            drMySql = cmmMySql.ExecuteReader();

            if (drMySql.HasRows)
            {
                int rowIndex = 0;
                while (drMySql.Read())
                {
                    rowCount++;

                    grdClientSearch.Rows.Add();
                    rowIndex = grdClientSearch.Rows.Count - 1;
                    grdClientSearch[cClientID.Index, rowIndex].Value = drMySql.GetString("ClientID");
                    grdClientSearch[cClientNumber.Index, rowIndex].Value = drMySql.GetString("ClientNumber");
                    grdClientSearch[cName.Index, rowIndex].Value = drMySql.GetString("Name");
                }
                // origClientText is updated only when rows came back, so a search that finds
                // nothing can be repeated with the same text.
                origClientText = txtClientSearch.Text;
            }

            drMySql.Close();
            grdClientSearch.ResumeLayout();

            return rowCount;
        }
        #endregion
        #region extra form events
        /// <summary>
        /// Finds every running process with the given name and uses the native ShowWindow and
        /// SetForegroundWindow calls on its main window to bring it to the front.
        /// </summary>
        private void GotoMainMenu()
        {
            foreach (Process process in Process.GetProcesses())
            {
                if (process.ProcessName == "PPOS")
                {
                    ShowWindow(process.MainWindowHandle, 3);
                    SetForegroundWindow(process.MainWindowHandle);
                }
            }
        }
        #endregion
    }
}
