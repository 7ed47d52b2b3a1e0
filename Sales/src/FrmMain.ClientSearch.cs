/*
 * Runs the client search: a LIKE match over several client columns fills grdClients, and the
 * selected row can then be copied into per-transaction client variables, removed by marking it
 * inactive, or passed to the transaction screen after a credit-limit check. LoadClients writes
 * each value into a named grid column, and the other methods read the same columns back by index.
 * SetSelectedClientVariablesFromClientSearch fills selClientTotalOwing and selClientCreditLimit,
 * which AddSelectedClientToMainScreen and HasCreditLimitBeenReached then read, so it must run
 * first for the current row. Each transaction type keeps its own set of client fields, so choosing
 * a client for one type leaves the fields of the others unchanged.
 */
#region USING DIRECTIVES

using System;
using System.Windows.Forms;

#endregion

namespace Program
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Enter on a selected row acts as Next and then focuses GrdTrans when Next is visible, or
        /// otherwise acts as Edit. Setting Handled stops the grid's default Enter behaviour of
        /// moving down a row.
        /// </summary>
        private void GrdClients_KeyDown(object sender, KeyEventArgs e)
        {
            if (grdClients.SelectedRows.Count > 0 && e.KeyCode == Keys.Return)
            {
                if (BtnNavBar_Next.Visible)
                {
                    e.Handled = true;
                    BtnNavBar_Next.PerformClick();
                    GrdTrans.Focus();
                }
                else if (BtnNavBar_Edit.Visible)
                {
                    e.Handled = true;
                    BtnNavBar_Edit.PerformClick();
                }
            }
        }
        /// <summary>
        /// The caller must have added any parameters the query uses to cmmMySql before calling, and
        /// must clear them afterwards. The grid is emptied and its layout suspended while rows are
        /// added one at a time. The finally block closes the reader and resumes layout even if a
        /// read fails.
        /// </summary>
        private void LoadClients(string query)
        {
            grdClients.SuspendLayout();
            grdClients.Rows.Clear();
            cmmMySql.CommandText = query;
            drMySql = cmmMySql.ExecuteReader();
            try
            {
            if (drMySql.HasRows)
            {
                int r = 0;
                while (drMySql.Read())
                {
                    grdClients.Rows.Add();
                    // After Rows.Add the new row is the last one, so its index is Count - 1.
                    r = grdClients.Rows.Count - 1;
                    grdClients[cClientID.Index, r].Value = drMySql.GetString("ClientID");
                    grdClients[cClientNumber.Index, r].Value = drMySql.GetString("ClientNumber");
                    grdClients[cClientName.Index, r].Value = drMySql.GetString("Name");
                    grdClients[cClientBillingInfo.Index, r].Value = drMySql.GetString("BillingAddress");
                    grdClients[cClientEmail.Index, r].Value = drMySql.GetString("Email");
                    grdClients[cClientContactNo.Index, r].Value = drMySql.GetString("ContactNo");
                    grdClients[cClientNote.Index, r].Value = drMySql.GetString("Note");
                    grdClients[cClientPriceOverrideRule.Index, r].Value = drMySql.GetString("PriceOverrideRule");
                    grdClients[cClientPriceOverrideValue.Index, r].Value = drMySql.GetString("PriceOverrideValue");
                    grdClients[cClientArea.Index, r].Value = drMySql.GetString("Area");
                    grdClients[cClientCity.Index, r].Value = drMySql.GetString("City");
                    grdClients[cClientIndustry.Index, r].Value = drMySql.GetString("Industry");
                    grdClients[cClientCreditLimit.Index, r].Value = drMySql.GetString("CreditLimit");
                    // Only TotalDue is formatted to two decimals here; CreditLimit is stored as
                    // returned and formatted later when loaded into the detail form.
                    grdClients[cClientTotalDue.Index, r].Value = FormatToDecimal(drMySql.GetString("TotalDue"), 2, false);
                    grdClients[cClientDeliveryAddress.Index, r].Value = drMySql.GetString("DeliveryAddress");
                    grdClients[cMainClientID.Index, r].Value = drMySql.GetString("MainClientID");
                }
            }
            }
            finally
            {
            drMySql.Close();
            grdClients.ResumeLayout();
            }
        }
        /// <summary>
        /// The search text is wrapped in '%' for a substring match; for example, "smi" becomes
        /// "%smi%" and matches "Smith". When the owing/walk-in option is checked, cash invoices and
        /// quotations list walk-ins, and other types list active clients whose TotalDue is nonzero.
        /// When it is unchecked, all active clients are listed. Results are sorted by name and
        /// capped at 500 rows.
        /// </summary>
        private void SearchForClients()
        {
            this.Cursor = Cursors.WaitCursor;
            string queryAny = "SELECT * FROM clients WHERE CompanyID = {0} AND HideFromSales = 0 AND " +
                                "(ClientNumber LIKE @search OR Name LIKE @search OR BillingAddress LIKE @search OR Email LIKE @search OR " +
                                "Area LIKE @search OR City LIKE @search OR Note LIKE @search) ";
            string restrictResult = " ORDER BY Name LIMIT 500";
            string statusFlag = string.Empty;
            if (OptClientSearch_ClientsOwing_OrWalkins.Checked)
            { if (transType == TransType.CashInvoice || transType == TransType.Quotation) statusFlag = "AND `Status` = 'WalkIn'";
              else statusFlag = "AND `Status` = 'Active' AND TotalDue <> 0"; 
            }
            else
                statusFlag = "AND `Status` = 'Active'";
            cmmMySql.Parameters.Clear();
            cmmMySql.Parameters.AddWithValue("@search", "%" + txtClientSearch.Text + "%");
            // The pieces are joined before string.Format fills in companyID, so none of the joined
            // pieces may contain other braces.
            LoadClients(string.Format(queryAny + statusFlag + restrictResult, companyID));
            cmmMySql.Parameters.Clear();
            txtClientSearch.Focus();
            grdClients.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            grdClients.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Removal is refused while the balance is nonzero in either direction. Otherwise, after
        /// confirmation, the client is marked InActive rather than deleted, its grid row is
        /// removed, and the current cell moves to the first remaining row.
        /// </summary>
        private void RemoveSelectedClient()
        {
            if (grdClients.SelectedRows.Count > 0)
            {
                // The ID is read from the first selected row. The check above ensures that a row
                // is selected.
                int clientID = Convert.ToInt32(grdClients.SelectedRows[0].Cells["cClientID"].EditedFormattedValue.ToString());
                decimal totOwing = GetTotOwingForSelClient(clientID);
                if (totOwing != 0)
                {
                    tConnectionStatus.Stop();
                    ShowMessage(string.Format("This client has a balance of {0}", totOwing.ToString()), "Settle this amount with a payment or a journal then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    tConnectionStatus.Start();
                }
                else
                {
                    tConnectionStatus.Stop();
                    MessageReturn iconResult = ShowMessage("Confirm Removal of Client", string.Format("This will remove `{0}`.", grdClients.SelectedRows[0].Cells["cClientName"].Value.ToString()), "&Proceed", "&Cancel", true, true, false, MessageColor.Blue);
                    tConnectionStatus.Start();
                    if (iconResult == MessageReturn.OK)
                    {
                        cmmMySql.CommandText = string.Format("UPDATE clients SET `Status` = '{2}' WHERE ClientID = {0} AND CompanyID = {1}", clientID, companyID, Status.InActive);
                        cmmMySql.ExecuteNonQuery();
                        // SelectedRows[0] is the same row the ID was read from, so the removed
                        // grid row matches the client that was updated.
                        grdClients.Rows.RemoveAt(grdClients.SelectedRows[0].Index);
                        if (grdClients.RowCount > 0) grdClients.CurrentCell = grdClients[cClientName.Index, 0];
                    }
                }
            }
        }
        /// <summary>
        /// The credit check runs only for credit invoices and IBTs. It uses the cached
        /// selClientTotalOwing, so the selected-client variables must already be set for this row.
        /// When the check passes, the override rule, client name, delivery address and total-owing
        /// label are copied to the transaction screen.
        /// </summary>
        private void AddSelectedClientToMainScreen()
        {
            bool permitPassThrough = true;
            int selRowIndex = grdClients.CurrentCell.RowIndex;
            if (transType == TransType.CreditInvoice || transType == TransType.IBT)
            {
                permitPassThrough = !HasCreditLimitBeenReached(selClientTotalOwing);
            }
            if (permitPassThrough)
            {
                SetPriceOverrideRuleAndValue(grdClients[cClientPriceOverrideRule.Index, selRowIndex].Value.ToString(), Convert.ToDecimal(grdClients[cClientPriceOverrideValue.Index, selRowIndex].Value));
                BtnTrans_ClientSearch.Text = grdClients[cClientName.Index, selRowIndex].Value.ToString();
                txtDeliveryAddress.Text = grdClients[cClientDeliveryAddress.Index, selRowIndex].Value.ToString();
                LblTotalOwing.Text = " Total owing: " + FormatToDecimal(selClientTotalOwing.ToString(), 2, false);
                PrepareScreenLayout(ScreenLayout.TransCommon);
            }
        }
        /// <summary>
        /// For an ID of zero or less, the method returns 0 without querying the database.
        /// </summary>
        private decimal GetTotOwingForSelClient(int clientID)
        {
            decimal totOwing = 0;
            if (clientID > 0)
            {
                cmmMySql.CommandText = string.Format("SELECT TotalDue FROM clients WHERE CompanyID = {0} AND ClientID = {1}", companyID, clientID);
                totOwing = Convert.ToDecimal(cmmMySql.ExecuteScalar());
            }
            return totOwing;
        }
        /// <summary>
        /// A limit of zero or less means no limit is checked. The comparison is strictly greater
        /// than: with a limit of 1000, owing 1000 returns false and owing 1000.01 returns true. The
        /// message shows selClientTotalOwing rather than the totalOwing argument.
        /// </summary>
        private bool HasCreditLimitBeenReached(decimal totalOwing)
        {
            bool creditLimitHasBeenReached = false;
            if (selClientCreditLimit > 0)
            {
                if (totalOwing > selClientCreditLimit)
                {
                    creditLimitHasBeenReached = true;
                    tConnectionStatus.Stop();
                    ShowMessage("Credit Limit reached", string.Format("The client's credit limit of {0} has been reached. \nThe client needs to pay his account of {1}, or the client's credit limit needs to be increased.", FormatToDecimal(selClientCreditLimit.ToString(), 2, false), FormatToDecimal(selClientTotalOwing.ToString(), 2, false)), "&OK", string.Empty, true, false, false, MessageColor.Blue);
                    tConnectionStatus.Start();
                }
            }
            return creditLimitHasBeenReached;
        }
        /// <summary>
        /// Only active clients match. If no row is found, ExecuteScalar returns null, and
        /// Convert.ToInt32 turns null into 0.
        /// </summary>
        private int GetMainClientID(int clientID)
        {
            int mainClientID = 0;
            cmmMySql.CommandText = string.Format("SELECT MainClientID FROM clients WHERE CompanyID = {0} AND Status = 'Active' AND ClientID = {1}", companyID, clientID);
            mainClientID = Convert.ToInt32(cmmMySql.ExecuteScalar());
            return mainClientID;
        }
        /// <summary>
        /// Status is read whatever its value. For a missing client, Convert.ToString turns the null
        /// result into an empty string.
        /// </summary>
        private string GetClientState(int clientID)
        {
            string state = string.Empty;
            cmmMySql.CommandText = string.Format("SELECT `Status` FROM clients WHERE CompanyID = {0} AND ClientID = {1}", companyID, clientID);
            state = Convert.ToString(cmmMySql.ExecuteScalar());
            return state;
        }
        /// <summary>
        /// The total owing is re-read from the database, while the credit limit comes from the grid
        /// with spaces stripped before conversion. Deposits keep no main client ID. Invoices and
        /// every type not listed fall through to the invoice fields.
        /// </summary>
        private void SetSelectedClientVariablesFromClientSearch(TransType transType)
        {
            int clientID = Convert.ToInt32(grdClients[cClientID.Index, grdClients.CurrentCell.RowIndex].Value);
            int mainClientID = Convert.ToInt32(grdClients[cMainClientID.Index,grdClients.CurrentCell.RowIndex].Value);
            string clientNumber = grdClients[cClientNumber.Index, grdClients.CurrentCell.RowIndex].Value.ToString();
            string clientName = grdClients[cClientName.Index, grdClients.CurrentCell.RowIndex].Value.ToString();
            selClientTotalOwing = GetTotOwingForSelClient(clientID);
            selClientCreditLimit = Convert.ToDecimal(grdClients[cClientCreditLimit.Index, grdClients.CurrentCell.RowIndex].Value.ToString().Replace(" ", ""));
            if (transType == TransType.Journal)
            {
                clientID_Journal = clientID;
                clientNumber_Journal = clientNumber;
                clientName_Journal = clientName;
                mainClientID_Journal = mainClientID;
            }
            else if (transType == TransType.ReceiptAccount)
            {
                clientID_Receipt = clientID;
                clientNumber_Receipt = clientNumber;
                clientName_Receipt = clientName;
                mainClientID_Receipt = mainClientID;
            }
            else if (transType == TransType.Deposit)
            {
                clientID_Deposit = clientID;
                clientNumber_Deposit = clientNumber;
                clientName_Deposit = clientName;
            }
            else if (transType == TransType.CashRefund || transType == TransType.CreditNote)
            {
                clientID_Return = clientID;
                clientNumber_Return = clientNumber;
                clientName_Return = clientName;
                mainClientID_Return = mainClientID;
            }
            else
            {
                clientID_Invoice = clientID;
                clientNumber_Invoice = clientNumber;
                clientName_Invoice = clientName;
                mainClientID_Invoice = mainClientID;
            }
        }
        /// <summary>
        /// Mirrors SetSelectedClientVariablesFromClientSearch: the owing and limit caches are
        /// zeroed for every type, and only the chosen type's client fields are reset.
        /// </summary>
        private void ClearSelectedClientVariables(TransType transType)
        {
            selClientTotalOwing = 0;
            selClientCreditLimit = 0;
            if (transType == TransType.Journal)
            {
                clientID_Journal = 0;
                clientNumber_Journal = string.Empty;
                clientName_Journal = string.Empty;
                mainClientID_Journal = 0;
            }
            else if (transType == TransType.ReceiptAccount)
            {
                clientID_Receipt = 0;
                clientNumber_Receipt = string.Empty;
                clientName_Receipt = string.Empty;
                mainClientID_Receipt = 0;
            }
            else if (transType == TransType.Deposit)
            {
                clientID_Deposit = 0;
                clientNumber_Deposit = string.Empty;
                clientName_Deposit = string.Empty;
                
            }
            else if (transType == TransType.CashRefund || transType == TransType.CreditNote)
            {
                clientID_Return = 0;
                clientNumber_Return = string.Empty;
                clientName_Return = string.Empty;
                mainClientID_Return = 0;
            }
            else
            {
                clientID_Invoice = 0;
                clientNumber_Invoice = string.Empty;
                clientName_Invoice = string.Empty;
                mainClientID_Invoice = 0;
            }
        }
    }
}
