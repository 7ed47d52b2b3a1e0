/*
 * Runs the cash-up screen of the main form: it saves the figures on screen to a MySQL header table
 * (cashup_addin) and a per-payment-method detail table (cashup_addin_calculated), loads a stored
 * cash-up back into the controls, deletes one, and prints the newest one through a FastReport
 * template. All database work goes through the shared command cmmMySql and reader drMySql, so each
 * method sets its own CommandText and clears Parameters before it runs. A save builds one SET
 * clause from every control. It then either inserts a new header with its detail rows, or deletes
 * and rewrites the details of an existing record, updates its header and refreshes the selected
 * search-grid row. The file also filters keystrokes in amount boxes and sets up a popup menu whose
 * items are queued as rows of itemData.
 */
using System;
using System.Data;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Linq;
using FastReport;
using FastReport.Preview;
using FastReport.Data;
using MySql.Data.MySqlClient;

namespace Program
{
    public partial class frmMain : Form
	{
		#region "Global Declarations"
		#endregion
		#region "Control Events"
        /// <summary>
        /// Results come back only through the out parameters: ErrorMsg is empty on success or holds
        /// the exception message. LastInsertID is the new header ID when NewCashUp is true and 0
        /// otherwise. RelatedID is read only on the update path, where it names the header row to
        /// overwrite.
        /// </summary>
        private void SaveCashUp(bool NewCashUp, out string ErrorMsg, out int LastInsertID, string RelatedID = "0")
        {
            try
            {
                // One name=value list serves both INSERT and UPDATE, so a column added here is
                // written on both paths. Numeric texts have their spaces removed, so a value shown
                // as "1 234.50" is stored as "1234.50".
                StringBuilder sbSQLValues = new StringBuilder();
                sbSQLValues.AppendFormat("CompanyID = {0}, ", companyID);
                // Date records when the save happened, while CashUpDataDate is the day chosen in
                // the date picker; both are written in MySQL DATETIME text form.
                sbSQLValues.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                sbSQLValues.AppendFormat("CashUpDataDate = '{0}', ", dtpCashUpDate.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                // TrimStart drops leading spaces such as those in the "  All" default set by
                // ClearCashUpDetails, so it is stored as "All".
                sbSQLValues.AppendFormat("`User` = '{0}', ", MySqlHelper.EscapeString(btnCashUp_User.Text.TrimStart()));
                sbSQLValues.AppendFormat("TotalCalculated = '{0}', ", MySqlHelper.EscapeString(lblCashUpTotCalculated.Text.Replace(" ", "")));
                sbSQLValues.AppendFormat("TotalCounted = '{0}', ", MySqlHelper.EscapeString(lblCashUpTotCounted.Text.Replace(" ", "")));
                sbSQLValues.AppendFormat("Difference = '{0}', ", MySqlHelper.EscapeString(lblCashUpTotDifference.Text.Replace(" ", "")));
                // Free-text fields (note and reasons) keep their spaces; only the amount fields
                // are stripped.
                sbSQLValues.AppendFormat("Note = '{0}', ", MySqlHelper.EscapeString(txtCashUp_Note.Text));
                sbSQLValues.AppendFormat("CashVal1 = '{0}', ", MySqlHelper.EscapeString(txtCashUp_CashVal1.Text.Replace(" ", "")));
                sbSQLValues.AppendFormat("CashVal2 = '{0}', ", MySqlHelper.EscapeString(txtCashUp_CashVal2.Text.Replace(" ", "")));
                sbSQLValues.AppendFormat("CashVal3 = '{0}', ", MySqlHelper.EscapeString(txtCashUp_CashVal3.Text.Replace(" ", "")));
                sbSQLValues.AppendFormat("CashVal4 = '{0}', ", MySqlHelper.EscapeString(txtCashUp_CashVal4.Text.Replace(" ", "")));
                sbSQLValues.AppendFormat("CashVal5 = '{0}', ", MySqlHelper.EscapeString(txtCashUp_CashVal5.Text.Replace(" ", "")));
                sbSQLValues.AppendFormat("CashValCoins = '{0}', ", MySqlHelper.EscapeString(txtCashUp_CashCoins.Text.Replace(" ", "")));
                sbSQLValues.AppendFormat("CashValOther1 = '{0}', ", MySqlHelper.EscapeString(txtCashUp_CashOther1.Text.Replace(" ", "")));
                sbSQLValues.AppendFormat("CashValOther2 = '{0}', ", MySqlHelper.EscapeString(txtCashUp_CashOther2.Text.Replace(" ", "")));
                sbSQLValues.AppendFormat("TotalCash = '{0}', ", MySqlHelper.EscapeString(lblCashUp_TotCash.Text.Replace(" ", "")));
                sbSQLValues.AppendFormat("CardSales = '{0}', ", MySqlHelper.EscapeString(txtCashUp_CardSales.Text.Replace(" ", "")));
                sbSQLValues.AppendFormat("CardRefunds = '{0}', ", MySqlHelper.EscapeString(txtCashUp_CardRefunds.Text.Replace(" ", "")));
                sbSQLValues.AppendFormat("CardPayments = '{0}', ", MySqlHelper.EscapeString(txtCashUp_CardPayments.Text.Replace(" ", "")));
                sbSQLValues.AppendFormat("CardOther = '{0}', ", MySqlHelper.EscapeString(txtCashUp_CardOther.Text.Replace(" ", "")));
                sbSQLValues.AppendFormat("TotalCards = '{0}', ", MySqlHelper.EscapeString(lblCashUp_TotCards.Text.Replace(" ", "")));
                sbSQLValues.AppendFormat("AdditionsReason1 = '{0}', ", MySqlHelper.EscapeString(txtCashUp_AdditionsReason1.Text));
                sbSQLValues.AppendFormat("AdditionsReason2 = '{0}', ", MySqlHelper.EscapeString(txtCashUp_AdditionsReason2.Text));
                sbSQLValues.AppendFormat("AdditionsReason3 = '{0}', ", MySqlHelper.EscapeString(txtCashUp_AdditionsReason3.Text));
                sbSQLValues.AppendFormat("AdditionsReason4 = '{0}', ", MySqlHelper.EscapeString(txtCashUp_AdditionsReason4.Text));
                sbSQLValues.AppendFormat("AdditionsReason5 = '{0}', ", MySqlHelper.EscapeString(txtCashUp_AdditionsReason5.Text));
                sbSQLValues.AppendFormat("AdditionsVal1 = '{0}', ", MySqlHelper.EscapeString(txtCashUp_AdditionsVal1.Text.Replace(" ", "")));
                sbSQLValues.AppendFormat("AdditionsVal2 = '{0}', ", MySqlHelper.EscapeString(txtCashUp_AdditionsVal2.Text.Replace(" ", "")));
                sbSQLValues.AppendFormat("AdditionsVal3 = '{0}', ", MySqlHelper.EscapeString(txtCashUp_AdditionsVal3.Text.Replace(" ", "")));
                sbSQLValues.AppendFormat("AdditionsVal4 = '{0}', ", MySqlHelper.EscapeString(txtCashUp_AdditionsVal4.Text.Replace(" ", "")));
                sbSQLValues.AppendFormat("AdditionsVal5 = '{0}', ", MySqlHelper.EscapeString(txtCashUp_AdditionsVal5.Text.Replace(" ", "")));
                sbSQLValues.AppendFormat("TotalAdditions = '{0}', ", MySqlHelper.EscapeString(lblCashUp_TotAdditions.Text.Replace(" ", "")));
                sbSQLValues.AppendFormat("DeductionsReason1 = '{0}', ", MySqlHelper.EscapeString(txtCashUp_DeductionsReason1.Text));
                sbSQLValues.AppendFormat("DeductionsReason2 = '{0}', ", MySqlHelper.EscapeString(txtCashUp_DeductionsReason2.Text));
                sbSQLValues.AppendFormat("DeductionsReason3 = '{0}', ", MySqlHelper.EscapeString(txtCashUp_DeductionsReason3.Text));
                sbSQLValues.AppendFormat("DeductionsReason4 = '{0}', ", MySqlHelper.EscapeString(txtCashUp_DeductionsReason4.Text));
                sbSQLValues.AppendFormat("DeductionsReason5 = '{0}', ", MySqlHelper.EscapeString(txtCashUp_DeductionsReason5.Text));
                sbSQLValues.AppendFormat("DeductionsVal1 = '{0}', ", MySqlHelper.EscapeString(txtCashUp_DeductionsVal1.Text.Replace(" ", "")));
                sbSQLValues.AppendFormat("DeductionsVal2 = '{0}', ", MySqlHelper.EscapeString(txtCashUp_DeductionsVal2.Text.Replace(" ", "")));
                sbSQLValues.AppendFormat("DeductionsVal3 = '{0}', ", MySqlHelper.EscapeString(txtCashUp_DeductionsVal3.Text.Replace(" ", "")));
                sbSQLValues.AppendFormat("DeductionsVal4 = '{0}', ", MySqlHelper.EscapeString(txtCashUp_DeductionsVal4.Text.Replace(" ", "")));
                sbSQLValues.AppendFormat("DeductionsVal5 = '{0}', ", MySqlHelper.EscapeString(txtCashUp_DeductionsVal5.Text.Replace(" ", "")));
                // The last pair has no trailing comma because it closes the SET list; a column
                // appended after it needs a comma added here.
                sbSQLValues.AppendFormat("TotalDeductions = '{0}'", MySqlHelper.EscapeString(lblCashUp_TotDeductions.Text.Replace(" ", "")));

                if (NewCashUp)
                {
                    // The INSERT ... SET form takes the same list as the UPDATE below.
                    cmmMySql.CommandText = string.Format("INSERT INTO cashup_addin SET {0};", sbSQLValues.ToString());
                    cmmMySql.ExecuteNonQuery();

                    // LAST_INSERT_ID is tracked per connection, so it must run on this connection
                    // straight after the insert and before any other insert changes it.
                    cmmMySql.CommandText = "SELECT LAST_INSERT_ID();";
                    LastInsertID = Convert.ToInt32(cmmMySql.ExecuteScalar());

                    // Detail rows are written after the header because they carry its new ID as
                    // RelatedID.
                    InsertCalculatedRecords(LastInsertID);
                }
                else
                {
                    // The old detail rows are deleted before InsertCalculatedRecords rewrites
                    // them, so an edit does not double the payment-method lines; both statements
                    // run as one batch sharing @RelatedID.
                    StringBuilder sb = new StringBuilder();
                    sb.AppendFormat("DELETE FROM cashup_addin_calculated WHERE CompanyID = {0} AND RelatedID = @RelatedID;", companyID);
                    sb.AppendFormat("UPDATE cashup_addin SET {0} WHERE CompanyID = {1} AND ID = @RelatedID;", sbSQLValues.ToString(), companyID);
                    cmmMySql.CommandText = sb.ToString();
                    // Parameters are cleared before and after the batch because cmmMySql is shared
                    // and the detail inserts that follow are plain text with no parameters.
                    cmmMySql.Parameters.Clear();
                    cmmMySql.Parameters.AddWithValue("@RelatedID", RelatedID);
                    cmmMySql.ExecuteNonQuery();
                    cmmMySql.Parameters.Clear();

                    // A RelatedID that is not numeric throws here, and the catch returns that as
                    // ErrorMsg.
                    InsertCalculatedRecords(Convert.ToInt32(RelatedID));

                    LastInsertID = 0;

                    // The selected search-grid row is updated in place so the list shows the edit
                    // without a new query; the three totals are shown with two decimals via
                    // FormatToDecimal.
                    grdTransSearch[cTransDate.Index, grdTransSearch.CurrentRow.Index].Value = dtpCashUpDate.Value.ToString("yyyy-MM-dd");
                    grdTransSearch[cTransSearchDate.Index, grdTransSearch.CurrentRow.Index].Value = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    grdTransSearch[cTransSearchUser.Index, grdTransSearch.CurrentRow.Index].Value = btnCashUp_User.Text;
                    grdTransSearch[cTransSearchTotCalculated.Index, grdTransSearch.CurrentRow.Index].Value = FormatToDecimal(lblCashUpTotCalculated.Text, 2, true);
                    grdTransSearch[cTransSearchTotCounted.Index, grdTransSearch.CurrentRow.Index].Value = FormatToDecimal(lblCashUpTotCounted.Text, 2, true);
                    grdTransSearch[cTransSearchTotDiff.Index, grdTransSearch.CurrentRow.Index].Value = FormatToDecimal(lblCashUpTotDifference.Text, 2, true);
                }

                // Reached only when every statement above has run without an exception.
                ErrorMsg = string.Empty;
            }
            catch (Exception ex)
            {
                // Any exception, from the database or from the grid, ends here and is reported as
                // text with an ID of 0.
                ErrorMsg = ex.Message;
                LastInsertID = 0;
            }
        }

        /// <summary>
        /// Builds one INSERT per summary-grid row and sends them all in a single batch. Each row's
        /// group name becomes PaymentMethod and its value becomes Total, both taken as the
        /// displayed text. For example, rows "Cash"/"120.00" and "Card"/"80.00" give two statements
        /// with the same RelatedID.
        /// </summary>
        private void InsertCalculatedRecords(int RelatedID)
        {
            StringBuilder sbSQLValues = new StringBuilder();

            foreach (DataGridViewRow dr in grdCashUpSummary.Rows)
            {
                sbSQLValues.AppendFormat("INSERT INTO cashup_addin_calculated SET CompanyID = {0}, ", companyID);
                sbSQLValues.AppendFormat("RelatedID = {0}, ", RelatedID.ToString());
                sbSQLValues.AppendFormat("PaymentMethod = '{0}', ", MySqlHelper.EscapeString(grdCashUpSummary[cCashUpSummary_GroupName.Index, dr.Index].EditedFormattedValue.ToString()));
                sbSQLValues.AppendFormat("Total = '{0}';", MySqlHelper.EscapeString(grdCashUpSummary[cCashUpSummary_GroupValue.Index, dr.Index].EditedFormattedValue.ToString()));
            }

            // A day without receipts has no rows to write.
            if (sbSQLValues.Length == 0) return;
            // The whole batch of statements is executed in one call.
            cmmMySql.CommandText = sbSQLValues.ToString();
            cmmMySql.ExecuteNonQuery();
        }

        /// <summary>
        /// Resets every cash-up control and totalFromData to their empty defaults; with clearDate
        /// false the date picker keeps its current value.
        /// </summary>
        public void ClearCashUpDetails(bool clearDate = true)
        {
            // The leading spaces are part of the shown text; SaveCashUp trims them before storing.
            btnCashUp_User.Text = "  All";
            if (clearDate) dtpCashUpDate.Value = DateTime.Now;
            // LoadSelectedCashUp adds rows without clearing the grid, so the grid must be emptied
            // here before a load.
            grdCashUpSummary.Rows.Clear();
            lblCashUpTotCalculated.Text = "0.00";
            // totalFromData holds the calculated total as a decimal next to the label text.
            totalFromData = 0;
            lblCashUpTotCounted.Text = "0.00";
            lblCashUpTotDifference.Text = "0.00";
            txtCashUp_Note.Text = string.Empty;

            // CashVal1 to CashVal5 reset to a whole "0", while coins and the other amount fields
            // reset to "0.00".
            txtCashUp_CashVal1.Text = "0";
            txtCashUp_CashVal2.Text = "0";
            txtCashUp_CashVal3.Text = "0";
            txtCashUp_CashVal4.Text = "0";
            txtCashUp_CashVal5.Text = "0";
            txtCashUp_CashCoins.Text = "0.00";
            txtCashUp_CashOther1.Text = "0.00";
            txtCashUp_CashOther2.Text = "0.00";
            lblCashUp_TotCash.Text = "0.00";

            txtCashUp_CardSales.Text = "0.00";
            txtCashUp_CardRefunds.Text = "0.00";
            txtCashUp_CardPayments.Text = "0.00";
            txtCashUp_CardOther.Text = "0.00";
            lblCashUp_TotCards.Text = "0.00";

            txtCashUp_AdditionsReason1.Text = string.Empty;
            txtCashUp_AdditionsReason2.Text = string.Empty;
            txtCashUp_AdditionsReason3.Text = string.Empty;
            txtCashUp_AdditionsReason4.Text = string.Empty;
            txtCashUp_AdditionsReason5.Text = string.Empty;
            txtCashUp_AdditionsVal1.Text = "0.00";
            txtCashUp_AdditionsVal2.Text = "0.00";
            txtCashUp_AdditionsVal3.Text = "0.00";
            txtCashUp_AdditionsVal4.Text = "0.00";
            txtCashUp_AdditionsVal5.Text = "0.00";
            lblCashUp_TotAdditions.Text = "0.00";

            txtCashUp_DeductionsReason1.Text = string.Empty;
            txtCashUp_DeductionsReason2.Text = string.Empty;
            txtCashUp_DeductionsReason3.Text = string.Empty;
            txtCashUp_DeductionsReason4.Text = string.Empty;
            txtCashUp_DeductionsReason5.Text = string.Empty;
            txtCashUp_DeductionsVal1.Text = "0.00";
            txtCashUp_DeductionsVal2.Text = "0.00";
            txtCashUp_DeductionsVal3.Text = "0.00";
            txtCashUp_DeductionsVal4.Text = "0.00";
            txtCashUp_DeductionsVal5.Text = "0.00";
            lblCashUp_TotDeductions.Text = "0.00";
        }

        
        /// <summary>
        /// Loads the cash-up whose ID is in the current search-grid row and returns an empty string
        /// or the exception message. It runs two queries: the detail rows fill the summary grid and
        /// are summed, then the header row fills every field. The grid should be cleared first,
        /// since rows are only appended.
        /// </summary>
        public string LoadSelectedCashUp()
        {
            string errMsg = string.Empty;
            try
            {
                // The ID is read as text and bound as @TransID, which both queries below use.
                string transID = grdTransSearch[cTransSearchTransID.Index, grdTransSearch.CurrentRow.Index].EditedFormattedValue.ToString();
                cmmMySql.CommandText = string.Format("SELECT * FROM cashup_addin_calculated WHERE CompanyID = {0} AND RelatedID = @TransID", companyID);
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@TransID", transID);
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    while (drMySql.Read())
                    {
                        // Each detail row goes in as the stored strings for method and total.
                        grdCashUpSummary.Rows.Add(new object[] { drMySql.GetString("PaymentMethod"), drMySql.GetString("Total") });
                    }
                }
                drMySql.Close();

                // Sums the grid values, skipping empty cells and removing spaces before
                // Convert.ToDecimal. For example, "100.00" and "25.50" give 125.50.
                decimal totalCalc = new decimal();
                foreach (DataGridViewRow dr in grdCashUpSummary.Rows)
                {
                    if (grdCashUpSummary[cCashUpSummary_GroupValue.Index, dr.Index].EditedFormattedValue.ToString().Length > 0)
                    {
                        totalCalc = totalCalc + Convert.ToDecimal(grdCashUpSummary[cCashUpSummary_GroupValue.Index, dr.Index].Value.ToString().Replace(" ", ""));
                    }
                }
                // When a header row exists, this label is overwritten below with the stored
                // TotalCalculated, while totalFromData keeps the freshly summed value.
                lblCashUpTotCalculated.Text = FormatToDecimal(totalCalc.ToString(), 2, false);
                totalFromData = totalCalc;

                // @TransID is still bound from the first query; the Clear on the next line runs
                // after ExecuteReader, so this query has already received its value.
                cmmMySql.CommandText = string.Format("SELECT * FROM cashup_addin WHERE CompanyID = {0} AND ID = @TransID", companyID);
                drMySql = cmmMySql.ExecuteReader();
                cmmMySql.Parameters.Clear();
                // With no header row, the fields keep whatever they held before.
                if (drMySql.HasRows)
                {
                    drMySql.Read();
                    // Header columns are read as strings and shown as stored; only the total
                    // labels are reformatted to two decimals.
                    dtpCashUpDate.Value = drMySql.GetDateTime("CashUpDataDate");
                    btnCashUp_User.Text = drMySql.GetString("User");
                    lblCashUpTotCalculated.Text = FormatToDecimal(drMySql.GetString("TotalCalculated"), 2, true);
                    lblCashUpTotCounted.Text = FormatToDecimal(drMySql.GetString("TotalCounted"), 2, true);
                    lblCashUpTotDifference.Text = FormatToDecimal(drMySql.GetString("Difference"), 2, true);
                    txtCashUp_Note.Text = drMySql.GetString("Note");
                    txtCashUp_CashVal1.Text = drMySql.GetString("CashVal1");
                    txtCashUp_CashVal2.Text = drMySql.GetString("CashVal2");
                    txtCashUp_CashVal3.Text = drMySql.GetString("CashVal3");
                    txtCashUp_CashVal4.Text = drMySql.GetString("CashVal4");
                    txtCashUp_CashVal5.Text = drMySql.GetString("CashVal5");
                    txtCashUp_CashCoins.Text = drMySql.GetString("CashValCoins");
                    txtCashUp_CashOther1.Text = drMySql.GetString("CashValOther1");
                    txtCashUp_CashOther2.Text = drMySql.GetString("CashValOther2");
                    lblCashUp_TotCash.Text = FormatToDecimal(drMySql.GetString("TotalCash"), 2, true);
                    txtCashUp_CardSales.Text = drMySql.GetString("CardSales");
                    txtCashUp_CardRefunds.Text = drMySql.GetString("CardRefunds");
                    txtCashUp_CardPayments.Text = drMySql.GetString("CardPayments");
                    txtCashUp_CardOther.Text = drMySql.GetString("CardOther");
                    lblCashUp_TotCards.Text = FormatToDecimal(drMySql.GetString("TotalCards"), 2, true);
                    txtCashUp_AdditionsReason1.Text = drMySql.GetString("AdditionsReason1");
                    txtCashUp_AdditionsReason2.Text = drMySql.GetString("AdditionsReason2");
                    txtCashUp_AdditionsReason3.Text = drMySql.GetString("AdditionsReason3");
                    txtCashUp_AdditionsReason4.Text = drMySql.GetString("AdditionsReason4");
                    txtCashUp_AdditionsReason5.Text = drMySql.GetString("AdditionsReason5");
                    txtCashUp_AdditionsVal1.Text = drMySql.GetString("AdditionsVal1");
                    txtCashUp_AdditionsVal2.Text = drMySql.GetString("AdditionsVal2");
                    txtCashUp_AdditionsVal3.Text = drMySql.GetString("AdditionsVal3");
                    txtCashUp_AdditionsVal4.Text = drMySql.GetString("AdditionsVal4");
                    txtCashUp_AdditionsVal5.Text = drMySql.GetString("AdditionsVal5");
                    lblCashUp_TotAdditions.Text = FormatToDecimal(drMySql.GetString("TotalAdditions"), 2, true);
                    txtCashUp_DeductionsReason1.Text = drMySql.GetString("DeductionsReason1");
                    txtCashUp_DeductionsReason2.Text = drMySql.GetString("DeductionsReason2");
                    txtCashUp_DeductionsReason3.Text = drMySql.GetString("DeductionsReason3");
                    txtCashUp_DeductionsReason4.Text = drMySql.GetString("DeductionsReason4");
                    txtCashUp_DeductionsReason5.Text = drMySql.GetString("DeductionsReason5");
                    txtCashUp_DeductionsVal1.Text = drMySql.GetString("DeductionsVal1");
                    txtCashUp_DeductionsVal2.Text = drMySql.GetString("DeductionsVal2");
                    txtCashUp_DeductionsVal3.Text = drMySql.GetString("DeductionsVal3");
                    txtCashUp_DeductionsVal4.Text = drMySql.GetString("DeductionsVal4");
                    txtCashUp_DeductionsVal5.Text = drMySql.GetString("DeductionsVal5");
                    lblCashUp_TotDeductions.Text = FormatToDecimal(drMySql.GetString("TotalDeductions"), 2, true);
                }
                drMySql.Close();
            }
            catch (Exception ex)
            {
                // The reader is closed on failure because an open reader would block the next
                // command on the shared connection.
                errMsg = ex.Message;
                if (drMySql != null && !drMySql.IsClosed) drMySql.Close();
            }
            return errMsg;
        }

