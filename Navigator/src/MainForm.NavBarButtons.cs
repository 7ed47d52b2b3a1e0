/*
 * Handles clicks on the navigation bar buttons (Previous/Close, Add, Edit, Remove, Info,
 * Configure, Tools), picking an action from whichever page of tabMain is selected. Most branches
 * move the UI by passing a target state to SetNavBarState; only a few set tabMain.SelectedTab
 * directly. Shared fields steer the branches: firstTimeUseSetup, connState and changingCompany,
 * plus operationMode, which Add and Edit set before showing configuration pages and which Previous
 * reads later to choose the backward path. Database changes run through the shared cmmMySql
 * command. Configure and Tools build popup menus with AddPopupLabel and AddPopupButton, then
 * display them with ShowPopup.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Navigator
{
    public partial class MainForm : Form
    {
        #region General Functions & Handlers

        /// <summary>
        /// The Previous button also serves as Close: when its caption reads "Close", the form
        /// closes. Otherwise it steps back one page. Checks run in a fixed order (first-time setup,
        /// main menu pages, configuration, connection, license), and each branch returns after its
        /// first match.
        /// </summary>
        private void BtnPrevious_Click(object sender, EventArgs e)
        {
            // The third argument true makes the comparison case-insensitive, so "close" or "CLOSE"
            // also closes the form.
            if (string.Compare(btnPrevious.Text, "Close", true) == 0)
                this.Close();
            else
            {
                // Navigation with first time user scenario
                if (firstTimeUseSetup)
                {
                    // During first-time setup, each wizard page maps to the page before it. Here
                    // Sales goes back to company info, unlike the Add-mode path further down,
                    // which passes through Clients first.
                    if (tabMain.SelectedTab == pConfServerType)
                    {
                        SetNavBarState(NavBarStates.Conf_Welcome);
                        return;
                    }
                    if (tabMain.SelectedTab == pConfCompanyInfo)
                    {
                        SetNavBarState(NavBarStates.Conf_ServerType);
                        return;
                    }
                    // The login page goes back to server type, the same target as company info, so
                    // both pages follow the server type step.
                    if (tabMain.SelectedTab == pConnectionLogin)
                    {
                        SetNavBarState(NavBarStates.Conf_ServerType);
                        return;
                    }

                    if (tabMain.SelectedTab == pConfStyles)
                    {
                        SetNavBarState(NavBarStates.Conf_CompanyInfo);
                        return;
                    }
                    if (tabMain.SelectedTab == pConfSalesOptions)
                    {
                        SetNavBarState(NavBarStates.Conf_CompanyInfo);
                        return;
                    }
                    if (tabMain.SelectedTab == pConfPurchasesOptions)
                    {
                        SetNavBarState(NavBarStates.Conf_SalesOptions);
                        return;
                    }
                    if (tabMain.SelectedTab == pConfItemsOptions)
                    {
                        SetNavBarState(NavBarStates.Conf_PurchaseOptions);
                        return;
                    }
                    if (tabMain.SelectedTab == pConfGeneralOptions)
                    {
                        SetNavBarState(NavBarStates.Conf_ItemsOptions);
                        return;
                    }
                    if (tabMain.SelectedTab == pConfUsers)
                    {
                        SetNavBarState(NavBarStates.Conf_GeneralOptions);
                        return;
                    }
                    // From the companies page, the login tab is selected directly rather than
                    // through SetNavBarState.
                    if (tabMain.SelectedTab == pCompanies)
                    {
                        tabMain.SelectedTab = pConnectionLogin;
                        return;
                    }
                    // Unmatched pages do nothing during setup, so the main menu logic below never
                    // runs while firstTimeUseSetup is true.
                    return;
                }

                // main menu navigation
                if (tabMain.SelectedTab == pInfo |
                    tabMain.SelectedTab == pCompanies |
                    tabMain.SelectedTab == pDashboard |
                    tabMain.SelectedTab == pConnections |
                    tabMain.SelectedTab == pProgress)
                {
                    // Going back to the main menu clears changingCompany and returns connState
                    // from Change to NA, so neither flag carries over once the main menu is shown.
                    if (changingCompany)
                        changingCompany = false;

                    if (connState == ConnectionState.Change)
                        connState = ConnectionState.NA;

                    SetNavBarState(NavBarStates.MainMenu);
                    return;
                }

                // Configure

                if (tabMain.SelectedTab == pConfCompanyMenu)
                {
                    // The scheme named by currentScheme is reloaded before the companies list is
                    // shown again.
                    LoadScheme(currentScheme);
                    SetNavBarState(NavBarStates.Companies);
                    return;
                }
                if (tabMain.SelectedTab == pConfCompanyInfo |
                    tabMain.SelectedTab == pConfSalesOptions |
                    tabMain.SelectedTab == pConfPurchasesOptions |
                    tabMain.SelectedTab == pConfItemsOptions |
                    tabMain.SelectedTab == pConfGeneralOptions |
                    tabMain.SelectedTab == pConfUsers |
                    tabMain.SelectedTab == pConfClientsOptions)
                {
                    // In Add mode the configuration pages form a wizard, and Previous walks Users,
                    // General, Items, Purchases, Sales, Clients, Company info, Companies. Each of
                    // the seven pages in the outer condition has its own step here.
                    if (operationMode == OperationMode.Add)
                    {
                        if (tabMain.SelectedTab == pConfUsers)
                        {
                            SetNavBarState(NavBarStates.Conf_GeneralOptions);
                            return;
                        }
                        if (tabMain.SelectedTab == pConfGeneralOptions)
                        {
                            SetNavBarState(NavBarStates.Conf_ItemsOptions);
                            return;
                        }
                        if (tabMain.SelectedTab == pConfItemsOptions)
                        {
                            SetNavBarState(NavBarStates.Conf_PurchaseOptions);
                            return;
                        }
                        if (tabMain.SelectedTab == pConfPurchasesOptions)
                        {
                            SetNavBarState(NavBarStates.Conf_SalesOptions);
                            return;
                        }
                        if (tabMain.SelectedTab == pConfSalesOptions)
                        {
                            SetNavBarState(NavBarStates.Conf_ClientsOptions);
                            return;
                        }
                        if (tabMain.SelectedTab == pConfClientsOptions)
                        {
                            SetNavBarState(NavBarStates.Conf_CompanyInfo);
                            return;
                        }
                        if (tabMain.SelectedTab == pConfCompanyInfo)
                        {
                            SetNavBarState(NavBarStates.Companies);
                            return;
                        }
                    }
                    else
                    {
                        // In Edit mode every configuration page returns to the configure menu. The
                        // title is rebuilt from the second column (SubItems[1]) of the selected
                        // company and stays unchanged when no company is selected.
                        SetNavBarState(NavBarStates.Conf_Menu);
                        if (lvCompanies.SelectedItems.Count > 0)
                            lblMenuTitle.Text = "Configure - " + lvCompanies.SelectedItems[0].SubItems[1].Text;
                        return;
                    }
                    return;
                }
                // Styles returns to company info whatever operationMode is.
                if (tabMain.SelectedTab == pConfStyles)
                {
                    SetNavBarState(NavBarStates.Conf_CompanyInfo);
                    return;
                }

                // Connection
                if (tabMain.SelectedTab == pConnectionLogin)
                {
                    // The login page serves both the change-connection flow and connection
                    // configuration; connState decides which one Previous returns to. Focus then
                    // moves to the connection list.
                    if (connState == ConnectionState.Change)
                        SetNavBarState(NavBarStates.ChangeConnection);
                    else
                        SetNavBarState(NavBarStates.ConfConnections);

                    lvConnections.Focus();
                    return;
                }

                // License
                if (tabMain.SelectedTab == pLicense)
                {
                    // License is reached from the information view, so Previous returns to the
                    // Information state.
                    SetNavBarState(NavBarStates.Information);
                    return;
                }
            }
        }

        /// <summary>
        /// operationMode is set to Add first, so later Previous clicks follow the Add wizard path.
        /// On tabs other than Companies and Connections, changing the mode is the only effect.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            operationMode = OperationMode.Add;
            if (tabMain.SelectedTab == pCompanies)
            {
                // The form is reset before the company info page appears: fields cleared,
                // available programs listed, default users added.
                ClearCompanyDetails(); // ensure textboxes are cleared
                FillAvailableProgramsListBox(); // list available applications to be configured
                AddDefaultUsersToListView(); // default users
                SetNavBarState(NavBarStates.Conf_CompanyInfo);
                // PerformClick runs the company details button's click handler as if the user had
                // pressed it.
                btnConfCompany_CompanyDetails.PerformClick();
                txtCompanyName.Focus();
                return;
            }
            if (tabMain.SelectedTab == pConnections)
            {
                SetDefaultConnectionValues();
                SetNavBarState(NavBarStates.ConnectionDetails);
                txtConnName.Focus();
                return;
            }
        }

        /// <summary>
        /// Sets Edit mode, then opens the selected company or connection. When nothing is selected,
        /// only the mode changes.
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            operationMode = OperationMode.Edit;
            if (tabMain.SelectedTab == pCompanies)
            {
                if (lvCompanies.SelectedItems.Count > 0)
                {
                    // The first column's text is converted to int before it is concatenated into
                    // the query; non-numeric text throws FormatException here. The query uses no
                    // parameters, so the parameter list is not touched.
                    cmmMySql.CommandText = "SELECT Scheme FROM companies WHERE ID = " + Convert.ToInt32(lvCompanies.SelectedItems[0].Text);
                    // ExecuteScalar returns the Scheme of the matching row. Convert.ToString turns
                    // a null result (no row) into an empty string, which is then passed to
                    // LoadScheme.
                    LoadScheme(Convert.ToString(cmmMySql.ExecuteScalar()));
                    SetNavBarState(NavBarStates.Conf_Menu);
                    lblMenuTitle.Text = "Configure - " + lvCompanies.SelectedItems[0].SubItems[1].Text;
                }
            }

            if (tabMain.SelectedTab == pConnections)
            {
                if (lvConnections.SelectedItems.Count > 0)
                {
                    LoadSelectedConnectionDetails();
                    // The login subtitle is hidden while an existing connection is being edited.
                    lblConnectionLoginSubTitle.Visible = false;
                    SetNavBarState(NavBarStates.ConnectionDetails);
                    txtConnName.Focus();
                }
            }
        }

        /// <summary>
        /// Each removal asks for confirmation through ShowMessage and acts only when it returns
        /// MessageReturn.OK.
        /// </summary>
        private void BtnRemove_Click(object sender, EventArgs e)
        {
            if (tabMain.SelectedTab == pCompanies)
            {
                if (lvCompanies.SelectedItems.Count > 0)
                {
                    if (ShowMessage("Confirm removal", "This will remove the selected company.", "&Continue", "Ca&ncel", true, true, false, MessageColor.Blue) == MessageReturn.OK)
                    {
                        try
                        {
                            // Companies are not deleted. Their Status is set to the name of
                            // CompanyStatus.InActive, and only the list item disappears.
                            cmmMySql.CommandText = "UPDATE companies SET `Status` = @status WHERE ID = @id;";
                            // Parameters are cleared before and after use because cmmMySql is
                            // shared across handlers.
                            cmmMySql.Parameters.Clear();
                            cmmMySql.Parameters.AddWithValue("@status", CompanyStatus.InActive.ToString());
                            cmmMySql.Parameters.AddWithValue("@id", lvCompanies.SelectedItems[0].Text);
                            cmmMySql.ExecuteNonQuery();
                            cmmMySql.Parameters.Clear();
                            // RemoveAt runs only if the update succeeded, because an exception
                            // jumps to the catch block first.
                            lvCompanies.Items.RemoveAt(lvCompanies.SelectedItems[0].Index);
                        }
                        catch (Exception ex)
                        {
                            // Database errors are shown as the exception message, and the list
                            // stays unchanged.
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
            }

            // User removal applies only while the user details panel is visible on the users page.
            if (tabMain.SelectedTab == pConfUsers && tlpUserDetails.Visible)
            {
                if (LvConfUsersList.SelectedItems.Count > 0)
                {
                    if (ShowMessage("Confirm removal", "This will remove the selected user from the database.", "&Continue", "Ca&ncel", true, true, false, MessageColor.Blue) == MessageReturn.OK)
                    {
                        try
                        {
                            // The user row is kept but blanked: name set to 'not in use', password
                            // and picture emptied, matched on both UserID and the current company.
                            cmmMySql.CommandText = "UPDATE " +
                                                          "`users` " +
                                                   "SET " +
                                                          "UserName = 'not in use', Password = '', PictureName = '' " +
                                                   "WHERE " +
                                                          "UserID = @userId AND " +
                                                          "CompanyID = @companyId";
                            cmmMySql.Parameters.Clear();
                            // The UserID cell is found through the index of column cUserID, so its
                            // position in Columns does not matter.
                            cmmMySql.Parameters.AddWithValue("@userId", LvConfUsersList.SelectedItems[0].SubItems[LvConfUsersList.Columns.IndexOf(cUserID)].Text);
                            cmmMySql.Parameters.AddWithValue("@companyId", currentCompanyID);
                            cmmMySql.ExecuteNonQuery();
                            cmmMySql.Parameters.Clear();
                            // The list, text boxes and program checks are then updated to match
                            // the blanked row.
                            LvConfUsersList.SelectedItems[0].Text = "not in use";
                            txtConfUserName.Text = "not in use";
                            txtConfUserPassword.Text = String.Empty;
                            foreach (int i in lstConfUsersAvailablePrograms.CheckedIndices)
                                lstConfUsersAvailablePrograms.SetItemChecked(i, false);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
            }
            // The connection is removed first and the list is saved to XML afterwards.
            if (tabMain.SelectedTab == pConnections)
            {
                if (lvConnections.SelectedItems.Count > 0)
                {
                    if (ShowMessage("Confirm removal", "This will remove the selected connection.", "&Continue", "Ca&ncel", true, true, false, MessageColor.Blue) == MessageReturn.OK)
                    {
                        RemoveSelectedConnection();
                        SaveConnectionsToXML();
                    }
                }
            }
        }

        /// <summary>
        /// The wait cursor shows while ShowInfo runs, then the default cursor comes back.
        /// </summary>
        private void BtnInfo_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            ShowInfo();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Companies always appears; Connections is added only when manageConnections is set. The
        /// second argument is the identifier passed with each popup button.
        /// </summary>
        private void BtnConfigure_Click(object sender, EventArgs e)
        {
            AddPopupLabel("Configure...");
            AddPopupButton("  Companies            ", "conf_companies", 0);
            if (manageConnections)
                AddPopupButton("  Connections            ", "conf_connections", 0);

            ShowPopup(btnConfigure, MenuLocation.BellowCaller, MenuOffset.Left, MenuWidth.Auto);
        }

        /// <summary>
        /// Backup, Restore and Dashboard depend on their flags. Connect To needs useConnections and
        /// at least one listed connection; with bools, &amp; gives the same result as &amp;&amp;.
        /// Change Company and Report Designer always appear.
        /// </summary>
        private void BtnTools_Click(object sender, EventArgs e)
        {
            AddPopupLabel("Tools...");
            if (this.doBackup)
                AddPopupButton("  Backup QUALALIA", "backup", 0);
            if (this.doRestore)
                AddPopupButton("  Restore QUALALIA from backup", "restore", 0);
            AddPopupButton("  Change Company", "change_company", 0);
            if (useConnections & lvConnections.Items.Count > 0)
                AddPopupButton("  Connect To...", "change_connection", 0);
            if (this.useDashboard)
                AddPopupButton("  Dashboard", "dashboard", 0);
            AddPopupButton("  Report Designer", "report_designer", 0);
            // Add-Ins
            var addInPath = AppDomain.CurrentDomain.BaseDirectory + "Programs\\AddIns";
            if (Directory.Exists(addInPath))
            {
                AddPopupLabel("Add-Ins...");
                var files = Directory.GetFiles(addInPath);
                // EndsWith is case-sensitive here, so only lowercase .exe and .lnk files are
                // listed.
                var fs =    from file in files
                            where file.EndsWith(".exe") || file.EndsWith(".lnk")
                            select file;
                foreach (var f in fs)
                {
                    // The caption drops the extension and turns underscores into spaces, so
                    // My_Tool.exe shows as "  My Tool". The full path is used as the button's
                    // identifier.
                    AddPopupButton("  " + Path.GetFileNameWithoutExtension(@f).Replace("_", " "), @f, 0);
                }
            }
            // The menu opens below the Tools button using MenuOffset.Right, where Configure uses
            // MenuOffset.Left.
            ShowPopup(btnTools, MenuLocation.BellowCaller, MenuOffset.Right, MenuWidth.Auto);
        }

        #endregion
    }
}
