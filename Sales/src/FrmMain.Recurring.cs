/*
 * Holds the sales form's data work for event logging, for removing quotations, proforma invoices
 * and sales orders, and for copying a stored document into a new one of another type. It also
 * manages recurring invoice templates: it saves the current screen as a template, lists templates,
 * removes them and turns ticked ones into real cash or account invoices. Every method shares one
 * MySQL connection and one command object, cnnMySql and cmmMySql. Their Transaction and Parameters
 * are reused from call to call, so parameters are cleared before and after use. The fields
 * transType, transState, selTransID, isRecurringTrans and origRecurringTransID decide which path a
 * save or a return takes. Saves report success as a string that starts with '|' and is followed by
 * the new ID, and report failure as the error message.
 */
namespace Program
{
    using System;
    using System.Drawing;
    using System.Media;
    using System.Text;
    using System.Windows.Forms;
    using MySql.Data.MySqlClient;
    using System.Collections.Generic;
    using Sales.Properties;
    using System.Linq;
    using FastReport;
    using MySql.Data.Types;

    public partial class FrmMain : Form
    {
        #region Other events

        /// <summary>
        /// Logs an event in the clients' database
        /// </summary>
        /// <param name="companyID">ID of company</param>
        /// <param name="prevValue">Value before transaction</param>
        /// <param name="currentValue">Value after transaction</param>
        /// <param name="eventID">ID of event</param>
        /// <param name="eventDescription">Descriptive message for the log</param>
        private void LogEvent(int companyID, decimal prevValue, decimal currentValue, int eventID, string eventDescription, string user, string computerName, decimal costPrice = 0, int ProductID = 0, int clientSupplierID = 0)
        {
            // Builds one INSERT into event_log from the arguments and runs it in its own
            // transaction on the shared connection and command. Money values go in unquoted after
            // spaces are stripped from their default string form. Text values are escaped with
            // MySqlHelper.EscapeString, and null text becomes empty. The optional cost price,
            // product and client/supplier IDs default to 0, so calls that omit them still write 0
            // into those columns.
            StringBuilder sqlCommand = new StringBuilder();
            MySqlTransaction myTrans = cnnMySql.BeginTransaction();
            cmmMySql.Connection = cnnMySql;
            cmmMySql.Transaction = myTrans;

            try
            {
                sqlCommand.AppendFormat("INSERT INTO event_log SET CompanyID = {0}, ", companyID);
                sqlCommand.AppendFormat("PreviousValue = {0}, ", prevValue.ToString().Replace(" ", ""));
                sqlCommand.AppendFormat("CurrentValue = {0}, ", currentValue.ToString().Replace(" ", ""));
                sqlCommand.AppendFormat("EventID = '{0}', ", eventID);
                sqlCommand.AppendFormat("Event = '{0}', ", MySqlHelper.EscapeString(eventDescription ?? string.Empty));
                // Date is the local time at the moment of logging, in MySQL's yyyy-MM-dd HH:mm:ss
                // form, so 2:05 pm is written with hour 14 and minute 05.
                sqlCommand.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                sqlCommand.AppendFormat("User = '{0}', ", MySqlHelper.EscapeString(user ?? string.Empty));
                sqlCommand.AppendFormat("ComputerName = '{0}', ", MySqlHelper.EscapeString(computerName ?? string.Empty));
                sqlCommand.AppendFormat("CostPrice = '{0}', ", costPrice.ToString().Replace(" ", ""));
                sqlCommand.AppendFormat("ProductID = '{0}', ", ProductID);
                sqlCommand.AppendFormat("Client_SupplierID = '{0}';", clientSupplierID);
                cmmMySql.CommandText = sqlCommand.ToString();
                cmmMySql.ExecuteNonQuery();
                myTrans.Commit();
            }
            catch (Exception err)
            {
                // On any failure the insert is rolled back and a minimal row with only the company
                // and the error text is written instead. Single quotes in the message become
                // backticks so they cannot end the quoted value. If that insert throws a
                // MySqlException, one more attempt is made with the second message, and a
                // MySqlException from that attempt is swallowed.
                myTrans.Rollback();
                try
                {
                    cmmMySql.CommandText = string.Format("INSERT INTO event_log SET CompanyID = '{0}', Event = '{1}';", companyID, err.Message.Replace("'", "`"));
                    cmmMySql.ExecuteNonQuery();
                }
                catch (MySqlException err2)
                {
                    cmmMySql.CommandText = string.Format("INSERT INTO event_log SET CompanyID = '{0}', Event = '{1}';", companyID, err2.Message.Replace("'", "`"));
                    try
                    {
                        cmmMySql.ExecuteNonQuery();
                    }
                    catch (MySqlException)
                    {
                    }
                }
            }
            finally
            {
                // Puts the form's cursor back to the default whether or not the insert succeeded.
                Cursor = Cursors.Default;
                sqlCommand.Clear();
            }
        }