        /// <summary>
        /// After a confirmation prompt, deletes the selected cash-up's detail rows and header
        /// inside one transaction, removes its grid row and commits. Any exception rolls back and
        /// is shown in a message.
        /// </summary>
        public void RemoveSelectedCashUp()
        {
            // The "&Yes" button is the one that returns MessageReturn.OK.
            if (ShowMessage("Confirm removal", "Do you want to remove the selected Cashup?", "&Yes", "&No", true, true, false, MessageColor.Blue) == MessageReturn.OK)
            {
                string transID = grdTransSearch[cTransSearchTransID.Index, grdTransSearch.CurrentRow.Index].EditedFormattedValue.ToString();

                // Start a local transaction
                MySqlTransaction sqlTran = cnnMySql.BeginTransaction();
                // Enlist a command in the current transaction
                cmmMySql.Connection = cnnMySql;
                cmmMySql.Transaction = sqlTran;

                try
                {
                    // Detail rows go first, then the header, and both statements use the same
                    // @TransID.
                    cmmMySql.CommandText = string.Format("DELETE FROM cashup_addin_calculated WHERE CompanyID = {0} AND RelatedID = @TransID", companyID);
                    cmmMySql.Parameters.Clear();
                    cmmMySql.Parameters.AddWithValue("@TransID", transID);
                    cmmMySql.ExecuteNonQuery();

                    cmmMySql.CommandText = string.Format("DELETE FROM cashup_addin WHERE CompanyID = {0} AND ID = @TransID", companyID);
                    cmmMySql.ExecuteNonQuery();
                    cmmMySql.Parameters.Clear();

                    // After removal the current cell moves to the first row when any remain, so a
                    // row is still selected for the next load or remove.
                    grdTransSearch.Rows.RemoveAt(grdTransSearch.SelectedRows[0].Index);
                    if (grdTransSearch.RowCount > 0) grdTransSearch.CurrentCell = grdTransSearch[0, 0];

                    sqlTran.Commit();
                    ShowNotification("Removal successful.", "Cashup was removed from the database", NotificationColor.Green);
                    // DoEvents lets the notification and the grid repaint before the method
                    // returns.
                    Application.DoEvents();
                }
                catch (Exception exc)
                {
                    // Attempt to roll back the transaction
                    sqlTran.Rollback();
                    // The message shows the exception text after the rollback.
                    ShowMessage("Problem removing cashup", exc.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                }
            }
        }

        /// <summary>
        /// Finds the newest header for the company by highest ID, takes its user and data date, and
        /// prints the "CashUp_For_User" report for them without a print dialog. If no row is found,
        /// the user is asked to do a cash-up first.
        /// </summary>
        private void PrintLastCashup()
        {
            string usr = string.Empty;
            string dDate = string.Empty;
            cmmMySql.CommandText = string.Format("SELECT `User`, CashUpDataDate FROM cashup_addin WHERE CompanyID = {0} ORDER BY ID DESC LIMIT 1", companyID);
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                drMySql.Read();
                usr = drMySql.GetString("User");
                // The date is passed to the report as text in yyyy-MM-dd form, without a time
                // part.
                dDate = drMySql.GetDateTime("CashUpDataDate").ToString("yyyy-MM-dd");
            }
            drMySql.Close();

            // An empty user means no header row was found, or the stored user was empty.
            if (usr.Length > 0)
            {
                Report pReport = new Report();
                // The MySQL connection type is registered with FastReport so the connection
                // defined in the .frx file can be created when the report loads.
                FastReport.Utils.RegisteredObjects.AddConnection(typeof(MySqlDataConnection));
                pReport.Load(pposInstallationPath + @"\Programs\AddIns\Reports\CashUp_For_User.frx");
                // The first connection in the template is pointed at the application's current
                // server settings, replacing whatever the template held.
                pReport.Dictionary.Connections[0].ConnectionString = string.Format("server={0};port={1};User Id={2};password={3};database={4}",
                                                                                serverName, portName, userName, passWord, databaseName);
                // The report's "cashup" data source takes the user and date as query parameters,
                // and CompanyID is set as a report parameter.
                TableDataSource pDatasource = pReport.GetDataSource("cashup") as TableDataSource;
                pDatasource.Parameters.FindByName("User").Value = usr;
                pDatasource.Parameters.FindByName("Date").Value = dDate;

                pReport.SetParameterValue("CompanyID", companyID);

                // The dialog is turned off twice: once as a report parameter that the template can
                // read, and once in the print settings.
                pReport.SetParameterValue("ShowDialog", "false");
                pReport.PrintSettings.ShowDialog = false;
                pReport.Print();
            }
            else
            {
                ShowMessage("No cashup to print", "Please cash up a user, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
            }
        }

        #endregion
        #region "KeyUp Events"
        /// <summary>
        /// Lets only digits, control keys such as Backspace, and a single '.' through. For example,
        /// with "12." already typed, another '.' is rejected, and '-' is always rejected, so
        /// negative amounts cannot be keyed. KeyPress does not filter pasted text.
        /// </summary>
        private void txtBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // permit only one entry of '.'
            if (e.KeyChar == '.')
            {
                // The check looks at the whole current text, so a '.' anywhere in the box blocks a
                // second one.
                if (((TextBox)sender).Text.Contains('.'))
                    e.Handled = true;
            }
            // permit control characters and digits(0-9)
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                // mark event as handled so the unwanted char 
                // will not be processed further
                e.Handled = true;
            }
        }
        #endregion
        #region "Popup menu"

