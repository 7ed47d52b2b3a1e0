using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using MySql.Data.MySqlClient;
using MySqlBackup;
using System.Diagnostics;

namespace Navigator
{
    partial class MainForm
    {
        /// <summary>
        /// Handle the event that occures when the main form is loaded
        /// the main form of the program
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            AdjustHeaderLabelSize(); //Adjust header label size

            /*Check if the main configuration file exist.
             * If not launch automatic first time use setup
             */
            if (!File.Exists(mainConfigurationFile))
            {
                firstTimeUseSetup = true;
                SetNavBarState(NavBarStates.Conf_Welcome);
            }
            else
            {
                OpenConfFromXML();      //Open the configuration file

                // Lets the form repaint before the connection attempt blocks the UI.
                Application.DoEvents();

                //Check if you can connect to the DB with the values from the config XML.
                if (CanConnectToDB()) //Can connect? Initialize the program
                {
                    isConnected = true; //An initial check.  

                    lblStartUpMsg.Text = "Updating the database. Please wait...";
                    Application.DoEvents();

                    InitDatabaseUpdate();                

                    Console.WriteLine("Connected to DB");

                    // The single & means both checks always run, even when the license check
                    // already failed. If either returns false, loading stops here with the startup
                    // screen left as it is.
                    if (LicenseIsValid() & DeviceLimitNotReached()) //Check if the license is valid and the device limit is not reached
                    {
                        Console.WriteLine("License is valid and device limit not reached");
                        ContinueLoadingProgram();
                    }
                }
                else //The program couldn't connect with the last values
                {

                    if (ShowMessage("Can't connect", "There was a problem connecting with the last settings.\nWould you like to connect with different settings?", "&Yes", "&No", true, true, false, MessageColor.Blue) == MessageReturn.OK)
                    {
                        txtLoginUserName.Text = userName;
                        txtLoginPassword.Text = passWord;
                        txtLoginIP.Text = serverName;
                        txtLoginDatabaseName.Text = databaseName;
                        txtLoginPort.Text = portName;
                        SetNavBarState(NavBarStates.Login);
                    }
                    else
                    {
                        CloseOpenPrograms();
                        FrmDropDownMenu.Close();
                        FrmMessage.Close();
                        Application.Exit();
                    }
                }
            }
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Handle the event that occures after the form has been shown.
        /// This is necessary for the GotFocus event to take effect
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Shown(object sender, EventArgs e)
        {
            if (tabMain.SelectedTab == pConnectionLogin)
            {
                txtLoginUserName.Focus();
            }
        }
        /// <summary>
        /// Handle the event that occures when the main form is closing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Minimized is replaced by maximized before the helper forms are closed.
            if (WindowState == FormWindowState.Minimized) //If we are currently minimized set maximize to properly close all the forms avoiding error
            {
                WindowState = FormWindowState.Maximized;
            }
            // Other close reasons, such as Windows shutdown or Application.Exit, skip the
            // confirmation and cannot be cancelled.
            if (e.CloseReason == CloseReason.UserClosing) //Only perform if the close reasen is user
            {
                string closeProgramsText = string.Empty;            //for holding the close all open programs message
                // During first-time setup no helper programs are running, so the message leaves
                // that part out.
                if (!firstTimeUseSetup) closeProgramsText = " and any relevant programs.\nDo you want to continue?";

                if (ShowMessage("Close QUALALIA", "This will close QUALALIA" + closeProgramsText, "&Yes", "&No", true, true, false, MessageColor.Green) == MessageReturn.OK)
                {
                    RemoveCurrentUser();
                    CloseOpenPrograms();
                    // Each helper form is closed only while it is not yet disposed, so a second
                    // pass through closing skips forms that are already gone.
                    if (!FrmMessage.IsDisposed) FrmMessage.Close();
                    if (!FrmDropDownMenu.IsDisposed) FrmDropDownMenu.Close();

                    DeleteSessionXML();
                }
                else { e.Cancel = true; }
            }
            else
            {
                RemoveCurrentUser();
                CloseOpenPrograms();
                if (!FrmMessage.IsDisposed) FrmMessage.Close();
                if (!FrmDropDownMenu.IsDisposed) FrmDropDownMenu.Close();

                DeleteSessionXML();
            }
        }
        /// <summary>
        /// Handle the event that occures when the main form is activated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Activated(object sender, EventArgs e)
        {
            // Returning to the main form hides the drop-down menu if it is open.
            if (FrmDropDownMenu.Visible) FrmDropDownMenu.Visible = false;
        }
        /// <summary>
        /// Handle the event that occures when a key is down while the main form has focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return: //perform login when enter is pressed
                    // Enter logs in only on the user login page, and only while the password box
                    // has focus.
                    if (tabMain.SelectedTab == pUserLogin && txtUserLogin_Password.Focused) btnNext.PerformClick();
                    break;

