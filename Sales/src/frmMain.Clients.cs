using System;
using System.Data;
using System.Data.Common;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;

namespace Program
{
    public partial class frmMain
    {
        //Loads clients into datagrid
        public void LoadClients(string query)
        {
            // Rows are cleared and refilled on every call, so the grid only ever shows the latest
            // query's results. Layout is suspended while this happens and resumed at the end.
            grdClients.SuspendLayout();
            grdClients.Rows.Clear();
            cmmMySql.CommandText = query;
            // The reader is opened on the shared command and must be closed before that command
            // runs anything else. The Close in the finally block below handles this, even when
            // an exception is thrown while reading.
            drMySql = cmmMySql.ExecuteReader();
            try
            {
            if (drMySql.HasRows)
            {
                int i = 0;
                while (drMySql.Read())
                {
                    grdClients.Rows.Add();
                    // The index comes from the row count rather than from i, so each value lands
                    // in the row just added.
                    i = grdClients.Rows.Count - 1;

                    // GetString throws on a NULL column, so every listed column must be non-null
                    // in the clients table.
                    grdClients[cClientName.Index, i].Value = drMySql.GetString("Name"); //Name
                    grdClients[cClientBillingInfo.Index, i].Value = drMySql.GetString("BillingAddress"); //Billing Address
                    grdClients[cClientEmail.Index, i].Value = drMySql.GetString("Email"); //Email Address
                    grdClients[cClientID.Index, i].Value = drMySql.GetString("ClientID"); //Client ID
                    grdClients[cClientContactNo.Index, i].Value = drMySql.GetString("ContactNo"); //Contact No.
                    grdClients[cClientNote.Index, i].Value = drMySql.GetString("Note"); //Note
                    grdClients[cClientPriceOverrideRule.Index, i].Value = drMySql.GetString("PriceOverrideRule"); //Price Override Rule
                    grdClients[cClientPriceOverrideValue.Index, i].Value = drMySql.GetString("PriceOverrideValue"); //Price Override Value
                    grdClients[cClientArea.Index, i].Value = drMySql.GetString("Area"); //Area
                    grdClients[cClientCity.Index, i].Value = drMySql.GetString("City"); //City
                    grdClients[cClientCreditLimit.Index, i].Value = drMySql.GetString("CreditLimit"); //Credit Limit
                }
            }
            }
            finally
            {
                drMySql.Close();
            }
            grdClients.ResumeLayout();
        }

        // Methods and Functions for the CLIENT SEARCH screen
        #region Client Search

        //Searches the Clients in the database
        public void SearchForClients()
        {
            this.Cursor = Cursors.WaitCursor;
            int intNoOfClients = 0;

            //Check if there are any clients, if not open Add Client
            cmmMySql.CommandText = string.Format("SELECT IFNULL(MAX(ClientID), 0) FROM clients WHERE CompanyID = {0} AND Status = '{1}'", companyID, Status.Active);
            // This reads MAX(ClientID), not a count. IFNULL turns "no active clients" into 0,
            // which makes the check below valid.
            intNoOfClients = Convert.ToInt32(cmmMySql.ExecuteScalar());

            // With no active clients for the company, the search screen is skipped and a
            // new-client form opens in its place.
            if (intNoOfClients == 0)
            {
                //Open Clients Details
                ShowClientDetailsScreen(false, true);
            }
            else
            {
                if (tabMain.SelectedTab == pMain)
                {
                    // The current transaction type is remembered before the layout switches to
                    // client search.
                    PrevTransType = CurrTransType;

                    CurrScreenLayout = screenLayout.ClientSearch;

                    SetButtonBarState();

                    // This lets the button bar and layout repaint before the client query runs.
                    Application.DoEvents();
                }

                //Fill client search grid with all the clients
                if (txtClientSearch.Text.Length == 0)
                {
                    // The empty-search list is capped at 100 clients in name order.
                    LoadClients(string.Format("SELECT * FROM clients WHERE CompanyID = {0} AND Status = '{1}' ORDER BY Name LIMIT 100", companyID, Status.Active));

                    // If the grid's vertical scrollbar is visible there are more rows than fit, so
                    // focus goes to the search box. Otherwise the first row is selected and focus
                    // goes to the grid. If the grid has no VScrollBar control, neither branch
                    // runs.
                    foreach (var item in grdClients.Controls.OfType<VScrollBar>())
                    {
                        if (item.Visible)
                        {
                            //Move focus to txtClientSearch
                            txtClientSearch.Focus();
                        }
                        else
                        {
                            //Select fisrt row on grdClients & set focus to grdClients
                            if (grdClients.RowCount != 0)
                                grdClients.CurrentCell = grdClients[0, 0];

                            grdClients.Focus();
                        }
                    }
                }
                else
                {
                    //Highlight the text and Move focus to txtClientSearch - Since the text is the same
                    txtClientSearch.SelectAll();

                    txtClientSearch.Focus();
                }
            }

            this.Cursor = Cursors.Default;
        }