        /// <summary>
        /// Kinds of entry that can be queued for the popup menu; stored in the ItemType column.
        /// </summary>
        public enum itemType { Button, Divider, Label, TextBox }
        /// <summary>
        /// Defines the itemData columns in the same order as the object arrays built by the
        /// AddPopup methods, so a column change here must be matched there. A second call would try
        /// to add columns with the same names, which DataTable rejects.
        /// </summary>
        private void InitializePopUp()
        {
            itemData.Columns.Add("ItemType", typeof(itemType));
            itemData.Columns.Add("ItemName", typeof(string));
            itemData.Columns.Add("ItemTag", typeof(string));
            itemData.Columns.Add("ItemWidth", typeof(int));
            itemData.Columns.Add("AddButtonClickEvent", typeof(bool));
            itemData.Columns.Add("AddComboClickEvent", typeof(bool));

            // The flow panel fills the popup, stacks items from top to bottom without wrapping,
            // and scrolls when they overflow.
            flpMenu.AutoScroll = true;
            flpMenu.AutoSize = true;
            flpMenu.Dock = DockStyle.Fill;
            flpMenu.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flpMenu.FlowDirection = FlowDirection.TopDown;
            flpMenu.BorderStyle = BorderStyle.FixedSingle;
            flpMenu.WrapContents = false;

            // The popup is a hidden, borderless form placed by hand; KeyPreview lets
            // frmMenu_KeyDown see keys before the child controls do.
            frmPopupMenu.ShowInTaskbar = false;
            frmPopupMenu.FormBorderStyle = FormBorderStyle.None;
            frmPopupMenu.Visible = false;
            frmPopupMenu.KeyDown += new KeyEventHandler(frmMenu_KeyDown);
            frmPopupMenu.Activated += new EventHandler(frmPopupMenu_Activated);
            frmPopupMenu.KeyPreview = true;
            frmPopupMenu.StartPosition = FormStartPosition.Manual;
            frmPopupMenu.Controls.Add(flpMenu);
        }

