/*
 * Records account payments to a supplier against the purchase documents ticked in GrdTransSearch,
 * and edits a product or service record. DoTrans_AccPayment opens a MySQL transaction and binds
 * the shared command cmmMySql to it. It then calls AddPayment to insert payment rows and lower the
 * supplier's TotalDue, and UpdateRelPaymentID to add paid amounts and the payment's TransID to
 * each ticked invoice, debit note or journal. It commits at the end, or rolls back when an
 * exception is raised. The item-details handlers keep cost, markup, selling price and
 * VAT-inclusive price in step as each field is left. CheckForDuplicateItem sets LblItemExist,
 * which HandelItemDetailsOKButton reads before saving.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Program
{
    public partial class FrmMain : Form
    {
        #region Grids

        // grid events
        private void GrdPayments_Enter(object sender, EventArgs e)
        {
            // While the payments grid has focus, selected rows use an orange highlight.
            // GrdPayments_Leave puts back the colours held in origAltColor and origColor.
            GrdPayments.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
            GrdPayments.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
        }

        private void GrdPayments_Leave(object sender, EventArgs e)
        {
            GrdPayments.AlternatingRowsDefaultCellStyle.SelectionBackColor = origAltColor;
            GrdPayments.RowsDefaultCellStyle.SelectionBackColor = origColor;
        }

        /// <summary>
        /// Adds up the amount column from EditedFormattedValue, so an amount still being typed in a
        /// cell is counted. Spaces are removed before Convert.ToDecimal, blank cells are skipped,
        /// and text that cannot be parsed throws. Example: cells "1 250.00", "" and "300" give
        /// 1550.00.
        /// </summary>
        private decimal CalcTotPaid()
        {
            var totPaid = default(decimal);
            foreach(DataGridViewRow dr in GrdPayments.Rows)
            {
                if (GrdPayments[cPaymentsAmountPaid.Index, dr.Index].EditedFormattedValue.ToString().Length > 0)
                    totPaid += System.Convert.ToDecimal(GrdPayments[cPaymentsAmountPaid.Index, dr.Index].EditedFormattedValue.ToString().Replace(" ", ""));
            }

            return totPaid;
        }

        /// <summary>
        /// Counts the payment rows whose amount is above zero. Blank cells are skipped, as in
        /// CalcTotPaid.
        /// </summary>
        private int CountPaymentMethodsUsed()
        {
            var count = 0;
            foreach(DataGridViewRow dr in GrdPayments.Rows)
            {
                // Counts only amounts above zero, so zero and negative rows are left out.
                // DoTrans_AccPayment instead tests for non-zero when it picks rows to record.
                if (GrdPayments[cPaymentsAmountPaid.Index, dr.Index].EditedFormattedValue.ToString().Length > 0 && System.Convert.ToDecimal(GrdPayments[cPaymentsAmountPaid.Index, dr.Index].EditedFormattedValue.ToString().Replace(" ", "")) > 0)
                    count += 1;
            }

            return count;
        }

        /// <summary>
        /// Returns "|" followed by the last TransID that AddPayment created once the transaction
        /// commits, or the exception message after a rollback. Callers tell the two apart by the
        /// leading pipe. The branches depend on whether any document is ticked, and on whether the
        /// amount paid is above, equal to or below the total due.
        /// </summary>
        private string DoTrans_AccPayment(int purchaseID)
        {
            // Use SQL transactions (Try, Commit & Catch) when accessing the database
            var LastInsertID = 0;

            // The transaction lives on mySqlConnection, which must already be open.
            MySqlTransaction MySqlTransAccPayment = mySqlConnection.BeginTransaction();
            // AddPayment and UpdateRelPaymentID do not set a transaction of their own. Binding
            // cmmMySql here makes every statement they run part of this transaction.
            cmmMySql.Connection = mySqlConnection;
            cmmMySql.Transaction = MySqlTransAccPayment;

            try {
                // The total due is read back from the label text with its spaces removed, so the
                // label must hold a plain number.
                var totDue = System.Convert.ToDecimal(LblTransSearchTotDue.Text.Replace(" ", ""));
                var totPaid = CalcTotPaid();
                // traceTotPaid is a running balance that is spent down across the ticked documents
                // in the underpayment branch.
                var traceTotPaid = totPaid;

                var transWhereConcat = default(decimal);
                var transType = string.Empty;
                var relID = 0;

                // get total credit
                var totCredit = 0;
                var totalCreditPurchTrans = default(decimal);
                // totCredit ends as the number of ticked documents. totalCreditPurchTrans is the
                // sum of their negative dues, which is zero or less. Example: ticked dues of 100,
                // -30 and 200 give totCredit 3 and totalCreditPurchTrans -30.
                foreach(DataGridViewRow dr in GrdTransSearch.Rows)
                {
                    if ((bool)GrdTransSearch[cTransSearchCheck.Index, dr.Index].EditedFormattedValue)
                    {
                        totCredit += 1;

                        var totPurchaseDue = System.Convert.ToDecimal(GrdTransSearch[cTransSearchTotDue.Index, dr.Index].Value.ToString().Replace(" ", ""));
                        if (totPurchaseDue < 0)
                            totalCreditPurchTrans += totPurchaseDue;
                    }
                }

                // Taken when at least one document is ticked. Otherwise the else branch records
                // payments that are not linked to any document.
                if (totCredit > 0)
                {
                    if (totPaid >= totDue)
                    {
                        if (totPaid > totDue)
                            // Perform the following if the TotPaid is bigger than the TotDue
                        {
                            // Example: 500 paid against 450 due gives a difference of 50.
                            var diff = totPaid - totDue;

                            // filter the transaction numbers paid from all the familiar transactions
                            var transNumberPaid = string.Empty;
                            if (GrdTransSearch.RowCount > 0)
                            {
                                foreach(DataGridViewRow dr in GrdTransSearch.Rows)
                                {
                                    // Builds a list such as "12, 15, " with a trailing separator.
                                    // AddPayment stores it in TransNumbersPaid.
                                    if ((bool)GrdTransSearch[cTransSearchCheck.Index, dr.Index].EditedFormattedValue)
                                        transNumberPaid = transNumberPaid + GrdTransSearch[cTransSearchDocNo.Index, dr.Index].EditedFormattedValue + ", ";
                                }

                                foreach(DataGridViewRow dr in GrdPayments.Rows)
                                {
                                    // Records a single payment for exactly totDue. It uses the
                                    // method of the first row with a non-zero amount, and the
                                    // break stops after that one insert. Example: Cash 300 and
                                    // Card 200 against 450 due record one Cash payment of 450.
                                    if (
                                        GrdPayments[cPaymentsAmountPaid.Index, dr.Index].EditedFormattedValue.ToString().Length > 0 && System.Convert.ToDecimal(GrdPayments[cPaymentsAmountPaid.Index, dr.Index].EditedFormattedValue.ToString().Replace(" ", "")) != 0)
                                        // perform the following operation which has payment details
                                    {
                                        LastInsertID = AddPayment(purchaseID, totDue, GrdPayments[cPaymentsPaymentMethod.Index, dr.Index].EditedFormattedValue.ToString(), transNumberPaid);
                                        break;
                                    }
                                }

                                // update RelPaymentID field for INV, DN, JNL trans with the new payment id
                                foreach(DataGridViewRow dr in GrdTransSearch.Rows)
                                {
                                    // Because the payment covers everything, each ticked document
                                    // gets its full due added to TotalPaid and is linked to the
                                    // new payment's TransID.
                                    if ((bool)GrdTransSearch[cTransSearchCheck.Index, dr.Index].EditedFormattedValue)
                                    {
                                        transWhereConcat = System.Convert.ToDecimal(GrdTransSearch[cTransSearchTotDue.Index, dr.Index].Value.ToString().Replace(" ", ""));
                                        transType = GrdTransSearch[cTransSearchTransType.Index, dr.Index].EditedFormattedValue.ToString();
                                        relID = System.Convert.ToInt32(GrdTransSearch[cTransSearchDocNo.Index, dr.Index].EditedFormattedValue);

                                        UpdateRelPaymentID(LastInsertID, transType, relID, transWhereConcat);
                                    }
                                }
                            }

                            // stop 'tConnectionStatus' timer so as to give user adequate time to read the message before the
                            // connection test starts again (screen only refreshing when the timer elapsesm and then starts)
                            tConnectionStatus.Stop();
                            var msgRtn = ShowMessage("Difference of " + diff.ToString(), "Would you like to give this amount back to the client as change, \nor let this amount show as a credit on the client's account?", "Give change", "Credit acc.", true, true, false, MessageColor.Blue);
                            tConnectionStatus.Start();

                            // The "give change" outcome only relabels the total area to show the
                            // difference as change. No further database row is written on this
                            // path.
                            if (msgRtn == MessageReturn.OK)
                            {
                                LblSubTotal_Label.Visible = false;
                                LblTrans_SubTotal.Visible = false;
                                LblTotVAT_Label.Visible = false;
                                LblTrans_TotalVat.Visible = false;
                                LblTotal_Label.Text = TotDueLabel_Change;
                                LblTrans_Total.Text = diff.ToString();
                            }
                            else if (msgRtn == MessageReturn.Cancel)
                            {
                                // The other outcome inserts a second payment of the difference,
                                // with no document list. AddPayment lowers the supplier's TotalDue
                                // by this amount as well, so the excess stays on the account.
                                transNumberPaid = string.Empty;

                                // filter the transaction numbers paid from all the familiar transactions
                                foreach(DataGridViewRow dr in GrdTransSearch.Rows)
                                {
                                    if ((bool)GrdTransSearch[cTransSearchCheck.Index, dr.Index].EditedFormattedValue)
                                        transNumberPaid = transNumberPaid + GrdTransSearch[cTransSearchDocNo.Index, dr.Index].EditedFormattedValue + ", ";
                                }

                                foreach(DataGridViewRow dr in GrdPayments.Rows)
                                {
                                    // perform the following operation which has payment details
                                    if (GrdPayments[cPaymentsAmountPaid.Index, dr.Index].EditedFormattedValue.ToString().Length > 0 && System.Convert.ToDecimal(GrdPayments[cPaymentsAmountPaid.Index, dr.Index].EditedFormattedValue.ToString().Replace(" ", "")) != 0)
                                    {
                                        LastInsertID = AddPayment(purchaseID, diff, GrdPayments[cPaymentsPaymentMethod.Index, dr.Index].EditedFormattedValue.ToString(), string.Empty);
                                        break;
                                    }
                                }
                            }
                        }
                        // Perform the following if the TotPaid matches exactly the TotDue (i.e. perfectly)
                        else
                        {
                            // On an exact match each non-zero payment row becomes its own payment,
                            // carrying its own amount and the full document list. LastInsertID
                            // keeps the last TransID, so the documents below are linked to that
                            // payment alone. Example: Cash 300 plus Card 150 against 450 due
                            // inserts two payments, and the documents link to the Card one.
                            var transNumberPaid = string.Empty;
                            foreach(DataGridViewRow dr in GrdTransSearch.Rows)
                            {
                                if ((bool)GrdTransSearch[cTransSearchCheck.Index, dr.Index].EditedFormattedValue)
                                    transNumberPaid = transNumberPaid + GrdTransSearch[cTransSearchDocNo.Index, dr.Index].EditedFormattedValue + ", ";
                            }

                            foreach(DataGridViewRow dr in GrdPayments.Rows)
                            {
                                if (
                                    GrdPayments[cPaymentsAmountPaid.Index, dr.Index].EditedFormattedValue.ToString().Length > 0 && System.Convert.ToDecimal(GrdPayments[cPaymentsAmountPaid.Index, dr.Index].EditedFormattedValue.ToString().Replace(" ", "")) != 0)
                                    LastInsertID = AddPayment(
                                        purchaseID, System.Convert.ToDecimal(GrdPayments[cPaymentsAmountPaid.Index, dr.Index].EditedFormattedValue.ToString().Replace(" ", "")), GrdPayments[cPaymentsPaymentMethod.Index, dr.Index].EditedFormattedValue.ToString(), transNumberPaid);
                            }

                            // update RelPaymentID field for INV, DN, JNL trans with the new payment id
                            foreach(DataGridViewRow dr in GrdTransSearch.Rows)
                            {
                                // Each ticked document is marked with its full due, because the
                                // payments cover the total exactly.
                                if ((bool)GrdTransSearch[cTransSearchCheck.Index, dr.Index].EditedFormattedValue)
                                {
                                    transWhereConcat = System.Convert.ToDecimal(GrdTransSearch[cTransSearchTotDue.Index, dr.Index].Value.ToString().Replace(" ", ""));
                                    transType = GrdTransSearch[cTransSearchTransType.Index, dr.Index].EditedFormattedValue.ToString();
                                    relID = System.Convert.ToInt32(GrdTransSearch[cTransSearchDocNo.Index, dr.Index].EditedFormattedValue);

                                    UpdateRelPaymentID(LastInsertID, transType, relID, transWhereConcat);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Perform the following if the TotPaid is less than the TotDue
                        var transNumberPaid = string.Empty;
                        // As in the exact-match branch, every non-zero payment row is inserted
                        // separately and LastInsertID ends on the last one.
                        foreach(DataGridViewRow dr in GrdTransSearch.Rows)
                        {
                            if ((bool)GrdTransSearch[cTransSearchCheck.Index, dr.Index].EditedFormattedValue)
                                transNumberPaid = transNumberPaid + GrdTransSearch[cTransSearchDocNo.Index, dr.Index].EditedFormattedValue + ", ";
                        }

                        foreach(DataGridViewRow dr in GrdPayments.Rows)
                        {
                            if (
                                GrdPayments[cPaymentsAmountPaid.Index, dr.Index].EditedFormattedValue.ToString().Length > 0 && System.Convert.ToDecimal(GrdPayments[cPaymentsAmountPaid.Index, dr.Index].EditedFormattedValue.ToString().Replace(" ", "")) != 0)
                                LastInsertID = AddPayment(
                                    purchaseID, System.Convert.ToDecimal(GrdPayments[cPaymentsAmountPaid.Index, dr.Index].EditedFormattedValue.ToString().Replace(" ", "")), GrdPayments[cPaymentsPaymentMethod.Index, dr.Index].EditedFormattedValue.ToString(), transNumberPaid);
                        }

                        // for 'leftPaid', include the value of 'total credit'
                        traceTotPaid -= totalCreditPurchTrans;

                        // relate the payment to each checked transaction
                        foreach(DataGridViewRow dr in GrdTransSearch.Rows)
                        {
                            // Spreads the money across the ticked documents in grid order.
                            // Example: 150 paid with ticked dues 100, -30 and 200 starts at 180
                            // once the 30 credit is added. The first invoice gets 100, leaving 80.
                            // The credit row gets -30, which is written as +30, and the balance
                            // stays 80. The last invoice gets the remaining 80, leaving 0.
                            if ((bool)GrdTransSearch[cTransSearchCheck.Index, dr.Index].EditedFormattedValue)
                            {
                                transWhereConcat = System.Convert.ToDecimal(GrdTransSearch[cTransSearchTotDue.Index, dr.Index].Value.ToString().Replace(" ", ""));
                                transType = GrdTransSearch[cTransSearchTransType.Index, dr.Index].EditedFormattedValue.ToString();
                                relID = System.Convert.ToInt32(GrdTransSearch[cTransSearchDocNo.Index, dr.Index].EditedFormattedValue);

                                // take payment given value and gradually deduct the transactions' values
                                var amt = default(decimal);
                                // amt is the smaller of the remaining balance and the document's
                                // due. The balance never falls below zero, so a credit row's
                                // negative due is used in full even after the money runs out.
                                if (traceTotPaid > transWhereConcat)
                                    amt = transWhereConcat;
                                else
                                    amt = traceTotPaid;

                                // insert payment relation ids for INV, DN & JNL
                                if (amt != 0)
                                    UpdateRelPaymentID(LastInsertID, transType, relID, amt);

                                // deduct value from the given value (if transaction's value is more than 0) to continue the "for" loop
                                if (transWhereConcat > 0)
                                {
                                    // Only positive dues reduce the balance. Credits were already
                                    // added at the start, so subtracting them here would count
                                    // them a second time.
                                    if (traceTotPaid > transWhereConcat)
                                        traceTotPaid -= transWhereConcat;
                                    else
                                        traceTotPaid = 0;
                                }

                            }
                        }
                    }
                }
                else
                {
                    // With no ticked documents, each non-zero row is recorded as a separate
                    // payment with PurchasesID 0 and an empty document list. AddPayment still
                    // lowers the supplier's TotalDue.
                    foreach(DataGridViewRow dr in GrdPayments.Rows)
                    {
                        if (
                            GrdPayments[cPaymentsAmountPaid.Index, dr.Index].EditedFormattedValue.ToString().Length > 0 && System.Convert.ToDecimal(GrdPayments[cPaymentsAmountPaid.Index, dr.Index].EditedFormattedValue.ToString().Replace(" ", "")) != 0)
                            LastInsertID = AddPayment(
                                0, System.Convert.ToDecimal(GrdPayments[cPaymentsAmountPaid.Index, dr.Index].EditedFormattedValue.ToString().Replace(" ", "")), GrdPayments[cPaymentsPaymentMethod.Index, dr.Index].EditedFormattedValue.ToString(), string.Empty);
                    }
                }

                // All payment inserts, supplier balance changes and document updates become
                // permanent together at this point.
                MySqlTransAccPayment.Commit();
            }
            catch (Exception ex) {
                // Undoes every statement run through the transaction in this call.
                MySqlTransAccPayment.Rollback();
                // Writes the exception message into SupplierName of the payment whose TransID is
                // LastInsertID, which is 0 if nothing was inserted yet. If that UPDATE raises a
                // MySqlException, the inner handler repeats it with apostrophes turned into
                // backticks and returns that second message. Any other failure propagates to the
                // caller.
                try {
                    cmmMySql.Parameters.Clear();
                    cmmMySql.Parameters.AddWithValue("@SupplierName", ex.Message);
                    cmmMySql.CommandText = "UPDATE payments SET SupplierName = @SupplierName WHERE IsForAccount = 1 AND TransID = " + LastInsertID + " AND CompanyID = " + companyID;
                    cmmMySql.ExecuteNonQuery();
                    cmmMySql.Parameters.Clear();

                    return ex.Message;
                }
                catch (MySqlException exc) {
                    cmmMySql.Parameters.Clear();
                    cmmMySql.Parameters.AddWithValue("@SupplierName", exc.Message.Replace("'", "`"));
                    cmmMySql.CommandText = "UPDATE payments SET SupplierName = @SupplierName WHERE IsForAccount = 1 AND TransID = " + LastInsertID + " AND CompanyID = " + companyID;
                    cmmMySql.ExecuteNonQuery();
                    cmmMySql.Parameters.Clear();

                    return exc.Message;
                }
            }

            // Example: a successful run whose last payment got TransID 42 returns "|42".
            return "|" + LastInsertID.ToString();
        }

        /// <summary>
        /// Must run while cmmMySql is bound to an open transaction, since it reads the next TransID
        /// and then writes with it. Reads supplierID_Payment, supplierName_Payment,
        /// supplierNumber_Payment, isMultiUser, currentUserName and txtPaymentStatementNote from
        /// the form. Returns the TransID it created.
        /// </summary>
        private int AddPayment(int PurchasesID, decimal Amount, string PaymentMethod, string transNumberPaid)
        {
            // MySQL query to add new payment
            var query = new System.Text.StringBuilder();
            var statements = new System.Text.StringBuilder();

            // The next TransID is counted per company among account payments. If payments 1 to 41
            // exist the result is 42, and if there are none MAX gives NULL and IFNULL turns that
            // into 1. FOR UPDATE asks MySQL to lock the rows read for the running transaction.
            cmmMySql.CommandText = "SELECT IFNULL(MAX(TransID) + 1, 1) FROM payments WHERE IsForAccount = 1 AND CompanyID = " + companyID + " FOR UPDATE";
            var newTransID = System.Convert.ToInt32(cmmMySql.ExecuteScalar());
            // The INSERT creates the row with its key columns only. The UPDATE built below fills
            // in the rest of that row, found by the same TransID, company and IsForAccount flag.
            statements.AppendFormat("INSERT INTO payments SET CompanyID = {0}, TransID = {1}, IsForAccount = 1;\r\n", companyID, newTransID);
            query.AppendFormat("CompanyID = '{0}', ", companyID);
            query.AppendFormat("PurchasesID = '{0}', ", PurchasesID);
            query.AppendFormat("SupplierID = '{0}', ", supplierID_Payment);
            // Stores the local machine time in MySQL's date-time text form.
            query.AppendFormat("Date = '{0}', ", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            query.Append("SupplierName = @SupplierName, ");
            query.Append("SupplierNumber = @SupplierNumber, ");
            // The amount is written straight into the SQL text. The supplier update below uses the
            // same text.
            query.AppendFormat("AmountPaid = {0}, ", Amount.ToString());
            query.Append("PaymentMethod = @PaymentMethod, ");
            query.Append("TransNumbersPaid = @TransNumbersPaid, ");
            query.Append("IsForAccount = 1, ");

            // The payment method is compared without regard to case, so "discount" and "Discount"
            // both set IsForDiscount. The same test replaces the user's statement note with a
            // fixed one.
            if (string.Compare(PaymentMethod, "discount", true) == 0)
                query.Append("IsForDiscount = 1, ");

            query.Append("`User` = @User, ");

            if (string.Compare(PaymentMethod, "discount", true) == 0)
                query.Append("StatementNote = 'PMNT - Discount'");
            else
                query.Append("StatementNote = @StatementNote");

            statements.AppendFormat("UPDATE payments SET {0} WHERE IsForAccount = 1 AND TransID = {1} AND CompanyID = {2};\r\n", query.ToString(), newTransID, companyID);

            // The supplier's balance falls by Amount, and the last payment and last transaction
            // dates are set to the server's current time.
            statements.AppendFormat("UPDATE suppliers SET TotalDue = TotalDue - {0}, LastPaymentDate = NOW(), LastTransDate = NOW() WHERE SupplierID = {1} AND CompanyID = {2}", Amount.ToString(), supplierID_Payment, companyID);

            cmmMySql.Parameters.Clear();
            cmmMySql.Parameters.AddWithValue("@SupplierName", supplierName_Payment);
            cmmMySql.Parameters.AddWithValue("@SupplierNumber", supplierNumber_Payment);
            cmmMySql.Parameters.AddWithValue("@PaymentMethod", PaymentMethod);
            cmmMySql.Parameters.AddWithValue("@TransNumbersPaid", transNumberPaid);
            // The user name is stored only in multi-user mode and is left empty otherwise.
            cmmMySql.Parameters.AddWithValue("@User", isMultiUser ? currentUserName : string.Empty);
            cmmMySql.Parameters.AddWithValue("@StatementNote", "PMNT - " + txtPaymentStatementNote.Text);

            // All three statements go to the server as one command text, separated by semicolons,
            // and run in that order.
            cmmMySql.CommandText = statements.ToString();
            cmmMySql.ExecuteNonQuery();
            // Parameters are cleared so later callers of the shared command start with none.
            cmmMySql.Parameters.Clear();
            return newTransID;
        }

        /// <summary>
        /// Adds Amount to TotalPaid of the document table chosen by TransType: INV, DN or JNL. It
        /// then appends LastInsertID to that document's RelPaymentIDs. RelatedID is the document
        /// number taken from the grid, matched against TransID.
        /// </summary>
        private void UpdateRelPaymentID(int LastInsertID, string TransType, int RelatedID, decimal Amount)
        {
            if (TransType == "INV")
            {
                cmmMySql.CommandText = string.Format("UPDATE credit_purchases SET TotalPaid = TotalPaid + {0}, ", Amount.ToString());
            }
            else if (TransType == "DN") {
                // Debit notes come through with negative dues, and ABS turns them into an
                // increase. Example: an amount of -30 adds 30 to TotalPaid.
                cmmMySql.CommandText = string.Format("UPDATE debit_notes SET TotalPaid = TotalPaid + ABS({0}), ", Amount.ToString());
            }
            else if (TransType == "JNL") {
                cmmMySql.CommandText = string.Format("UPDATE creditor_journals SET TotalPaid = TotalPaid + {0}, ", Amount.ToString());
            }

            // Each link is added with a leading space. Example: RelPaymentIDs " 41" with payment
            // 42 becomes " 41 42".
            cmmMySql.CommandText += string.Format("RelPaymentIDs = CONCAT(RelPaymentIDs, ' {0}') WHERE TransID = {1} AND CompanyID = {2}", LastInsertID.ToString(), RelatedID, companyID);
            cmmMySql.ExecuteNonQuery();
        }
        #endregion

        #region Item Details

        /// <summary>
        /// Checks run in order: an empty code first, then the LblItemExist flag set by
        /// CheckForDuplicateItem, and only then the save. An id above zero from SaveItemDetails is
        /// treated as success; any other result leaves the screen as it is.
        /// </summary>
        private void HandelItemDetailsOKButton()
        {
            // check if name already exist
            if (TxtItemCode.Text.Length == 0)
            {
                this.ShowMessage("Empty Item Code", "Please provide an item code", "OK", string.Empty, true, false, false, MessageColor.Blue);
                TxtItemCode.Focus();
            }
            else
            {
                // check whether item code already exist
                if (LblItemExist.Visible)
                {
                    var exist_desc = string.Empty;
                    if (OptProduct.Checked)
                        exist_desc = "a Product with this code already exist";
                    else
                        exist_desc = "a Service with this code already exist. ";

                    this.ShowMessage(
                        exist_desc, "Please provide a unique item code", "OK", string.Empty, true, false, false, MessageColor.Blue);
                    TxtItemCode.Focus();
                }
                else
                {
                    // normal saving procedure
                    var item_id = SaveItemDetails();
                    if (item_id > 0)
                    {
                        var item_type_notify = default(string);

                        if (OptService.Checked)
                            item_type_notify = "Service ";
                        else
                            item_type_notify = "Product item ";

                        // What happens after a new item is saved depends on which screen opened
                        // the details form.
                        if (itemState == ItemState.Add) {
                            // while adding
                            ShowNotification(item_type_notify + " - " + TxtItemCode.Text + " created", string.Empty, NotificationColor.Green);
                            // Opened from a transaction, the new item goes into the transaction
                            // grid, the total due is recalculated and the transaction layout
                            // returns.
                            if (previousScreenLayout == ScreenLayout.TransCommon) {
                                // if new insert, then refresh the basket
                                AddItemDetailsToTransGrid();
                                CalcTotalDue();
                                PrepareScreenLayout(ScreenLayout.TransCommon);
                                GrdTrans.Focus();
                            }
                            else if (previousScreenLayout == ScreenLayout.ItemSearch) {
                                // update selected item
                                ReflectItemUpdate(item_id.ToString());
                                ClearItemDetails();
                                TxtItemCode.Focus();
                            }
                        } else if (itemState == ItemState.Edit) {
                            // while editing
                            ShowNotification(item_type_notify + " - " +  TxtItemCode.Text + " updated", string.Empty, NotificationColor.Green);
                            ReflectItemUpdate(item_id.ToString());
                            PrepareScreenLayout(ScreenLayout.ItemSearch);
                            TxtItemSearch.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moving to a service is refused while the quantity is above zero. Both operands of &amp;
        /// are evaluated, so TxtQty must hold a number whenever this handler runs.
        /// </summary>
        private void OptProduct_CheckedChanged(object sender, EventArgs e)
        {
            if (OptService.Checked & System.Convert.ToDecimal(TxtQty.Text.Replace(" ", "")) > 0) {
                this.ShowMessage("Check Qty Available", "The item cannot be changed to a service if it has stock.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                // Setting Checked raises CheckedChanged again, and that pass goes through the
                // normal branch.
                OptProduct.Checked = true;
            }
            else
            {
                // Quantity, cost and markup fields are hidden for services, but their values are
                // left in place.
                LblQty.Visible = OptProduct.Checked;
                TxtQty.Visible = OptProduct.Checked;
                LblCostPrice.Visible = OptProduct.Checked;
                TxtCostPrice.Visible = OptProduct.Checked;
                LblMup.Visible = OptProduct.Checked;
                TxtMup.Visible = OptProduct.Checked;
                LblMupPerc.Visible = OptProduct.Checked;

                if (OptProduct.Checked)
                    LblItemCode.Text = "Product Code";
                else
                    LblItemCode.Text = "Service Code";

                TxtItemCode.Focus();
            }
        }

        private void TxtItemCode_Leave(object sender, EventArgs e)
        {
            // The duplicate check runs only while adding or editing an item.
            if (itemState == ItemState.Add | itemState == ItemState.Edit) {
                CheckForDuplicateItem();
            }
        }

        private void CheckForDuplicateItem()
        {
            // origItemCode holds the code loaded for editing. Leaving the code unchanged skips the
            // query, so an item is never reported as a duplicate of itself.
            if (TxtItemCode.Text != origItemCode) {
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@ProductCode", TxtItemCode.Text);
                // Only active products in the current company are searched. Status.Active is
                // formatted into the SQL text by its enum name.
                cmmMySql.CommandText = string.Format("SELECT ProductID FROM products WHERE CompanyID = {0} " + "AND ProductCode = @ProductCode " + "AND `Status` = '{1}'", companyID, Status.Active);
                // ExecuteScalar returns null when no row matches, and Convert.ToInt32 turns that
                // into 0.
                var item_exist = System.Convert.ToInt32(cmmMySql.ExecuteScalar());
                cmmMySql.Parameters.Clear();
                // Focus returns to the code with all of its text selected, so the user can type
                // over it at once.
                if (item_exist > 0) {
                    LblItemExist.Visible = true;
                    TxtItemCode.Focus();
                    TxtItemCode.SelectAll();
                }
                else
                    LblItemExist.Visible = false;
            }
            else
                LblItemExist.Visible = false;
        }

        private void TxtQty_Enter(object sender, EventArgs e)
        {
            // The value on entry is kept so TxtQty_Leave can put it back if the box is left blank.
            origQty = TxtQty.Text;
            TxtQty.SelectAll();
        }

        private void TxtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts digits, control keys such as Backspace, and one decimal point; other keys
            // are discarded. The other numeric boxes below filter keys the same way.
            if (e.KeyChar == '.')
            {
                if (TxtQty.Text.Contains('.'))
                    e.Handled = true;
            }
            else if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void TxtQty_Leave(object sender, EventArgs e)
        {
            // A lone "." would not parse, so it is treated like an empty box and the value on
            // entry returns.
            if (TxtQty.Text.Length == 0 || TxtQty.Text == ".")
                TxtQty.Text = origQty;
            else
                TxtQty.Text = FormatQty(System.Convert.ToDecimal(TxtQty.Text.Replace(" ", "")));
        }

        private void TxtMaxDiscount_Enter(object sender, EventArgs e)
        {
            origDiscount = TxtMaxDiscount.Text;
            TxtMaxDiscount.SelectAll();
        }

        private void TxtMaxDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (TxtMaxDiscount.Text.Contains('.'))
                    e.Handled = true;
            }
            else if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void TxtMaxDiscount_Leave(object sender, EventArgs e)
        {
            // A blank box gets back its value on entry; otherwise the text is shown with two
            // decimals.
            if (TxtMaxDiscount.Text.Length == 0)
                TxtMaxDiscount.Text = origDiscount;
            else
                TxtMaxDiscount.Text = FormatToDecimal(TxtMaxDiscount.Text, 2, true);
        }

        private void TxtCostPrice_Enter(object sender, EventArgs e)
        {
            origCostPrice = TxtCostPrice.Text;
            TxtCostPrice.SelectAll();
        }

        private void TxtCostPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (TxtCostPrice.Text.Contains('.'))
                    e.Handled = true;
            }
            else if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void TxtCostPrice_Leave(object sender, EventArgs e)
        {
            // A blank box gets back its value on entry; otherwise the cost is shown with two
            // decimals.
            if (TxtCostPrice.Text.Length == 0)
                TxtCostPrice.Text = origCostPrice;
            else
                TxtCostPrice.Text = FormatToDecimal(TxtCostPrice.Text, 2, true);

            // update selling price as per cost price
            if (System.Convert.ToDecimal(TxtCostPrice.Text.Replace(" ", "")) > 0 & System.Convert.ToDecimal(TxtMup.Text.Replace(" ", "")) > 0)
                CalcSellingPrices();
        }

        private void TxtMup_Enter(object sender, EventArgs e)
        {
            origMup = TxtMup.Text;
            TxtMup.SelectAll();
        }

        private void TxtMup_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (TxtMup.Text.Contains('.'))
                    e.Handled = true;
            }
            else if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void TxtMup_Leave(object sender, EventArgs e)
        {
            // A blank box gets back its value on entry; otherwise the markup is shown with two
            // decimals.
            if (TxtMup.Text.Length == 0)
                TxtMup.Text = origMup;
            else
                TxtMup.Text = FormatToDecimal(TxtMup.Text, 2, true);

            // update selling price as per mark up
            if (System.Convert.ToDecimal(TxtCostPrice.Text.Replace(" ", "")) > 0 & System.Convert.ToDecimal(TxtMup.Text.Replace(" ", "")) > 0)
                CalcSellingPrices();
        }

        private void TxtSellingPrice_Enter(object sender, EventArgs e)
        {
            origSelling = TxtSellingPrice.Text;
            TxtSellingPrice.SelectAll();
        }

        private void TxtSellingPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // allow negative symbol (-) if service and client is not of type multi user
            if (e.KeyChar == '.')
            {
                if (TxtSellingPrice.Text.Contains('.'))
                    e.Handled = true;
            }
            else if (e.KeyChar == '-')
            {
                if (TxtSellingPrice.Text.Contains('-'))
                    e.Handled = true;
                else {
                    if (!isMultiUser & OptService.Checked)
                        e.Handled = false;
                    else
                        e.Handled = true;
                }
            }
            else if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void TxtSellingPrice_Leave(object sender, EventArgs e)
        {
            // A blank box gets back its value on entry; otherwise the price is shown with two
            // decimals.
            if (TxtSellingPrice.Text.Length == 0)
                TxtSellingPrice.Text = origSelling;
            else
                TxtSellingPrice.Text = FormatToDecimal(TxtSellingPrice.Text, 2, true);

            // Example: a selling price of 100.00 at 15 VAT gives 115.00. The VAT text is parsed as
            // it stands, without removing spaces.
            var sIncl = System.Convert.ToDecimal(TxtSellingPrice.Text.Replace(" ", "")) * (1 + System.Convert.ToDecimal(TxtVAT.Text) / 100);
            TxtSellingIncl.Text = FormatToDecimal(sIncl.ToString(), 2, true);

            // Markup is derived again from the new selling price when cost and price are both
            // above zero.
            if (System.Convert.ToDecimal(TxtCostPrice.Text.Replace(" ", "")) > 0 & System.Convert.ToDecimal(TxtSellingPrice.Text.Replace(" ", "")) > 0)
                CalcMup();
        }

        private void TxtVAT_Enter(object sender, EventArgs e)
        {
            origVatRate = TxtVAT.Text;
            TxtVAT.SelectAll();
        }

        private void TxtVAT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (TxtVAT.Text.Contains('.'))
                    e.Handled = true;
            }
            else if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void TxtVAT_Leave(object sender, EventArgs e)
        {
            // A blank or lone "." rate puts back the rate held on entry.
            if (TxtVAT.Text.Length == 0 || TxtVAT.Text == ".")
                TxtVAT.Text = origVatRate;

            // calculate selling inclusive upon vat change
            if (TxtSellingPrice.Text.Length > 0)
            {
                // At a zero rate the inclusive price is copied from the exclusive text unchanged.
                if (System.Convert.ToDecimal(TxtVAT.Text) > 0)
                    TxtSellingIncl.Text = FormatToDecimal((System.Convert.ToDecimal(TxtSellingPrice.Text.Replace(" ", "")) * (1 + System.Convert.ToDecimal(TxtVAT.Text) / 100)).ToString(), 2, true);
                else
                    TxtSellingIncl.Text = TxtSellingPrice.Text;
            }
        }

        private void TxtSellingIncl_Enter(object sender, EventArgs e)
        {
            origSellingIncl = TxtSellingIncl.Text;
            TxtSellingIncl.SelectAll();
        }

        private void TxtSellingIncl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // allow negative symbol (-) if service and client is not of type multi user
            if (e.KeyChar == '.')
            {
                if (TxtSellingIncl.Text.Contains('.'))
                    e.Handled = true;
            }
            else if (e.KeyChar == '-')
            {
                // A minus sign follows the same rule as in the exclusive price box: once, and only
                // for a service in single-user mode.
                if (TxtSellingIncl.Text.Contains('-'))
                    e.Handled = true;
                else {
                    if (!isMultiUser & OptService.Checked)
                        e.Handled = false;
                    else
                        e.Handled = true;
                }
            }
            else if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void TxtSellingIncl_Leave(object sender, EventArgs e)
        {
            // A blank box gets back its value on entry; otherwise the price is shown with two
            // decimals.
            if (TxtSellingIncl.Text.Length == 0)
                TxtSellingIncl.Text = origSellingIncl;
            else
                TxtSellingIncl.Text = FormatToDecimal(TxtSellingIncl.Text, 2, true);

            // update selling exclusive
            var sExcl = System.Convert.ToDecimal(TxtSellingIncl.Text.Replace(" ", "")) / (1 + System.Convert.ToDecimal(TxtVAT.Text) / 100);
            // Works back to the exclusive price. Example: 115.00 at 15 VAT gives 100.00, and 99.99
            // gives 86.947..., shown as 86.95.
            TxtSellingPrice.Text = FormatToDecimal(sExcl.ToString(), 2, true);

            // Markup is derived again from the new exclusive price when cost and price are both
            // above zero.
            if (System.Convert.ToDecimal(TxtCostPrice.Text.Replace(" ", "")) > 0 & System.Convert.ToDecimal(TxtSellingPrice.Text.Replace(" ", "")) > 0)
                CalcMup();
        }

        /// <summary>
        /// Example: cost 80 with markup 25 gives 100.00, and at 15 VAT the inclusive price is
        /// 115.00.
        /// </summary>
        private void CalcSellingPrices()
        {
            if (System.Convert.ToDecimal(TxtCostPrice.Text.Replace(" ", "")) > 0) {
                var cPrice = System.Convert.ToDecimal(TxtCostPrice.Text.Replace(" ", ""));
                // update selling price
                var markupFactor = 1 + System.Convert.ToDecimal(TxtMup.Text.Replace(" ", "")) / 100;
                // The selling price is the cost raised by the markup percentage.
                TxtSellingPrice.Text = FormatToDecimal((cPrice * markupFactor).ToString(), 2, true);
                // update selling inclusive
                if (System.Convert.ToDecimal(TxtVAT.Text) > 0)
                    TxtSellingIncl.Text = FormatToDecimal((cPrice * markupFactor * (1 + System.Convert.ToDecimal(TxtVAT.Text) / 100)).ToString(), 2, true);
                else
                    TxtSellingIncl.Text = TxtSellingPrice.Text;
            }
        }

        private void CalcMup()
        {
            // update mark up
            var cPrice = System.Convert.ToDecimal(TxtCostPrice.Text.Replace(" ", ""));
            // A zero cost would divide by zero, so the markup is set to 0.00 instead. Example:
            // cost 80 and selling 100 give (100 - 80) / 80 * 100 = 25.00.
            if (cPrice != 0) {
                var sellingPrice = System.Convert.ToDecimal(TxtSellingPrice.Text.Replace(" ", ""));
                TxtMup.Text = FormatToDecimal(((sellingPrice - cPrice) / cPrice * 100).ToString(), 2, true);
            }
            else
                TxtMup.Text = "0.00";
        }

        private void ClearItemDetails()
        {
            // An empty origItemCode means any code typed afterwards is checked for duplicates.
            origItemCode = string.Empty;
            TxtItemCode.Text = string.Empty;
            LblItemExist.Visible = false;
            TxtDescription.Text = string.Empty;
            TxtQty.Text = "0";
            TxtMaxDiscount.Text = "0.00";
            TxtCostPrice.Text = "0.00";
            TxtMup.Text = "0.00";
            TxtSellingPrice.Text = "0.00";

            // New items start at the company VAT rate if it is VAT-registered, and at 0 otherwise.
            if (isVatRegistered)
                TxtVAT.Text = vatRate.ToString();
            else
                TxtVAT.Text = "0";

            TxtSellingIncl.Text = "0.00";
        }

        private void LoadSelectedItemDetails(int selectedItemID)
        {
            // Nothing loads unless a row is selected in the search grid. The id itself comes from
            // the caller.
            if (GrdItemSearch.SelectedRows.Count > 0) {
                cmmMySql.CommandText = string.Format("SELECT * FROM products WHERE ProductID = {0} AND CompanyID = {1}", selectedItemID, companyID);
                // drMySql is a shared reader field. The connection cannot run another command
                // until the reader is closed below, even when no row was found.
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows) {
                    drMySql.Read();
                    // Set before the product or service option, whose handler reads it.
                    TxtQty.Text = FormatQty(drMySql.GetDecimal("QtyAvailable"));
                    // IsProduct is read as text and compared with "1"; any other value selects the
                    // service option.
                    if (drMySql.GetString("IsProduct") == "1")
                        OptProduct.Checked = true;
                    else
                        OptService.Checked = true;
                    TxtVAT.Text = drMySql.GetString("VatRate");
                    TxtItemCode.Text = drMySql.GetString("ProductCode");
                    // Keeping the loaded code lets CheckForDuplicateItem skip the item's own code.
                    origItemCode = TxtItemCode.Text;
                    TxtDescription.Text = drMySql.GetString("Description");
                    TxtMaxDiscount.Text = FormatToDecimal(drMySql.GetString("MaxDiscount"), 2, true);
                    TxtCostPrice.Text = FormatToDecimal(drMySql.GetString("CostPrice"), 2, true);
                    TxtSellingPrice.Text = FormatToDecimal(drMySql.GetString("SellingPrice"), 2, true);
                    TxtSellingIncl.Text = FormatToDecimal(drMySql.GetString("SellingPriceIncl"), 2, true);
                    // Markup is not read from the record. It is worked out from the loaded cost
                    // and selling price.
                    CalcMup();
                }
                drMySql.Close();
            }
        }
        #endregion
    }
}
