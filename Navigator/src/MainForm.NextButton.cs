/*
 * Handles the Next button of the main form, which has two flows chosen by two flags. During first
 * use, or while a company is being added, Next walks a wizard: it connects to a local or online
 * server, creates the schema, shows the company pages, and saves the company, its options and
 * users on the last page. Otherwise Next acts on the current page: it connects from the login
 * page, switches company or connection, checks a user login, renews the licence, or saves one
 * options page for the company selected in lvCompanies. The connection fields serverName,
 * userName, passWord, databaseName and portName are filled only after a successful connect, and
 * the tConnectionStatus timer is started after them. LoadCompanies fills lvCompanies through the
 * shared MySQL command and reader, and the selection handler enables Edit and Remove only while an
 * item is selected.
 */
using MySql.Data.MySqlClient;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace Navigator
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Wizard steps run on first use and when adding a company; otherwise Next saves or
        /// connects for the current page. The page is chosen by tab name, so renaming a tab page
        /// silently disables its case.
        /// </summary>
        private void BtnNext_Click(object sender, EventArgs e)
        {
            // First time use setup steps
            if (firstTimeUseSetup || operationMode == OperationMode.Add)
            {
                // The switch has no default branch, so Next does nothing on any page whose name is
                // not listed here.
                switch (tabMain.SelectedTab.Name)
                {
                    case "pConfWelcome":
                        // Leaving the welcome page saves nothing; the nav bar state is only moved
                        // on to the server type step.
                        SetNavBarState(NavBarStates.Conf_ServerType);
                        break;
                    case "pConfServerType":
                        // The radio choice decides the path: local starts and connects to the
                        // bundled server at once, while online first asks for connection details.
                        if (optDatabaseLocal.Checked)
                        {
                            // Switch to the start-up page and pump messages first, because the
                            // connect call below blocks the UI thread and may sleep while the
                            // bundled server starts.
                            this.Cursor = Cursors.WaitCursor;
                            lblStartUp.Text = "Connecting...";
                            lblStartUpMsg.Text = "Starting the local database. Please wait...";
                            tabMain.SelectedTab = pStartUp;
                            Application.DoEvents();

                            // The local server is reached through this machine's current IP
                            // address, and the same value is stored in serverName if the connect
                            // succeeds.
                            string ipAddress = GetCurrentIP();
                            // The local setup always uses root with an empty password, database
                            // pos3 on port 3307; the same values are stored below for the
                            // connection monitor.
                            int success = ConnectToLocalServer(ipAddress, "root", "", "pos3", "3307", isPortable);
                            // This text is set only after the blocking connect has returned, so it
                            // appears just before either the update steps or the error message.
                            lblStartUpMsg.Text = "Connecting to the local database...";
                            Application.DoEvents();

                            // ConnectToLocalServer returns 1 only on success; -1 and MySQL error
                            // numbers are all failures here.
                            if (success == 1)
                            {
                                // Activate brings the main window to the front before the company
                                // pages are shown.
                                this.Activate();
                                isConnected = true;
                                serverName = ipAddress;
                                userName = "root";
                                databaseName = "pos3";
                                portName = "3307";

                                lblStartUpMsg.Text = "Updating the database...";
                                Application.DoEvents();
                                // CreateNewDatabase runs before any company screen, so the company
                                // and option tables exist when they are filled in.
                                CreateNewDatabase();
                                // The company form is emptied so a new company is entered from
                                // blank fields, and focus goes to the name, the one field Next
                                // checks on that page.
                                ClearCompanyDetails();
                                SetNavBarState(NavBarStates.Conf_CompanyInfo);
                                btnConfCompany_CompanyDetails.PerformClick();
                                txtCompanyName.Focus();
                                // The monitor starts only after the connection fields are set,
                                // since a reconnect rebuilds its connection string from them.
                                tConnectionStatus.Interval = 5000;
                                // 5000 milliseconds, so the connection is checked every 5 seconds
                                // from here on.
                                tConnectionStatus.Start();
                                this.Cursor = Cursors.Default;
                            }
                            else
                            {
                                // The cursor is reset before the modal message, otherwise the
                                // dialog would be shown with the wait cursor.
                                this.Cursor = Cursors.Default;
                                // The result is ignored: Retry simply goes on below, and Close,
                                // also visible here, quits the application through the message's
                                // Close handler.
                                ShowMessage("Connection error.", "The server is probably still starting up.", "&Retry", string.Empty, true, false, true, MessageColor.Blue);
                                // Going back to the welcome state and clicking Next again returns
                                // the user to the server type page so Retry can be chosen.
                                SetNavBarState(NavBarStates.Conf_Welcome);
                                // PerformClick re-enters this handler synchronously;
                                // firstTimeUseSetup or Add mode still holds, so the wizard branch
                                // handles the repeated click.
                                btnNext.PerformClick();
                            }
                        }
                        else
                        {
                            // The connection boxes are cleared so values typed on an earlier visit
                            // are not reused, and focus goes to the user name, the first field
                            // checked on Next.
                            lblConnectionLoginSubTitle.Text = "Please provide your Online connection details and click Next to continue";
                            ClearConnectionDetails();
                            SetNavBarState(NavBarStates.Login);
                            txtLoginUserName.Focus();
                        }
                        break;
                    // Wizard login page: four fields are required, while the password may be left
                    // empty and is passed on as it is.
                    case "pConnectionLogin":
                        // Non-short-circuit OR is harmless here because every operand is a plain
                        // length check.
                        if (txtLoginUserName.Text.Length == 0 |
                            txtLoginIP.Text.Length == 0 |
                            txtLoginDatabaseName.Text.Length == 0 |
                            txtLoginPort.Text.Length == 0)
                        {
                            // Only OK is shown and Close is hidden, so the dialog ends with OK or,
                            // through Escape, NA; either way the user stays on this page.
                            ShowMessage("Missing Connection Settings", "You are missing some critical settings. Please provide them and try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                            // Focus goes to the first empty field in on-screen order.
                            if (txtLoginUserName.Text.Length == 0) txtLoginUserName.Focus();
                            else if (txtLoginIP.Text.Length == 0) txtLoginIP.Focus();
                            else if (txtLoginDatabaseName.Text.Length == 0) txtLoginDatabaseName.Focus();
                            else if (txtLoginPort.Text.Length == 0) txtLoginPort.Focus();
                        }
                        else
                        {
                            // During first use the typed details are tested at once; from
                            // Connection Manager they are only stored.
                            if (firstTimeUseSetup)
                            {
                                // Unlike the regular login path, the start-up page is chosen by
                                // setting the tab directly and no wait cursor is shown.
                                lblStartUp.Text = "Connecting...";
                                lblStartUpMsg.Text = "Connecting to Online database. Please wait...";
                                tabMain.SelectedTab = pStartUp;
                                Application.DoEvents();

                                // ConnectToOnlineServer takes the values straight from the login
                                // boxes; the same boxes are copied into the connection fields only
                                // if it returns 1.
                                int success = ConnectToOnlineServer(txtLoginIP.Text, txtLoginUserName.Text, txtLoginPassword.Text, txtLoginDatabaseName.Text, txtLoginPort.Text);
                                if (success == 1)
                                {
                                    // Connection fields are copied only after a successful
                                    // connect, so a failed attempt leaves the earlier values for
                                    // the monitor.
                                    serverName = txtLoginIP.Text;
                                    userName = txtLoginUserName.Text;
                                    passWord = txtLoginPassword.Text;
                                    databaseName = txtLoginDatabaseName.Text;
                                    portName = txtLoginPort.Text;

                                    lblStartUpMsg.Text = "Updating the database...";
                                    Application.DoEvents();
                                    // Whether the database already held companies is known only before the schema is created.
                                    bool companiesExist = DoesTableExist("companies");
                                    // CreateNewDatabase runs for both outcomes below, so a
                                    // database with an existing companies table still has its
                                    // schema run through.
                                    CreateNewDatabase();
                                    // Create Company database or display its contents
                                    if (companiesExist) // The companies table exists in this database
                                    {
                                        // An existing database lists its companies and waits for
                                        // one to be picked; the pCompanies case of this handler
                                        // then takes over.
                                        LoadCompanies();
                                        SetNavBarState(NavBarStates.ChangeCompany);
                                    }
                                    else
                                    {
                                        // A database without companies continues through the
                                        // company info pages to set up the first company.
                                        ClearCompanyDetails();
                                        SetNavBarState(NavBarStates.Conf_CompanyInfo);
                                        txtCompanyName.Focus();
                                    }
                                    // Start ConnectionMonitor
                                    tConnectionStatus.Interval = 5000;
                                    // The monitor runs only after a successful online connect; the
                                    // failure branch leaves it as it was.
                                    tConnectionStatus.Start();
                                }
                                else
                                {
                                    // Codes are mapped like ShowConnectionErrorMessage, with an
                                    // added message for 1042; any unlisted code is shown with its
                                    // number, e.g. -1 gives "error #-1".
                                    string message = string.Empty;
                                    // These codes come from ConnectToDatabase, which passes only
                                    // 0, 1042 and 1045 through; anything else arrives as -1.
                                    if (success == 0) message = "Check your username or password";
                                    else if (success == 1042) message = "Cannot connect with these settings. Check the settings then try again.";
                                    else if (success == 1045) message = "Check the server name or IP address, database name or port #";
                                    else message = "Phone your QUALALIA service provider with this error #" + success.ToString();
                                    // The OK button carries the caption "Check Settings", and
                                    // Close is hidden, so this message cannot exit the
                                    // application.
                                    ShowMessage("Connection error.", message, "Check Settings", string.Empty, true, false, false, MessageColor.Red);
                                    // The login state is restored so the boxes that were left on
                                    // screen can be corrected and Next pressed again.
                                    SetNavBarState(NavBarStates.Login);
                                    txtLoginUserName.Focus();
                                }
                            }
                            else // User is configuring a connection in Connection Manager
                            {
                                // In Connection Manager the typed details are added to the
                                // connection list and the list is written out; no connection is
                                // attempted here.
                                AddConnectionDetailsToListView();
                                SaveConnectionsToXML();
                                // The add is done; Next on the following pages navigates again.
                                operationMode = OperationMode.NA;
                                SetNavBarState(NavBarStates.ConfConnections);
                            }
                        }
                        break;
                    case "pCompanies":
                        // A company must be selected; with none selected only a message is shown
                        // and nothing else changes.
                        if (lvCompanies.SelectedItems.Count > 0)
                        {
                            // List columns are ID in the item text, then name in sub item 1 and
                            // scheme in sub item 2, as filled by LoadCompanies.
                            currentCompanyName = lvCompanies.SelectedItems[0].SubItems[1].Text;
                            // Convert.ToInt32 reads the ID from the item text, which LoadCompanies
                            // and the add path fill with a number.
                            currentCompanyID = Convert.ToInt32(lvCompanies.SelectedItems[0].Text);
                            LoadScheme(lvCompanies.SelectedItems[0].SubItems[2].Text);
                            // LoadScheme leaves its result in lastLoadedScheme, so this assignment
                            // must follow it.
                            currentScheme = lastLoadedScheme;

                            // Picking an existing company is only reachable through the online
                            // path, hence the fixed online type.
                            databaseType = DbType.Online;
                            // The current user and the configuration file are saved once the
                            // company fields above hold the new selection.
                            SaveCurrentUser();
                            SaveConfToXML();
                            SetNavBarState(NavBarStates.Conf_Final);
                            // DoEvents lets the final state repaint before the database check for
                            // multi-user mode below.
                            Application.DoEvents();
                            // The first-use flag is cleared before the menu is built so later Next
                            // clicks take the regular navigation branch.
                            firstTimeUseSetup = false;

                            // Check If Multiuser company
                            if (IsMultiUserCompanyFromDB(currentCompanyID))
                            {
                                // Before the login screen opens, the prompt, password box and
                                // error label are hidden, and the password is emptied so no
                                // earlier entry carries over.
                                isMultiUser = true;
                                lblSelUserMsg.Visible = false;
                                txtUserLogin_Password.Visible = false;
                                lblUserLoginError.Visible = false;
                                // Single-user companies skip the login screen and run with no
                                // logged-in user.
                                txtUserLogin_Password.Text = string.Empty;
                                ShowUserLoginScreen();
                            }
                            else
                            {
                                // Single-user: no user name is recorded, the window title is just
                                // the application name, and the button menu is built before the
                                // main menu state is shown.
                                userLoggedIn = string.Empty;
                                lblSelUserName.Text = string.Empty;
                                this.Text = appName;
                                CreateButtonMenu();
                                SetNavBarState(NavBarStates.MainMenu);
                            }
                        }
                        else
                        {
                            // Nothing else changes, so the user stays on the company list to pick
                            // one.
                            ShowMessage("Please select a company", "You need to choose a company to connect to", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        }
                        break;
                    case "pConfCompanyInfo":
                        // The company name is the only field checked before leaving this page.
                        if (txtCompanyName.Text.Length == 0)
                        {
                            ShowMessage("Empty company name", "Please provide a company name before continuing.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                            txtCompanyName.Focus();
                        }
                        else
                        {
                            // The wait cursor covers the state change and the seeding of defaults
                            // below, and is restored after them.
                            this.Cursor = Cursors.WaitCursor;
                            SetNavBarState(NavBarStates.Conf_SalesOptions);
                            // Defaults are seeded only when the boxes are empty, so going back and
                            // forward does not add duplicate lines.
                            if (txtConfPaymentMethods.Text.Length == 0) txtConfPaymentMethods.AppendText("Cash" + Environment.NewLine);
                            // The slip note is seeded as a single line with no trailing newline,
                            // unlike the two list boxes beside it.
                            if (txtConfSlipNote_Invoices.Text.Length == 0) txtConfSlipNote_Invoices.AppendText("Thanks for your support. Please call again!");
                            if (TxtUnitOfMeasure.Text.Length == 0) TxtUnitOfMeasure.AppendText("Each" + Environment.NewLine);
                            this.Cursor = Cursors.Default;
                        }
                        break;
                    // The options pages only move the wizard on; none of their values are saved
                    // when leaving them, and they stay in the controls until the users page.
                    case "pConfSalesOptions":
                        this.Cursor = Cursors.WaitCursor;
                        SetNavBarState(NavBarStates.Conf_PurchaseOptions);
                        this.Cursor = Cursors.Default;
                        break;
                    case "pConfPurchasesOptions":
                        this.Cursor = Cursors.WaitCursor;
                        SetNavBarState(NavBarStates.Conf_ItemsOptions);
                        this.Cursor = Cursors.Default;
                        break;
                    case "pConfItemsOptions":
                        this.Cursor = Cursors.WaitCursor;
                        SetNavBarState(NavBarStates.Conf_GeneralOptions);
                        this.Cursor = Cursors.Default;
                        break;
                    // Leaving the general options fills the program list and the default users
                    // before the users page is used.
                    case "pConfGeneralOptions":
                        this.Cursor = Cursors.WaitCursor;
                        SetNavBarState(NavBarStates.Conf_Users);
                        FillAvailableProgramsListBox();
                        AddDefaultUsersToListView();
                        // AddDefaultUsersToListView must add at least one user, otherwise indexing
                        // item 0 throws.
                        LvConfUsersList.Items[0].Selected = true;
                        txtConfUserName.SelectAll();
                        txtConfUserName.Focus();
                        this.Cursor = Cursors.Default;
                        break;
                    case "pConfUsers":
                        // Finalize Connection / Update config file - hide first-timers
                        this.Cursor = Cursors.WaitCursor;
                        // The users page is the last wizard step; it finishes either first-use
                        // setup or the adding of a company.
                        if (firstTimeUseSetup)
                        {
                            SetNavBarState(NavBarStates.Conf_Final);
                            Application.DoEvents();
                            // The first-use save is left to FinalizeFirstTimeConfiguration; none
                            // of the Save calls of the add path below run on this path.
                            FinalizeFirstTimeConfiguration();
                        }
                        else // adding a new company
                        {
                            // The new company's ID from SaveCompanyDetails keys every option and
                            // user save, so it must be saved first.
                            int newCompanyID = SaveCompanyDetails(OperationMode.Add, 0);
                            // The add path passes true with the new ID, while the edit cases of
                            // the regular branch pass false with the selected company's ID.
                            SaveSalesOptions(true, newCompanyID);
                            SavePurchasesOptions(true, newCompanyID);
                            SaveItemsOptions(true, newCompanyID);
                            SaveGeneralOptions(true, newCompanyID);
                            SaveAllUsers(newCompanyID);

                            // Update ListView
                            lvCompanies.Items.Add(newCompanyID.ToString());
                            // ID, name and the scheme SaveCompanyDetails saved, as LoadCompanies fills them.
                            lvCompanies.Items[lvCompanies.Items.Count - 1].SubItems.Add(txtCompanyName.Text);
                            // scheme is read after SaveCompanyDetails, so the new row shows the
                            // scheme saved with the company.
                            lvCompanies.Items[lvCompanies.Items.Count - 1].SubItems.Add(scheme.ToString());
                            // Resetting the mode to NA sends later Next clicks to the regular
                            // branch, unless first-use setup is still running.
                            operationMode = OperationMode.NA;
                            // The company list is shown again, now holding the new row, and a
                            // green notification confirms the add.
                            SetNavBarState(NavBarStates.Companies);
                            ShowNotification("Company added", string.Empty, NotificationColor.Green);
                        }
                        // The cursor is restored on both paths, after all the saves have returned.
                        this.Cursor = Cursors.Default;
                        break;
                }
            }
            // End First time use setup steps

            // Regular program navigation
            else
            {
                // Regular navigation is also keyed on the tab name; each case either connects,
                // switches or saves for the page being left.
                switch (tabMain.SelectedTab.Name)
                {
                    // Regular login page: connState decides between editing a stored connection
                    // and connecting with the typed details.
                    case "pConnectionLogin":
                        // In Configure mode the login page edits a stored connection entry instead
                        // of connecting.
                        if (connState == ConnectionState.Configure)
                        {
                            if (txtConnName.Text.Length == 0)
                            {
                                // A connection name is required only when editing a stored
                                // connection; connecting does not check it.
                                ShowMessage("Missing Connection Name", "Please provide a name for this connection, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                                txtConnName.Focus();
                            }
                            else
                            {
                                // Save changes to xml file and update the ListView items
                                UpdateConnectionDetailsInListView();
                                // The edited entry is updated in the list view first, and then the
                                // whole connection list is written out.
                                SaveConnectionsToXML();
                                SetNavBarState(NavBarStates.ConfConnections);
                            }
                        }
                        else
                        {
                            // databaseType, set by earlier code such as the wizard's company pick,
                            // decides between the online and local connect.
                            if (databaseType == DbType.Online)
                            {
                                this.Cursor = Cursors.WaitCursor;
                                lblStartUp.Text = "Connecting...";
                                lblStartUpMsg.Text = "Connecting to Online database. Please wait...";
                                // Here the start-up page comes through SetNavBarState, and
                                // DoEvents paints it before the blocking connect.
                                SetNavBarState(NavBarStates.StartUp);
                                Application.DoEvents();

                                int success = ConnectToOnlineServer(txtLoginIP.Text, txtLoginUserName.Text, txtLoginPassword.Text, txtLoginDatabaseName.Text, txtLoginPort.Text);
                                if (success == 1)
                                {
                                    // isConnected and the five connection fields are set only on
                                    // success, so a failed try keeps the earlier values.
                                    isConnected = true;
                                    serverName = txtLoginIP.Text;
                                    portName = txtLoginPort.Text;
                                    databaseName = txtLoginDatabaseName.Text;
                                    passWord = txtLoginPassword.Text;
                                    userName = txtLoginUserName.Text;

                                    // The update message is painted before InitDatabaseUpdate
                                    // blocks the UI thread.
                                    lblStartUpMsg.Text = "Updating the database...";
                                    Application.DoEvents();
                                    // The schema update runs before the licence check so the
                                    // licence and device data can be read from an up-to-date
                                    // database.
                                    InitDatabaseUpdate();
                                    
                                    // The cursor is reset before the licence checks; these are
                                    // joined by a non-short-circuit &, so DeviceLimitNotReached
                                    // runs even when LicenseIsValid fails, and if either fails
                                    // nothing further happens in this handler.
                                    this.Cursor = Cursors.Default;
                                    // Check License again
                                    if (LicenseIsValid() & DeviceLimitNotReached())
                                    {
                                        // Check If Multiuser company
                                        if (IsMultiUserCompanyFromDB(currentCompanyID))
                                        {
                                            // A multi-user company goes to the login screen;
                                            // otherwise loading finishes at once with no login.
                                            isMultiUser = true;
                                            ShowUserLoginScreen();
                                        }
                                        else
                                        {
                                            FinalizeProgramLoading();
                                        }
                                    }
                                }
                                else
                                {
                                    // On failure the error text comes from
                                    // ShowConnectionErrorMessage, which shows a Close button, so
                                    // Escape there exits the application.
                                    this.Cursor = Cursors.Default;
                                    ShowConnectionErrorMessage(success);
                                    // Back to the details, to correct them and try again.
                                    SetNavBarState(NavBarStates.Login);
                                }
                            }
                            else //local
                            {
                                // The local path shows no start-up page and pumps no messages
                                // before the connect, so the window may not repaint while it
                                // blocks.
                                this.Cursor = Cursors.WaitCursor;
                                // Unlike the first-use path, these connection details come from
                                // the login boxes and are not fixed values.
                                int success = ConnectToLocalServer(txtLoginIP.Text, txtLoginUserName.Text, txtLoginPassword.Text, txtLoginDatabaseName.Text, txtLoginPort.Text, isPortable);
                                // The success branch matches the online one: fields copied, schema
                                // updated, then licence, device limit and multi-user checks.
                                if (success == 1)
                                {
                                    isConnected = true;
                                    serverName = txtLoginIP.Text;
                                    portName = txtLoginPort.Text;
                                    databaseName = txtLoginDatabaseName.Text;
                                    passWord = txtLoginPassword.Text;
                                    userName = txtLoginUserName.Text;

                                    lblStartUpMsg.Text = "Updating the database...";
                                    Application.DoEvents();
                                    InitDatabaseUpdate();

                                    this.Cursor = Cursors.Default;
                                    // Check License again
                                    if (LicenseIsValid() & DeviceLimitNotReached())
                                    {
                                        // Check If Multiuser company
                                        if (IsMultiUserCompanyFromDB(currentCompanyID))
                                        {
                                            isMultiUser = true;
                                            ShowUserLoginScreen();
                                        }
                                        else
                                        {
                                            FinalizeProgramLoading();
                                        }
                                    }
                                }
                                else
                                {
                                    // On failure the nav state is left unchanged, so the login
                                    // page stays on screen with its values for another try.
                                    this.Cursor = Cursors.Default;
                                    ShowConnectionErrorMessage(success);
                                }
                            }
                        }
                        break;
                    // Regular companies page: switching company needs both a selection and the
                    // user's confirmation.
                    case "pCompanies":
                        // Next on the companies page acts only while changing company; in plain
                        // configuration the edit buttons are used instead.
                        if (changingCompany)
                        {
                            if (lvCompanies.SelectedItems.Count > 0)
                            {
                                // Yes and No are the OK and Cancel buttons, so only Yes returns
                                // OK; No or Escape gives Cancel or NA and leaves everything
                                // unchanged.
                                if (ShowMessage("Confirm change", "Please note that all relevant pograms will also be closed.\nDo you wish to continue?", "&Yes", "&No", true, true, false, MessageColor.Blue) == MessageReturn.OK)
                                {
                                    //Clean stage 1 - Close open programs
                                    CloseOpenPrograms();

                                    //Load New Company details
                                    currentCompanyName = lvCompanies.SelectedItems[0].SubItems[1].Text;
                                    // The new company replaces the current one from the same list
                                    // columns as in the wizard, and LoadScheme runs before
                                    // currentScheme is read.
                                    currentCompanyID = Convert.ToInt32(lvCompanies.SelectedItems[0].Text);
                                    LoadScheme(lvCompanies.SelectedItems[0].SubItems[2].Text);
                                    currentScheme = lastLoadedScheme;
                                    // changingCompany is cleared before the saves, so the
                                    // companies page goes back to plain configuration.
                                    changingCompany = false;
                                    SaveConfToXML();
                                    SaveCurrentUser();

                                    // Check If Multiuser company
                                    if (IsMultiUserCompanyFromDB(currentCompanyID))
                                    {
                                        // Multi-user: the login controls are reset and hidden as
                                        // in the wizard before the login screen opens.
                                        isMultiUser = true;
                                        lblSelUserMsg.Visible = false;
                                        txtUserLogin_Password.Visible = false;
                                        lblUserLoginError.Visible = false;
                                        txtUserLogin_Password.Text = string.Empty;
                                        ShowUserLoginScreen();
                                    }
                                    else
                                    {
                                        // Single-user: no user is recorded and the main menu is
                                        // shown without CreateButtonMenu, unlike the wizard's
                                        // single-user path.
                                        userLoggedIn = string.Empty;
                                        lblSelUserName.Text = string.Empty;
                                        this.Text = appName;
                                        SetNavBarState(NavBarStates.MainMenu);
                                    }
                                }
                            }
                            else
                            {
                                // Without a selection the message is shown and focus goes back to
                                // the list.
                                ShowMessage("Choose a Company", "Please select a company from the list, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                                lvCompanies.Focus();
                            }
                        }
                        break;
                    case "pConfCompanyInfo":
                        if (txtCompanyName.Text.Length == 0)
                        {
                            // The name check matches the wizard's, so an empty name never reaches
                            // SaveCompanyDetails.
                            ShowMessage("Empty company Name", "Please provide a name for this company, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                            txtCompanyName.Focus();
                        }
                        else
                        {
                            // Any exception in the block, including one from indexing an empty
                            // selection, is caught and shown as a red message with its text.
                            try
                            {
                                this.Cursor = Cursors.WaitCursor;
                                // Editing works on the company selected in the list, which may
                                // differ from the company currently in use.
                                int companyID = Convert.ToInt32(lvCompanies.SelectedItems[0].Text);
                                // The return value is ignored on edit; the ID passed in identifies
                                // the company being updated.
                                SaveCompanyDetails(OperationMode.Edit, companyID);
                                SaveConfToXML();
                                SetNavBarState(NavBarStates.Conf_Menu);
                                ShowNotification("Company info updated", string.Empty, NotificationColor.Green);
                                // The list row shows the new name at once, without reloading the
                                // list from the database.
                                lvCompanies.SelectedItems[0].SubItems[1].Text = txtCompanyName.Text;
                                // The title and scheme update only when the edited company is the
                                // active one; otherwise the active scheme is loaded again.
                                if (currentCompanyID == Convert.ToInt32(lvCompanies.SelectedItems[0].Text))
                                {
                                    // The menu title follows the new name only for the active
                                    // company.
                                    currentCompanyName = txtCompanyName.Text;
                                    lblMenuTitle.Text = currentCompanyName;
                                    currentScheme = lastLoadedScheme;
                                }
                                else LoadScheme(currentScheme);
                                this.Cursor = Cursors.Default;
                            }
                            catch (Exception ee)
                            {
                                // The cursor is restored before the modal so the error dialog is
                                // not shown with the wait cursor.
                                this.Cursor = Cursors.Default;
                                ShowMessage("Problem updating Company info.", ee.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                            }
                        }
                        break;
                    case "pConfSalesOptions":
                        // The sales options are saved only when RequiredFieldsMissing returns
                        // false.
                        if (!RequiredFieldsMissing())
                        {
                            try
                            {
                                this.Cursor = Cursors.WaitCursor;
                                // The selected company's ID drives the save; with no selection,
                                // indexing SelectedItems throws and the catch below shows the
                                // error.
                                int companyID = Convert.ToInt32(lvCompanies.SelectedItems[0].Text);
                                SaveSalesOptions(false, companyID);

                                // Workstation settings are saved only on machines that are not the
                                // server.
                                if (!IsServer())
                                {
                                    // Sales, purchases and general options also save workstation
                                    // settings; items and clients options do not.
                                    SaveWorkstationConfig(companyID);
                                }
                                // After a successful save the configuration menu is shown again
                                // with a green notification.
                                SetNavBarState(NavBarStates.Conf_Menu);
                                ShowNotification("Sales options updated", string.Empty, NotificationColor.Green);
                                this.Cursor = Cursors.Default;
                            }
                            catch (Exception ee)
                            {
                                this.Cursor = Cursors.Default;
                                ShowMessage("Problem updating Sales options.", ee.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                            }
                        }
                        else
                        {
                            ShowMessage("Missing Default Values", "If you have chosen Custom values that should be required, then you should provide a default value for that Custom field.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                            // The custom fields are scrolled into view because those are the ones
                            // that need default values.
                            this.ScrollControlIntoView(txtConfCustomLabel1);
                        }
                        break;
                    // Purchases options have no required-field check before saving.
                    case "pConfPurchasesOptions":
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;
                            int companyID = Convert.ToInt32(lvCompanies.SelectedItems[0].Text);
                            SavePurchasesOptions(false, companyID);

                            if (!IsServer())
                            {
                                SaveWorkstationConfig(companyID);
                            }
                            SetNavBarState(NavBarStates.Conf_Menu);
                            ShowNotification("Purchases options updated", string.Empty, NotificationColor.Green);
                            this.Cursor = Cursors.Default;
                        }
                        catch (Exception ee)
                        {
                            this.Cursor = Cursors.Default;
                            ShowMessage("Problem updating Purchases options.", ee.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                        }
                        break;
                    // Items options save only the company-level settings, with no workstation
                    // step.
                    case "pConfItemsOptions":
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;
                            int companyID = Convert.ToInt32(lvCompanies.SelectedItems[0].Text);
                            SaveItemsOptions(false, companyID);
                            SetNavBarState(NavBarStates.Conf_Menu);
                            ShowNotification("Items options updated", string.Empty, NotificationColor.Green);
                            this.Cursor = Cursors.Default;
                        }
                        catch (Exception ee)
                        {
                            this.Cursor = Cursors.Default;
                            ShowMessage("Problem updating Items options.", ee.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                        }
                        break;
                    // General options follow the sales pattern without the required-field check.
                    case "pConfGeneralOptions":
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;
                            int companyID = Convert.ToInt32(lvCompanies.SelectedItems[0].Text);
                            SaveGeneralOptions(false, companyID);

                            if (!IsServer())
                            {
                                SaveWorkstationConfig(companyID);
                            }
                            SetNavBarState(NavBarStates.Conf_Menu);
                            ShowNotification("General options updated", string.Empty, NotificationColor.Green);
                            this.Cursor = Cursors.Default;
                        }
                        catch (Exception ee)
                        {
                            this.Cursor = Cursors.Default;
                            ShowMessage("Problem updating General options.", ee.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                        }
                        break;

                    // The users options page saves all users and returns to the menu with no
                    // notification.
                    case "pConfUsersOptions":
                        this.Cursor = Cursors.WaitCursor;
                        // SaveAllUsers runs here with no try block, so a database error escapes to
                        // the event handler.
                        int comID = Convert.ToInt32(lvCompanies.SelectedItems[0].Text);
                        SaveAllUsers(comID);
                        SetNavBarState(NavBarStates.Conf_Menu);
                        this.Cursor = Cursors.Default;
                        break;
                    // SaveClientsOptions takes only the company ID, with no add or edit flag, and
                    // saves no workstation settings.
                    case "pConfClientsOptions":
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;
                            int companyID = Convert.ToInt32(lvCompanies.SelectedItems[0].Text);
                            SaveClientsOptions(companyID);
                            SetNavBarState(NavBarStates.Conf_Menu);
                            ShowNotification("Clients options updated", string.Empty, NotificationColor.Green);
                            this.Cursor = Cursors.Default;
                        }
                        catch (Exception ee)
                        {
                            this.Cursor = Cursors.Default;
                            ShowMessage("Problem updating Clients options.", ee.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                        }
                        break;
                    // In Configure mode Next acts as the Edit button; otherwise it switches to the
                    // selected connection.
                    case "pConnections":
                        if (connState == ConnectionState.Configure) btnEdit.PerformClick();
                        else
                        {
                            if (lvConnections.SelectedItems.Count > 0)
                            {
                                ChangeToSelectedConnection();
                            }
                            else
                            {
                                // With no selection only the message is shown and the connections
                                // page stays open.
                                ShowMessage("Choose a Connection", "Please select a connection from the list, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                            }
                        }
                        break;
                    // The error label is hidden first so a message from an earlier attempt
                    // disappears before the new check.
                    case "pUserLogin":
                        lblUserLoginError.Visible = false;
                        // A user must be chosen, shown by a non-empty selected user name label;
                        // the password itself is checked by VerifyUserLogin.
                        if (lblSelUserName.Text.Length > 0)
                        {
                            VerifyUserLogin();
                        }
                        else
                        {
                            // With no user chosen the error is shown inline on the page instead of
                            // in a modal message.
                            lblUserLoginError.Visible = true;
                            lblUserLoginError.Text = "Please select a user, provide a password and then click Next.";
                        }
                        break;
                    // The three key boxes are tested with short-circuit &&, so the first empty box
                    // ends the check.
                    case "pLicense":
                        // Renew Subscription
                        if (TxtLicenseKey1.Text.Length > 0 && TxtLicenseKey2.Text.Length > 0 && TxtLicenseKey3.Text.Length > 0)
                        {
                            // RenewLicense returns whether the activation worked; only then does
                            // loading continue.
                            if (RenewLicense())
                            {
                                //Show Green Notice
                                ShowNotification("Activation successful", string.Empty, NotificationColor.Green);
                                // DoEvents paints the green notice before ContinueLoadingProgram
                                // runs.
                                Application.DoEvents();

                                // Continue launching program
                                ContinueLoadingProgram();
                            }
                            else
                            {
                                // Close is visible here, so Escape or Close on this message exits
                                // the application.
                                ShowMessage("Problem with activation", "Check your activation code, then try again.", "OK", string.Empty, true, false, true, MessageColor.Red);
                                // The first key box is focused and selected so the code can be
                                // typed again.
                                TxtLicenseKey1.Focus();
                                TxtLicenseKey1.SelectAll();
                            }
                        }
                        else
                        {
                            // Close is hidden on this message, so it returns to the licence page
                            // in every case.
                            ShowMessage("Incomplete activation code", "Some of the text boxes are still empty.\nProvide the full activation code then try again.", "OK", string.Empty, true, false, false, MessageColor.Red);
                        }
                        break;
                    // Regular users page: all users are saved for the company selected in
                    // lvCompanies.
                    case "pConfUsers":
                        // Save current Users
                        this.Cursor = Cursors.WaitCursor;
                        // A return of 0 means the users were saved; the page is left either way.
                        if (SaveAllUsers(Convert.ToInt16(lvCompanies.SelectedItems[0].Text)) == 0)
                        {
                            ShowNotification("Users updated", string.Empty, NotificationColor.Green);
                        }
                        // The menu is shown whatever SaveAllUsers returns; only the notification
                        // depends on it.
                        SetNavBarState(NavBarStates.Conf_Menu);
                        this.Cursor = Cursors.Default;
                        break;
                }
            }
          }

        /// <summary>
        /// Opens the company list for editing rather than switching, so Next does nothing there.
        /// </summary>
        private void ConfigureCompanies()
        {
            // changingCompany is cleared and the current-company label hidden, so this view is for
            // configuration, not switching.
            changingCompany = false;
            lblCompanies_Current.Visible = false;
            SetNavBarState(NavBarStates.Companies);
            // The list is reloaded from the database after the state is set.
            LoadCompanies();
        }

        private void LoadCompanies()
        {
            this.Cursor = Cursors.WaitCursor;
            // Only active companies are listed; the reader must be closed before the shared
            // command runs again.
            cmmMySql.CommandText = string.Format("SELECT ID, Name, Scheme FROM companies WHERE `Status` = '{0}'", CompanyStatus.Active);
            // string.Format writes the enum by its name, e.g. 'Active', and cmmMySql must already
            // be bound to an open connection, since this method only changes its text.
            drMySql = cmmMySql.ExecuteReader();
            // With no rows the old list stays as it was instead of being cleared.
            if (drMySql.HasRows)
            {
                // The old rows are removed only when rows came back, just before the new ones are
                // added.
                if (lvCompanies.Items.Count > 0) lvCompanies.Items.Clear();
                while (drMySql.Read())
                {
                    // Each row stores ID as item text, then Name and Scheme as sub items 1 and 2,
                    // the layout the Next handler reads.
                    lvCompanies.Items.Add(drMySql.GetString(0));
                    lvCompanies.Items[lvCompanies.Items.Count - 1].SubItems.Add(drMySql.GetString(1));
                    lvCompanies.Items[lvCompanies.Items.Count - 1].SubItems.Add(drMySql.GetString(2));
                }
            }
            // The shared reader is closed before the cursor is reset, leaving the command free for
            // the next query.
            drMySql.Close();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Double-click switches company while changing, and edits the selection otherwise.
        /// </summary>
        private void LvCompanies_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click runs the same code as the buttons, so their checks and confirmations
            // still apply.
            if (changingCompany) btnNext.PerformClick();
            else btnEdit.PerformClick();
        }

        /// <summary>
        /// Edit and Remove are enabled only with a selection, because the handlers behind them read
        /// SelectedItems[0].
        /// </summary>
        private void LvCompanies_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvCompanies.SelectedItems.Count > 0)
            {
                btnEdit.Enabled = true;
                btnRemove.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
                btnRemove.Enabled = false;
            }
        }
    }
}