        /// <summary>
        /// Puts focus on the first menu control when the popup is activated, so the panel must hold
        /// at least one control by then.
        /// </summary>
        private void frmPopupMenu_Activated(object sender, EventArgs e)
        {
            flpMenu.Controls[0].Select();
        }

        /// <summary>
        /// The two MouseUp flags are stored in the columns named AddButtonClickEvent and
        /// AddComboClickEvent.
        /// </summary>
        public void AddPopupButton(string ItemName, string ItemTag, int ItemWidth, bool AddButtonMouseUpEvent, bool AddComboMouseUpEvent)
        {
            itemData.Rows.Add(new object[] { itemType.Button, ItemName, ItemTag, ItemWidth, AddButtonMouseUpEvent, AddComboMouseUpEvent });
        }

        /// <summary>
        /// Labels have no tag and no event flags; a width of 0 is the default.
        /// </summary>
        public void AddPopupLabel(string ItemName, int itemWidth = 0)
        {
            itemData.Rows.Add(new object[] { itemType.Label, ItemName, string.Empty, itemWidth, false, false });
        }

        /// <summary>
        /// Dividers carry no name, tag or width; only their type matters.
        /// </summary>
        public void AddPopupDivider()
        {
            itemData.Rows.Add(new object[] { itemType.Divider, string.Empty, string.Empty, 0, false, false });
        }

        /// <summary>
        /// Text boxes carry only a width; name and tag are left empty.
        /// </summary>
        public void AddPopupTextBox(int ItemWidth)
        {
            itemData.Rows.Add(new object[] { itemType.TextBox, string.Empty, string.Empty, ItemWidth, false, false });
        }
        #endregion
    }
}