                case Keys.Escape: //go back when escape is pressed
                    btnPrevious.PerformClick();
                    break;
            }
        }

        /// <summary>
        /// Characters are swapped as they are typed: ',' becomes '.', a quote becomes '`' and '\'
        /// becomes '/'. For example, typing 3,5 gives 3.5. Handled stays false so the swapped
        /// character is still inserted, and all other characters pass unchanged.
        /// </summary>
        private void FrmFilterChars_KeyPress(object sender, KeyPressEventArgs e)
        {
            char c = e.KeyChar;

            if (c == ',') //Filter ','
            {
                e.KeyChar = '.';
                e.Handled = false; //Pass typing
            }
            else if (c == '\'') //Filter '\''
            {
                e.KeyChar = '`';
                e.Handled = false; //Pass typing
            }
            else if (c == '\\') //Filter '\\'
            {
                e.KeyChar = '/';
                e.Handled = false; //Pass typing
            }
        }
        /// <summary>
        /// Tell if the program can start to connect to the selected DB
        /// </summary>
        private bool CanConnectToDB()
        {
            //Write status in console
            Console.WriteLine("Connecting to DB " + DateTime.Now.ToString());

            lblStartUpMsg.Text = "Connecting to the database. Please wait...";
            Application.DoEvents();

            bool canconnect = false;

            // The field is overwritten with the decrypted value, so from here on passWord holds
            // plain text. That text is what the login fields and the report connection string
            // receive. Running this again without reloading the configuration would decrypt an
            // already decrypted value. An empty password is left as it is.
            if (passWord.Length > 0) passWord = EncryptDecrypt.Decrypt(passWord);       //decrypt the password from the config file

            if (databaseType == DbType.Local)  //Is local, check if can connect depending on the type
            {
                int connectresult = 0;       //Holds the result of ConnectToLocalServer()

                // The single & means IsServer() is always called, even when the server name is not
                // localhost.
                if (!IsServer() & serverName == "127.0.0.1") //If the local computer is a workstation and the config file server is localhost
                {
                    connectresult = ConnectToLocalServer(serverIPFromConfig, userName, passWord, databaseName, portName, isPortable);

                    if (connectresult == 1)
                    {
                        canconnect = true;
                        lblInfoPPOSServerIP.Text = serverIPFromConfig;
                    }
                }
                else //else manage all connections for the DB
                {
                    string currip = GetCurrentIP();

                    if (serverName == "127.0.0.1") serverName = currip;

                    connectresult = ConnectToLocalServer(serverName, userName, passWord, databaseName, portName, isPortable);

                    // Only a result of 1 counts as connected. Any other value falls through to one
                    // retry with this machine's own IP. serverName is changed only when that retry
                    // succeeds.
                    if (connectresult == 1)
                    {
                        canconnect = true;
                        lblInfoPPOSServerIP.Text = serverName;
                    }
                    else
                    {
                        connectresult = ConnectToLocalServer(currip, userName, passWord, databaseName, portName, isPortable);

                        if (connectresult == 1)
                        {
                            canconnect = true;
                            serverName = currip;
                            lblInfoPPOSServerIP.Text = currip;
                        }
                    }

                }
            }
            else if (ConnectToOnlineServer(serverName, userName, passWord, databaseName, portName) == 1)
            {
                canconnect = true;
                lblInfoPPOSServerIP.Text = serverName;
            }

            //Write status in console
            Console.WriteLine("Finished Connecting to DB status:" + DateTime.Now.ToString());

            return canconnect;
        }
        /// <summary>
        /// Continue launching the application
        /// </summary>
        private void ContinueLoadingProgram()
        {
            Console.WriteLine("Started ContinueLoadingProgram() - " + DateTime.Now.ToString());

            //***Setup companies
            //1.Read in the current company name from companies (defined by the current workstad)
            cmmMySql.CommandText = string.Format("SELECT c.Name, c.ID, c.Scheme FROM companies c, workstation_state w WHERE c.ID = w.CompanyID AND (w.ComputerName = '{0}' OR w.ComputerIP = '{1}')", GetComputerName(), GetCurrentIP());
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                drMySql.Read();
                currentCompanyName = drMySql.GetString(_Name); //Get the name of the company that this workstation should use
                // GetInt16 limits company IDs to the range -32768 to 32767.
                currentCompanyID = drMySql.GetInt16(_ID); //Get the ID of the company that this workstation should use
                LoadScheme(drMySql.GetString(_Scheme));
                // LoadScheme sets lastLoadedScheme, so this copy must come after that call.
                currentScheme = lastLoadedScheme;
            }
            drMySql.Close();

            //2.Check if this computer is the server, get the database configs
            if (IsServer())
            {
                cmmMySql.CommandText = string.Format("SELECT IsPortableDatabase, AutoBackup, AutoBackupInterval, DoCompleteBackup, BackupDestination FROM general_config WHERE CompanyID = {0}", currentCompanyID);
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    drMySql.Read();
                    // These flags are compared as strings: only "1" gives true, and any other text
                    // gives false.
                    chkIsPortableDatabase.Checked = drMySql.GetString(_IsPortableDatabase) == "1" ? true : false;
                    tAutoBackup.Enabled = drMySql.GetString(_AutoBackup) == "1" ? true : false;
                    autoBackupInterval = drMySql.GetString(_AutoBackupInterval);
                    chkDoCompleteBackup.Checked = (drMySql.GetString(_DoCompleteBackup) == "1") ? true : false;
                    // Forward slashes become backslashes, e.g. "D:/Backups/Shop" becomes
                    // "D:\Backups\Shop".
                    lastBackupFolder = drMySql.GetString(_BackupDestination).Replace("/", @"\");
                    lblChangeBackupDestination.Text = "Current backup destination is: " + lastBackupFolder;
                }
                drMySql.Close();
            }

            //Setupusers
            if (IsMultiUserCompanyFromDB(currentCompanyID))
            {
                isMultiUser = true;
                ShowUserLoginScreen();
            }
            else
            {
                FinalizeProgramLoading();
            }

            Console.WriteLine("Finished ContinueLoadingProgram() - " + DateTime.Now.ToString());
        }
        /// <summary>
        /// Get the IS multiuser property for the company from the database
        /// </summary>
        /// <param name="companyID"></param>
        /// <returns></returns>
        private bool IsMultiUserCompanyFromDB(int companyID)
        {
            cmmMySql.CommandText = string.Format("SELECT IsMultiUser FROM companies WHERE ID = {0}", companyID);
            // When no row is found ExecuteScalar returns null, which converts to false. A non-zero
            // number converts to true.
            return Convert.ToBoolean(cmmMySql.ExecuteScalar());
        }
        /// <summary>
        /// Finalize the rest of the tasks for the program
        /// </summary>
        private void FinalizeProgramLoading()
        {
            Cursor = Cursors.WaitCursor;

            lblStartUpMsg.Text = "Preparing the menu...";
            Application.DoEvents();

            //Create the button menu
            CreateButtonMenu();
            SaveConfToXML(); //Save the main configuration file

            //Load connections if available
            if (useConnections) LoadConnections();

            // Connection status is checked every 5 seconds.
            tConnectionStatus.Interval = 5000;
            tConnectionStatus.Start();

            SetNavBarState(NavBarStates.MainMenu);

            //3.Check if the current company exists and hasn't been deactivated, otherwise show a message to the user
            cmmMySql.CommandText = "SELECT IFNULL(ID, 0) FROM companies WHERE Name = @CompanyName AND `Status` = 'Active'";
            // cmmMySql is shared with other queries. Its parameters are cleared before use, and
            // again right after it, so @CompanyName does not carry over into the next command.
            cmmMySql.Parameters.Clear();
            cmmMySql.Parameters.AddWithValue("@CompanyName", currentCompanyName);
            int activeCompanyID = Convert.ToInt32(cmmMySql.ExecuteScalar());
            cmmMySql.Parameters.Clear();
            if (activeCompanyID == 0)
            {
                ShowMessage("The last company used no longer exist.", "Please choose another company to do transactions on.", "OK", string.Empty, true, false, false, MessageColor.Blue);
                LoadCompanies();
                SetNavBarState(NavBarStates.ChangeCompany);
                changingCompany = true;
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Handle the event that occures when the display is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DisplaySettingsChanged(object sender, EventArgs e)
        {
            // The resize waits 200 ms so the new screen dimensions are in place when the tick
            // reads them.
            TimerHandelScreenRotation.Interval = 200; //This is a hack to reset the screen dimentions
            TimerHandelScreenRotation.Start();
        }
        /// <summary>
        /// Handle the event that occures after the slightest delay after the display is changed 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimerHandelScreenRotation_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so each display change resizes the form only once.
            TimerHandelScreenRotation.Stop();
            // Only Size and Top follow the primary screen's working area; Left is not changed.
            Size = Screen.PrimaryScreen.WorkingArea.Size;
            Top = Screen.PrimaryScreen.WorkingArea.Top;
            AdjustHeaderLabelSize(); //Adjust header label size
        }
        /// <summary>
        /// Disable the close command of the form when SC_CLOSE is sent
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_CLOSE = 0xF060;

            // Swallowing SC_CLOSE disables the title-bar close button and Alt+F4 through the
            // system menu. A Close() call from code sends a different message, so FormClosing
            // still runs for it.
            if (m.Msg == WM_SYSCOMMAND)   //If SC_CLOSE is set, return
            {
                // The low four bits of a system command are used by Windows itself, so they are
                // masked off before comparing. Without the mask a close sent with extra bits set
                // would get through.
                int command = m.WParam.ToInt32() & 0xfff0;
                if (command == SC_CLOSE) return;
            }
            base.WndProc(ref m); //else process the event normally
        }
        /// <summary>
        /// Close most if not all open programs
        /// </summary>
        private void CloseOpenPrograms()
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + @"Programs";
            // Directory.GetFiles throws if the Programs folder does not exist.
            string[] files = Directory.GetFiles(path);
            // EndsWith here is case-sensitive, so a file ending in ".EXE" is not matched.
            var exes = files.Where(file => file.EndsWith(".exe"));
            foreach (string exe in exes)
            {
                // Processes are matched by name only, so any running process with the same name as
                // a file in Programs is asked to close.
                foreach (Process p in Process.GetProcessesByName(Path.GetFileNameWithoutExtension(exe)))
                {
                    // CloseMainWindow only asks the process to close. A process without a main
                    // window, or one that ignores the request, keeps running.
                    p.CloseMainWindow();
                }
            }
            foreach (Process p in startedPrograms)
                if (!p.HasExited) p.CloseMainWindow();

            // The portable database server is left running while the company is being switched.
            if (chkIsPortableDatabase.Checked & !changingCompany) //Stop MySql of the portable DB
            {
                Process[] processlist = Process.GetProcessesByName("mysqld");
                foreach (Process process in processlist)
                {
                    // mysqld is stopped with a Ctrl+C so it can shut down on its own, while
                    // ServerConsole is killed outright.
                    Experiments.StopProgramByAttachingToItsConsoleAndIssuingCtrlCEvent(process);
                }
                Process[] processlist1 = Process.GetProcessesByName("ServerConsole");
                foreach (Process process in processlist1)
                {
                    process.Kill();
                }
            }
        }
        /// <summary>
        /// Adjust the size of the header label depending on the screen size
        /// </summary>
        private void AdjustHeaderLabelSize()
        {
            // Screens narrower than 1024 pixels get the 16 pt title instead of 42 pt.
            if (Width < 1024) lblMenuTitle.Font = new Font("Segoe UI Light", 16);
            else lblMenuTitle.Font = new Font("Segoe UI Light", 42);
        }
        /// <summary>
        /// Show the backup screen
        /// </summary>
        private void Backup()
        {
            SetNavBarState(NavBarStates.Backup);
        }
        /// <summary>
        /// Launch the report designer
        /// </summary>
        private void Designer()
        {
            string currentFileName = string.Empty;

            try
            {
                using (OpenFileDialog f = new OpenFileDialog())
                {
                    string currentFile = string.Empty;

                    f.DefaultExt = ".frx";
                    f.Filter = "Reports or Slips (.frx)|*.frx";
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        Cursor = Cursors.WaitCursor;

                        currentFile = f.FileName;
                        currentFileName = Path.GetFileName(f.FileName);

                        FastReport.Report report = new FastReport.Report();

                        // The MySQL connection type is registered before Load so the report's
                        // stored connection can be read.
                        FastReport.Utils.RegisteredObjects.AddConnection(typeof(FastReport.Data.MySqlDataConnection));

                        report.Load(currentFile);
                        // The report must contain at least one connection; otherwise this throws
                        // and the catch below shows the message. The report's own connection
                        // string is replaced with the current session's server, port, user,
                        // password and database.
                        report.Dictionary.Connections[0].ConnectionString = string.Format("server={0};port={1};User Id={2};password={3};database={4}", serverName, portName, userName, passWord, databaseName);
                        // Reports receive the current company ID as a parameter.
                        report.SetParameterValue(_CompanyID, currentCompanyID);

                        report.Design(false);
                    }
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                ShowMessage("Could not open report", "The report: " + currentFileName + " failed to open with the following message:\n" + ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Blue);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Change current company in use
        /// </summary>
        private void ChangeCompany()
        {
            LoadCompanies(); //Get available companies
            // The company list is shown only when there is more than one company to choose from.
            // Otherwise the user is offered the add-company screen.
            if (lvCompanies.Items.Count > 1)
            {
                SetNavBarState(NavBarStates.ChangeCompany);
                changingCompany = true;
                lblCompanies_Current.Visible = true;
                lblCompanies_Current.Text = "Current company: " + currentCompanyName;
            }
            else
            {
                if (ShowMessage("Add more companies", "There is currently only 1 company to choose from. Would you like to add more?", "&Yes", "&No", true, true, false, MessageColor.Blue) == MessageReturn.OK)
                {
                    operationMode = OperationMode.Add;
                    ClearCompanyDetails();
                    SetNavBarState(NavBarStates.Conf_CompanyInfo);
                    btnConfCompany_CompanyDetails.PerformClick();
                    txtCompanyName.Focus();
                    changingCompany = true;
                }
                else SetNavBarState(NavBarStates.MainMenu);
            }
        }

        /// <summary>
        /// Perform a specified procedure
        /// </summary>
        /// <param name="path"></param>
        private void RunAddIn(string path)
        {
            StartProgram(Path.GetFileNameWithoutExtension(path), path);
        }

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
