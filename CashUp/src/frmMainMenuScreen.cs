/*
 * Keeps the add-in tables current and drives the start menu. UpdateTable lists the database tables
 * into the shared Found flags, each UpdateX method appends CREATE or ALTER statements to sbFinal,
 * and the batch runs once at the end. CreateTransMenu fills flpMain with labels and tagged buttons
 * whose clicks all go to btnModel_Click. That handler dispatches by tag to methods that set type,
 * state and layout before SetButtonBarState, open a FastReport report on the current connection,
 * or raise another program's window.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using FastReport;
using FastReport.Utils;

namespace Program
{
    partial class frmMain 
    {
        #region 2.2 UPDATE
        #region CashUp AddIn Update
        /// <summary>
        /// Appends the SQL needed to bring cashup_addin_cheques up to date to sbFinal, without
        /// running it. If UpdateTable did not see the table, one CREATE TABLE statement is built in
        /// newTable and copied over. Otherwise SHOW COLUMNS marks which of the nine expected
        /// columns exist, and one ALTER TABLE ADD COLUMN line is appended per missing column.
        /// Example: an existing table lacking only CompanyID adds one line; a table with all nine
        /// adds nothing. Relies on cashup_addin_cheques_Found being set first.
        /// </summary>
        private void UpdateCheques()
        {
            #region FieldsAndTableForCheques
            if (!cashup_addin_cheques_Found)
            {
                newTable.Append("CREATE TABLE " + databaseName + ".cashup_addin_cheques ");
                newTable.Append("(`ID` int(10) unsigned NOT NULL auto_increment,");
                newTable.Append("`CompanyID` int(10) unsigned NOT NULL default '0',");
                newTable.Append("`CashUpDate` datetime NOT NULL default '2000-01-01 01:00:00',");
                newTable.Append("`ChequeDate` varchar(45) NOT NULL default '',");
                newTable.Append("`ChequeNo` varchar(45) NOT NULL default '',");
                newTable.Append("`Name` varchar(245) NOT NULL default '',");
                newTable.Append("`Amount` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`VAT` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`Total` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`Description` text NOT NULL default '',");
                // Each statement ends with a semicolon and line break because sbFinal is sent as a
                // single multi-statement command.
                newTable.Append("PRIMARY KEY  (`ID`)) ENGINE = InnoDB;\r\n");
                sbFinal.Append(newTable.ToString());
                newTable.Clear();
            }
            else
            {
                bool cashup_addin_cheques_CompanyID = false; //2.4 this was added later so needs to be updated if table found.
                bool cashup_addin_cheques_CashUpDate = false;
                bool cashup_addin_cheques_ChequeDate = false;
                bool cashup_addin_cheques_ChequeNo = false;
                bool cashup_addin_cheques_Name = false;
                bool cashup_addin_cheques_Amount = false;
                bool cashup_addin_cheques_VAT = false;
                bool cashup_addin_cheques_Total = false;
                bool cashup_addin_cheques_Description = false;

                SqlQuery = "SHOW COLUMNS FROM " + databaseName +".cashup_addin_cheques";
                cmmMySql.CommandText = SqlQuery;
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    while (drMySql.Read())
                    {
                        strName = drMySql.GetString(0);
                        // Column names are matched exactly and case-sensitively; extra columns are
                        // ignored.
                        if (strName == "CompanyID") cashup_addin_cheques_CompanyID = true;
                        else if (strName == "CashUpDate") cashup_addin_cheques_CashUpDate = true;
                        else if (strName == "ChequeDate") cashup_addin_cheques_ChequeDate = true;
                        else if (strName == "ChequeNo") cashup_addin_cheques_ChequeNo = true;
                        else if (strName == "Name") cashup_addin_cheques_Name = true;
                        else if (strName == "Amount") cashup_addin_cheques_Amount = true;
                        else if (strName == "VAT") cashup_addin_cheques_VAT = true;
                        else if (strName == "Total") cashup_addin_cheques_Total = true;
                        else if (strName == "Description") cashup_addin_cheques_Description = true;
                    }
                }
                drMySql.Close();

                // Shared prefix for every ALTER line below; each line is a complete statement, so
                // missing columns are added one at a time in this order.
                columnFirstPart = string.Format("ALTER TABLE {0}.cashup_addin_cheques ADD COLUMN", databaseName);
                if (!cashup_addin_cheques_CompanyID){
                    column = string.Format("{0} `CompanyID` int(10) unsigned NOT NULL default '0';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                
                if (!cashup_addin_cheques_CashUpDate){
                    column = string.Format("{0} `CashUpDate` datetime NOT NULL default '2000-01-01 01:00:00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (!cashup_addin_cheques_ChequeDate){
                    column = string.Format("{0} `ChequeDate` varchar(45) NOT NULL default '';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (!cashup_addin_cheques_ChequeNo){
                    column = string.Format("{0} `ChequeNo` varchar(45) NOT NULL default '';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (!cashup_addin_cheques_Name){
                    column = string.Format("{0} `Name` varchar(245) NOT NULL default '';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (!cashup_addin_cheques_Amount){
                    column = string.Format("{0} `Amount` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (!cashup_addin_cheques_VAT){
                    column = string.Format("{0} `VAT` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (!cashup_addin_cheques_Total){
                    column = string.Format("{0} `Total` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (!cashup_addin_cheques_Description){
                    column = string.Format("{0} `Description` text NOT NULL default '';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                newTable.Clear();
            }

            #endregion
        }

        /// <summary>
        /// Entry point of the schema upgrade, called from frmMain_Load after connecting. SHOW
        /// TABLES sets the Found flags that the five UpdateX methods read, so it must run first;
        /// the methods only append to sbFinal. The collected batch runs once with a 300 second
        /// command timeout, and that timeout stays set on cmmMySql for later commands. With nothing
        /// missing, sbFinal stays empty and no command runs. Any error is shown in red, and finally
        /// empties CommandText and sbFinal even after a failure.
        /// </summary>
        void UpdateTable()
        {
            try
            {
                SqlQuery = "SHOW TABLES FROM " + databaseName;
                cmmMySql.CommandText = SqlQuery;
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    while (drMySql.Read())
                    {
                        strName = drMySql.GetString(0);
                        if (strName == "cashup_addin") cashup_addin_Found = true;
                        else if (strName == "cashup_addin_config") cashup_addin_config_Found = true;
                        else if (strName == "cashup_addin_calculated") cashup_addin_calculated_Found = true;
                        else if (strName == "cashup_addin_deposit") cashup_addin_deposit_Found = true;
                        else if (strName == "cashup_addin_cheques") cashup_addin_cheques_Found = true;
                    }
                }
                drMySql.Close();

                UpdateCashup();
                UpdateCashupConfig();
                UpdateCashupCalculated();
                UpdateDeposit();
                UpdateCheques();

                if (sbFinal.ToString().Length > 0)
                {
                    cmmMySql.CommandTimeout = 300;
                    cmmMySql.CommandText = sbFinal.ToString();
                    cmmMySql.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ShowMessage("Failed to update the database", ex.Message, "&OK",string.Empty , true, false, false, MessageColor.Red);
            }
            finally
            {
                cmmMySql.CommandText = string.Empty;
                sbFinal.Clear();
            }
        }
        #endregion

        #region 2.2 transaction system
        /// <summary>
        /// Clears flpMain and, only when firstPage is true, rebuilds it; with false the panel is
        /// left empty. Items are added in flow order, each heading label followed by its buttons,
        /// and the flow break after Bank Report puts the Previous Transactions group on a new line.
        /// The tags given here must match the cases in btnModel_Click.
        /// </summary>
        private void CreateTransMenu(bool firstPage)
        {
            firstPageLoaded = firstPage; //for future use
            flpMain.Controls.Clear();

            if (firstPage)
            {
                AddLabelToWrapPanel("Create a new", false);
                // The Ctrl texts are only passed as tooltips; what a button does comes from its
                // tag.
                AddButtonToWrapPanel(programName, "goto_new_cashup", false, " Ctrl + C ");
                AddButtonToWrapPanel("Deposit", "goto_new_deposit", false, " Ctrl + D ");
                AddButtonToWrapPanel("Cheques Issued", "goto_new_cheques", false, " Ctrl + Q ");

                AddLabelToWrapPanel("Reports", false);
                AddButtonToWrapPanel("CashUp for User", "goto_report_cashup", false,"");
                AddButtonToWrapPanel("CashUp List", "goto_report_cashup_list", false,"");
                AddButtonToWrapPanel("Deposit", "goto_report_deposit", false,"");   
                AddButtonToWrapPanel("Bank Report", "goto_report_bank", true,"");

                AddLabelToWrapPanel("Previous Transactions", false);
                AddButtonToWrapPanel("CashUps", "goto_previous_cashups", false);
                AddButtonToWrapPanel("Deposits", "goto_previous_deposits", false);
            }
        }

        /// <summary>
        /// Appends a heading label after any controls already in flpMain; breakFlow makes the panel
        /// wrap after it.
        /// </summary>
        private void AddLabelToWrapPanel(string labelText = "", bool breakFlow = false)
        {
            Label newLabel = new Label();
            newLabel.Text = labelText;
            newLabel.TextAlign = ContentAlignment.BottomLeft;
            newLabel.BackColor = schemeBackColor;
            newLabel.Font = new Font("Segoe UI Light", 24);
            newLabel.ForeColor = Color.FromArgb(235, 135, 65); 
            newLabel.AutoSize = true;
            newLabel.Margin = new Padding(35, 10, 0, 0);
            newLabel.Padding = new Padding(25, 0, 0, 0);
            if (breakFlow) flpMain.SetFlowBreak(newLabel, true);
            flpMain.Controls.Add(newLabel);
        }

        /// <summary>
        /// Appends a flat 355 by 50 button to flpMain with its tag stored for btnModel_Click. A
        /// tooltip is set only for non-empty text, and breakFlow makes the next control start on a
        /// new line. Every button shares the same Click handler, so its behaviour comes from the
        /// tag alone.
        /// </summary>
        private void AddButtonToWrapPanel(string buttonText, string buttonTag, bool breakFlow = false, string toolTip = "")
        {
            Button newButton = new Button();
            newButton.AutoEllipsis = true;
            newButton.FlatStyle = FlatStyle.Flat;
            newButton.TextAlign = ContentAlignment.MiddleLeft;
            newButton.Text = buttonText;
            newButton.Font = new Font("Segoe UI Light", 16);
            newButton.ForeColor = Color.White;
            newButton.FlatAppearance.BorderSize = 0;
            newButton.FlatAppearance.MouseOverBackColor = schemeMouseOver;
            newButton.Width = 355;
            newButton.Height = 50;
            newButton.Margin = new Padding(4, 4, 4, 4);
            newButton.Padding = new Padding(75, 0, 0, 0);
            newButton.Tag = buttonTag;
            newButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            if(toolTip.Length > 0) tt1.SetToolTip(newButton, toolTip);
            newButton.Click += new EventHandler(btnModel_Click);
            if (breakFlow) flpMain.SetFlowBreak(newButton, true);
            flpMain.Controls.Add(newButton);
        }

        /// <summary>
        /// Dispatches on the lower-cased tag, so the case labels must stay lower case; an unknown
        /// tag does nothing, and a button whose Tag is null throws at ToString.
        /// </summary>
        void btnModel_Click(object sender, EventArgs e)
        {
            string buttonTag = ((Button)sender).Tag.ToString();

            switch (buttonTag.ToLower())
            {
                case "goto_new_cashup": GotoNewCashUp(); break;
                case "goto_new_deposit": GotoNewDeposit(); break;
                case "goto_new_cheques": GotoNewCheques(); break;
                case "goto_report_cashup": GotoCashUpReport(); break;    
                case "goto_report_deposit": GotoDepositReport(); break;
                case "goto_report_bank": GotoBankReport(); break;
                case "goto_report_cashup_list": GotoCashUpListReport(); break;
                case "goto_previous_cashups": GotoPreviousCashups(); break;
                case "goto_previous_deposits": GotoPreviousDeposits(); break;
            }
        }

        /// <summary>
        /// The three new-transaction methods share one order: clear the input screen, remember the
        /// current type in PrevTransType, set the type, add state and layout, and call
        /// SetButtonBarState last, after those fields are set.
        /// </summary>
        private void GotoNewCashUp()
        {
            ClearCashUpDetails(true);
            PrevTransType = CurrTransType;
            CurrTransType = transType.cashup;
            CurrTransState = transState.add;
            CurrScreenLayout = screenLayout.CashUp;
            SetButtonBarState();
        }
        private void GotoNewDeposit()
        {
            ClearDeposit();
            PrevTransType = CurrTransType;
            CurrTransType = transType.deposit;
            CurrTransState = transState.add;
            CurrScreenLayout = screenLayout.Deposit;
            SetButtonBarState();
        }
        private void GotoNewCheques()
        {
            ClearCheques();
            PrevTransType = CurrTransType;
            CurrTransType = transType.cheques;
            CurrTransState = transState.add;
            CurrScreenLayout = screenLayout.Cheques;
            SetButtonBarState();
        }
        /// <summary>
        /// Registers the FastReport MySQL connection type, loads the .frx file from the
        /// installation folder and replaces its first connection string with the current server,
        /// port, login and database. This includes the local IP that frmMain_Load may have put into
        /// serverName. The file must define at least one connection. CompanyID is passed as a
        /// report parameter, and the report opens non-modally, owned by this form.
        /// </summary>
        private void GotoCashUpReport()
        {
            Report report = new Report();
            RegisteredObjects.AddConnection(typeof(FastReport.Data.MySqlDataConnection));
            report.Load(pposInstallationPath + "\\Programs\\AddIns\\Reports\\CashUp_For_User.frx");
            report.Dictionary.Connections[0].ConnectionString = String.Format("server={0};port={1};User Id={2};password={3};database={4}", serverName, portName, userName, passWord, databaseName);
            report.SetParameterValue("CompanyID", companyID);
            report.Show(false, this);  
        }
        /// <summary>
        /// Same steps as GotoCashUpReport, using Deposit.frx.
        /// </summary>
        private void GotoDepositReport()
        {
            Report report = new Report();
            RegisteredObjects.AddConnection(typeof(FastReport.Data.MySqlDataConnection));
            report.Load(pposInstallationPath + "\\Programs\\AddIns\\Reports\\Deposit.frx");
            report.Dictionary.Connections[0].ConnectionString = String.Format("server={0};port={1};User Id={2};password={3};database={4}", serverName, portName, userName, passWord, databaseName);
            report.SetParameterValue("CompanyID", companyID);
            report.Show(false, this);  
        }
        /// <summary>
        /// Same steps as GotoCashUpReport, using Bank_Report.frx.
        /// </summary>
        private void GotoBankReport()
        {
            Report report = new Report();
            RegisteredObjects.AddConnection(typeof(FastReport.Data.MySqlDataConnection));
            report.Load(pposInstallationPath + "\\Programs\\AddIns\\Reports\\Bank_Report.frx");
            report.Dictionary.Connections[0].ConnectionString = String.Format("server={0};port={1};User Id={2};password={3};database={4}", serverName, portName, userName, passWord, databaseName);
            report.SetParameterValue("CompanyID", companyID);
            report.Show(false, this);  
        }
        /// <summary>
        /// Same steps as GotoCashUpReport, using CashUp_List.frx.
        /// </summary>
        private void GotoCashUpListReport()
        {
            Report report = new Report();
            RegisteredObjects.AddConnection(typeof(FastReport.Data.MySqlDataConnection));
            report.Load(pposInstallationPath + "\\Programs\\AddIns\\Reports\\CashUp_List.frx");
            report.Dictionary.Connections[0].ConnectionString = String.Format("server={0};port={1};User Id={2};password={3};database={4}", serverName, portName, userName, passWord, databaseName);
            report.SetParameterValue("CompanyID", companyID);
            report.Show(false, this);  
        }
        /// <summary>
        /// Sets CurrTransType to cashup before PrepareSearchScreen and
        /// BuildTransSearchQueryFromTextSearch run, and clears the old result rows first so only
        /// the new search's rows show.
        /// </summary>
        private void GotoPreviousCashups()
        {
            PrevTransType = CurrTransType;
            lblTransSearch.Text = "Previous CashUps";
            CurrTransType = transType.cashup;
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
            CurrTransState = transState.search;
            CurrScreenLayout = screenLayout.Search;
            SetButtonBarState();
        }
        /// <summary>
        /// Mirrors GotoPreviousCashups with the deposit type and heading.
        /// </summary>
        private void GotoPreviousDeposits()
        {
            PrevTransType = CurrTransType;
            lblTransSearch.Text = "Previous Deposits";
            CurrTransType = transType.deposit;
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
            CurrTransState = transState.search;
            CurrScreenLayout = screenLayout.Search;
            SetButtonBarState();
        }

        /// <summary>
        /// Brings up every running process whose name matches exactly, maximizing and then
        /// foregrounding its main window; if none is running, nothing happens, and this window
        /// stays open either way.
        /// </summary>
        public void GotoMainMenu()
        {
            Process[] processes = Process.GetProcesses();
            foreach (Process item in processes)
            {
                if (item.ProcessName == "PPOS")
                {
                    ShowWindow(item.MainWindowHandle, 3); //maximise the window before setting in foreground
                    SetForegroundWindow(item.MainWindowHandle);
                }
            }
        }

        #endregion
        #endregion
    }
}