        //Gets the total owing for the Selected Client
        public decimal GetTotOwingForSelClient(int ClientID)
        {
            decimal TmpTotalDue = 0;
            // A ClientID of zero or less skips the query and returns 0 owing.
            if (ClientID > 0)
            {
                cmmMySql.CommandText = string.Format("SELECT TotalDue FROM clients WHERE CompanyID = {0} AND ClientID = {1}", companyID, ClientID);
                // Convert.ToDecimal of a null scalar gives 0, so a missing client row reads as
                // nothing owing.
                TmpTotalDue = Convert.ToDecimal(cmmMySql.ExecuteScalar());
            }
            return TmpTotalDue;
        }

        //Removes the small list of client
        private void RemoveSelectedClient()
        {
            if (grdClients.RowCount > 0)
            {
                // This uses the first selected row. The caller must make sure a row is selected,
                // since the row count check alone does not guarantee one.
                if (ShowMessage("Confirm Removal of Client", string.Format("This will remove `{0}`.", grdClients.SelectedRows[0].Cells["cClientName"].Value.ToString()), "&Proceed", "&Cancel", true, true, false, MessageColor.Blue) == MessageReturn.OK)
                {
                    //Update Client in database for In-active
                    cmmMySql.CommandText = string.Format("UPDATE clients SET Status = '{2}' WHERE ClientID = {0} AND CompanyID = {1}", grdClients.SelectedRows[0].Cells["cClientID"].Value.ToString(), companyID, Status.InActive);
                    // The client is marked inactive rather than deleted, so existing history keeps
                    // its client.
                    cmmMySql.ExecuteNonQuery();

                    // The row is removed from the grid only after the database update succeeds.
                    grdClients.Rows.RemoveAt(grdClients.SelectedRows[0].Index);

                    //Select the top row if more rows
                    if (grdClients.RowCount > 0)
                        grdClients.CurrentCell = grdClients[cClientName.Index, 0];
                }
            }
        }

        //Adds the selected client to the main screen
        private void AddSelectedClientToMainScreen()
        {
            bool isValid = true;
            int clRowIndex = grdClients.CurrentCell.RowIndex;
            selClientTotalOwing = GetTotOwingForSelClient(Convert.ToInt32(grdClients[cClientID.Index, clRowIndex].Value));
            // Spaces are stripped because values can be shown in the "# ### ##0.00" grouped form,
            // e.g. "1 500.00" becomes 1500.00.
            selClientCreditLimit = Convert.ToDecimal(grdClients[cClientCreditLimit.Index, clRowIndex].Value.ToString().Replace(" ",""));

            // The credit limit only blocks account invoices. Other transaction types always go
            // ahead.
            if (CurrTransType == transType.acc_inv)
            {
                //If credit limit has been, reached don't let user continue
                isValid = !HasCreditLimitBeenReached(selClientTotalOwing);
            }

            if (isValid)
            {
                clientID_Invoice = Convert.ToInt32(grdClients[cClientID.Index, clRowIndex].Value);
                clientName_Invoice = grdClients[cClientName.Index, clRowIndex].Value.ToString();
                // The client's override rule and value are passed to the flyout, which is where
                // line prices get adjusted.
                Rightflyout.SetPriceOverrideRuleAndValue(grdClients[cClientPriceOverrideRule.Index, clRowIndex].Value.ToString(), Convert.ToDecimal(grdClients[cClientPriceOverrideValue.Index, clRowIndex].Value));

                //Set client name
                btnClientSearch.Text = grdClients[cClientName.Index, clRowIndex].Value.ToString();

                //Set total owing
                lblTotalOwing.Text = " Total owing: " + FormatToDecimal(selClientTotalOwing.ToString(), 2, false);

                //Show main page layout
                CurrScreenLayout = screenLayout.Main;

                SetButtonBarState();
            }
        }

