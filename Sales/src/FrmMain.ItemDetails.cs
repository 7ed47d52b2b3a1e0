/*
 * Keeps an item's prices in step on the main form: cost, markup, selling price before VAT, VAT
 * rate and selling price with VAT. It also loads items from the products table, saves them and
 * mirrors them into the item search grid. Each price box's Leave handler normalises its own text
 * and then recomputes the other values from it. The Enter handlers and the load and clear routines
 * keep the orig fields, which let a box that is left blank get its previous value back. Loading
 * and saving share one MySQL command object, so saving clears its parameters before and after use.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Text;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Data;
using System.Linq;
using System.Media;

using MySql.Data.MySqlClient;
using FastReport;

#endregion

namespace Program
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// An empty box gets back the value held in origSelling; otherwise the text is reformatted
        /// to two decimals. The VAT-inclusive price is then derived from it. For example, 100.00 at
        /// a VAT rate of 15 gives 100 × 1.15 = 115.00.
        /// </summary>
        private void TxtSellingPrice_Leave(object sender, EventArgs e)
        {
            if (TxtSellingPrice.Text.Length == 0)
                TxtSellingPrice.Text = origSelling;
            else
                TxtSellingPrice.Text = FormatToDecimal(TxtSellingPrice.Text, 2, true);
            // Spaces are removed before each parse in this file, so text that holds space
            // separators still converts.
            decimal sellingPrice = Convert.ToDecimal(TxtSellingPrice.Text.Replace(" ", ""));
            decimal newValue = sellingPrice * (1.0m + (Convert.ToDecimal(TxtVAT.Text)) / 100);
            TxtSellingIncl.Text = FormatToDecimal(newValue.ToString(), 2, true);
            // Markup is refreshed only when both cost and selling price are above zero. The single
            // & evaluates both parses whichever way the first comparison comes out.
            if (Convert.ToDecimal(TxtCostPrice.Text.Replace(" ", "")) > 0 & Convert.ToDecimal(TxtSellingPrice.Text.Replace(" ", "")) > 0)
                CalcMup();
        }

        private void TxtVAT_Enter(object sender, EventArgs e)
        {
            // Kept so that TxtVAT_Leave can put the old rate back if the box is left empty.
            origVatRate = TxtVAT.Text;
            TxtVAT.SelectAll();
        }

        /// <summary>
        /// Accepts only digits, control keys such as backspace, and a single decimal point. There
        /// is no minus case, so a negative rate cannot be typed.
        /// </summary>
        private void TxtVAT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.') {
                if (TxtVAT.Text.Contains('.'))
                    e.Handled = true;
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar)) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Once an empty box has been restored, the VAT-inclusive price is recomputed from the
        /// pre-VAT price, which is left unchanged. For that reason markup is not touched here.
        /// </summary>
        private void TxtVAT_Leave(object sender, EventArgs e)
        {
            if (TxtVAT.Text.Length == 0)
                TxtVAT.Text = origVatRate;

            // If the pre-VAT box is empty, nothing is recalculated.
            if (TxtSellingPrice.Text.Length > 0) {
                // A zero rate copies the pre-VAT price across unchanged instead of multiplying by
                // 1.
                if (Convert.ToDecimal(TxtVAT.Text) > 0) {
                    decimal sellingPrice = Convert.ToDecimal(TxtSellingPrice.Text.Replace(" ", ""));
                    decimal newValue = sellingPrice * (1.0m + (Convert.ToDecimal(TxtVAT.Text)) / 100);
                    TxtSellingIncl.Text = FormatToDecimal(newValue.ToString(), 2, true);
                }
                else
                    TxtSellingIncl.Text = TxtSellingPrice.Text;
            }
        }

        private void TxtSellingIncl_Enter(object sender, EventArgs e)
        {
            // Saved so that TxtSellingIncl_Leave can restore it when the box is left blank.
            origSellingIncl = TxtSellingIncl.Text;
            TxtSellingIncl.SelectAll();
        }

        private void TxtSellingIncl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Like the VAT filter, but this box may also take one minus sign.
            if (e.KeyChar == '.') {
                if (TxtSellingIncl.Text.Contains('.'))
                    e.Handled = true;
            }
            else if (e.KeyChar == '-') {
                if (TxtSellingIncl.Text.Contains('-'))
                    e.Handled = true;
                else {
                    // A minus sign is accepted only when isMultiUser is false and the item is
                    // marked as a service. In every other case it is blocked.
                    if (!isMultiUser & OptService.Checked)
                        e.Handled = false;
                    else
                        e.Handled = true;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar)) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Works in the reverse direction to TxtSellingPrice_Leave: the pre-VAT price is backed out
        /// of the inclusive one. For example, 115.00 at 15 gives 115 / 1.15 = 100.00. At a rate of
        /// 0 the divisor is 1, so both prices end up equal.
        /// </summary>
        private void TxtSellingIncl_Leave(object sender, EventArgs e)
        {
            if (TxtSellingIncl.Text.Length == 0)
                TxtSellingIncl.Text = origSellingIncl;
            else
                TxtSellingIncl.Text = FormatToDecimal(TxtSellingIncl.Text, 2, true);

            decimal sellingIncl = Convert.ToDecimal(TxtSellingIncl.Text.Replace(" ", ""));
            decimal newValue = sellingIncl / (1.0m + (Convert.ToDecimal(TxtVAT.Text)) / 100);
            TxtSellingPrice.Text = FormatToDecimal(newValue.ToString(), 2, true);
            if (Convert.ToDecimal(TxtCostPrice.Text.Replace(" ", "")) > 0 & Convert.ToDecimal(TxtSellingPrice.Text.Replace(" ", "")) > 0)
                CalcMup();
        }

        /// <summary>
        /// Builds both selling prices from cost and markup. For example, cost 80 with markup 25
        /// gives 80 × 1.25 = 100.00, and at VAT 15 that becomes 115.00. Nothing changes while cost
        /// is zero.
        /// </summary>
        private void CalcSellingPrices()
        {
            if (Convert.ToDecimal(TxtCostPrice.Text.Replace(" ", "")) > 0) {
                decimal cost = Convert.ToDecimal(TxtCostPrice.Text.Replace(" ", ""));
                decimal mup = (1.0m + (Convert.ToDecimal(TxtMup.Text.Replace(" ", ""))) / 100);
                TxtSellingPrice.Text = FormatToDecimal((cost * mup).ToString(), 2, true);
                if (Convert.ToDecimal(TxtVAT.Text) > 0)
                    TxtSellingIncl.Text = FormatToDecimal((cost * mup * (1.0m + (Convert.ToDecimal(TxtVAT.Text)) / 100)).ToString(), 2, true);
                else
                    TxtSellingIncl.Text = TxtSellingPrice.Text;
            }
        }

        /// <summary>
        /// Markup is profit as a percentage of cost. For example, cost 80 and selling price 100
        /// give (100 − 80) / 80 × 100 = 25.00.
        /// </summary>
        private void CalcMup()
        {
            decimal costPrice = Convert.ToDecimal(TxtCostPrice.Text.Replace(" ", ""));
            if (costPrice != 0) {
                decimal sellingPrice = Convert.ToDecimal(TxtSellingPrice.Text.Replace(" ", ""));
                TxtMup.Text = FormatToDecimal((((sellingPrice - costPrice) / costPrice) * 100).ToString(), 2, true);
            }
            else
                TxtMup.Text = "0.00";
        }

        private void ClearItemDetails()
        {
            // Clearing this leaves no previous code on record for the cleared form.
            origItemCode = string.Empty;
            TxtItemCode.Text = string.Empty;
            LblItemExist.Visible = false;
            TxtDescription.Text = string.Empty;
            TxtQty.Text = "0";
            TxtMaxDiscount.Text = "0.00";
            TxtCostPrice.Text = "0.00";
            TxtMup.Text = "0.00";
            TxtSellingPrice.Text = "0.00";
            // A VAT-registered business starts new items at its standard rate in vatRate; any
            // other starts them at 0.
            if (isVatRegistered)
                TxtVAT.Text = vatRate.ToString();
            else
                TxtVAT.Text = "0";
            TxtSellingIncl.Text = "0.00";
        }

        /// <summary>
        /// Does nothing unless a grid row is selected. The row for the given ID is read only within
        /// the current companyID.
        /// </summary>
        private void LoadSelectedItemDetails(int selectedItemID)
        {
            if (GrdItemSearch.SelectedRows.Count > 0) {
                cmmMySql.CommandText = string.Format("SELECT * FROM products WHERE ProductID = {0} AND CompanyID = {1}", selectedItemID, companyID);
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows) {
                    drMySql.Read();
                    // IsProduct is read as a string, and only "1" marks a product; any other value
                    // selects the service option.
                    if (drMySql.GetString("IsProduct") == "1")
                        OptProduct.Checked = true;
                    else
                        OptService.Checked = true;
                    TxtVAT.Text = drMySql.GetString("VatRate");
                    TxtItemCode.Text = drMySql.GetString("ProductCode");
                    origItemCode = TxtItemCode.Text;
                    TxtDescription.Text = drMySql.GetString("Description");
                    TxtQty.Text = FormatQty(drMySql.GetDecimal("QtyAvailable"));
                    TxtMaxDiscount.Text = FormatToDecimal(drMySql.GetString("MaxDiscount"), 2, true);
                    TxtCostPrice.Text = FormatToDecimal(drMySql.GetString("CostPrice"), 2, true);
                    TxtSellingPrice.Text = FormatToDecimal(drMySql.GetString("SellingPrice"), 2, true);
                    TxtSellingIncl.Text = FormatToDecimal(drMySql.GetString("SellingPriceIncl"), 2, true);
                    // Markup is not among the columns read, so it is derived from the loaded cost
                    // and selling price.
                    CalcMup();
                }
                // Closes the reader so that the shared command can run again. The close happens
                // whether or not a row came back.
                drMySql.Close();
            }
        }

        /// <summary>
        /// Writes the form to the products table and returns the item's ID, or 0 if the write
        /// failed. Add builds an INSERT with a newly computed ID. Edit builds an UPDATE for the ID
        /// in the grid's current row. Both share the same SET clause.
        /// </summary>
        private int SaveItemDetails()
        {
            int itemID = 0;
            MySqlTransaction itemTrans = null;
            this.Cursor = Cursors.WaitCursor;
            if (itemState == ItemState.Add) {
                // The next ID is the highest ProductID within this company plus one, so IDs count
                // per company. An empty company gets 1 from IFNULL, for example no rows gives 1
                // and a highest ID of 41 gives 42. The read and the insert run in one transaction
                // that holds the company's products locked, so two tills cannot take one ID.
                itemTrans = cnnMySql.BeginTransaction();
                // The shared command joins the transaction so that the locking SELECT and the
                // INSERT below both run inside it.
                cmmMySql.Transaction = itemTrans;
                cmmMySql.CommandText = "SELECT IFNULL(MAX(ProductID) + 1, 1) FROM products WHERE CompanyID = " + companyID + " FOR UPDATE";
                lastProductInsertID = Convert.ToInt32(cmmMySql.ExecuteScalar());
                itemID = lastProductInsertID;
                // Only the verb is set here; the SET clause is appended inside the try block.
                cmmMySql.CommandText = "INSERT INTO products SET ";
            }
            else if (itemState == ItemState.Edit) {
                origItemCode = TxtItemCode.Text;
                // The ID comes from the hidden item-ID column of the grid row that has focus.
                itemID = Convert.ToInt32(GrdItemSearch[cSearchItemID.Index, GrdItemSearch.CurrentRow.Index].EditedFormattedValue.ToString());
                cmmMySql.CommandText = "UPDATE products SET ";
            }
            try {
                StringBuilder SQLString = new StringBuilder();
                // The command is shared, so parameters left over from earlier use are removed
                // first.
                cmmMySql.Parameters.Clear();
                // ProductID is written in both modes; for an update it is the same ID the WHERE
                // clause selects.
                SQLString.AppendFormat("ProductID = '{0}', ", itemID.ToString());
                SQLString.Append("ProductCode = @ProductCode, ");
                cmmMySql.Parameters.AddWithValue("@ProductCode", TxtItemCode.Text);
                SQLString.Append("Description = @Description, ");
                cmmMySql.Parameters.AddWithValue("@Description", TxtDescription.Text);
                SQLString.Append("MaxDiscount = @MaxDiscount, ");
                cmmMySql.Parameters.AddWithValue("@MaxDiscount", TxtMaxDiscount.Text.Replace(" ", ""));
                SQLString.Append("CostPrice = @CostPrice, ");
                cmmMySql.Parameters.AddWithValue("@CostPrice", TxtCostPrice.Text.Replace(" ", ""));
                SQLString.Append("SellingPrice = @SellingPrice, ");
                cmmMySql.Parameters.AddWithValue("@SellingPrice", TxtSellingPrice.Text.Replace(" ", ""));
                SQLString.Append("VatRate = @VatRate, ");
                cmmMySql.Parameters.AddWithValue("@VatRate", TxtVAT.Text);
                SQLString.Append("SellingPriceIncl = @SellingPriceIncl, ");
                cmmMySql.Parameters.AddWithValue("@SellingPriceIncl", TxtSellingIncl.Text.Replace(" ", ""));
                SQLString.Append("QtyAvailable = @QtyAvailable, ");
                cmmMySql.Parameters.AddWithValue("@QtyAvailable", TxtQty.Text.Replace(" ", ""));
                // Set to the current time on both add and edit, so saving an edit replaces the
                // stored value.
                SQLString.AppendFormat("DateCreated = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                if (OptProduct.Checked)
                    SQLString.Append("IsProduct = 1, ");
                else
                    SQLString.Append("IsProduct = 0, ");
                // The last assignment has no trailing comma, so the WHERE clause can follow
                // directly.
                SQLString.AppendFormat("CompanyID = '{0}'", companyID);
                cmmMySql.CommandText += SQLString.ToString();
                if (itemState == ItemState.Edit) {
                    // Only an update is narrowed to one row; an INSERT takes no WHERE clause.
                    cmmMySql.CommandText += string.Format(" WHERE ProductID = {0} AND CompanyID = {1}", itemID, companyID);
                }
                cmmMySql.ExecuteNonQuery();
                // itemTrans is set only when adding, so an edit has nothing to commit.
                if (itemTrans != null) itemTrans.Commit();
                return itemID;
            }
            catch (Exception E) {
                // Undoes the ID read and the insert, releasing the rows locked for this company.
                if (itemTrans != null) itemTrans.Rollback();
                this.Cursor = Cursors.Default;
                string sMessage = string.Empty;
                if (itemState == ItemState.Add) {
                    if (OptProduct.Checked)
                        sMessage = "Problem Adding new Product";
                    else
                        sMessage = "Problem Adding new Service";
                }
                else {
                    if (OptProduct.Checked)
                        sMessage = "Problem Updating Product";
                    else
                        sMessage = "Problem Updating Service";
                }
                // The connection-status timer is paused while the blocking message is shown and
                // restarted after it closes.
                tConnectionStatus.Stop();
                ShowMessage(sMessage, "Error Message: " + E.Message, "OK", string.Empty, true, false, false, MessageColor.Red);
                tConnectionStatus.Start();
                // Zero is the failure result that callers can test for.
                return 0;
            }
            finally {
                // Runs after both the return and the error path, leaving the shared command
                // without parameters and the cursor back to normal.
                cmmMySql.Parameters.Clear();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Copies the form into the search grid without querying the database again. An edit
        /// overwrites the selected row. An add inserts one blank row at the top, so rowIndex stays
        /// 0.
        /// </summary>
        private void ReflectItemUpdate(string itemID)
        {
            int rowIndex = 0;
            if (itemState == ItemState.Edit) {
                rowIndex = GrdItemSearch.SelectedRows[0].Index;
            }
            else if (itemState == ItemState.Add) {
                GrdItemSearch.Rows.Insert(0, 1);
            }
            GrdItemSearch[cSearchItemCode.Index, rowIndex].Value = TxtItemCode.Text;
            GrdItemSearch[cSearchDescription.Index, rowIndex].Value = TxtDescription.Text;
            GrdItemSearch[cSearchQtyAvailable.Index, rowIndex].Value = TxtQty.Text;
            GrdItemSearch[cSearchCostPrice.Index, rowIndex].Value = TxtCostPrice.Text;
            GrdItemSearch[cSearchSellingPrice.Index, rowIndex].Value = TxtSellingPrice.Text;
            GrdItemSearch[cSearchSellingPriceIncl.Index, rowIndex].Value = TxtSellingIncl.Text;
            GrdItemSearch[cSearchTaxRate.Index, rowIndex].Value = TxtVAT.Text;
            if (OptProduct.Checked)
                GrdItemSearch[cSearchIsProduct.Index, rowIndex].Value = "1";
            else
                GrdItemSearch[cSearchIsProduct.Index, rowIndex].Value = "0";
            GrdItemSearch[cSearchItemID.Index, rowIndex].Value = itemID;
            GrdItemSearch[cSearchMaxDiscount.Index, rowIndex].Value = TxtMaxDiscount.Text;
            // These columns are not edited on this form, so they are reset to "0" or empty,
            // including on rows that already had values.
            GrdItemSearch[cSearchIsNegativeItem.Index, rowIndex].Value = "0";
            GrdItemSearch[cSearchIsOnPromotion.Index, rowIndex].Value = "0";
            GrdItemSearch[cSearchChangePrice.Index, rowIndex].Value = "0";
            GrdItemSearch[cSearchChangeDescription.Index, rowIndex].Value = "0";
            GrdItemSearch[cSearchAddToDescription.Index, rowIndex].Value = "0";
            GrdItemSearch[cSearchPicName.Index, rowIndex].Value = string.Empty;
            GrdItemSearch[cSearchNote.Index, rowIndex].Value = string.Empty;
            GrdItemSearch[cSearchItemDetails.Index, rowIndex].Value = string.Empty;
            GrdItemSearch[cSearchWeight.Index, rowIndex].Value = "0";
            GrdItemSearch[cSearchUOM.Index, rowIndex].Value = string.Empty;
            GrdItemSearch[cSearchMinGP.Index, rowIndex].Value = "0";
            // A description containing a line break needs a taller row to show every line.
            if (TxtDescription.Text.Contains('\r'))
                GrdItemSearch.AutoResizeRow(rowIndex);
        }
    }
}
