/*
 * Builds a notification window that drops over the top of the main form, holds for a while and
 * slides up out of view, and drives a returns grid for an earlier purchase document.
 * LoadSelectedTrans reads the document's header and lines through the shared cmmMySql/drMySql pair
 * and fills grdTransReturn, including stock on hand per line. Key filtering and CellEndEdit then
 * limit what can be typed and recompute a row through CalcNewRowReturnTotal before
 * CalcTotalReturnDue totals all rows into the summary labels. Figures depend on
 * selSupplierTaxStatus: inclusive prices carry tax inside the line total, exclusive ones add it on
 * top. InitializeNotification must run before ShowNotification, since it creates both timers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Linq;
using MyControls;
using AForge.Video;
using AForge.Video.DirectShow;

namespace Program
{
    public partial class frmMain : Form
    {
        #region Return Events

        #region Notification
        /// <summary>
        /// Lays out the notification form as a borderless strip: a 3×4 table with fixed 50px side
        /// columns and 20px top and bottom rows, which pads the two labels in the centre cell. It
        /// also creates the two timers that ShowNotification and the slide-up rely on.
        /// </summary>
        void InitializeNotification()
        {
            FrmNotification.ShowInTaskbar = false;
            FrmNotification.FormBorderStyle = FormBorderStyle.None;
            FrmNotification.BackColor = Color.FromArgb(0, 127, 36);
            FrmNotification.Height = 260;
            FrmNotification.Controls.Add(tlpNotification);
            // Manual start position so the Top set in ShowNotification is honoured instead of a
            // system-chosen place.
            FrmNotification.StartPosition = FormStartPosition.Manual;


            tlpNotification.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right;
            tlpNotification.ColumnCount = 3;
            tlpNotification.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            tlpNotification.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpNotification.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            tlpNotification.Controls.Add(lblNotificationMessage, 1, 1);
            tlpNotification.Controls.Add(lblNotificationSubMessage, 1, 2);
            tlpNotification.Name = "tlpNotification";
            tlpNotification.RowCount = 4;
            tlpNotification.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpNotification.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlpNotification.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlpNotification.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));

            lblNotificationMessage.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblNotificationMessage.AutoSize = true;
            lblNotificationMessage.Font = new Font("Segoe UI", 20F);
            lblNotificationMessage.ForeColor = Color.WhiteSmoke;
            lblNotificationMessage.Location = new Point(123, 71);
            lblNotificationMessage.Size = new Size(139, 37);
            lblNotificationMessage.Text = string.Empty;

            lblNotificationSubMessage.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblNotificationSubMessage.AutoSize = true;
            lblNotificationSubMessage.Font = new Font("Segoe UI", 11F);
            lblNotificationSubMessage.ForeColor = Color.WhiteSmoke;
            lblNotificationSubMessage.Location = new Point(123, 71);
            lblNotificationSubMessage.Size = new Size(139, 37);
            lblNotificationSubMessage.Text = string.Empty;

            // Wait timer: the message stays fully shown for 2.5 seconds before the slide begins.
            tNotifyWait = new System.Windows.Forms.Timer();
            tNotifyWait.Interval = 2500;
            tNotifyWait.Tick += new EventHandler(tNotifyWait_Tick);

            // Slide timer: fires about every 10ms and moves the form up 10px per tick.
            tNotifyHide = new System.Windows.Forms.Timer();
            tNotifyHide.Interval = 10;
            tNotifyHide.Tick += new EventHandler(tNotifyHide_Tick);

        }

        /// <summary>
        /// Sizes the strip to the main form's width and aligns its top with the form's top. The
        /// 100px height replaces the 260 set at startup. Colours not listed in the chain keep the
        /// previous back colour.
        /// </summary>
        public void ShowNotification(string message, string subMessage, NotificationColor notfiColor)
        {
            FrmNotification.Width = this.Width;
            if (notfiColor == NotificationColor.Green)
                FrmNotification.BackColor = Color.Green;
            else if (notfiColor == NotificationColor.Blue)
                FrmNotification.BackColor = Color.Blue;
            else if (notfiColor == NotificationColor.Red)
                FrmNotification.BackColor = Color.DarkRed;

            lblNotificationMessage.Text = message;
            lblNotificationSubMessage.Text = subMessage;
            FrmNotification.Top = this.Top;
            FrmNotification.Height = 100;

            tlpNotification.Height = FrmNotification.Height;
            tlpNotification.Width = FrmNotification.Width;
            FrmNotification.TopMost = true;
            FrmNotification.Visible = false;
            // Showing with this form as owner keeps the strip above the main form. TopMost keeps
            // it over other windows too.
            FrmNotification.Show(this);

            tNotifyWait.Start();
        }

        /// <summary>
        /// Hands over from the hold phase to the slide phase, so the wait runs once per
        /// notification.
        /// </summary>
        private void tNotifyWait_Tick(object sender, EventArgs e)
        {
            tNotifyWait.Stop();
            tNotifyHide.Start();
        }

        /// <summary>
        /// With Height 100 and Top starting at this.Top, ten ticks move it to this.Top - 100. The
        /// condition then fails, the timer stops and the form is hidden.
        /// </summary>
        private void tNotifyHide_Tick(object sender, EventArgs e)
        {
            if (FrmNotification.Top > (this.Top - FrmNotification.Height))
            {
                FrmNotification.Top = FrmNotification.Top - 10;
            }
            else
            {
                tNotifyHide.Stop();
                FrmNotification.Hide();
            }
        }
        #endregion Notification

        /// <summary>
        /// The selection turns orange while the grid has focus. Leave restores schemeBackColor, so
        /// focus is visible at a glance.
        /// </summary>
        private void grdTransReturn_Enter(object sender, EventArgs e)
        {
            grdTransReturn.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
            grdTransReturn.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
        }

        private void grdTransReturn_Leave(object sender, EventArgs e)
        {
            grdTransReturn.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            grdTransReturn.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
        }
        private void grdTransReturn_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Hooks the key filter onto the cell's editing text box, because keys typed into a
            // cell reach that control, not the grid.
            e.Control.KeyPress += new KeyPressEventHandler(grdTransReturn_KeyPress);
        }
        /// <summary>
        /// Only the quantity-to-return and unit price columns are filtered. Digits and control keys
        /// such as Backspace always pass. A second '.' is rejected. A single '-' is accepted only
        /// in the quantity column, so returns of negative lines can be typed.
        /// </summary>
        private void grdTransReturn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (grdTransReturn.CurrentCell.ColumnIndex == cTransReturnQtyToReturn.Index
                | grdTransReturn.CurrentCell.ColumnIndex == cTransReturnUnitPrice.Index)
            {// Quantity and unit price columns, we allow only numbers to be entered here
                if (e.KeyChar == '.') // Allow one decimal point in these cells
                {
                    if (grdTransReturn.CurrentCell.EditedFormattedValue.ToString().Contains('.')) e.Handled = true;
                }
                else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                { // Test for one negative sign on return quantity cell
                    if (grdTransReturn.CurrentCell.ColumnIndex == cTransReturnQtyToReturn.Index)
                    {
                        if (e.KeyChar == '-')
                        {
                            if (grdTransReturn.CurrentCell.EditedFormattedValue.ToString().Contains('-')) e.Handled = true;
                            else e.Handled = false;
                        }
                        else e.Handled = true;
                    }
                    else
                        e.Handled = true; // any other case, do not allow typing of chars
                }
            }
        }
        /// <summary>
        /// Keeps the entered quantity within the sold quantity and on the same sign as it. With 5
        /// sold, typing -3 becomes 3 and is kept, while 7 resets to zero. With -4 sold, 2 becomes
        /// -2 and is kept, while -6 resets. Text that does not parse counts as 0.
        /// </summary>
        private void grdTransReturn_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == cTransReturnQtyToReturn.Index)
            {
                // Cannot return more than the qty sold for this line item
                decimal maxQty = Convert.ToDecimal(grdTransReturn[cTransReturnQtySold.Index, e.RowIndex].EditedFormattedValue.ToString());
                decimal currQty;
                if (!decimal.TryParse(grdTransReturn[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString(), out currQty)) currQty = 0;

                if (maxQty < 0)
                {
                    if (currQty > 0) currQty *= -1;
                    if (currQty < maxQty)
                    {
                        grdTransReturn[e.ColumnIndex, e.RowIndex].Value = FormatQty("0");
                    }
                    else
                        grdTransReturn[e.ColumnIndex, e.RowIndex].Value = currQty.ToString();
                }
                else
                {
                    if (currQty < 0) currQty *= -1;
                    if (currQty > maxQty)
                    {
                        grdTransReturn[e.ColumnIndex, e.RowIndex].Value = FormatQty("0");
                    }
                    else
                        grdTransReturn[e.ColumnIndex, e.RowIndex].Value = currQty.ToString();
                }
                // The row total must be refreshed before the grand totals, which read the row's
                // total and tax cells.
                CalcNewRowReturnTotal(e.RowIndex);
                CalcTotalReturnDue();
            }
            else if (e.ColumnIndex == cTransReturnUnitPrice.Index)
            {
                // Empty, a lone '-' or a lone '.' cannot be converted. The edit is discarded and
                // the cell goes back to origUnitPrice.
                if (grdTransReturn[cTransReturnUnitPrice.Index, grdTransReturn.CurrentCell.RowIndex].EditedFormattedValue.ToString().Length == 0
                    | grdTransReturn[cTransReturnUnitPrice.Index, grdTransReturn.CurrentCell.RowIndex].EditedFormattedValue.ToString() == "-"
                    | grdTransReturn[cTransReturnUnitPrice.Index, grdTransReturn.CurrentCell.RowIndex].EditedFormattedValue.ToString() == ".")
                {
                    grdTransReturn.CancelEdit();
                    grdTransReturn[e.ColumnIndex, e.RowIndex].Value = origUnitPrice;
                }
                else
                {
                    // Spaces are stripped so that a formatted value holding spaces still converts.
                    decimal unitPrice = Convert.ToDecimal(grdTransReturn[cTransReturnUnitPrice.Index, e.RowIndex].Value.ToString().Replace(" ", ""));
                    decimal taxRate = Convert.ToDecimal(grdTransReturn[cTransReturnTaxRate.Index, e.RowIndex].Value.ToString());
                    // Unit tax is recalculated from the new price. Inclusive: rate 15 on price 115
                    // gives 15/115 × 115 = 15. Exclusive: rate 15 on price 100 gives 15. With a
                    // zero rate the existing unit tax is left as it was.
                    if (taxRate > 0)
                    {
                        if (selSupplierTaxStatus == frmFlyOut.TaxOnInvoice.Inclusive)
                            grdTransReturn[cTransReturnUnitTax.Index, e.RowIndex].Value = ((((taxRate) / (100 + taxRate)) * unitPrice)).ToString();
                        else
                            grdTransReturn[cTransReturnUnitTax.Index, e.RowIndex].Value = ((((taxRate) / 100) * unitPrice)).ToString();
                    }

                    grdTransReturn[e.ColumnIndex, e.RowIndex].Value = FormatToDecimal(unitPrice.ToString(), 2, false);
                    CalcNewRowReturnTotal(e.RowIndex);
                    CalcTotalReturnDue();
                }
            }
        }

        #endregion Return Events


        #region Return Routines

        /// <summary>
        /// Fills the returns grid from two queries supplied by the caller: transQuery for the
        /// header's custom fields and transItemsQuery for the lines. Totals start at zero because
        /// every line starts with nothing to return.
        /// </summary>
        private void LoadSelectedTrans(int relatedNo, string transItemsQuery, string invoiceNo, string transQuery)
        {
            this.Cursor = Cursors.WaitCursor;
            
            origPurchaseNo = relatedNo;

            lblTransReturnSupplierName.Text = "Return to: " + supplierName_Debit;
            lblTransReturnSummary.Text = "Document #: " + relatedNo
                                        + Environment.NewLine +
                                        "Supplier Invoice #: " + invoiceNo;

            lblTransReturnTotQty.Text = 0.ToString();
            lblTransReturnTotalExcl.Text = 0.ToString();
            lblTransReturnTotalIncl.Text = "0.00";
            lblTransReturnTotVat.Text = 0.ToString();

            cmmMySql.CommandText = transQuery;
            drMySql = cmmMySql.ExecuteReader();

            // Only the first header row is used. If there is none, custom1..custom6 keep whatever
            // values they held before.
            if (drMySql.HasRows)
            {
                drMySql.Read();
                custom1 = drMySql.GetString("Custom1");
                custom2 = drMySql.GetString("Custom2");
                custom3 = drMySql.GetString("Custom3");
                custom4 = drMySql.GetString("Custom4");
                custom5 = drMySql.GetString("Custom5");
                custom6 = drMySql.GetString("Custom6");
            }
            // The reader is closed before reusing cmmMySql, since the connection allows only one
            // open reader at a time.
            drMySql.Close();

            grdTransReturn.Rows.Clear();
            grdTransReturn.SuspendLayout();

            cmmMySql.CommandText = transItemsQuery;
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                int lastRow = 0;
                decimal vatVal = 0;
                // Each line shows what is still returnable. For example, Qty 10 with 3 already
                // returned gives 7. For transaction types other than cash_return and dn, the sold
                // column is left unset.
                while (drMySql.Read())
                {
                    grdTransReturn.Rows.Add();
                    lastRow = grdTransReturn.Rows.Count - 1;

                    // Item code
                    grdTransReturn[cTransReturnItemCode.Index, lastRow].Value = drMySql.GetString("ProductCode");

                    // Item description
                    grdTransReturn[cTransReturnDescription.Index, lastRow].Value = drMySql.GetString("Description");

                    // Quantity sold
                    // if return, then qty sold will be (original qty - prev returned qty)
                    if (CurrTransType == transType.cash_return)
                        grdTransReturn[cTransReturnQtySold.Index, lastRow].Value = FormatQty((drMySql.GetDecimal("Qty") - drMySql.GetDecimal("RelCashPurchaseReturnQtys")).ToString());
                    else if (CurrTransType == transType.dn)
                        grdTransReturn[cTransReturnQtySold.Index, lastRow].Value = FormatQty((drMySql.GetDecimal("Qty") - drMySql.GetDecimal("RelDebitNoteQtys")).ToString());

                    // Quantity to be returned
                    grdTransReturn[cTransReturnQtyToReturn.Index, lastRow].Value = "0";
                    
                    // Unit price is the line total divided by Qty, taken from the inclusive or
                    // exclusive total to match the supplier's tax status. For example, TotalIncl
                    // 230 over Qty 2 gives 115.
                    vatVal = drMySql.GetDecimal("TotalVat");
                    //Unit Price
                    if (selSupplierTaxStatus == frmFlyOut.TaxOnInvoice.Inclusive)
                    {
                        grdTransReturn[cTransReturnUnitPrice.Index, lastRow].Value = FormatToDecimal((drMySql.GetDecimal("TotalIncl") / drMySql.GetDecimal("Qty")).ToString(), 2, false);
                        // Line total
                        grdTransReturn[cTransReturnTotal.Index, lastRow].Value = FormatToDecimal(drMySql.GetString("TotalIncl"), 2, false);
                    }
                    else
                    {
                        grdTransReturn[cTransReturnUnitPrice.Index, lastRow].Value = FormatToDecimal((drMySql.GetDecimal("TotalExcl") / drMySql.GetDecimal("Qty")).ToString(), 2, false);
                        // Line total
                        grdTransReturn[cTransReturnTotal.Index, lastRow].Value = FormatToDecimal(drMySql.GetString("TotalExcl"), 2, false);
                    }

                    // Vat rate
                    grdTransReturn[cTransReturnTaxRate.Index, lastRow].Value = FormatToDecimal((drMySql.GetDecimal("TotalExcl") == 0 ? 0m : (vatVal / drMySql.GetDecimal("TotalExcl")) * 100).ToString(), 2, true);
                    // Line item Tax Amount (not visible)
                    grdTransReturn[cTransReturnTotalTax.Index, lastRow].Value = vatVal.ToString();
                    // Unit Tax Amount (not visible)
                    grdTransReturn[cTransReturnUnitTax.Index, lastRow].Value = (vatVal / drMySql.GetDecimal("Qty")).ToString();
                    // Item ID (not visible)
                    grdTransReturn[cTransReturnItemID.Index, lastRow].Value = drMySql.GetString("ProductID");
                    // Product Indicator (not visible)
                    grdTransReturn[cTransReturnIsProduct.Index, lastRow].Value = drMySql.GetString("IsProduct");
                }
            }
            drMySql.Close();

            // Looks up current stock for each line with an item code. Parameters are cleared
            // before and after so the shared command carries none into later queries. A product
            // with no row returns null, which Convert.ToDecimal turns into 0.
            foreach (DataGridViewRow grdTransRow in grdTransReturn.Rows)
            {
                if (grdTransReturn[cTransReturnItemCode.Index, grdTransRow.Index].EditedFormattedValue.ToString().Length > 0)
                {
                    cmmMySql.CommandText = "SELECT QtyAvailable " +
                                           "FROM products " +
                                           "WHERE CompanyID = @companyID AND ProductID = @productID";
                    cmmMySql.Parameters.Clear();
                    cmmMySql.Parameters.AddWithValue("@companyID", companyID);
                    cmmMySql.Parameters.AddWithValue("@productID", grdTransReturn[cTransReturnItemID.Index, grdTransRow.Index].EditedFormattedValue.ToString());
                    grdTransReturn[cTransReturnQtyAvailable.Index, grdTransRow.Index].Value = Convert.ToDecimal(cmmMySql.ExecuteScalar());
                    cmmMySql.Parameters.Clear();
                }
            }

            grdTransReturn.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Row total is unit price × quantity and row tax is unit tax × quantity. Price 115, tax 15
        /// and quantity 2 give 230 and 30. Unit tax keeps full precision, so the product is not
        /// built from a rounded figure.
        /// </summary>
        private void CalcNewRowReturnTotal(int rowIndex)
        {
            decimal unitPrice;
            decimal unitTax;
            decimal qtyToReturn;
            unitPrice = Convert.ToDecimal(grdTransReturn[cTransReturnUnitPrice.Index, rowIndex].Value.ToString().Replace(" ", ""));
            unitTax = Convert.ToDecimal(grdTransReturn[cTransReturnUnitTax.Index, rowIndex].Value.ToString().Replace(" ", ""));
            qtyToReturn = Convert.ToDecimal(grdTransReturn[cTransReturnQtyToReturn.Index, rowIndex].Value.ToString());
            grdTransReturn[cTransReturnTotal.Index, rowIndex].Value = FormatToDecimal((unitPrice * qtyToReturn).ToString(), 2, false);
            grdTransReturn[cTransReturnTotalTax.Index, rowIndex].Value = (unitTax * qtyToReturn).ToString();
        }

        /// <summary>
        /// Sums only rows with a non-zero quantity to return. Quantities are signed, so negative
        /// lines reduce the totals. Every row's cells must hold convertible values.
        /// </summary>
        public void CalcTotalReturnDue()
        {
            decimal totalInvoice = 0;
            decimal totalTax = 0;
            decimal totalQty = 0;
            for (int i = 0; i <= grdTransReturn.Rows.Count - 1; i++)
            {
                if (Convert.ToDecimal(grdTransReturn[cTransReturnQtyToReturn.Index, i].Value.ToString()) != 0)
                {
                    totalInvoice = totalInvoice + Convert.ToDecimal(grdTransReturn[cTransReturnTotal.Index, i].Value.ToString().Replace(" ", ""));
                    totalTax = totalTax + Convert.ToDecimal(grdTransReturn[cTransReturnTotalTax.Index, i].Value.ToString().Replace(" ", ""));
                    totalQty = totalQty + Convert.ToDecimal(grdTransReturn[cTransReturnQtyToReturn.Index, i].Value.ToString());
                }
            }
            // Inclusive row totals already contain tax, so it is removed to get the exclusive
            // figure. Rows totalling 345 with 45 tax show 300 exclusive and 345 inclusive.
            // Exclusive totals instead have the tax added.
            if (selSupplierTaxStatus == frmFlyOut.TaxOnInvoice.Inclusive)
            {
                totalInvoice = totalInvoice - totalTax;
            }
            lblTransReturnTotalExcl.Text = FormatToDecimal(totalInvoice.ToString(), 2, false);
            lblTransReturnTotVat.Text = FormatToDecimal(totalTax.ToString(), 2, false);
            lblTransReturnTotalIncl.Text = FormatToDecimal((totalInvoice + totalTax).ToString(), 2, false);
            lblTransReturnTotQty.Text = FormatQty(totalQty.ToString());
        }

        #endregion Return Routines

    }
}