        //Checks if the credit limit has been reached
        private bool HasCreditLimitBeenReached(decimal totalOwing)
        {
            bool retVal = false;
            // A credit limit of 0 or less means no limit, so it is never reached.
            if (selClientCreditLimit > 0)
            {
                // The comparison is strictly greater, so owing exactly the limit is still allowed.
                if (totalOwing > selClientCreditLimit)
                {
                    retVal = true;

                    // The message shows selClientTotalOwing, not the totalOwing parameter. The two
                    // only match when callers pass that field.
                    ShowMessage("Credit Limit reached", string.Format("The client's credit limit of {0} has been reached. \nThe client needs to pay his account of {1}, or the client's credit limit needs to be increased.", FormatToDecimal(selClientCreditLimit.ToString(),2, false), FormatToDecimal(selClientTotalOwing.ToString(), 2, false)), "&OK", string.Empty, true, false, false, MessageColor.Blue);
                }
            }
            return retVal;
        }

        // Method to show Flyout for the Journal
        private void ShowJournalFlyoutScreen()
        {
            //Set selected client
            clientID_Journal = Convert.ToInt32(grdClients[cClientID.Index, grdClients.CurrentCell.RowIndex].Value);
            clientName_Journal = grdClients[cClientName.Index, grdClients.CurrentCell.RowIndex].Value.ToString();

            Rightflyout.ClearJournalDetials();

            //Set up flyout
            Rightflyout.Top = this.Top;
            // The flyout is placed by the form's width plus its own width.
            Rightflyout.Left = this.Width + Rightflyout.Width;
            Rightflyout.Height = this.Height - 3; //So left border shows :)

            Rightflyout.lblJNLCurrentTotDue.Text = FormatToDecimal(GetTotOwingForSelClient(clientID_Journal).ToString(), 2, false);

            Rightflyout.flyOutReason = frmFlyOut.Caller.Journal;
            Rightflyout.tabFlyOut.SelectedTab = Rightflyout.pFlyOutJournal;
            Rightflyout.lblFlyOutHeading.Text = "Journal Details";
            Rightflyout.btnClose.Visible = false;
            Rightflyout.btnOK.Visible = true;
            // The flyout is shown owned by this form so it stays in front of it.
            Rightflyout.Show(this);

            //Set focus to Amount for Journal
            Rightflyout.txtJNLAmount.Focus();
        }
        #endregion

        // Methods and Functions for the CLIENT DETAILS screen
        #region Client Details

        //Method to Show Client Details
        private void ShowClientDetailsScreen(bool ShowClientType, bool IsNewClient)
        {
            if (IsNewClient)
            {
                //New Client
                clientState = ClientStates.Add;
                Rightflyout.ClearClientDetails();

                Rightflyout.lblFlyOutHeading.Text = "New Client";

                //Only show option of the Client Type which CAN'T be changed after the new client was added. I.e. CashSale becomes a Charge Account and vice versa
                //If a journal is gonna be processed then hide the Client Type, since it doesn't matter if it should be taken as a Acc or Cash Sale client
                if (CurrTransType == transType.cash_inv | CurrTransType == transType.qtn | CurrTransType == transType.job_card)
                    Rightflyout.tlpClientType.Visible = ShowClientType;
                else
                    Rightflyout.tlpClientType.Visible = false;
            }
            else
            {
                //Edit Client
                clientState = ClientStates.Edit;
                // The flyout is loaded from the current grid row, so a row must be current when
                // editing.
                Rightflyout.LoadSelectedClientDetails(grdClients.CurrentRow.Index);
                Rightflyout.lblFlyOutHeading.Text = "Update Client";
            }

            //Set up flyout
            Rightflyout.Top = this.Top;
            Rightflyout.Left = this.Width + Rightflyout.Width;
            Rightflyout.Height = this.Height - 3; //So left border shows :)

            Rightflyout.flyOutReason = frmFlyOut.Caller.ClientDetails;
            Rightflyout.tabFlyOut.SelectedTab = Rightflyout.pFlyOutClientDetails;
            Rightflyout.btnClose.Visible = false;
            Rightflyout.btnOK.Visible = true;
            Rightflyout.Show(this);

        }
        #endregion
    }
}
