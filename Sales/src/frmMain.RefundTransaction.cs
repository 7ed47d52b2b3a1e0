/*
 * Runs the return screen of the main form: a sliding notification banner, the grdTransReturn grid
 * where the user picks quantities and prices to send back, and the posting of a cash refund.
 * LoadSelectedTrans fills the grid from a caller-supplied query over the original transaction's
 * items. Key filtering and CellEndEdit keep the typed quantity and price values valid, then call
 * CalcNewRowReturnTotal and CalcTotalReturnDue so row totals and footer labels stay in step.
 * DoRefundTransaction reads those cells and labels to write the refund header, items, stock
 * changes, linked-item stock logs and a negative receipt. Every step shares one command, reader
 * and parameter collection, so each reader must be closed before the next statement runs.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using MySql.Data.MySqlClient;
using FastReport;

namespace Program
{
    public partial class frmMain : Form
    {
        #region Return
        /// <summary>
        /// Stretches FrmNotification to the form's width, colours it by notfiColor, and places it
        /// 100 px tall at the form's top edge. Any other enum value keeps the previous back colour.
        /// tNotifyWait then holds the banner for one interval before the hide timer starts sliding
        /// it away.
        /// </summary>
        public void ShowNotification(string message, string subMessage, NotificationColor notfiColor)
        {
            FrmNotification.Width = this.Width;
            if (notfiColor == NotificationColor.Green)
            {
                FrmNotification.BackColor = Color.Green;
            }
            else if (notfiColor == NotificationColor.Blue)
            {
                FrmNotification.BackColor = Color.Blue;
            }
            else if (notfiColor == NotificationColor.Red)
            {
                FrmNotification.BackColor = Color.DarkRed;
            }
            this.lblNotificationMessage.Text = message;
            this.lblNotificationSubMessage.Text = subMessage;
            FrmNotification.Top = this.Top;
            FrmNotification.Height = 100;
            this.tlpNotification.Height = FrmNotification.Height;
            this.tlpNotification.Width = FrmNotification.Width;
            FrmNotification.TopMost = true;
            // Resets visibility before Show(this) displays the banner with this form as its owner,
            // and TopMost keeps it above other windows while it is shown.
            FrmNotification.Visible = false;
            FrmNotification.Show(this);
            this.tNotifyWait.Start();
        }

        /// <summary>
        /// Fires once per notification: stopping tNotifyWait here keeps the wait from repeating,
        /// and handing over to tNotifyHide begins the slide-up.
        /// </summary>
        private void tNotifyWait_Tick(object sender, EventArgs e)
        {
            this.tNotifyWait.Stop();
            this.tNotifyHide.Start();
        }

        /// <summary>
        /// Moves the banner up 10 px per tick until its top is no longer below the form's top minus
        /// its height, which means it sits fully above the form. For example, with the form at Top
        /// 200 and a height of 100, the banner moves from 200 to 100 in ten ticks. On the next tick
        /// it stops the timer and hides.
        /// </summary>
        private void tNotifyHide_Tick(object sender, EventArgs e)
        {
            if (FrmNotification.Top > (Top - FrmNotification.Height))
            {
                FrmNotification.Top -= 10;
            }
            else
            {
                tNotifyHide.Stop();
                FrmNotification.Hide();
            }
        }

        private void btnReturnMethod_Click(object sender, EventArgs e)
        {
            // Hands the payment-method button and the return details panel to LoadPaymentMethods.
            // DoRefundTransaction later stores btnReturnMethod.Text as the receipt's payment
            // method.
            LoadPaymentMethods(btnReturnMethod, tlpTransReturnDetails, colorScheme.MainForm);
        }

        private void grdTransReturn_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Hooks the key filter onto the cell's editing control, so keystrokes are checked
            // while the user types rather than after the edit ends.
            e.Control.KeyPress += new KeyPressEventHandler(grdTransReturn_KeyPress);
        }

        private void grdTransReturn_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the quantity-to-return and unit-price columns are filtered, and keys in every
            // other column pass through. Both columns accept digits, control keys and a single
            // '.'. The quantity column also accepts a single '-', so negative sales can be
            // returned. Setting Handled to true drops the key.
            if (this.grdTransReturn.CurrentCell.ColumnIndex == this.cTransReturnQtyToReturn.Index || this.grdTransReturn.CurrentCell.ColumnIndex == this.cTransReturnUnitPrice.Index)
            {
                if (e.KeyChar == '.')
                {
                    //Allow only one decimal point.
                    if (this.grdTransReturn.CurrentCell.EditedFormattedValue.ToString().Contains('.'))
                        e.Handled = true;
                }
                else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                {
                    if (this.grdTransReturn.CurrentCell.ColumnIndex == this.cTransReturnQtyToReturn.Index)
                    {
                        //Allow only one minus sign in the quantity.
                        if (e.KeyChar == '-')
                        {
                            // Only checks whether the text already holds a '-', not where the new
                            // one lands, so the sign can be typed at any position.
                            if (this.grdTransReturn.CurrentCell.EditedFormattedValue.ToString().Contains('-'))
                                e.Handled = true;
                            else
                                e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        private void grdTransReturn_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == this.cTransReturnUnitPrice.Index)
            {
                // Saves the price text, without spaces, before editing starts, so CellEndEdit can
                // put it back if the user clears the cell.
                origUnitPrice = this.grdTransReturn[this.cTransReturnUnitPrice.Index, e.RowIndex].EditedFormattedValue.ToString().Replace(" ", "");
            }
        }

        private void grdTransReturn_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The quantity is clamped against QtySold, which LoadSelectedTrans filled with the
            // quantity still returnable. Text that does not parse counts as 0.
            if (e.ColumnIndex == this.cTransReturnQtyToReturn.Index)
            {
                decimal qtySold = Convert.ToDecimal(this.grdTransReturn[this.cTransReturnQtySold.Index, e.RowIndex].EditedFormattedValue.ToString());
                decimal qtyToReturn;
                if (!decimal.TryParse(this.grdTransReturn[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString(), out qtyToReturn))
                    qtyToReturn = 0;

                // The sign is forced to match the sale, and any amount beyond what is returnable
                // resets the cell to zero. For example, with 5 returnable, typing -3 is kept as 3
                // and typing 7 becomes 0. With -2 returnable, typing 1 becomes -1 and typing 3
                // becomes -3, which is below -2 and so becomes 0.
                if (qtySold < 0)
                {
                    //A negative sale can only be returned as a negative quantity.
                    if (qtyToReturn > 0)
                        qtyToReturn *= -1;

                    if (qtyToReturn < qtySold)
                        this.grdTransReturn[e.ColumnIndex, e.RowIndex].Value = FormatQty("0");
                    else
                        this.grdTransReturn[e.ColumnIndex, e.RowIndex].Value = qtyToReturn.ToString();
                }
                else
                {
                    if (qtyToReturn < 0)
                        qtyToReturn *= -1;

                    //Never return more than was sold.
                    if (qtyToReturn > qtySold)
                        this.grdTransReturn[e.ColumnIndex, e.RowIndex].Value = FormatQty("0");
                    else
                        this.grdTransReturn[e.ColumnIndex, e.RowIndex].Value = qtyToReturn.ToString();
                }

                // The row total must be updated first, because CalcTotalReturnDue sums the row
                // total and tax cells.
                CalcNewRowReturnTotal(e.RowIndex);
                CalcTotalReturnDue();
            }
            else if (e.ColumnIndex == this.cTransReturnUnitPrice.Index)
            {
                // An emptied price cell restores the value saved in CellBeginEdit and skips
                // recalculation, because the price is unchanged.
                if (this.grdTransReturn[this.cTransReturnUnitPrice.Index, this.grdTransReturn.CurrentCell.RowIndex].EditedFormattedValue.ToString().Length == 0)
                {
                    //Restore the original price when the cell was left empty.
                    this.grdTransReturn.CancelEdit();
                    this.grdTransReturn[e.ColumnIndex, e.RowIndex].Value = origUnitPrice;
                }
                else
                {
                    // Rounds the entered price to two decimals through FormatToDecimal before the
                    // row and footer totals are recomputed from it.
                    this.grdTransReturn[e.ColumnIndex, e.RowIndex].Value = FormatToDecimal(this.grdTransReturn[e.ColumnIndex, e.RowIndex].Value.ToString(), 2, false);
                    CalcNewRowReturnTotal(e.RowIndex);
                    CalcTotalReturnDue();
                }
            }
        }

        /// <summary>
        /// Loads the items of the selected transaction into the return grid.
        /// </summary>
        private void LoadSelectedTrans(int relatedNo, string transItemsQuery)
        {
            // Holds the wait cursor and suspended grid layout while rows are added, and releases
            // both at the end of the method.
            this.Cursor = Cursors.WaitCursor;
            this.grdTransReturn.SuspendLayout();

            // Keeps the original transaction number; DoRefundTransaction later writes it as the
            // receipt's SalesID.
            origInvoiceNo = relatedNo;
            lblTransReturnClientName.Text = "Client: " + clientName_Credit;
            if (CurrTransType == transType.ibt_return)
                lblTransReturnSummary.Text = "Original IBT No: " + relatedNo;
            else
                lblTransReturnSummary.Text = "Original Invoice No: " + relatedNo;
            // Resets the footer quantity and total to zero, because every loaded row starts with
            // nothing to return.
            lblTransReturnTotQty.Text = FormatQty("0");
            lblTransReturnTotalIncl.Text = "0.00";
            // Clears earlier rows so that items from a previously selected transaction are not
            // mixed in.
            this.grdTransReturn.Rows.Clear();

            // The caller's query must return ProductCode, Description, Qty, TotalCost, ProductID
            // and IsProduct, plus the related-quantity column for the current type. Non-ibt_return
            // types also need TotalVat, TotalSellingExcl or TotalSellingIncl, and IsOnPromotion.
            cmmMySql.CommandText = transItemsQuery;
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                int rowIndex = 0;
                decimal totalVat = 0;
                while (drMySql.Read())
                {
                    this.grdTransReturn.Rows.Add();
                    rowIndex = this.grdTransReturn.Rows.Count - 1;
                    this.grdTransReturn[this.cTransReturnProductCode.Index, rowIndex].Value = drMySql.GetString("ProductCode");
                    this.grdTransReturn[this.cTransReturnDescription.Index, rowIndex].Value = drMySql.GetString("Description");

                    //The quantity that can still be returned.
                    if (CurrTransType == transType.refund)
                        this.grdTransReturn[this.cTransReturnQtySold.Index, rowIndex].Value = FormatQty((drMySql.GetDecimal("Qty") - drMySql.GetDecimal("RelCashRefundQtys")).ToString());
                    else if (CurrTransType == transType.cn)
                        this.grdTransReturn[this.cTransReturnQtySold.Index, rowIndex].Value = FormatQty((drMySql.GetDecimal("Qty") - drMySql.GetDecimal("RelCreditNoteQtys")).ToString());
                    else if (CurrTransType == transType.ibt_return)
                        this.grdTransReturn[this.cTransReturnQtySold.Index, rowIndex].Value = FormatQty((drMySql.GetDecimal("Qty") - drMySql.GetDecimal("RelIBTreturnQtys")).ToString());

                    this.grdTransReturn[this.cTransReturnQtyToReturn.Index, rowIndex].Value = FormatQty("0");
                    // Every per-unit value here is a line total divided by Qty, so each row needs
                    // a non-zero Qty or the decimal division throws.
                    this.grdTransReturn[this.cTransReturnCostPrice.Index, rowIndex].Value = (drMySql.GetDecimal("TotalCost") / drMySql.GetDecimal("Qty")).ToString();

                    // An ibt_return row is priced at cost and carries no tax. Other types use the
                    // selling total, exclusive or inclusive of VAT according to confShowExcl,
                    // along with the line VAT. For example, Qty 4 with TotalSellingIncl 46.00 and
                    // TotalVat 6.00 gives a unit price of 11.50 and unit tax of 1.50.
                    if (CurrTransType == transType.ibt_return)
                    {
                        this.grdTransReturn[this.cTransReturnUnitPrice.Index, rowIndex].Value = FormatToDecimal((drMySql.GetDecimal("TotalCost") / drMySql.GetDecimal("Qty")).ToString(), 2, false);
                        // The row total starts at the full original line total even though the
                        // quantity to return is 0; CalcTotalReturnDue skips zero-quantity rows, so
                        // the footer still shows zero.
                        this.grdTransReturn[this.cTransReturnTotal.Index, rowIndex].Value = FormatToDecimal(drMySql.GetString("TotalCost"), 2, false);
                        this.grdTransReturn[this.cTransReturnTotalTax.Index, rowIndex].Value = "0.00";
                        this.grdTransReturn[this.cTransReturnUnitTax.Index, rowIndex].Value = "0.00";
                    }
                    else
                    {
                        totalVat = drMySql.GetDecimal("TotalVat");
                        if (confShowExcl == true)
                        {
                            this.grdTransReturn[this.cTransReturnUnitPrice.Index, rowIndex].Value = FormatToDecimal((drMySql.GetDecimal("TotalSellingExcl") / drMySql.GetDecimal("Qty")).ToString(), 2, false);
                            this.grdTransReturn[this.cTransReturnTotal.Index, rowIndex].Value = FormatToDecimal(drMySql.GetString("TotalSellingExcl"), 2, false);
                        }
                        else
                        {
                            this.grdTransReturn[this.cTransReturnUnitPrice.Index, rowIndex].Value = FormatToDecimal((drMySql.GetDecimal("TotalSellingIncl") / drMySql.GetDecimal("Qty")).ToString(), 2, false);
                            this.grdTransReturn[this.cTransReturnTotal.Index, rowIndex].Value = FormatToDecimal(drMySql.GetString("TotalSellingIncl"), 2, false);
                        }
                        this.grdTransReturn[this.cTransReturnTotalTax.Index, rowIndex].Value = totalVat.ToString();
                        this.grdTransReturn[this.cTransReturnUnitTax.Index, rowIndex].Value = (totalVat / drMySql.GetDecimal("Qty")).ToString();
                        this.grdTransReturn[this.cTransReturnIsOnPromotion.Index, rowIndex].Value = drMySql.GetString("IsOnPromotion");
                    }

                    this.grdTransReturn[this.cTransReturnProductID.Index, rowIndex].Value = drMySql.GetString("ProductID");
                    this.grdTransReturn[this.cTransReturnIsProduct.Index, rowIndex].Value = drMySql.GetString("IsProduct");
                }
            }
            // The reader is closed before the stock lookups below reuse the same command and
            // connection.
            drMySql.Close();

            //Get the current stock quantity of every item.
            foreach (DataGridViewRow row in this.grdTransReturn.Rows)
            {
                // Rows with no product code are skipped. Each remaining row runs its own scalar
                // query for the product's current QtyAvailable, which is stored with the row and
                // written later into the refund item.
                if (this.grdTransReturn[this.cTransReturnProductCode.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                {
                    cmmMySql.CommandText = string.Format("SELECT QtyAvailable FROM products WHERE CompanyID = {0} AND ProductID = {1}", companyID, this.grdTransReturn[this.cTransReturnProductID.Index, row.Index].EditedFormattedValue.ToString());
                    this.grdTransReturn[this.cTransReturnQtyAvailable.Index, row.Index].Value = Convert.ToDecimal(cmmMySql.ExecuteScalar());
                }
            }

            this.grdTransReturn.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Recomputes one row from its quantity-to-return, unit price and unit tax. The total is
        /// rounded to two decimals, but the tax is stored unrounded. For example, qty 2, price
        /// 11.50 and tax 1.50 give 23.00 and 3.00. A negative quantity gives negative totals.
        /// </summary>
        private void CalcNewRowReturnTotal(int rowIndex)
        {
            decimal unitPrice = 0;
            decimal unitTax = 0;
            decimal qty = Convert.ToDecimal(this.grdTransReturn[this.cTransReturnQtyToReturn.Index, rowIndex].Value.ToString());
            // Spaces are removed before parsing, as everywhere else these cells are read.
            unitPrice = Convert.ToDecimal(this.grdTransReturn[this.cTransReturnUnitPrice.Index, rowIndex].Value.ToString().Replace(" ", ""));
            unitTax = Convert.ToDecimal(this.grdTransReturn[this.cTransReturnUnitTax.Index, rowIndex].Value.ToString().Replace(" ", ""));
            this.grdTransReturn[this.cTransReturnTotal.Index, rowIndex].Value = FormatToDecimal((unitPrice * qty).ToString(), 2, false);
            this.grdTransReturn[this.cTransReturnTotalTax.Index, rowIndex].Value = (unitTax * qty).ToString();
        }

        /// <summary>
        /// Sums the total, tax and quantity of rows whose quantity-to-return is non-zero, and
        /// writes the exclusive total, VAT, inclusive total and quantity to the footer labels.
        /// DoRefundTransaction reads these labels back for the refund header and the receipt.
        /// </summary>
        public void CalcTotalReturnDue()
        {
            decimal total = 0;
            decimal totalTax = 0;
            decimal totalQty = 0;
            for (int rowIndex = 0; rowIndex < this.grdTransReturn.Rows.Count; rowIndex++)
            {
                if (Convert.ToDecimal(this.grdTransReturn[this.cTransReturnQtyToReturn.Index, rowIndex].Value.ToString()) != 0)
                {
                    total += Convert.ToDecimal(this.grdTransReturn[this.cTransReturnTotal.Index, rowIndex].Value.ToString().Replace(" ", ""));
                    totalTax += Convert.ToDecimal(this.grdTransReturn[this.cTransReturnTotalTax.Index, rowIndex].Value.ToString().Replace(" ", ""));
                    totalQty += Convert.ToDecimal(this.grdTransReturn[this.cTransReturnQtyToReturn.Index, rowIndex].Value.ToString());
                }
            }

            //The row totals include VAT unless prices are shown exclusive.
            if (confShowExcl == false)
            {
                // For example, inclusive row totals of 23.00 with 3.00 tax give 20.00 exclusive,
                // and the inclusive label is then rebuilt as 20.00 + 3.00 = 23.00. With exclusive
                // prices, the summed total is already 20.00.
                total -= totalTax;
            }

            lblTransReturnTotalExcl.Text = FormatToDecimal(total.ToString(), 2, false);
            lblTransReturnTotVat.Text = FormatToDecimal(totalTax.ToString(), 2, false);
            lblTransReturnTotalIncl.Text = FormatToDecimal((total + totalTax).ToString(), 2, false);
            lblTransReturnTotQty.Text = FormatQty(totalQty.ToString());
        }

        /// <summary>
        /// This function processes the cash refund.
        /// </summary>
        private string DoRefundTransaction()
        {
            // On success it returns "|" plus the new ID. The failure paths return only the
            // exception message, without the separator.
            this.Cursor = Cursors.WaitCursor;
            /*|
            * the first value is the message to display in the dialog when 
            * the return string is Nothing.If the string is empty, no dialog is shown. 
            * If the string contains a value, a dialog is displayed.
            * The second value in the string is the ID of the new transaction, 
            * which will be used to print the correct transaction.
            * Normally, on success, the first value will be empty and the second
            * value will contain the new transaction's ID.
            */
            StringBuilder sbInsert = new StringBuilder();
            StringBuilder sbDetails = new StringBuilder();
            StringBuilder sbReceipts = new StringBuilder();
            StringBuilder sbLinkedStockMaintenanceQuery = new StringBuilder();
            // Numbers the linked-item parameters across all rows, so parameter names stay unique
            // while they build up in the shared collection until the finally block clears it.
            int linkedParamIndex = 0;

            //Get the next transaction number.
            //The next number is the last number + 1.
            cmmMySql.CommandText = "SELECT IFNULL(MAX(TransID) + 1, 1) FROM cash_refunds WHERE CompanyID = " + companyID;
            // The first refund for a company gets 1, because IFNULL covers the case where there
            // are no rows yet.
            int transID = Convert.ToInt32(cmmMySql.ExecuteScalar());

            //Insert the new transaction number. This has to be the first operation executed
            //outside the insert transaction, to ensure that the resulting transactionID
            //cannot be inserted twice.
            cmmMySql.CommandText = "INSERT INTO cash_refunds SET CompanyID = " + companyID + ", TransID = " + transID;
            // Because this insert runs before the transaction starts, a rollback leaves this bare
            // row in place, and the catch block then records the error on it.
            cmmMySql.ExecuteNonQuery();

            //Update LastCashTransDate for Credit Clients
            cmmMySql.CommandText = "UPDATE clients SET LastCashTransDate = NOW(), LastCashRefundDate = NOW() WHERE ClientID = " + clientID_Credit + " AND CompanyID = " + companyID;
            // Also runs before the transaction begins, so a later rollback does not undo these
            // client dates.
            cmmMySql.ExecuteNonQuery();

            //Start the transaction, and then do the inserts.
            MySqlTransaction trans = cnnMySql.BeginTransaction();
            // From here until commit or rollback, every statement on cmmMySql runs inside trans.
            cmmMySql.Connection = cnnMySql;
            cmmMySql.Transaction = trans;

            try
            {
                // Clears leftover parameters so the shared ones defined here can serve the header,
                // the item batch and the receipt.
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@ComputerName", computerName);
                cmmMySql.Parameters.AddWithValue("@SalesRep", (isMultiUser ? currentUserName : string.Empty));
                cmmMySql.Parameters.AddWithValue("@ClientName", clientName_Credit);
                cmmMySql.Parameters.AddWithValue("@PaymentMethod", btnReturnMethod.Text);

                //Insert the transaction header record.
                sbInsert.AppendFormat("CompanyID = '{0}', ", companyID);
                // The timestamp uses local time in the MySQL datetime text format, and the items
                // and receipt use the same format.
                sbInsert.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                sbInsert.Append("ComputerName = @ComputerName, ");
                sbInsert.Append("SalesRep = @SalesRep, ");
                sbInsert.AppendFormat("ClientID = '{0}', ", clientID_Credit);
                sbInsert.Append("ClientName = @ClientName, ");
                sbInsert.AppendFormat("RelatedTransID = '{0}', ", relatedNo);
                // The header totals come from the footer labels set by CalcTotalReturnDue, with
                // spaces removed.
                sbInsert.AppendFormat("TotalExcl = '{0}', ", lblTransReturnTotalExcl.Text.Replace(" ", ""));
                sbInsert.AppendFormat("TotalVAT = '{0}', ", lblTransReturnTotVat.Text.Replace(" ", ""));
                sbInsert.AppendFormat("TotalIncl = '{0}'", lblTransReturnTotalIncl.Text.Replace(" ", ""));

                // Fills in the row reserved above rather than inserting a second one.
                cmmMySql.CommandText = "UPDATE cash_refunds SET " + sbInsert.ToString() + " WHERE TransID = " + transID + " AND CompanyID = " + companyID;
                cmmMySql.ExecuteNonQuery();

                //Insert or process the detail records.
                foreach (DataGridViewRow dr in grdTransReturn.Rows)
                {
                    if (Convert.ToDecimal(this.grdTransReturn[this.cTransReturnQtyToReturn.Index, dr.Index].EditedFormattedValue.ToString()) != 0)
                    {
                        sbDetails.AppendFormat("INSERT INTO cash_refunds_items SET RelatedID = '{0}', ", transID.ToString());
                        sbDetails.AppendFormat("CompanyID = '{0}', ", companyID);
                        sbDetails.AppendFormat("ClientID = '{0}', ", clientID_Credit);
                        sbDetails.AppendFormat("ProductID = '{0}', ", this.grdTransReturn[this.cTransReturnProductID.Index, dr.Index].Value.ToString());
                        sbDetails.Append("SalesRep = @SalesRep, ");
                        sbDetails.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        sbDetails.AppendFormat("IsProduct = {0}, ", this.grdTransReturn[this.cTransReturnIsProduct.Index, dr.Index].Value.ToString());
                        sbDetails.AppendFormat("ProductCode = @ProductCode{0}, ", dr.Index);
                        cmmMySql.Parameters.AddWithValue("@ProductCode" + dr.Index, this.grdTransReturn[this.cTransReturnProductCode.Index, dr.Index].Value.ToString());
                        sbDetails.AppendFormat("Description = @Description{0}, ", dr.Index);
                        cmmMySql.Parameters.AddWithValue("@Description" + dr.Index, this.grdTransReturn[this.cTransReturnDescription.Index, dr.Index].Value.ToString());
                        sbDetails.AppendFormat("Qty = {0}, ", this.grdTransReturn[this.cTransReturnQtyToReturn.Index, dr.Index].Value.ToString());
                        sbDetails.AppendFormat("QtyAvailable = {0}, ", this.grdTransReturn[this.cTransReturnQtyAvailable.Index, dr.Index].Value.ToString());
                        // Cost is the per-unit cost taken from the original line times the
                        // returned quantity. For example, 7.25 × 2 = 14.50.
                        sbDetails.AppendFormat("TotalCost = {0}, ", (Convert.ToDecimal(this.grdTransReturn[this.cTransReturnCostPrice.Index, dr.Index].Value.ToString().Replace(" ", "")) * Convert.ToDecimal(this.grdTransReturn[this.cTransReturnQtyToReturn.Index, dr.Index].Value.ToString())));

                        // Both selling totals are stored whichever way the row total is held. The
                        // missing one is derived from the row tax; for example, an inclusive total
                        // of 23.00 with 3.00 tax gives 20.00 exclusive.
                        if (confShowExcl == true)
                        {
                            sbDetails.AppendFormat("TotalSellingExcl = {0}, ", this.grdTransReturn[this.cTransReturnTotal.Index, dr.Index].Value.ToString().Replace(" ", ""));
                            sbDetails.AppendFormat("TotalSellingIncl = {0}, ", (Convert.ToDecimal(this.grdTransReturn[this.cTransReturnTotal.Index, dr.Index].Value.ToString().Replace(" ", "")) + Convert.ToDecimal(this.grdTransReturn[this.cTransReturnTotalTax.Index, dr.Index].Value.ToString().Replace(" ", ""))));
                        }
                        else
                        {
                            sbDetails.AppendFormat("TotalSellingExcl = {0}, ", (Convert.ToDecimal(this.grdTransReturn[this.cTransReturnTotal.Index, dr.Index].Value.ToString().Replace(" ", "")) - Convert.ToDecimal(this.grdTransReturn[this.cTransReturnTotalTax.Index, dr.Index].Value.ToString().Replace(" ", ""))));
                            sbDetails.AppendFormat("TotalSellingIncl = {0}, ", this.grdTransReturn[this.cTransReturnTotal.Index, dr.Index].Value.ToString().Replace(" ", ""));
                        }

                        sbDetails.AppendFormat("TotalVAT = {0}, ", this.grdTransReturn[this.cTransReturnTotalTax.Index, dr.Index].Value.ToString().Replace(" ", ""));
                        sbDetails.AppendFormat("IsOnPromotion = {0}, ", this.grdTransReturn[this.cTransReturnIsOnPromotion.Index, dr.Index].Value.ToString());
                        // Each statement ends with ";\r\n" so the whole batch can run as one
                        // command after the loop.
                        sbDetails.AppendFormat("Reason = @Reason{0};\r\n ", dr.Index);
                        cmmMySql.Parameters.AddWithValue("@Reason" + dr.Index, this.grdTransReturn[this.cTransReturnReason.Index, dr.Index].EditedFormattedValue.ToString());

                        //Increment stock quantity
                        if (this.grdTransReturn[this.cTransReturnIsProduct.Index, dr.Index].Value.ToString() == "1")
                        {
                            cmmMySql.CommandText = "UPDATE products SET QtyAvailable = QtyAvailable + " + this.grdTransReturn[this.cTransReturnQtyToReturn.Index, dr.Index].Value.ToString() + " WHERE ProductID = " + this.grdTransReturn[this.cTransReturnProductID.Index, dr.Index].Value.ToString() + " AND CompanyID = " + companyID;
                            cmmMySql.ExecuteNonQuery();
                        }
                        //Mark the item as refunded.
                        cmmMySql.CommandText = "UPDATE cash_sales_items SET RelCashRefundIDs = CONCAT(RelCashRefundIDs, '" + transID + " '), RelCashRefundQtys = RelCashRefundQtys + " + this.grdTransReturn[this.cTransReturnQtyToReturn.Index, dr.Index].Value.ToString() + " WHERE CompanyID = " + companyID + " AND RelatedID = " + relatedNo + " AND ProductID = " + this.grdTransReturn[this.cTransReturnProductID.Index, dr.Index].Value.ToString();
                        cmmMySql.ExecuteNonQuery();

                        #region Linked Items
                        // Finds the items linked to this product, joined to their product details,
                        // so their stock can be adjusted along with the main item.
                        cmmMySql.CommandText = string.Format("SELECT p.ProductID, p.ProductCode, p.Description, p.QtyAvailable, p.CostPrice, p.SellingPrice, p.SellingPriceIncl, p.IsProduct, l.QtyToLink FROM products p, linked_items l WHERE (p.CompanyID = {0} AND l.CompanyID = {0}) AND (p.ProductID = l.LinkedItemID) AND l.MainItemID = {1}", companyID, this.grdTransReturn[this.cTransReturnProductID.Index, dr.Index].EditedFormattedValue.ToString());
                        drMySql = cmmMySql.ExecuteReader();
                        bool hasRows = false;
                        if (drMySql.HasRows)//process linked items
                        {
                            hasRows = true;

                            while (drMySql.Read())
                            {
                                // Each linked quantity is QtyToLink times the returned quantity;
                                // for example, 2 per unit with 3 returned gives 6. The values are
                                // added positionally, so their order must match linkedItems'
                                // columns.
                                linkedItems.Rows.Add(drMySql.GetString("ProductID"), drMySql.GetDecimal("QtyToLink") * Convert.ToDecimal(this.grdTransReturn[this.cTransReturnQtyToReturn.Index, dr.Index].EditedFormattedValue.ToString()), drMySql.GetString("ProductCode"), drMySql.GetString("Description"), drMySql.GetString("CostPrice"), drMySql.GetString("SellingPrice"), drMySql.GetString("SellingPriceIncl"), drMySql.GetString("QtyAvailable"), drMySql.GetString("IsProduct"));
                            }
                        }//end linked items#
                        // The reader must be closed before the stock UPDATEs below reuse the
                        // command.
                        drMySql.Close();

                        if (hasRows)
                        {
                            foreach (DataRow linkedRow in linkedItems.Rows)
                            {
                                // QtyAvailable in the log row is the value read before this
                                // update, and QtyFound adds the linked quantity to it. For
                                // example, 10 available plus 6 gives 16.
                                cmmMySql.CommandText = string.Format("UPDATE products SET QtyAvailable = QtyAvailable + {0} WHERE CompanyID = {1} AND ProductID = {2}", (decimal)linkedRow["QtyToLink"], companyID, (string)linkedRow["LinkedItemID"]);
                                cmmMySql.ExecuteNonQuery();

                                sbLinkedStockMaintenanceQuery.Append("INSERT INTO item_maintenance SET ");
                                sbLinkedStockMaintenanceQuery.AppendFormat("ProductID = '{0}', ", (string)linkedRow["LinkedItemID"]);
                                sbLinkedStockMaintenanceQuery.AppendFormat("ProductCode = @LinkedProductCode{0}, ", linkedParamIndex);
                                cmmMySql.Parameters.AddWithValue("@LinkedProductCode" + linkedParamIndex, (string)linkedRow["ProductCode"]);
                                sbLinkedStockMaintenanceQuery.AppendFormat("Description = @LinkedDescription{0}, ", linkedParamIndex);
                                cmmMySql.Parameters.AddWithValue("@LinkedDescription" + linkedParamIndex, (string)linkedRow["Description"]);
                                sbLinkedStockMaintenanceQuery.AppendFormat("CostPrice = {0}, ", (string)linkedRow["CostPrice"]);
                                sbLinkedStockMaintenanceQuery.AppendFormat("SellingPrice = {0}, ", (string)linkedRow["SellingPrice"]);
                                sbLinkedStockMaintenanceQuery.AppendFormat("SellingPriceIncl = {0}, ", (string)linkedRow["SellingPriceIncl"]);
                                sbLinkedStockMaintenanceQuery.AppendFormat("QtyAvailable = {0}, ", (decimal)linkedRow["QtyAvailable"]);
                                sbLinkedStockMaintenanceQuery.AppendFormat("QtyFound = {0}, ", ((decimal)linkedRow["QtyAvailable"] + (decimal)linkedRow["QtyToLink"]));
                                sbLinkedStockMaintenanceQuery.AppendFormat("IsProduct = {0}, ", (string)linkedRow["IsProduct"]);
                                sbLinkedStockMaintenanceQuery.AppendFormat("CompanyID = '{0}', ", companyID);
                                sbLinkedStockMaintenanceQuery.Append("Reason = 'Linked Item - Cash Refund', ");
                                sbLinkedStockMaintenanceQuery.AppendFormat("Note = '{0}', ", transID);
                                sbLinkedStockMaintenanceQuery.AppendFormat("`Date` = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                sbLinkedStockMaintenanceQuery.Append("`User` = @SalesRep;");
                                linkedParamIndex++;
                            }

                            // The log batch runs once per main row. It is then cleared, along with
                            // linkedItems, so the next row starts with no linked items.
                            cmmMySql.CommandText = sbLinkedStockMaintenanceQuery.ToString();
                            cmmMySql.ExecuteNonQuery();
                            sbLinkedStockMaintenanceQuery.Clear();
                            linkedItems.Clear();
                        }
                        #endregion
                    }
                }

                // Runs every item INSERT at once, using the row-indexed parameters added in the
                // loop.
                cmmMySql.CommandText = sbDetails.ToString();
                cmmMySql.ExecuteNonQuery();

                //Insert the receipt.
                //Get the next transaction number.
                //The next number is the last number + 1.
                cmmMySql.CommandText = "SELECT IFNULL(MAX(TransID) + 1, 1) FROM receipts WHERE CompanyID = " + companyID;
                // The receipt number is taken inside the transaction, with 1 used when the company
                // has no receipts yet.
                int receiptTrans = Convert.ToInt32(cmmMySql.ExecuteScalar());

                sbReceipts.AppendFormat("INSERT INTO receipts SET CompanyID = '{0}', ", companyID);
                sbReceipts.AppendFormat("SalesID = '{0}', ", origInvoiceNo);
                sbReceipts.AppendFormat("TransID = '{0}', ", receiptTrans);
                sbReceipts.AppendFormat("ClientID = '{0}', ", clientID_Credit);
                sbReceipts.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                sbReceipts.Append("ClientName = @ClientName, ");
                // The amount is the negated inclusive total, recording money paid out; for
                // example, 23.00 becomes -23.00.
                sbReceipts.AppendFormat("AmountPaid = {0}, ", (Convert.ToDecimal(lblTransReturnTotalIncl.Text.Replace(" ", "")) * -1).ToString().Replace(" ", ""));
                sbReceipts.Append("PaymentMethod = @PaymentMethod, ");
                sbReceipts.Append("SalesRep = @SalesRep, ");
                sbReceipts.Append("IsForAccount = 0;\r\n");

                cmmMySql.CommandText = sbReceipts.ToString();
                cmmMySql.ExecuteNonQuery();

                //Everything's ok so commit the changes to the database.
                trans.Commit();
                // These are set only after a successful commit, so that printing picks up this
                // refund.
                LastTransID = transID;
                lastTransClientID = clientID_Credit;
                LastTransType = transType.refund;
                return "|" + transID.ToString();
            }
            catch (Exception ex)
            {
                // A failure while reading linked items can leave the reader open, which would
                // block the statements below.
                if (drMySql.IsClosed == false)
                    drMySql.Close();

                //Save the error message in the transaction if possible.
                trans.Rollback();
                try
                {
                    cmmMySql.Parameters.Clear();
                    cmmMySql.Parameters.AddWithValue("@SlipNote", ex.Message.Replace("'", "`"));
                    cmmMySql.CommandText = "UPDATE cash_refunds SET SlipNote = @SlipNote WHERE TransID = " + transID + " AND CompanyID = " + companyID;
                    cmmMySql.ExecuteNonQuery();
                    return ex.Message;
                }
                catch (MySqlException ex2)
                {
                    //Save the error message in the transaction if possible.
                    cmmMySql.CommandText = "UPDATE cash_refunds SET SlipNote = @SlipNote WHERE TransID = " + transID + " AND CompanyID = " + companyID;
                    // Retries the same update once, ignores a second failure, and returns the
                    // message of the error raised while saving.
                    try { cmmMySql.ExecuteNonQuery(); } catch (MySqlException) { }
                    return ex2.Message;
                }
            }
            finally
            {
                // Runs on every path: it restores the cursor and empties the builders, linkedItems
                // and parameters, so the next use of the shared command starts clean.
                this.Cursor = Cursors.Default;
                sbInsert.Clear();
                sbReceipts.Clear();
                sbDetails.Clear();
                sbLinkedStockMaintenanceQuery.Clear();
                linkedItems.Clear();
                cmmMySql.Parameters.Clear();
            }
        }
        #endregion
    }
}
