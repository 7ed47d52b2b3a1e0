/*
 * Handles the client, payment and item-editing parts of the main form. When a client is saved, the
 * client grid is updated from the edit boxes. Client and item codes are checked against the
 * database for duplicates. The payments grid takes one amount per payment method, and
 * DoTrans_AccReceipt turns those amounts into receipt rows on account. It links the receipts to
 * the documents ticked in GrdTransSearch and adjusts paid totals, all through the shared command
 * cmmMySql bound to one MySQL transaction. The item text boxes filter keystrokes, restore the
 * value saved on Enter when left empty, and reformat the value on Leave.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using FastReport;
using System.Drawing;
using System.Net.Mail;
using System.Net.Sockets;
using System.Security.AccessControl;
using Microsoft.Win32;

namespace Program
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Copies the just-saved client's values from the edit controls into grdClients, so the
        /// grid matches without a reload. In Add mode a row is inserted at the top and its total
        /// due starts at "0.00". In Edit mode the current row is overwritten. In any other state
        /// rowIndex stays 0, so the first row is written.
        /// </summary>
        private void ReflectClientUpdate(int clientID)
        {
            int rowIndex = 0;

            if (clientState == ClientState.Add)
            {
                // Rows.Insert(0, 1) places one new row at position 0, which is why rowIndex keeps
                // its starting value of 0 for the new client.
                grdClients.Rows.Insert(0, 1);
                grdClients[cClientTotalDue.Index, rowIndex].Value = "0.00";
            }
            else if (clientState == ClientState.Edit)
            {
                // Edit mode depends on the grid's current row still being the client that was
                // opened for editing.
                rowIndex = grdClients.CurrentRow.Index;
            }

            grdClients[cClientID.Index, rowIndex].Value = clientID.ToString();
            grdClients[cClientNumber.Index, rowIndex].Value = TxtClientNumber.Text;
            grdClients[cClientName.Index, rowIndex].Value = TxtClientName.Text;
            grdClients[cClientBillingInfo.Index, rowIndex].Value = TxtClientBillingAddress.Text;
            grdClients[cClientEmail.Index, rowIndex].Value = TxtClientEmail.Text;
            grdClients[cClientContactNo.Index, rowIndex].Value = TxtClientContactNo.Text;
            grdClients[cClientNote.Index, rowIndex].Value = TxtClientNote.Text;

            // Pick-list values such as rule, area, city and industry are taken from the button
            // captions, so the grid shows exactly what each button displays.
            grdClients[cClientPriceOverrideRule.Index, rowIndex].Value = BtnPriceOverrideRule.Text;
            grdClients[cClientPriceOverrideValue.Index, rowIndex].Value = TxtPriceOverrideValue.Text;
            grdClients[cClientArea.Index, rowIndex].Value = BtnClientArea.Text;
            grdClients[cClientCity.Index, rowIndex].Value = BtnClientCity.Text;
            grdClients[cClientIndustry.Index, rowIndex].Value = BtnClientIndustry.Text;
            grdClients[cClientCreditLimit.Index, rowIndex].Value = TxtCreditLimit.Text;
            grdClients[cClientDeliveryAddress.Index, rowIndex].Value = txtDeliveryAddress.Text;
        }

        /// <summary>
        /// Looks for a client with the typed number in the current company. It searches Active
        /// clients when OptRegular is checked and WalkIn clients otherwise. On a match it shows
        /// LblClientExist and selects the number so it can be retyped.
        /// </summary>
        private void CheckForDuplicateClient()
        {
            if (OptRegular.Checked)
            {
                // EscapeString escapes the typed number before it is placed inside the quoted SQL
                // literal.
                cmmMySql.CommandText = string.Format("SELECT ClientID FROM clients WHERE CompanyID = {0} AND ClientNumber = '{1}' AND `Status` = '{2}'", companyID, MySqlHelper.EscapeString(TxtClientNumber.Text), Status.Active);
            }
            else
            {
                cmmMySql.CommandText = string.Format("SELECT ClientID FROM clients WHERE CompanyID = {0} AND ClientNumber = '{1}' AND `Status` = '{2}'", companyID, MySqlHelper.EscapeString(TxtClientNumber.Text), Status.WalkIn);
            }

            // ExecuteScalar returns null when no row matches, and Convert.ToInt32(null) gives 0,
            // so exist is 0 exactly when no client was found.
            int exist = Convert.ToInt32(cmmMySql.ExecuteScalar());

            if (exist > 0)
            {
                LblClientExist.Visible = true;
                TxtClientNumber.Focus();
                TxtClientNumber.SelectAll();
            }
            else
                LblClientExist.Visible = false;
        }

        /// <summary>
        /// Puts the whole amount due on the current payment row, after zeroing every row so that
        /// only one method carries it. The difference label is then set to "0.00" directly instead
        /// of being recalculated.
        /// </summary>
        private void BtnTotDue_Click(object sender, EventArgs e)
        {
            ClearTotPaid();

            // For a cash invoice the button's own caption is the amount. For a receipt on account
            // the search grid's total label is used, with spaces stripped so it parses as a
            // number. For any other transaction type the rows are only cleared.
            if (transType == TransType.CashInvoice)
            {
                GrdPayments[cPaymentsAmountPaid.Index, GrdPayments.CurrentCell.RowIndex].Value = BtnTotDue.Text;
            }
            else if (transType == TransType.ReceiptAccount)
            {
                GrdPayments[cPaymentsAmountPaid.Index, GrdPayments.CurrentCell.RowIndex].Value = lblTransSearchTotDue.Text.Replace(" ", "");
            }

            lblTotDifference.Text = "0.00";

            GrdPayments.Focus();
        }

        /// <summary>
        /// Resets every payment row's amount to "0.00". BtnTotDue_Click calls this before filling
        /// one row.
        /// </summary>
        private void ClearTotPaid()
        {
            foreach (DataGridViewRow row in GrdPayments.Rows)
            {
                GrdPayments[cPaymentsAmountPaid.Index, row.Index].Value = "0.00";
            }
        }

        /// <summary>
        /// While the grid has focus, any move to another column snaps back to the amount column of
        /// the same row, so only amounts can be selected. The Focused check leaves selection
        /// changes made while the grid is unfocused alone.
        /// </summary>
        private void GrdPayments_SelectionChanged(object sender, EventArgs e)
        {
            if (GrdPayments.Focused)
            {
                if (GrdPayments.CurrentCell.ColumnIndex != cPaymentsAmountPaid.Index)
                    GrdPayments.CurrentCell = GrdPayments[cPaymentsAmountPaid.Index, GrdPayments.CurrentCell.RowIndex];
            }
        }

        /// <summary>
        /// Hooks the keystroke filter below onto the text box the grid shows for in-cell editing.
        /// </summary>
        private void GrdPayments_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress += new KeyPressEventHandler(GrdPayments_KeyPress);
        }

        /// <summary>
        /// Filters typing in the amount column only. A second '.' is rejected. '-' is allowed only
        /// when the total-due caption starts with '-'. For example, with a due of "-150.00" a minus
        /// sign can be typed. With a positive due, '-' falls through to the last branch and is
        /// rejected like any other non-digit.
        /// </summary>
        private void GrdPayments_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (GrdPayments.CurrentCell.ColumnIndex == cPaymentsAmountPaid.Index)
            {
                if (e.KeyChar == '.')
                {
                    if (GrdPayments.CurrentCell.EditedFormattedValue.ToString().Contains("."))
                        e.Handled = true;
                }
                else if (e.KeyChar == '-' & BtnTotDue.Text[0] == '-')
                    e.Handled = false;
                else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Saves the amount's displayed text before editing starts, so CellEndEdit can put it back
        /// when the entry is unusable.
        /// </summary>
        private void GrdPayments_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == cPaymentsAmountPaid.Index)
                prevTotal = GrdPayments[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
        }

        /// <summary>
        /// An entry with no number in it ("", "-" or ".") is discarded and the saved value
        /// restored. Otherwise the entry is formatted to two decimals and the difference is
        /// recalculated as total due minus the sum of all amounts. For example, a due of 100.00
        /// with amounts 60 and 25 shows 15.00, and an overpayment of 120 shows -20.00.
        /// </summary>
        private void GrdPayments_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == cPaymentsAmountPaid.Index)
            {
                if ((GrdPayments[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString().Length == 0 ||
                    GrdPayments[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString() == "-") ||
                    (GrdPayments[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString() == "."))
                {
                    // CancelEdit runs first so the rejected text is not committed over the
                    // restored value.
                    GrdPayments.CancelEdit();
                    GrdPayments[e.ColumnIndex, e.RowIndex].Value = prevTotal;
                }
                else
                {
                    GrdPayments[e.ColumnIndex, e.RowIndex].Value = FormatToDecimal(GrdPayments[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString(), 2, false);
                    Decimal totDue = Convert.ToDecimal(BtnTotDue.Text.Replace(" ", ""));
                    lblTotDifference.Text = FormatToDecimal((totDue - CalcTotPaid()).ToString(), 2, false);
                }
            }
        }

        /// <summary>
        /// Shows an orange selection colour while the payments grid has focus, so the user can see
        /// which grid is active.
        /// </summary>
        private void GrdPayments_Enter(object sender, EventArgs e)
        {
            GrdPayments.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
            GrdPayments.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
        }

        /// <summary>
        /// Restores the colour scheme's selection colour once focus leaves the grid.
        /// </summary>
        private void GrdPayments_Leave(object sender, EventArgs e)
        {
            GrdPayments.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            GrdPayments.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
        }

        /// <summary>
        /// Sums the amount column across all rows. It reads EditedFormattedValue, so an amount
        /// still being edited is counted. Empty cells are skipped and spaces are removed before
        /// conversion.
        /// </summary>
        private Decimal CalcTotPaid()
        {
            Decimal totalDecimal = 0;

            foreach (DataGridViewRow row in GrdPayments.Rows)
            {
                if (GrdPayments[cPaymentsAmountPaid.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                {
                    totalDecimal += Convert.ToDecimal(GrdPayments[cPaymentsAmountPaid.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                }
            }

            return totalDecimal;
        }

        /// <summary>
        /// Counts rows whose amount is strictly above zero, so negative amounts are not counted.
        /// Unlike CalcTotPaid, empty cells are not skipped, so each row must hold a number or
        /// Convert.ToDecimal throws.
        /// </summary>
        private int CountPaymentMethodsUsed()
        {
            int countMet = 0;

            foreach (DataGridViewRow row in GrdPayments.Rows)
            {
                if (Convert.ToDecimal(GrdPayments[cPaymentsAmountPaid.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) > 0)
                {
                    countMet++;
                }
            }
            return countMet;
        }

        /// <summary>
        /// Records a payment on account against the documents ticked in GrdTransSearch. Every
        /// insert and update goes through cmmMySql inside one MySQL transaction. On success it
        /// returns "|" followed by the last receipt number. On failure it returns the exception
        /// message.
        /// </summary>
        private string DoTrans_AccReceipt(int salesID)
        {
            int lastReceiptID = 0;
            // The command is bound to the new transaction before any statement runs, so the writes
            // made by AddReceipt and UpdateRelReceiptID commit or roll back together.
            MySqlTransaction cTransaction = cnnMySql.BeginTransaction();

            cmmMySql.Connection = cnnMySql;
            cmmMySql.Transaction = cTransaction;

            try
            {
                // currentTot starts as the combined due of the ticked documents as shown in the
                // label. balance starts at the amount paid and is used up document by document in
                // the underpaid branch.
                Decimal currentTot = Convert.ToDecimal(lblTransSearchTotDue.Text.Replace(" ", ""));
                Decimal totalPaid = CalcTotPaid();
                Decimal balance = totalPaid;
                Decimal recall = 0;
                string transType = string.Empty;
                int transID = 0;
                int checkedTrans = 0;
                Decimal creditTot = 0;

                // The first pass counts ticked documents and adds up the negative totals (credits)
                // into creditTot. For example, ticked totals of 500 and -100 give checkedTrans 2
                // and creditTot -100.
                foreach (DataGridViewRow rowTran in GrdTransSearch.Rows)
                {
                    if ((bool)GrdTransSearch[cTransSearchCheck.Index, rowTran.Index].EditedFormattedValue)
                    {
                        checkedTrans++;
                        Decimal tot = Convert.ToDecimal(GrdTransSearch[cTransSearchTotDue.Index, rowTran.Index].Value.ToString().Replace(" ", ""));

                        if (tot < 0)
                            creditTot = creditTot + tot;
                    }
                }

                // With nothing ticked, the final else branch records plain receipts on account
                // that are not tied to any document.
                if (checkedTrans > 0)
                {
                    // There are three cases: paid more than due, paid exactly the due, or paid
                    // less.
                    if (totalPaid >= currentTot)
                    {
                        if (totalPaid > currentTot)
                        {
                            // amount is the excess. For example, a due of 300 and a payment of 350
                            // give 50.
                            Decimal amount = totalPaid - currentTot;
                            string invoiceNumbersPaid = string.Empty;
                            MessageReturn answ;

                            if (GrdTransSearch.RowCount > 0)
                            {
                                foreach (DataGridViewRow row in GrdTransSearch.Rows)
                                {
                                    if ((bool)GrdTransSearch[cTransSearchCheck.Index, row.Index].EditedFormattedValue)
                                    {
                                        // Builds the ticked document numbers as a list with a
                                        // trailing separator, for example "101, 102, ".
                                        invoiceNumbersPaid = invoiceNumbersPaid + GrdTransSearch[cTransSearchDocNo.Index, row.Index].EditedFormattedValue + ", ";
                                    }
                                }

                                //adding receipt, part of excessive payment
                                foreach (DataGridViewRow row in GrdPayments.Rows)
                                {
                                    // Only the first non-zero payment row gets a receipt, and the
                                    // break stops the loop after it. That receipt is for the
                                    // amount due, not the amount paid, and carries that row's
                                    // method. For example, cash 200 plus card 150 against a due of
                                    // 300 gives one cash receipt of 300.
                                    if (Convert.ToDecimal(GrdPayments[cPaymentsAmountPaid.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) != 0)
                                    {
                                        lastReceiptID = AddReceipt(salesID, currentTot, GrdPayments[cPaymentsPaymentMethod.Index, row.Index].EditedFormattedValue.ToString(), invoiceNumbersPaid);
                                        break;
                                    }
                                }

                                //updating receipt ID in referencing tables
                                foreach (DataGridViewRow rowTrans in GrdTransSearch.Rows)
                                {
                                    if ((bool)GrdTransSearch[cTransSearchCheck.Index, rowTrans.Index].EditedFormattedValue)
                                    {
                                        // currentTot is reused here to hold each document's own
                                        // total, so every ticked document is linked to the receipt
                                        // for its full due.
                                        currentTot = Convert.ToDecimal(GrdTransSearch[cTransSearchTotDue.Index, rowTrans.Index].Value.ToString().Replace(" ", ""));
                                        transType = GrdTransSearch[cTransSearchTransType.Index, rowTrans.Index].EditedFormattedValue.ToString();
                                        // The document number column is parsed as an integer. A
                                        // non-numeric number throws, which leads to the rollback
                                        // path.
                                        transID = Convert.ToInt32(GrdTransSearch[cTransSearchDocNo.Index, rowTrans.Index].EditedFormattedValue);

                                        UpdateRelReceiptID(lastReceiptID, transType, transID, currentTot);
                                    }
                                }
                            }

                            // The connection-status timer is paused while the modal prompt is open
                            // and restarted afterwards. The same pattern is used around the other
                            // prompts.
                            tConnectionStatus.Stop();
                            // OK means the excess is handed back as change. Cancel means it is
                            // left as a credit on the client's account. Any other answer takes
                            // neither branch.
                            answ = ShowMessage("Difference of " + amount.ToString(), "Would you like to give this amount back to the client as change, \nor let this amount show as a credit on the client's account?", "Give change", "Credit acc.", true, true, false, MessageColor.Blue);
                            tConnectionStatus.Start();

                            //creating receipt difference of change or credit on account
                            if (answ == MessageReturn.OK)
                            {
                                // For change, no further database write is made. The subtotal and
                                // VAT labels are hidden and the total labels are reused to show
                                // the change amount.
                                LblSubTotal_Label.Visible = false;
                                LblTrans_SubTotal.Visible = false;
                                LblTotVAT_Label.Visible = false;
                                LblTrans_TotalVat.Visible = false;
                                LblTotal_Label.Text = TotDueLabel_Change;
                                LblTrans_Total.Text = amount.ToString();
                            }
                            else if (answ == MessageReturn.Cancel)
                            {
                                // For a credit, a second receipt is written for the excess with no
                                // document numbers. AddReceipt lowers the client's TotalDue by
                                // this as well. Continuing the example, TotalDue drops by 300 plus
                                // 50, and lastReceiptID becomes the 50 receipt's number.
                                invoiceNumbersPaid = string.Empty;

                                foreach (DataGridViewRow row in GrdTransSearch.Rows)
                                {
                                    if ((bool)GrdTransSearch[cTransSearchCheck.Index, row.Index].EditedFormattedValue)
                                    {
                                        invoiceNumbersPaid = invoiceNumbersPaid + GrdTransSearch[cTransSearchDocNo.Index, row.Index].EditedFormattedValue + ", ";
                                    }
                                }

                                foreach (DataGridViewRow row in GrdPayments.Rows)
                                {
                                    if (Convert.ToDecimal(GrdPayments[cPaymentsAmountPaid.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) != 0)
                                    {
                                        lastReceiptID = AddReceipt(salesID, amount, GrdPayments[cPaymentsPaymentMethod.Index, row.Index].EditedFormattedValue.ToString(), string.Empty);
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Exact payment: each non-zero payment row becomes its own receipt.
                            // All ticked documents are then linked to the last receipt written.
                            // For example, cash 200 plus card 100 for a due of 300 gives two
                            // receipts, and the documents reference the card one.
                            string invoiceNumbersPaid = string.Empty;

                            foreach (DataGridViewRow row in GrdTransSearch.Rows)
                            {
                                if ((bool)GrdTransSearch[cTransSearchCheck.Index, row.Index].EditedFormattedValue)
                                {
                                    invoiceNumbersPaid = invoiceNumbersPaid + GrdTransSearch[cTransSearchDocNo.Index, row.Index].EditedFormattedValue + ", ";
                                }
                            }

                            //adding receipt
                            foreach (DataGridViewRow row in GrdPayments.Rows)
                            {
                                if (Convert.ToDecimal(GrdPayments[cPaymentsAmountPaid.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) != 0)
                                {
                                    lastReceiptID = AddReceipt(salesID,
                                                                Convert.ToDecimal(GrdPayments[cPaymentsAmountPaid.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")),
                                                                GrdPayments[cPaymentsPaymentMethod.Index, row.Index].EditedFormattedValue.ToString(), invoiceNumbersPaid);
                                }
                            }

                            //updating receipt ID in referencing tables
                            foreach (DataGridViewRow rowTrans in GrdTransSearch.Rows)
                            {
                                if ((bool)GrdTransSearch[cTransSearchCheck.Index, rowTrans.Index].EditedFormattedValue)
                                {
                                    currentTot = Convert.ToDecimal(GrdTransSearch[cTransSearchTotDue.Index, rowTrans.Index].Value.ToString().Replace(" ", ""));
                                    transType = GrdTransSearch[cTransSearchTransType.Index, rowTrans.Index].EditedFormattedValue.ToString();
                                    transID = Convert.ToInt32(GrdTransSearch[cTransSearchDocNo.Index, rowTrans.Index].EditedFormattedValue);

                                    UpdateRelReceiptID(lastReceiptID, transType, transID, currentTot);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Underpaid: receipts are written per payment row as in the exact case.
                        // The paid amount is then spread over the ticked documents in grid order.
                        string invoiceNumbersPaid = string.Empty;

                        foreach (DataGridViewRow row in GrdTransSearch.Rows)
                        {
                            if ((bool)GrdTransSearch[cTransSearchCheck.Index, row.Index].EditedFormattedValue)
                            {
                                invoiceNumbersPaid = invoiceNumbersPaid + GrdTransSearch[cTransSearchDocNo.Index, row.Index].EditedFormattedValue + ", ";
                            }
                        }

                        //adding receipt
                        foreach (DataGridViewRow row in GrdPayments.Rows)
                        {
                            if (Convert.ToDecimal(GrdPayments[cPaymentsAmountPaid.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) != 0)
                            {
                                lastReceiptID = AddReceipt(salesID, Convert.ToDecimal(GrdPayments[cPaymentsAmountPaid.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")), GrdPayments[cPaymentsPaymentMethod.Index, row.Index].EditedFormattedValue.ToString(), invoiceNumbersPaid);
                            }
                        }

                        // creditTot is negative, so subtracting it adds the credits back into the
                        // amount available to cover positive documents. For example, paying 100
                        // against INV 250 and CN -100 gives a balance of 200.
                        balance = balance - creditTot;

                        //updating receipt ID in referencing tables
                        foreach (DataGridViewRow rowTrans in GrdTransSearch.Rows)
                        {
                            if ((bool)GrdTransSearch[cTransSearchCheck.Index, rowTrans.Index].EditedFormattedValue)
                            {
                                currentTot = Convert.ToDecimal(GrdTransSearch[cTransSearchTotDue.Index, rowTrans.Index].Value.ToString().Replace(" ", ""));
                                transType = GrdTransSearch[cTransSearchTransType.Index, rowTrans.Index].EditedFormattedValue.ToString();
                                transID = Convert.ToInt32(GrdTransSearch[cTransSearchDocNo.Index, rowTrans.Index].EditedFormattedValue);

                                Decimal recUsed = 0;

                                // Each document is linked with the smaller of the remaining
                                // balance and its total. In the example, INV 250 gets 200, and CN
                                // -100 gets -100 because 0 is greater than -100.
                                if (balance > currentTot)
                                    recUsed = currentTot;
                                else
                                    recUsed = balance;

                                // A zero allocation is skipped, so positive documents reached
                                // after the balance is used up are not linked.
                                if (recUsed != 0)
                                    UpdateRelReceiptID(lastReceiptID, transType, transID, recUsed);

                                // Only positive documents use up the balance. Credit documents
                                // leave it unchanged, and once a document exceeds the balance it
                                // drops to 0.
                                if (currentTot > 0)
                                {
                                    if (balance > currentTot)
                                        balance = balance - currentTot;
                                    else
                                        balance = 0;
                                }
                            }
                        }
                    }
                }
                else
                {
                    //adding receipt
                    foreach (DataGridViewRow row in GrdPayments.Rows)
                    {
                        // With no documents ticked, each non-zero payment row becomes a receipt
                        // with salesID 0 and no document numbers. This only lowers the client's
                        // TotalDue.
                        if (Convert.ToDecimal(GrdPayments[cPaymentsAmountPaid.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) != 0)
                        {
                            lastReceiptID = AddReceipt(0, Convert.ToDecimal(GrdPayments[cPaymentsAmountPaid.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")), GrdPayments[cPaymentsPaymentMethod.Index, row.Index].EditedFormattedValue.ToString(), string.Empty);
                        }
                    }
                }

                // Nothing written by AddReceipt or UpdateRelReceiptID becomes permanent until this
                // commit.
                cTransaction.Commit();

                return ("|" + lastReceiptID.ToString());
            }
            catch (Exception eTrans)
            {
                // After rollback, the error text is written into ClientName of the receipt
                // numbered lastReceiptID, which is 0 if no receipt was created. Single quotes are
                // swapped for backticks so the text fits inside the quoted literal.
                cTransaction.Rollback();

                try
                {
                    cmmMySql.CommandText = string.Format("UPDATE receipts SET ClientName = '{0}' WHERE IsForAccount = 1 AND TransID = {1}  AND CompanyID = {2}", eTrans.Message.Replace("'", "`"), lastReceiptID, companyID);
                    cmmMySql.ExecuteNonQuery();

                    return eTrans.Message;
                }
                catch (MySqlException eTrans2)
                {
                    // If that update raises a MySqlException, the same write is tried once with
                    // the new message, and any further MySqlException is ignored. The latest error
                    // message is returned.
                    cmmMySql.CommandText = string.Format("UPDATE receipts SET ClientName = '{0}' WHERE IsForAccount = 1 AND TransID = {1}  AND CompanyID = {2}", eTrans2.Message.Replace("'", "`"), lastReceiptID, companyID);
                    try
                    {
                        cmmMySql.ExecuteNonQuery();
                    }
                    catch (MySqlException)
                    {
                    }

                    return eTrans2.Message;
                }
            }
        }

        /// <summary>
        /// Writes one receipt on account and lowers the client's TotalDue by the amount, sent as a
        /// two-statement batch. The receipt number is the company's highest account-receipt TransID
        /// plus 1, or 1 when there are none, because MAX over no rows is NULL. For example, a
        /// highest number of 57 gives 58. The client fields come from the form-level *_Receipt
        /// values, which must be set before the call.
        /// </summary>
        private int AddReceipt(int salesID, Decimal amount, string paymentMethod, string transNumberPaid)
        {
            StringBuilder receiptFields = new StringBuilder();
            StringBuilder batchSql = new StringBuilder();
            cmmMySql.CommandText = "SELECT IFNULL(MAX(TransID) + 1, 1) FROM receipts WHERE IsForAccount = 1 AND CompanyID = " + companyID;
            int nextReceiptID = Convert.ToInt32(cmmMySql.ExecuteScalar());

            receiptFields.AppendFormat("CompanyID = '{0}', ", companyID);
            receiptFields.AppendFormat("TransID = '{0}', ", nextReceiptID);
            receiptFields.AppendFormat("SalesID = '{0}', ", salesID);
            receiptFields.AppendFormat("ClientID = '{0}', ", clientID_Receipt);
            receiptFields.AppendFormat("MainClientID = '{0}', ", mainClientID_Receipt);
            // Local time is written in MySQL DATETIME text form.
            receiptFields.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            receiptFields.AppendFormat("ClientNumber = '{0}', ", MySqlHelper.EscapeString(Convert.ToString(clientNumber_Receipt)));
            receiptFields.AppendFormat("ClientName = '{0}', ", MySqlHelper.EscapeString(Convert.ToString(clientName_Receipt)));
            // The amount is written unquoted as a numeric literal. A negative amount therefore
            // raises the client's TotalDue in the batch below.
            receiptFields.AppendFormat("AmountPaid = {0}, ", amount.ToString());
            receiptFields.AppendFormat("PaymentMethod = '{0}', ", MySqlHelper.EscapeString(paymentMethod ?? string.Empty));
            receiptFields.AppendFormat("TransNumbersPaid = '{0}', ", MySqlHelper.EscapeString(transNumberPaid ?? string.Empty));
            receiptFields.Append("IsForAccount = 1, ");

            // The comparison ignores case, so "Discount" or "DISCOUNT" flags the receipt as a
            // discount and gives it the fixed statement note below.
            if (string.Compare(paymentMethod, "discount", true) == 0)
                receiptFields.Append("IsForDiscount = 1, ");

            // The sales rep is recorded only in multi-user mode. Otherwise the field is left
            // empty.
            receiptFields.AppendFormat("SalesRep = '{0}', ", MySqlHelper.EscapeString((isMultiUser == true ? currentUserName : string.Empty) ?? string.Empty));

            // StatementNote is the last field, which is why it has no trailing comma while every
            // earlier field ends with ", ".
            if (string.Compare(paymentMethod, "discount", true) == 0)
                receiptFields.Append("StatementNote = 'RCPT - Discount'");
            else
                receiptFields.AppendFormat("StatementNote = 'RCPT - {0}'", MySqlHelper.EscapeString(txtReceiptStatementNote.Text));

            batchSql.AppendFormat("INSERT INTO receipts SET {0};\r\n", receiptFields.ToString());
            // Besides reducing TotalDue, the same statement stamps the client's last account
            // transaction and last receipt dates with NOW().
            batchSql.AppendFormat("UPDATE clients SET TotalDue = TotalDue - {0}, LastAccountTransDate = NOW(), LastReceiptDate = NOW() , LastAccountTransDate = NOW(), LastReceiptDate = NOW() WHERE ClientID = {1} AND CompanyID = {2};\r\n", amount.ToString(), clientID_Receipt, companyID);

            cmmMySql.CommandText = batchSql.ToString();
            cmmMySql.ExecuteNonQuery();

            return nextReceiptID;
        }

        /// <summary>
        /// Links a document to a receipt. For "RCPT-CR", the earlier receipt's TransNumbersPaid is
        /// set to the new receipt number. For the other document types the statement is built in
        /// two parts: a table-specific TotalPaid change, then a shared tail that appends the
        /// receipt number to RelReceiptIDs.
        /// </summary>
        private void UpdateRelReceiptID(int lastInsertID, string transType, int relatedID, Decimal amount)
        {
            if (transType == "RCPT-CR")
            {
                cmmMySql.CommandText = string.Format("UPDATE receipts SET TransNumbersPaid = '{0}' WHERE IsForAccount = 1 AND TransID = {1} AND CompanyID = {2}", lastInsertID.ToString(), relatedID, companyID);
            }
            else
            {
                if (transType == "INV")
                {
                    // INV, JNL and IBT add the amount, while CN and IBTR subtract it. Credit
                    // amounts arrive negative, so subtracting -100 raises TotalPaid by 100.
                    cmmMySql.CommandText = string.Format("UPDATE credit_sales SET TotalPaid = TotalPaid + {0}, ", amount.ToString());
                }
                else if (transType == "CN")
                {
                    cmmMySql.CommandText = string.Format("UPDATE credit_notes SET TotalPaid = TotalPaid - {0}, ", amount.ToString());
                }
                else if (transType == "JNL")
                {
                    cmmMySql.CommandText = string.Format("UPDATE debtor_journals SET TotalPaid = TotalPaid + {0}, ", amount.ToString());
                }
                else if (transType == "IBT")
                {
                    cmmMySql.CommandText = string.Format("UPDATE ibt SET TotalPaid = TotalPaid + {0}, ", amount.ToString());
                }
                else if (transType == "IBTR")
                {
                    cmmMySql.CommandText = string.Format("UPDATE ibt_returns SET TotalPaid = TotalPaid - {0}, ", amount.ToString());
                }

                // CONCAT adds a leading space before the number, so linking receipts 12 and then
                // 15 appends " 12" and then " 15".
                cmmMySql.CommandText += string.Format("RelReceiptIDs = CONCAT(RelReceiptIDs, ' {0}') WHERE TransID = {1} AND CompanyID = {2}", lastInsertID.ToString(), relatedID, companyID);
            }

            cmmMySql.ExecuteNonQuery();
        }

        /// <summary>
        /// Validates the item code before saving. The code must be non-empty, and LblItemExist, set
        /// by CheckForDuplicateItem when the code box is left, must be hidden. A positive itemID
        /// from SaveItemDetails means the item was saved.
        /// </summary>
        private void HandelItemDetailsOKButton()
        {
            if (TxtItemCode.Text.Length == 0)
            {
                tConnectionStatus.Stop();
                ShowMessage("Empty Item Code", "Please provide an item code", "OK", string.Empty, true, false, false, MessageColor.Blue);
                tConnectionStatus.Start();

                TxtItemCode.Focus();
            }
            else
            {
                if (LblItemExist.Visible)
                {
                    string strItem = (OptProduct.Checked ? "a Product with this code already exist" : "a Service with this code already exist. ");

                    tConnectionStatus.Stop();
                    ShowMessage(strItem, "Please provide a unique item code", "OK", string.Empty, true, false, false, MessageColor.Blue);
                    tConnectionStatus.Start();

                    TxtItemCode.Focus();
                }
                else
                {
                    int itemID = SaveItemDetails();

                    if (itemID > 0)
                    {
                        string strItem = (OptService.Checked == true ? "Service " : "Product item ");

                        if (itemState == ItemState.Add)
                        {
                            ShowNotification(strItem + " - " + TxtItemCode.Text + " created", string.Empty, NotificationColor.Green);
                            // A new item created from the transaction screen is added to the sales
                            // grid and the totals are recalculated before returning there. One
                            // created from item search updates that grid and clears the form for
                            // the next item.
                            if (previousScreenLayout == ScreenLayout.TransCommon)
                            {
                                AddItemDetailsToSalesGrid();

                                CalcTotalDue();

                                PrepareScreenLayout(ScreenLayout.TransCommon);

                                GrdTrans.Focus();
                            }
                            else if (previousScreenLayout == ScreenLayout.ItemSearch)
                            {
                                ReflectItemUpdate(itemID.ToString());
                                ClearItemDetails();
                                TxtItemCode.Focus();
                            }
                        }
                        else if (itemState == ItemState.Edit)
                        {
                            // After an edit, the search grid row is refreshed and the screen goes
                            // back to item search.
                            ShowNotification(strItem + " - " + TxtItemCode.Text + " updated", string.Empty, NotificationColor.Green);
                            ReflectItemUpdate(itemID.ToString());
                            PrepareScreenLayout(ScreenLayout.ItemSearch);
                            TxtItemSearch.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs when OptProduct is checked or unchecked. Turning the item into a service is refused
        /// while TxtQty is above zero, and Product is re-checked. Otherwise the quantity, cost and
        /// markup fields are shown only for products and the code label is renamed.
        /// </summary>
        private void OptProduct_CheckedChanged(object sender, EventArgs e)
        {
            if (OptService.Checked & Convert.ToDecimal(TxtQty.Text.Replace(" ", "")) > 0)
            {
                ShowMessage("Check Qty Available", "The item cannot be changed to a service if it has stock.", "&OK", string.Empty, true, false, false, MessageColor.Blue);

                OptProduct.Checked = true;
            }
            else
            {
                LblQty.Visible = OptProduct.Checked;
                TxtQty.Visible = OptProduct.Checked;

                LblCostPrice.Visible = OptProduct.Checked;
                TxtCostPrice.Visible = OptProduct.Checked;

                LblMup.Visible = OptProduct.Checked;
                TxtMup.Visible = OptProduct.Checked;
                LblMupPerc.Visible = OptProduct.Checked;

                if (OptProduct.Checked)
                    LblProductCode.Text = "Product Code";
                else
                    LblProductCode.Text = "Service Code";

                TxtItemCode.Focus();
            }
        }

        /// <summary>
        /// The duplicate check runs only while an item is being added or edited.
        /// </summary>
        private void TxtItemCode_Leave(object sender, EventArgs e)
        {
            if (itemState == ItemState.Add || itemState == ItemState.Edit)
            {
                CheckForDuplicateItem();
            }
        }

        /// <summary>
        /// An unchanged code (still equal to origItemCode) is not checked, so editing an item never
        /// flags its own code. Otherwise it looks for an Active product with the same code in the
        /// company, whichever of product or service is chosen.
        /// </summary>
        private void CheckForDuplicateItem()
        {
            if (TxtItemCode.Text != origItemCode)
            {
                cmmMySql.CommandText = string.Format("SELECT ProductID FROM products WHERE CompanyID = {0} AND ProductCode = '{1}' AND `Status` = '{2}'", companyID, MySqlHelper.EscapeString(TxtItemCode.Text), Status.Active);

                int exist = Convert.ToInt32(cmmMySql.ExecuteScalar());

                if (exist > 0)
                {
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

        /// <summary>
        /// Saves the quantity on entry so an empty box can be restored on Leave, and selects the
        /// text for overtyping.
        /// </summary>
        private void TxtQty_Enter(object sender, EventArgs e)
        {
            origQty = TxtQty.Text;

            TxtQty.SelectAll();
        }

        /// <summary>
        /// Allows digits, control keys and a single '.'. A '.' is refused when the current text
        /// already contains one.
        /// </summary>
        private void TxtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (TxtQty.Text.Contains('.'))
                    e.Handled = true;
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// An empty box goes back to the saved value. Otherwise the text is parsed, with spaces
        /// removed, and reformatted by FormatQty.
        /// </summary>
        private void TxtQty_Leave(object sender, EventArgs e)
        {
            if (TxtQty.Text.Length == 0)
                TxtQty.Text = origQty;
            else
                TxtQty.Text = FormatQty(Convert.ToDecimal(TxtQty.Text.Replace(" ", "")));
        }

        /// <summary>
        /// Saves the cost price so TxtCostPrice_Leave can restore it if the box is left empty.
        /// </summary>
        private void TxtCostPrice_Enter(object sender, EventArgs e)
        {
            origCostPrice = TxtCostPrice.Text;
            
            TxtCostPrice.SelectAll();
        }

        /// <summary>
        /// Same rule as the quantity box: digits, control keys and at most one '.'.
        /// </summary>
        private void TxtCostPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (TxtCostPrice.Text.Contains('.'))
                    e.Handled = true;
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Reformats the cost to two decimals. The selling prices are recalculated only when both
        /// cost and markup are above zero, so a zero in either leaves them unchanged.
        /// </summary>
        private void TxtCostPrice_Leave(object sender, EventArgs e)
        {
            if (TxtCostPrice.Text.Length == 0)
                TxtCostPrice.Text = origCostPrice;
            else
                TxtCostPrice.Text = FormatToDecimal(TxtCostPrice.Text, 2, true);

            if (Convert.ToDecimal(TxtCostPrice.Text.Replace(" ", "")) > 0 & Convert.ToDecimal(TxtMup.Text.Replace(" ", "")) > 0)
                CalcSellingPrices();
        }

        /// <summary>
        /// Saves the markup on entry so an empty box can be restored on Leave.
        /// </summary>
        private void TxtMup_Enter(object sender, EventArgs e)
        {
            origMup = TxtMup.Text;
            TxtMup.SelectAll();
        }

        /// <summary>
        /// Markup accepts only digits, control keys and one '.', so a negative markup cannot be
        /// typed.
        /// </summary>
        private void TxtMup_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (TxtMup.Text.Contains('.'))
                    e.Handled = true;
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same rule as the cost box: reformat, then recalculate the selling prices only when cost
        /// and markup are both positive.
        /// </summary>
        private void TxtMup_Leave(object sender, EventArgs e)
        {
            if (TxtMup.Text.Length == 0)
                TxtMup.Text = origMup;
            else
                TxtMup.Text = FormatToDecimal(TxtMup.Text, 2, true);

            if (Convert.ToDecimal(TxtCostPrice.Text.Replace(" ", "")) > 0 & Convert.ToDecimal(TxtMup.Text.Replace(" ", "")) > 0)
                CalcSellingPrices();
        }

        /// <summary>
        /// Saves the maximum discount on entry so an empty box can be restored on Leave.
        /// </summary>
        private void TxtMaxDiscount_Enter(object sender, EventArgs e)
        {
            origMaxDiscount = TxtMaxDiscount.Text;
            TxtMaxDiscount.SelectAll();
        }

        /// <summary>
        /// Maximum discount allows digits, control keys and one '.', so it cannot be typed as
        /// negative.
        /// </summary>
        private void TxtMaxDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (TxtMaxDiscount.Text.Contains('.'))
                    e.Handled = true;
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// An empty box goes back to the saved value. Otherwise the value is reformatted to two
        /// decimals, and no prices are recalculated.
        /// </summary>
        private void TxtMaxDiscount_Leave(object sender, EventArgs e)
        {
            if (TxtMaxDiscount.Text.Length == 0)
                TxtMaxDiscount.Text = origMaxDiscount;
            else
                TxtMaxDiscount.Text = FormatToDecimal(TxtMaxDiscount.Text, 2, true);
        }

        /// <summary>
        /// Saves the selling price on entry for the same restore-on-Leave pattern as the other
        /// boxes.
        /// </summary>
        private void TxtSellingPrice_Enter(object sender, EventArgs e)
        {
            origSelling = TxtSellingPrice.Text;
            TxtSellingPrice.SelectAll();
        }

        /// <summary>
        /// Allows one '.' and one '-'. The minus sign is accepted only in single-user mode for a
        /// service, which lets only services carry a negative price. Any other non-digit,
        /// non-control key is rejected.
        /// </summary>
        private void TxtSellingPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (TxtSellingPrice.Text.Contains('.'))
                    e.Handled = true;
            }
            else if (e.KeyChar == '-')
            {
                if (TxtSellingPrice.Text.Contains('-'))
                    e.Handled = true;
                else
                {
                    if (!isMultiUser & OptService.Checked)
                        e.Handled = false;
                    else
                        e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }
}