        /// <summary>
        /// Resets the password prompt before showing it: the error label is hidden and any earlier
        /// entry is cleared. The reason is kept in passwordOverrideReason, where the code that
        /// handles the entered password can read which override was asked for. Focus moves to the
        /// box only after the layout switch.
        /// </summary>
        private void ShowPasswordScreen(PasswordOverrideReason reason)
        {
            lblPasswordTitle.Text = "Password required...";
            lblPasswordError.Visible = false;
            txtPassword.UseSystemPasswordChar = false;
            txtPassword.Text = string.Empty;
            passwordOverrideReason = reason;
            PrepareScreenLayout(ScreenLayout.Password);
            txtPassword.Focus();
        }

        /// <summary>
        /// Deletes the document selected in the search grid. Quotations, proforma invoices and
        /// sales orders each map to a header table and an items table with an _items suffix, for
        /// example quotations and quotations_items. The user must confirm first. Items are deleted
        /// before the header, both inside one transaction with the document number bound as a
        /// parameter, so a failure rolls back both and shows the error.
        /// </summary>
        private void DeleteTrans()
        {
            string tableName = string.Empty;
            string tableFriendlyName = string.Empty;
            if (transType == TransType.Quotation)
            {
                tableName = "quotations";
                tableFriendlyName = "Quotation";
            }
            else if (transType == TransType.ProformaInvoice)
            {
                tableName = "proforma_invoices";
                tableFriendlyName = "Proforma Invoice";
            }
            else if (transType == TransType.SalesOrder)
            {
                tableName = "sales_orders";
                tableFriendlyName = "Sales Order";
            }

            // The connection status timer is paused while the confirmation is shown and started
            // again once it returns; every message box in this file is wrapped the same way.
            tConnectionStatus.Stop();
            MessageReturn result = ShowMessage("Confirm removal", string.Format("Do you want to remove the selected {0}?", tableFriendlyName), "&Yes", "&No", true, true, false, MessageColor.Blue);
            tConnectionStatus.Start();

            if (result == MessageReturn.OK)
            {
                // The document number is read as displayed from the current row's number column,
                // before the transaction starts.
                string relNumber = GrdTransSearch[cTransSearchDocNo.Index, GrdTransSearch.CurrentRow.Index].EditedFormattedValue.ToString();
                MySqlTransaction myTrans = cnnMySql.BeginTransaction();
                cmmMySql.Connection = cnnMySql;
                cmmMySql.Transaction = myTrans;
                try
                {
                    cmmMySql.Parameters.Clear();
                    cmmMySql.Parameters.AddWithValue("@RelNumber", relNumber);
                    cmmMySql.CommandText = string.Format("DELETE FROM {1}_items WHERE CompanyID = {0} AND RelatedID = @RelNumber", companyID, tableName);
                    cmmMySql.ExecuteNonQuery();
                    cmmMySql.CommandText = string.Format("DELETE FROM {1} WHERE CompanyID = {0} AND TransID = @RelNumber", companyID, tableName);
                    cmmMySql.ExecuteNonQuery();
                    cmmMySql.Parameters.Clear();
                    // The row leaves the grid only after both deletes ran; if rows remain, the
                    // first becomes current so later actions have a row to work on.
                    GrdTransSearch.Rows.RemoveAt(GrdTransSearch.SelectedRows[0].Index);
                    if (GrdTransSearch.RowCount > 0)
                        GrdTransSearch.CurrentCell = GrdTransSearch[0, 0];
                    myTrans.Commit();
                    ShowNotification("Removal successful.", string.Format("{0} # {1} was removed from the database", tableFriendlyName, relNumber), NotificationColor.Green);
                    Application.DoEvents();
                }
                catch (Exception err)
                {
                    // Parameters are cleared here as well because the command object is shared,
                    // and a leftover @RelNumber would otherwise stay in its collection for the
                    // next command.
                    cmmMySql.Parameters.Clear();
                    myTrans.Rollback();
                    tConnectionStatus.Stop();
                    ShowMessage(string.Format("Problem removing {0}",tableFriendlyName), err.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    tConnectionStatus.Start();
                }
            }
        }

        #endregion

        #region ExportTrans

        /// <summary>
        /// Each export button copies the document selected in the search grid into a new document
        /// of the button's type and then fills in that type's default slip note. Only the account
        /// invoice button shows the client's amount owing; the others hide that label.
        /// </summary>
        private void BtnExport_CashInvoice_Click(object sender, EventArgs e)
        {
            ExportTrans(TransType.CashInvoice, "Cash Invoice   ", GrdTransSearch[cTransSearchDocNo.Index, GrdTransSearch.CurrentRow.Index].EditedFormattedValue.ToString());
            LblTotalOwing.Visible = false;
            txtTransSlipNote.Text = invoiceSlipNote;
        }

        private void BtnExport_AccInvoice_Click(object sender, EventArgs e)
        {
            ExportTrans(TransType.CreditInvoice, "Account Invoice   ", GrdTransSearch[cTransSearchDocNo.Index, GrdTransSearch.CurrentRow.Index].EditedFormattedValue.ToString());
            // The amount owing is fetched for clientID_Invoice after the export has loaded the
            // document, and is formatted to two decimals for the label.
            selClientTotalOwing = GetTotOwingForSelClient(clientID_Invoice);
            LblTotalOwing.Text = " Total owing: " + FormatToDecimal(selClientTotalOwing.ToString(), 2, true);
            LblTotalOwing.Visible = true;
            txtTransSlipNote.Text = invoiceSlipNote;
        }

        private void BtnExport_Quotation_Click(object sender, EventArgs e)
        {
            ExportTrans(TransType.Quotation, quotationDefaultName, GrdTransSearch[cTransSearchDocNo.Index, GrdTransSearch.CurrentRow.Index].EditedFormattedValue.ToString());
            LblTotalOwing.Visible = false;
            txtTransSlipNote.Text = quotationSlipNote;
        }

        private void BtnExport_Proforma_Click(object sender, EventArgs e)
        {
            ExportTrans(TransType.ProformaInvoice, proformaDefaultName, GrdTransSearch[cTransSearchDocNo.Index, GrdTransSearch.CurrentRow.Index].EditedFormattedValue.ToString());
            LblTotalOwing.Visible = false;
            txtTransSlipNote.Text = invoiceSlipNote;
        }

        private void BtnExport_SalesOrder_Click(object sender, EventArgs e)
        {
            ExportTrans(TransType.SalesOrder, "Sales Order   ", GrdTransSearch[cTransSearchDocNo.Index, GrdTransSearch.CurrentRow.Index].EditedFormattedValue.ToString());
            LblTotalOwing.Visible = false;
            txtTransSlipNote.Text = invoiceSlipNote;
        }

        /// <summary>
        /// Turns a stored document into a new, unsaved one of another type. The friendly name and
        /// the table of the source are read from transType before it is overwritten with the target
        /// type; reversing these lines would load from the target's table instead. The screen is
        /// cleared, the source rows are loaded from the original table, and the source's name and
        /// number are kept in exportTransType and exportTransNo with transState set to Add.
        /// </summary>
        private void ExportTrans(TransType exportTransType, string headerLabel, string relNo)
        {
            cQtySold.Visible = false;
            cQtyBO.Visible = false;

            string exportTransFriendlyType = GetFriendlyNameForTransType(transType, ": ");
            string originalTableName = GetTableNameFromTransType(transType);
            transType = exportTransType;
            transState = TransState.Add;
            LblNavBar_Title.Text = headerLabel;
            VoidCommonTransaction();
            LoadSelTrans(originalTableName, relNo);
            // The this. prefix is needed because the parameter exportTransType hides the field of
            // the same name. The field receives a string: the source's friendly name with its ': '
            // separator.
            this.exportTransType = exportTransFriendlyType;
            exportTransNo = relNo;
            PrepareScreenLayout(ScreenLayout.TransCommon);
        }
        #endregion

        #region Recurring Transactions

        /// <summary>
        /// Ends a recurring add or edit, so that the next document is a real one.
        /// </summary>
        private void EndRecurringTrans()
        {
            // Zeroing origRecurringTransID also makes the next AddRecurring call create a new
            // template instead of replacing the items of an old one.
            isRecurringTrans = false;
            origRecurringTransID = 0;
        }

        /// <summary>
        /// Starts a new recurring cash invoice. The normal cash invoice screen opens first, then
        /// the title and flags are set, so this title replaces any set during navigation.
        /// origRecurringTransID 0 makes AddRecurring create a new template.
        /// </summary>
        private void BtnRecurringTransChoose_CashInvoice_Click(object sender, EventArgs e)
        {
            GotoCashInvoice();
            LblNavBar_Title.Text = "Cash Invoice (Recurring)";
            isRecurringTrans = true;
            origRecurringTransID = 0;
        }

        private void BtnRecurringTransChoose_Account_Click(object sender, EventArgs e)
        {
            // Account invoices can only be set up as recurring when doAccountInvoices is on;
            // otherwise the click does nothing. Here the flags are set before navigating, unlike
            // the cash invoice handler.
            if (doAccountInvoices)
            {
                isRecurringTrans = true;
                origRecurringTransID = 0;
                GotoAccountInvoice();
                LblNavBar_Title.Text = "Account Invoice (Recurring)";
            }
        }

        /// <summary>
        /// Saves the screen as a recurring template through AddRecurring and then decides where the
        /// user goes next. On failure the error text from AddRecurring is shown in a red message,
        /// and the screen stays as it is.
        /// </summary>
        private void HandleRecurringOKButton()
        {
            int lastInsertedID = 0;
            string result = AddRecurring();

            // AddRecurring returns '|' plus the template's ID on success, for example '|42', or
            // the error message otherwise; the first character picks the branch.
            if (result[0].ToString() == "|")
            {
                lastInsertedID = Convert.ToInt32(result.Substring(1));
                // origRecurringTransID is 0 for a new template and holds the edited template's ID
                // otherwise, which picks the wording of the notification.
                if (origRecurringTransID == 0)
                    ShowNotification("New Recurring Transaction added.", string.Format("A Recurring Transaction was created for `{0}`",BtnTrans_ClientSearch.Text), NotificationColor.Green);
                else
                    ShowNotification("Recurring Transaction updated.", string.Format("A Recurring Transaction was updated for `{0}`", BtnTrans_ClientSearch.Text), NotificationColor.Green);
                
                Application.DoEvents();
                VoidCommonTransaction();
                // After a new template is added, an account invoice returns to client search for
                // the next entry, and a cash invoice stays on the cleared screen. The add path
                // does not call EndRecurringTrans, so isRecurringTrans stays set.
                if (transState == TransState.Add)
                {
                    if (transType == TransType.CreditInvoice)
                    {
                        PrepareScreenLayout(ScreenLayout.ClientSearch);
                        Application.DoEvents();
                        SearchForClients();
                    }
                }
                else if (transState == TransState.Edit)
                {
                    // Leaving an edit returns to the recurring list. State and flags are reset,
                    // and up to the 200 newest TransGroup 0 templates of the company are reloaded,
                    // without the client filter that LoadRecurringTransactions can add.
                    transType = TransType.Recurring;
                    transState = TransState.NA;
                    PrepareScreenLayout(ScreenLayout.TransSearch);
                    EndRecurringTrans();
                    string sqlCommand = string.Format("SELECT * FROM recurring WHERE TransGroup = 0 AND CompanyID = {0} ORDER BY `Date` DESC LIMIT 200;", companyID);
                    TxtTransSearch.Focus();
                    GrdTransSearch.Rows.Clear();
                    LoadPreviousTransactions(sqlCommand);

                    // Edit and Remove are offered only when the reloaded list has rows.
                    if (GrdTransSearch.RowCount > 0)
                    {
                        BtnNavBar_Edit.Visible = true;
                        BtnNavBar_Remove.Visible = true;
                    }
                    else
                    {
                        BtnNavBar_Edit.Visible = false;
                        BtnNavBar_Remove.Visible = false;
                    }
                }
            }
            else
            {
                tConnectionStatus.Stop();
                if (origRecurringTransID == 0)
                    ShowMessage("New Recurring Transaction failed", result, "&OK", string.Empty, true, false, false, MessageColor.Red);
                else
                    ShowMessage("Recurring Transaction update failed", result, "&OK", string.Empty, true, false, false, MessageColor.Red);
                tConnectionStatus.Start();
            }
        }

        /// <summary>
        /// Saves the current sales screen as a recurring template in recurring and recurring_items.
        /// All statements are collected into one multi-statement text and run once inside a
        /// transaction. For a new template the text holds an INSERT of the header key; for an edit
        /// it holds a DELETE of the old items. Then come one INSERT per item row and an UPDATE that
        /// fills the header. Most grid values are bound through AddCommandParam on the shared
        /// command. Returns '|' plus the template ID, or the error message.
        /// </summary>
        private string AddRecurring()
        {
            Cursor = Cursors.WaitCursor;
            int lastInsertedID = 0;
            StringBuilder sqlCommand = new StringBuilder();
            StringBuilder sqlOne = new StringBuilder();
            StringBuilder sqlMany = new StringBuilder();

            string transDescriptor = string.Empty;

            // Only cash and account invoices get a descriptor. These are the same two texts,
            // lower-cased, that ProcessRecurringTransactions compares against to choose the
            // invoice type.
            if (transType == TransType.CashInvoice)
                transDescriptor = "Cash Invoice";
            else if (transType == TransType.CreditInvoice)
                transDescriptor = "Account Invoice";

            if (origRecurringTransID == 0)
            {
                // A new template gets the next TransID within the company: MAX + 1, or 1 when the
                // company has none, because MAX over no rows is NULL. A highest ID of 41 gives 42.
                // This query runs before the transaction begins.
                cmmMySql.CommandText = string.Format("SELECT IFNULL(MAX(TransID) + 1, 1) FROM recurring WHERE CompanyID = {0}", companyID);
                lastInsertedID = Convert.ToInt32(cmmMySql.ExecuteScalar());
                // The header starts as only its key. The UPDATE at the end of the same batch fills
                // in the rest, so the insert and the update commit or roll back together.
                sqlCommand.AppendFormat("INSERT INTO recurring SET CompanyID = {0}, TransID = {1};\r\n", companyID, lastInsertedID);
            }
            else
            {
                // For an edit, the template being saved is the one selected in the list, held in
                // selTransID.
                lastInsertedID = selTransID;
            }

            MySqlTransaction myTrans = cnnMySql.BeginTransaction();
            cmmMySql.Connection = cnnMySql;
            cmmMySql.Transaction = myTrans;

            try
            {
                decimal totalCost = 0;
                // The shared parameter collection is emptied before this save adds its own
                // parameters.
                cmmMySql.Parameters.Clear();

                // Old item rows are removed before the grid rows are written again, so an edit
                // replaces the full item list rather than adding to it; a new header has none.
                if (origRecurringTransID > 0)
                    sqlCommand.AppendFormat("DELETE FROM recurring_items WHERE RelatedID = '{0}' AND CompanyID = {1};\r\n", origRecurringTransID, companyID);

                // Rows with an item code become full item rows. Rows with no code but with a
                // description and an empty IsProduct cell become text-only lines that hold just
                // the description. All other rows, such as blank ones, are skipped.
                foreach (DataGridViewRow row in GrdTrans.Rows)
                {
                    if (GrdTrans[cItemCode.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                    {
                        // The row index is appended to every parameter name so that each row's
                        // values stay distinct in the single collection. Row 3 binds @Qty3 and
                        // @Discount3, while the header's parameters carry no suffix.
                        string p = row.Index.ToString();

                        sqlMany.AppendFormat("INSERT INTO recurring_items SET RelatedID = '{0}', ", lastInsertedID.ToString());
                        sqlMany.AppendFormat("CompanyID = '{0}', ", companyID);
                        sqlMany.AppendFormat("Client_SupplierID = '{0}', ", clientID_Invoice);
                        sqlMany.AppendFormat("ProductID = {0}, ", AddCommandParam("@ProductID" + p, GrdTrans[cProductID.Index, row.Index].EditedFormattedValue.ToString()));
                        sqlMany.AppendFormat("SalesRep_User = {0}, ", AddCommandParam("@SalesRepUser" + p, isMultiUser ? currentUserName : string.Empty));
                        sqlMany.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        // IsProduct text such as 'True' is turned into a boolean before binding;
                        // other text is bound as it is.
                        sqlMany.AppendFormat("IsProduct = {0}, ", AddCommandParam("@IsProduct" + p, ToFlagParamValue(GrdTrans[cIsProduct.Index, row.Index].EditedFormattedValue.ToString())));
                        sqlMany.AppendFormat("ProductCode = '{0}', ", MySqlHelper.EscapeString(GrdTrans[cItemCode.Index, row.Index].EditedFormattedValue.ToString()));
                        sqlMany.AppendFormat("Description = '{0}', ", MySqlHelper.EscapeString(GrdTrans[cDescription.Index, row.Index].EditedFormattedValue.ToString()));
                        // Spaces are stripped from numeric cells before binding, so display text
                        // like '1 250.00' binds as '1250.00'.
                        sqlMany.AppendFormat("Qty = {0}, ", AddCommandParam("@Qty" + p, GrdTrans[cQty.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                        sqlMany.AppendFormat("QtyAvailable = {0}, ", AddCommandParam("@QtyAvailable" + p, GrdTrans[cQtyAvailable.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                        sqlMany.AppendFormat("Weight = {0}, ", AddCommandParam("@Weight" + p, GrdTrans[cWeight.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                        sqlMany.AppendFormat("UnitOfMeasure = '{0}', ", MySqlHelper.EscapeString(GrdTrans[cUOM.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));

                        // IBT rows end at TotalCost and store no discount, selling totals,
                        // promotion flag or VAT; every other type writes these pricing fields too.
                        if (transType == TransType.IBT)
                        {
                            sqlMany.AppendFormat("TotalCost = {0};\r\n", Convert.ToDecimal(GrdTrans[cCostPrice.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) * Convert.ToDecimal(GrdTrans[cQty.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                        }
                        else
                        {
                            // Discount is written only when the cell has text, so an empty
                            // discount leaves the column out of the insert.
                            if (GrdTrans[cDiscount.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                                sqlMany.AppendFormat("Discount = {0}, ", AddCommandParam("@Discount" + p, GrdTrans[cDiscount.Index, row.Index].EditedFormattedValue.ToString()));
                            // TotalCost is cost times quantity, for example 12.50 × 4 = 50.00, and
                            // the product is written straight into the text instead of being
                            // bound.
                            sqlMany.AppendFormat("TotalCost = {0}, ", Convert.ToDecimal(GrdTrans[cCostPrice.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) * Convert.ToDecimal(GrdTrans[cQty.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                            sqlMany.AppendFormat("OrigUnitPrice = {0}, ", AddCommandParam("@OrigUnitPrice" + p, GrdTrans[cOrigUnitPrice.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                            // confShowExcl tells whether the grid's total column excludes tax. If
                            // it does, the inclusive total is total plus tax, for example 100 + 15
                            // = 115. Otherwise the total already includes tax, and the exclusive
                            // total is total minus tax, for example 115 - 15 = 100.
                            if (confShowExcl)
                            {
                                sqlMany.AppendFormat("TotalSellingExcl = {0}, ", AddCommandParam("@TotalSellingExcl" + p, GrdTrans[cTotal.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                                sqlMany.AppendFormat("TotalSellingIncl = {0}, ", AddCommandParam("@TotalSellingIncl" + p, (Convert.ToDecimal(GrdTrans[cTotal.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) + Convert.ToDecimal(GrdTrans[cTotTax.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""))).ToString()));
                            }
                            else
                            {
                                sqlMany.AppendFormat("TotalSellingExcl = {0}, ", AddCommandParam("@TotalSellingExcl" + p, (Convert.ToDecimal(GrdTrans[cTotal.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) - Convert.ToDecimal(GrdTrans[cTotTax.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""))).ToString()));
                                sqlMany.AppendFormat("TotalSellingIncl = {0}, ", AddCommandParam("@TotalSellingIncl" + p, GrdTrans[cTotal.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                            }
                            sqlMany.AppendFormat("IsOnPromotion = {0}, ", AddCommandParam("@IsOnPromotion" + p, ToFlagParamValue(GrdTrans[cIsOnPromotion.Index, row.Index].EditedFormattedValue.ToString())));
                            sqlMany.AppendFormat("TotalVAT = {0};\r\n", AddCommandParam("@TotalVAT" + p, GrdTrans[cTotTax.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                        }
                        // totalCost sums cost times quantity over all coded rows and becomes the
                        // header's TotalCost; text-only lines add nothing.
                        totalCost = totalCost + Convert.ToDecimal(GrdTrans[cCostPrice.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) * Convert.ToDecimal(GrdTrans[cQty.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                    }
                    else if (string.IsNullOrEmpty(GrdTrans[cIsProduct.Index, row.Index].EditedFormattedValue.ToString()) & GrdTrans[cDescription.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                    {
                        sqlMany.AppendFormat("INSERT INTO recurring_items SET RelatedID = '{0}', ", lastInsertedID.ToString());
                        sqlMany.AppendFormat("CompanyID = '{0}', ", companyID);
                        sqlMany.AppendFormat("Client_SupplierID = '{0}', ", clientID_Invoice);
                        sqlMany.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        sqlMany.AppendFormat("Description = '{0}';\r\n", MySqlHelper.EscapeString(GrdTrans[cDescription.Index, row.Index].EditedFormattedValue.ToString()));
                    }
                }
                // Item statements follow the header INSERT or the item DELETE already in
                // sqlCommand, so an edit's old items are removed before the new ones are written.
                sqlCommand.Append(sqlMany.ToString());

                sqlOne.AppendFormat("CompanyID = '{0}', ", companyID);
                sqlOne.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                sqlOne.AppendFormat("ComputerName = {0}, ", AddCommandParam("@ComputerName", GetComputerName()));
                sqlOne.AppendFormat("SalesRep_User = {0}, ", AddCommandParam("@SalesRepUser", isMultiUser ? currentUserName : string.Empty));
                sqlOne.AppendFormat("Client_SupplierID = '{0}', ", clientID_Invoice);
                sqlOne.AppendFormat("Client_SupplierNumber = '{0}', ", MySqlHelper.EscapeString(Convert.ToString(clientNumber_Invoice)));
                sqlOne.AppendFormat("Client_SupplierName = '{0}', ", MySqlHelper.EscapeString(Convert.ToString(clientName_Invoice)));
                sqlOne.AppendFormat("SlipNote = '{0}', ", MySqlHelper.EscapeString(txtTransSlipNote.Text));
                sqlOne.AppendFormat("Custom1 = '{0}', ", MySqlHelper.EscapeString(txtCustom1.Text));
                sqlOne.AppendFormat("Custom2 = '{0}', ", MySqlHelper.EscapeString(txtCustom2.Text));
                sqlOne.AppendFormat("Custom3 = '{0}', ", MySqlHelper.EscapeString(txtCustom3.Text));
                sqlOne.AppendFormat("Custom4 = '{0}', ", MySqlHelper.EscapeString(txtCustom4.Text));
                sqlOne.AppendFormat("Custom5 = '{0}', ", MySqlHelper.EscapeString(txtCustom5.Text));
                sqlOne.AppendFormat("Custom6 = '{0}', ", MySqlHelper.EscapeString(txtCustom6.Text));
                sqlOne.AppendFormat("TransType = '{0}', ", transDescriptor);
                // TransGroup 0 is what the recurring list queries filter on, so templates saved
                // here appear in those lists.
                sqlOne.Append("TransGroup = 0, ");
                // The header totals come from the screen's total labels with spaces stripped,
                // while TotalCost comes from the sum built over the rows.
                sqlOne.AppendFormat("TotalCost = {0}, ", AddCommandParam("@TotalCost", totalCost.ToString().Replace(" ", "")));
                sqlOne.AppendFormat("TotalExcl = {0}, ", AddCommandParam("@TotalExcl", LblTrans_SubTotal.Text.Replace(" ", "")));
                sqlOne.AppendFormat("TotalVAT = {0}, ", AddCommandParam("@TotalVAT", LblTrans_TotalVat.Text.Replace(" ", "")));
                sqlOne.AppendFormat("TotalIncl = {0}, ", AddCommandParam("@TotalIncl", LblTrans_Total.Text.Replace(" ", "")));
                // Only account invoices carry a statement note, stored with an 'INV - ' prefix, so
                // 'Monthly fee' becomes 'INV - Monthly fee'.
                if (transType == TransType.CreditInvoice)
                    sqlOne.AppendFormat("StatementNote = 'INV - {0}', ", MySqlHelper.EscapeString(txtFlyOutStatementNote.Text));
                // DeliveryAddress comes last and has no trailing comma, because sqlOne is placed
                // whole between SET and WHERE.
                sqlOne.AppendFormat("DeliveryAddress = '{0}'", MySqlHelper.EscapeString(txtDeliveryAddress.Text));
 
                sqlCommand.AppendFormat("UPDATE recurring SET {0} WHERE TransID = {1} AND CompanyID = {2};\r\n", sqlOne.ToString(), lastInsertedID, companyID);
              
                // One ExecuteNonQuery runs the whole batch with the parameters of every row and of
                // the header.
                cmmMySql.CommandText = sqlCommand.ToString();
                cmmMySql.ExecuteNonQuery();
                myTrans.Commit();

                return "|" + lastInsertedID.ToString();
            }
            catch (Exception err1)
            {
                // On failure the reader is closed if it is still open, the batch is rolled back
                // and the parameters are dropped. The error text, with quotes turned into
                // backticks, is then written into the SlipNote of header lastInsertedID and
                // returned. If writing that note throws a MySqlException, one more try is made
                // with the new error, and that message is returned instead.
                if (!drMySql.IsClosed)
                    drMySql.Close();
                myTrans.Rollback();
                cmmMySql.Parameters.Clear();
                try
                {
                    cmmMySql.CommandText = string.Format("UPDATE recurring SET SlipNote = '{0}' WHERE TransID = {1} AND CompanyID = {2}", err1.Message.Replace("'", "`"), lastInsertedID, companyID);
                    cmmMySql.ExecuteNonQuery();
                    return err1.Message;
                }
                catch (MySqlException err2)
                {
                    cmmMySql.CommandText = string.Format("UPDATE recurring SET SlipNote = '{0}' WHERE TransID = {1} AND CompanyID = {2}", err2.Message.Replace("'", "`"), lastInsertedID, companyID);
                    try
                    {
                        cmmMySql.ExecuteNonQuery();
                    }
                    catch (MySqlException)
                    {
                    }
                    return err2.Message;
                }
            }
            finally
            {
                // The buffers and parameters are cleared on every exit, including the returns
                // inside the catch.
                Cursor = Cursors.Default;
                cmmMySql.Parameters.Clear();
                sqlOne.Clear();
                sqlMany.Clear();
                sqlCommand.Clear();
            }
        }

        private string AddCommandParam(string name, object value)
        {
            cmmMySql.Parameters.AddWithValue(name, value);
            return name;
        }

        /// <summary>
        /// Returns a boolean when the text parses as one, such as 'True' or 'false' in any case.
        /// Otherwise it returns the text unchanged, so a non-boolean cell still binds as its
        /// string.
        /// </summary>
        private static object ToFlagParamValue(string value)
        {
            bool flag;
            if (bool.TryParse(value, out flag))
                return flag;
            return value;
        }

        /// <summary>
        /// Opens the recurring template list: the screen is cleared, no template is selected, and
        /// the nav bar offers Next and Remove. When a client is chosen, the list is narrowed to
        /// that client's templates and the search box gets the first ten characters of the client
        /// button's text, so 'ABCDEFGHIJKL' becomes 'ABCDEFGHIJ'. Otherwise the box is emptied. At
        /// most the 200 newest templates by Date are loaded.
        /// </summary>
        private void LoadRecurringTransactions()
        {
            VoidCommonTransaction();
            selTransID = 0;
            BtnTransSearchSelection.Image = null;
            BtnTransSearchSelection.TextAlign = ContentAlignment.MiddleRight;
            BtnTransSearchSelection.Text = "Recurring Transactions";
            BtnTransSearchSelection.FlatAppearance.BorderSize = 0;

            string filterFromTransButton = string.Empty;

            if (clientID_Invoice > 0)
            {
                // The length check comes before Substring because Substring(0, 10) throws on
                // shorter text.
                if (BtnTrans_ClientSearch.Text.Length >= 10)
                    TxtTransSearch.Text = BtnTrans_ClientSearch.Text.Substring(0, 10);
                else
                    TxtTransSearch.Text = BtnTrans_ClientSearch.Text;
                filterFromTransButton = string.Format("AND Client_SupplierID = {0}", clientID_Invoice);
            }
            else
                TxtTransSearch.Text = string.Empty;

            PrepareScreenLayout(ScreenLayout.TransSearch);
            BtnNavBar_Next.Image = Resources.Next;
            BtnNavBar_Next.Text = "Next";
            BtnNavBar_Next.Visible = true;
            BtnNavBar_Remove.Visible = true;
            PrepareSearchScreen();
            GrdTransSearch.Rows.Clear();
            // The client filter, when there is one, is placed right after the company condition,
            // and an empty filter leaves the query unchanged.
            string sqlCommand = string.Format("SELECT * FROM recurring WHERE TransGroup = 0 AND CompanyID = {0} {1} ORDER BY `Date` DESC LIMIT 200;", companyID, filterFromTransButton);
            TxtTransSearch.Focus();
            LoadPreviousTransactions(sqlCommand);
        }

        private void RemoveSelectedRecurring()
        {
            if (GrdTransSearch.RowCount > 0)
            {
                tConnectionStatus.Stop();
                string selRecPinTransID = GrdTransSearch.SelectedRows[0].Cells["cTransSearchDocNo"].Value.ToString();
                MessageReturn result = ShowMessage("Confirm Removal of Recurring Transaction", "This will remove the selected Recurring Transaction from the database.", "&Proceed", "&Cancel", true, true, false, MessageColor.Blue);
                tConnectionStatus.Start();

                if (result == MessageReturn.OK)
                {
                    cmmMySql.Parameters.Clear();
                    cmmMySql.Parameters.AddWithValue("@RecTransID", selRecPinTransID);
                    cmmMySql.CommandText = string.Format("DELETE FROM recurring WHERE TransID = @RecTransID AND CompanyID = {0};DELETE FROM recurring_items WHERE RelatedID = @RecTransID AND CompanyID = {0};", companyID);
                    try
                    {
                        cmmMySql.ExecuteNonQuery();
                    }
                    finally
                    {
                        cmmMySql.Parameters.Clear();
                    }
                    // The row is removed only after the delete succeeded, and the first remaining
                    // row then becomes current.
                    GrdTransSearch.Rows.RemoveAt(GrdTransSearch.SelectedRows[0].Index);
                    if (GrdTransSearch.RowCount > 0)
                        GrdTransSearch.CurrentCell = GrdTransSearch[0, 0];
                }
            }
        }

        /// <summary>
        /// Turns each ticked template in the list into a real invoice. For each one the screen is
        /// cleared, the template is loaded from recurring by its number, and AddTransaction saves
        /// it as a cash or account invoice. The type comes from the text in the row's
        /// cTransSearchTotDue cell, compared in lower case. Account invoices then go through
        /// PrintRecurring with the new ID, and cash invoices do not. Rows with any other text are
        /// skipped. A result that does not start with '|' counts as a failure, and the loop goes
        /// on.
        /// </summary>
        private void ProcessRecurringTransactions()
        {
            int failCount = 0;
            tConnectionStatus.Stop();
            MessageReturn result = ShowMessage("Confirm Processing", "Do you want to process the selected transactions?", "&Yes", "&No", true, true, false, MessageColor.Blue);
            tConnectionStatus.Start();

            if (result == MessageReturn.OK)
            {
                foreach (DataGridViewRow row in GrdTransSearch.Rows)
                {
                    // The check cell's edited value is cast to bool, so unticked rows are passed
                    // over.
                    if ((bool)GrdTransSearch[cTransSearchCheck.Index, row.Index].EditedFormattedValue)
                    {
                        VoidCommonTransaction();
                        selTransID = Convert.ToInt32(GrdTransSearch[cTransSearchDocNo.Index, row.Index].EditedFormattedValue.ToString());
                        if (GrdTransSearch[cTransSearchTotDue.Index, row.Index].EditedFormattedValue.ToString().ToLower() == "cash invoice")
                        {
                            // transState is set to Add before loading so that the loaded template
                            // is saved as a new invoice.
                            transState = TransState.Add;
                            int tempClientID = Convert.ToInt32(GrdTransSearch[cTransSearchClientID.Index, row.Index].EditedFormattedValue.ToString());
                            LoadSelTrans("recurring", selTransID.ToString());
                            string addResult = AddTransaction(TransType.CashInvoice);
                            if (addResult[0].ToString() != "|")
                            {
                                failCount++;    
                            }
                        }
                        else if (GrdTransSearch[cTransSearchTotDue.Index, row.Index].EditedFormattedValue.ToString().ToLower() == "account invoice")
                        {
                            transState = TransState.Add;
                            int tempClientID = Convert.ToInt32(GrdTransSearch[cTransSearchClientID.Index, row.Index].EditedFormattedValue.ToString());
                            LoadSelTrans("recurring", selTransID.ToString());
                            string addResult = AddTransaction(TransType.CreditInvoice);
                            if (addResult[0].ToString() != "|")
                            {
                                failCount++;
                                // A failed account invoice skips printing because there is no new
                                // ID to print.
                                continue;
                            }
                            int lastInsertedID = Convert.ToInt32(addResult.Substring(1));
                            PrintRecurring(TransType.CreditInvoice, lastInsertedID, tempClientID);
                        }
                    }
                }
                // The last document loaded is cleared, so it does not stay on the sales screen.
                VoidCommonTransaction();
                selTransID = 0;
                transType = TransType.Recurring;
                // Both outcomes use a green notification; only the title gives the failure count,
                // for example 'with 2 failures'.
                if (failCount == 0) 
                    ShowNotification("Recurring process completed", string.Empty, NotificationColor.Green);
                else
                    ShowNotification(string.Format("Recurring process completed but with {0} failures", failCount), string.Empty, NotificationColor.Green);
            }
        }

        /// <summary>
        /// Looks up the after-save settings for the type and runs each in turn through
        /// DoAfterRecurringAction, passing the new invoice ID and the client. Each setting name is
        /// parsed case-insensitively into the afterTrans field. Any exception is shown in a message
        /// and not rethrown, so the processing loop that calls this continues with the next
        /// template.
        /// </summary>
        private void PrintRecurring(TransType transType, int lastInsertID, int clientID)
        {
            try
            {
                string reportToPrint = string.Empty;
                string fromCommandSection = string.Empty;
                string fromTransTable = string.Empty;
                List<string> afterTransCollection = new List<string>();

                GetPrintSettingsForTransType(transType, out reportToPrint, out fromCommandSection, out fromTransTable, out afterTransCollection);

                foreach (string afterTransSetting in afterTransCollection)
                {
                    Enum.TryParse(afterTransSetting, true, out afterTrans);
                    DoAfterRecurringAction(transType, afterTrans, lastInsertID, clientID);
                }   
            }
            catch (Exception err)
            {
                tConnectionStatus.Stop();
                ShowMessage("Problem printing document", err.Message, "&OK", string.Empty, true, false, false, MessageColor.Blue);
                tConnectionStatus.Start();
            }
        }

        /// <summary>
        /// Runs one after-save action for an invoice created from a recurring run: the actions of
        /// an ordinary save, except going back to the main menu.
        /// </summary>
        private void DoAfterRecurringAction(TransType transType, AfterTrans afterTrans, int transID, int clientID)
        {
            if (afterTrans != AfterTrans.gotoMainMenu)
                DoAfterTransAction(transType, afterTrans, transID, clientID);
        }
        #endregion
    }
}
