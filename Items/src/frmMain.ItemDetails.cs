/*
 * Drives the item maintenance screen of the main form. It keeps three price-override tiers in step
 * (markup, GP, excl and incl price), updating them as the user leaves each box, and it loads,
 * saves, removes and clears one product in the MySQL products table. Both price helpers read the
 * cost from txtCostPrice, and VAT from txtVAT whenever VAT is involved, so those boxes must hold
 * numbers before a tier handler runs. Loading and saving share the one cmmMySql command, clearing
 * its parameters around each use. They also keep origItemCode and origQty, so a later save can
 * tell whether the code or quantity changed and log it.
 */
using System;
using System.Text;
using System.Windows.Forms;
using FastReport;
using MySql.Data.MySqlClient;
using System.Linq;

namespace Program
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Works back from a VAT-inclusive tier 3 price: markup and GP are found by removing VAT
        /// and comparing with cost, and the excl price is then rebuilt from that markup. Example:
        /// cost 100, VAT 15, incl 230 gives excl 200.0000, markup 100.00 and GP 50.00. An empty box
        /// is reset to 0.00 and the other tier 3 boxes are left as they were.
        /// </summary>
        private void TxtPriceIncl3_Leave(object sender, EventArgs e)
        {
            if (TxtPriceIncl3.Text.Length > 0)
            {
                // The markup is kept as an unformatted decimal so the excl price below is built
                // from its full value rather than from the two-place text written to TxtMup3.
                decimal Mup = CalcPriceOverrideProfit(TxtPriceIncl3.Text, true, true);
                TxtMup3.Text = FormatToDecimal(Mup.ToString(), 2, false);
                TxtGp3.Text = FormatToDecimal(CalcPriceOverrideProfit(TxtPriceIncl3.Text, true, false).ToString(), 2, false);
                // Cost × (1 + markup/100) equals the entered incl price with VAT removed; the excl
                // box is shown to 4 places while percentages and incl prices use 2.
                TxtPriceExcl3.Text = FormatToDecimal(CalcPriceOverrideValue(Mup.ToString(), true, false).ToString(), 4, false);
                // The typed price is normalised only after every derived value has been worked
                // from its raw text.
                TxtPriceIncl3.Text = FormatToDecimal(TxtPriceIncl3.Text, 2, false);
            }
            else
            {
                TxtPriceIncl3.Text = "0.00";
            }
        }

        /// <summary>
        /// Turns a typed tier 1 markup into the excl and incl prices, then works the GP out of the
        /// new excl price. Example: cost 100, markup 25, VAT 15 gives excl 125.0000, incl 143.75
        /// and GP 20.00. An empty box is reset to 0.00 without touching the other tier boxes.
        /// </summary>
        private void TxtMup1_Leave(object sender, EventArgs e)
        {
            if (TxtMup1.Text.Length > 0)
            {
                TxtPriceExcl1.Text = FormatToDecimal(CalcPriceOverrideValue(TxtMup1.Text, true, false).ToString(), 4, false);
                TxtPriceIncl1.Text = FormatToDecimal(CalcPriceOverrideValue(TxtMup1.Text, true, true).ToString(), 2, false);
                // GP is read back from the text just written to the excl box, so whatever
                // FormatToDecimal did to that price carries into the GP.
                TxtGp1.Text = FormatToDecimal(CalcPriceOverrideProfit(TxtPriceExcl1.Text, false, false).ToString(), 2, false);
                // The markup box is formatted last so the calculations above used the value
                // exactly as typed.
                TxtMup1.Text = FormatToDecimal(TxtMup1.Text, 2, false);
            }
            else
            {
                TxtMup1.Text = "0.00";
            }
        }

        /// <summary>
        /// Same steps as the tier 1 markup handler, applied to the tier 2 boxes.
        /// </summary>
        private void TxtMup2_Leave(object sender, EventArgs e)
        {
            if (TxtMup2.Text.Length > 0)
            {
                TxtPriceExcl2.Text = FormatToDecimal(CalcPriceOverrideValue(TxtMup2.Text, true, false).ToString(), 4, false);
                TxtPriceIncl2.Text = FormatToDecimal(CalcPriceOverrideValue(TxtMup2.Text, true, true).ToString(), 2, false);
                TxtGp2.Text = FormatToDecimal(CalcPriceOverrideProfit(TxtPriceExcl2.Text, false, false).ToString(), 2, false);
                TxtMup2.Text = FormatToDecimal(TxtMup2.Text, 2, false);
            }
            else
            {
                TxtMup2.Text = "0.00";
            }
        }

        /// <summary>
        /// Goes from markup to prices for tier 3; TxtPriceIncl3_Leave goes the other way, from the
        /// incl price to markup and GP.
        /// </summary>
        private void TxtMup3_Leave(object sender, EventArgs e)
        {
            if (TxtMup3.Text.Length > 0)
            {
                TxtPriceExcl3.Text = FormatToDecimal(CalcPriceOverrideValue(TxtMup3.Text, true, false).ToString(), 4, false);
                TxtPriceIncl3.Text = FormatToDecimal(CalcPriceOverrideValue(TxtMup3.Text, true, true).ToString(), 2, false);
                TxtGp3.Text = FormatToDecimal(CalcPriceOverrideProfit(TxtPriceExcl3.Text, false, false).ToString(), 2, false);
                TxtMup3.Text = FormatToDecimal(TxtMup3.Text, 2, false);
            }
            else
            {
                TxtMup3.Text = "0.00";
            }
        }

        /// <summary>
        /// Turns a typed tier 1 GP into prices using cost / (1 - GP/100), then works the markup
        /// from the new excl price. Example: cost 100, GP 20, VAT 15 gives excl 125.0000, incl
        /// 143.75 and markup 25.00. A GP of 100 or more gives 0 prices, which for a positive cost
        /// makes the markup -100.00.
        /// </summary>
        private void TxtGp1_Leave(object sender, EventArgs e)
        {
            if (TxtGp1.Text.Length > 0)
            {
                TxtPriceExcl1.Text = FormatToDecimal(CalcPriceOverrideValue(TxtGp1.Text, false, false).ToString(), 4, false);
                TxtPriceIncl1.Text = FormatToDecimal(CalcPriceOverrideValue(TxtGp1.Text, false, true).ToString(), 2, false);
                // The markup flag is passed here, whereas the markup handlers pass the GP flag at
                // the same step, so each handler fills the percentage it was not given.
                TxtMup1.Text = FormatToDecimal(CalcPriceOverrideProfit(TxtPriceExcl1.Text, false, true).ToString(), 2, false);
                TxtGp1.Text = FormatToDecimal(TxtGp1.Text, 2, false);
            }
            else
            {
                TxtGp1.Text = "0.00";
            }
        }

        /// <summary>
        /// Same steps as the tier 1 GP handler, applied to the tier 2 boxes.
        /// </summary>
        private void TxtGp2_Leave(object sender, EventArgs e)
        {
            if (TxtGp2.Text.Length > 0)
            {
                TxtPriceExcl2.Text = FormatToDecimal(CalcPriceOverrideValue(TxtGp2.Text, false, false).ToString(), 4, false);
                TxtPriceIncl2.Text = FormatToDecimal(CalcPriceOverrideValue(TxtGp2.Text, false, true).ToString(), 2, false);
                TxtMup2.Text = FormatToDecimal(CalcPriceOverrideProfit(TxtPriceExcl2.Text, false, true).ToString(), 2, false);
                TxtGp2.Text = FormatToDecimal(TxtGp2.Text, 2, false);
            }
            else
            {
                TxtGp2.Text = "0.00";
            }
        }

        /// <summary>
        /// Same steps as the tier 1 GP handler, applied to the tier 3 boxes.
        /// </summary>
        private void TxtGp3_Leave(object sender, EventArgs e)
        {
            if (TxtGp3.Text.Length > 0)
            {
                TxtPriceExcl3.Text = FormatToDecimal(CalcPriceOverrideValue(TxtGp3.Text, false, false).ToString(), 4, false);
                TxtPriceIncl3.Text = FormatToDecimal(CalcPriceOverrideValue(TxtGp3.Text, false, true).ToString(), 2, false);
                TxtMup3.Text = FormatToDecimal(CalcPriceOverrideProfit(TxtPriceExcl3.Text, false, true).ToString(), 2, false);
                TxtGp3.Text = FormatToDecimal(TxtGp3.Text, 2, false);
            }
            else
            {
                TxtGp3.Text = "0.00";
            }
        }

        /// <summary>
        /// Derives a selling price from txtCostPrice and a percentage. With UseMup the percentage
        /// is a markup, giving cost × (1 + p/100); otherwise it is a GP, giving cost / (1 - p/100).
        /// VAT is added afterwards when ReturnValueIncl is set. Spaces are stripped before parsing,
        /// so grouped text such as 1 250.00 parses; other non-numeric text makes Convert.ToDecimal
        /// throw, and neither this method nor the Leave handlers catch it. A cost of zero or less
        /// returns 0.
        /// </summary>
        private decimal CalcPriceOverrideValue(string ProfitPercentage, bool UseMup, bool ReturnValueIncl)
        {
            decimal newPrice = 0;
            decimal costPrice = Convert.ToDecimal(txtCostPrice.Text.Replace(" ", ""));
            decimal thisPercentage = Convert.ToDecimal(ProfitPercentage.Replace(" ", ""));

            if (costPrice > 0)
            {
                if (UseMup) //get the price using the Mup
                {
                    // Example: cost 80 with markup 50 gives 80 × 1.5 = 120.
                    newPrice = costPrice * (1 + (thisPercentage / 100));
                }
                else //get the price using the GP
                {
                    // A GP of 100 or more leaves no positive divisor, so the price stays 0, as it
                    // does for a zero cost.
                    if (thisPercentage < 100) newPrice = costPrice / (1 - (thisPercentage / 100));
                }

                // VAT is applied only for an incl result. txtVAT is read only on this path, and a
                // rate of 0 or less leaves the price unchanged, as for companies that are not
                // VAT-registered, where ClearItemDetails sets the rate to 0.
                if (ReturnValueIncl)
                {
                    decimal vatTax = Convert.ToDecimal(txtVAT.Text.Replace(" ", ""));
                    if (vatTax > 0)
                    {
                        // Example: 120 at 15 % becomes 120 × 1.15 = 138.
                        newPrice *= (1 + (vatTax / 100));
                    }
                }
            }
            return newPrice;
        }

        /// <summary>
        /// Works out the markup or the GP percentage of a selling price against txtCostPrice, first
        /// removing VAT when the price is inclusive. Markup divides the margin by cost; GP divides
        /// it by the excl selling price. Each divisor must be positive, otherwise the result stays
        /// 0.
        /// </summary>
        private decimal CalcPriceOverrideProfit(string SellingPrice, bool SellingPriceIncludeVAT, bool ReturnMup)
        {
            decimal newProfit = 0;
            decimal costPrice = Convert.ToDecimal(txtCostPrice.Text.Replace(" ", ""));
            // VAT is parsed even when the price is already excl, so txtVAT must hold a number on
            // every call.
            decimal vatTax = Convert.ToDecimal(txtVAT.Text.Replace(" ", ""));
            decimal sellingPrice = Convert.ToDecimal(SellingPrice.Replace(" ", ""));

            if (SellingPriceIncludeVAT)
            {
                // Example: 138 incl at 15 % becomes 138 / 1.15 = 120 excl.
                sellingPrice = sellingPrice / (1 + (vatTax / 100));
            }

            // A price below cost gives a negative difference, so both percentages can come out
            // negative.
            decimal priceDiff = sellingPrice - costPrice;

            if (ReturnMup)
            {
                if (costPrice > 0)
                {
                    // Example: excl 120 on cost 80 gives (40 / 80) × 100 = 50.
                    newProfit = (priceDiff / costPrice) * 100;
                }
            }
            else
            {
                if (sellingPrice > 0)
                {
                    // Example: excl 120 on cost 80 gives (40 / 120) × 100 ≈ 33.33.
                    newProfit = (priceDiff / sellingPrice) * 100;
                }
            }

            return newProfit;
        }

        #region Item Maintenance.
        /// <summary>
        /// Resets the item fields to blank defaults. Text goes to empty, money and percentages to
        /// 0.00, min and max quantities to 0 and case quantity to 1, and three grids are emptied.
        /// It runs after an add and after a removal. Because origItemCode is also cleared, the next
        /// save treats any typed code as changed for the duplicate check.
        /// </summary>
        private void ClearItemDetails()
        {
            origItemCode = string.Empty;
            txtItemCode.Text = string.Empty;
            lblItemExist.Visible = false;
            txtDescription.Text = string.Empty;
            txtSubDescription.Text = string.Empty;
            txtQty.Text = FormatQty(0);
            txtCostPrice.Text = "0.00";
            txtMaxDiscount.Text = "0.00";
            txtMup.Text = "0.00";
            lblGP.Text = "GP: 0.00 %";
            lblGP_AfterDiscount.Text = "GP: 0.00 %";
            txtSellingPrice.Text = "0.00";
            // VAT-registered companies get the default vatRate in a visible box; otherwise the box
            // is hidden and set to 0, which makes the price helpers add no VAT.
            if (isVatRegistered)
            {
                txtVAT.Visible = true;
                txtVAT.Text = vatRate.ToString();
            }
            else
            {
                txtVAT.Visible = false;
                txtVAT.Text = "0";
            }
            txtSellingIncl.Text = "0.00";
            btnCategory1.Text = string.Empty;
            btnCategory2.Text = string.Empty;
            btnLocation.Text = string.Empty;
            btnSubLocation.Text = string.Empty;
            txtMinQty.Text = "0";
            txtMaxQty.Text = "0";
            txtCaseQty.Text = "1";
            txtWeight.Text = "0.00";
            btnMainSupplier.Text = string.Empty;
            btnMainSupplier.Tag = string.Empty;
            chkNegativeItem.Checked = false;
            chkHideFromSales.Checked = false;
            chkHideFromPurchases.Checked = false;
            optDescription_NoChange.Checked = true;
            chkPrice_Change.Checked = false;
            grdLinkedItems.Rows.Clear();
            grdAltSupplierCodes.Rows.Clear();
            grdManufactureItem.Rows.Clear();
            // With the freeze box ticked, the promotion dates are kept, both here and in
            // LoadSelectedItemDetails. Otherwise both dates move ten days back, so from and to are
            // equal and already past.
            if (!chkFreezePromotionDates.Checked)
            {
                dtpPromFromDate.Value = DateTime.Now.AddDays(-10);
                dtpPromToDate.Value = DateTime.Now.AddDays(-10);
            }
            lblPromCostPrice.Text = "0.00";
            txtPromPriceIncl.Text = "0.00";
            lblPromGP.Text = "0.00";
            txtNote.Text = string.Empty;
            // ErrorImage doubles as the no-picture image, and a null Tag is what SaveItemDetails
            // and LoadPicture read as no picture.
            picItem.Image = picItem.ErrorImage;
            picItem.Tag = null;
            BtnUOM.Text = string.Empty;
            TxtMinGP.Text = "0.00";
            TxtPriceExcl1.Text = "0.00";
            TxtPriceExcl2.Text = "0.00";
            TxtPriceExcl3.Text = "0.00";
            TxtPriceIncl1.Text = "0.00";
            TxtPriceIncl2.Text = "0.00";
            TxtPriceIncl3.Text = "0.00";
            TxtMup1.Text = "0.00";
            TxtMup2.Text = "0.00";
            TxtMup3.Text = "0.00";
            TxtGp1.Text = "0.00";
            TxtGp2.Text = "0.00";
            TxtGp3.Text = "0.00";
            LblPriceOverride_CurrentCost.Text = "0.00";
            LblPriceOverride_CurrentExcl.Text = "0.00";
            LblPriceOverride_CurrentIncl.Text = "0.00";
            LblPriceOverride_CurrentMup.Text = "0.00";
            LblPriceOverride_CurrentGp.Text = "0.00";
        }

        private void AddItemParameter(StringBuilder sql, string column, object value)
        {
            sql.AppendFormat("{0} = @{0}, ", column);
            cmmMySql.Parameters.AddWithValue("@" + column, value);
        }

        /// <summary>
        /// Inserts the product when btnAdd is checked, or updates it when btnEdit is checked, and
        /// returns its ProductID, or 0 when the save was stopped. It first rejects a duplicate
        /// active code and asks the user to confirm a code change. It then builds one SET list used
        /// by both INSERT and UPDATE, saves the linked, alternative supplier, convert and
        /// manufacture grids, and refreshes the search grid. On an exception the open add
        /// transaction is rolled back, the error is shown, and the itemID reached so far is
        /// returned.
        /// </summary>
        private int SaveItemDetails()
        {
            int itemID = 0;
            bool continueSave = true;

            // The duplicate check only counts Active rows, so the code of a retired item can be
            // reused by a new one; an edit is checked only when it changes the code.
            if (btnAdd.Checked || txtItemCode.Text != origItemCode) //check for duplicate item code.
            {
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@ProductCode", txtItemCode.Text);
                cmmMySql.CommandText = string.Format("SELECT ID FROM products WHERE ProductCode = @ProductCode AND CompanyID = {0} AND `Status` = 'Active'", companyID);
                // The query returns the first matching row's ID, not a count, so any positive ID
                // counts as a duplicate; with no match ExecuteScalar gives null, which
                // Convert.ToInt32 turns into 0.
                int itemsExisting = Convert.ToInt32(cmmMySql.ExecuteScalar());
                cmmMySql.Parameters.Clear();
                if (itemsExisting > 0)
                {
                    continueSave = false;
                    ShowMessage("Duplicate item code.", "This Item code already exist. Please provide a unique item code, then try again.", "&OK", string.Empty, true);
                    txtItemCode.Focus();
                }
            }
            // Only edits with a changed code are asked to confirm; answering No keeps the form as
            // typed and nothing is saved.
            if (continueSave && btnEdit.Checked) //Check if changing item code.
            {
                if (txtItemCode.Text != origItemCode)
                {
                    if (ShowMessage("Confirm Item Code change", "The Item Code will change from " + origItemCode + " to " + txtItemCode.Text + Environment.NewLine + "Do you want to continue?", "&Yes", "&No", true, true) == MessageReturn.Cancel)
                    {
                        continueSave = false;
                    }
                }
            }

            if (continueSave)
            {
                MySqlTransaction itemTrans = null;
                try
                {
                    if (btnAdd.Checked) //Adding Item
                    {
                        // The next ProductID is MAX + 1 within the company, or 1 for its first
                        // item; the read and the insert run in one transaction that holds the
                        // company's products locked, so two stations cannot take one number.
                        itemTrans = cnnMySql.BeginTransaction();
                        // The shared command must be enlisted in the transaction so that the MAX
                        // read and the INSERT both run inside it.
                        cmmMySql.Transaction = itemTrans;
                        cmmMySql.CommandText = string.Format("SELECT IFNULL(MAX(ProductID) + 1, 1) FROM products WHERE CompanyID = {0} FOR UPDATE", companyID);
                        itemID = Convert.ToInt32(cmmMySql.ExecuteScalar());
                    }
                    else if (btnEdit.Checked) //Change Item
                    {
                        // The ID comes from the selected search row, not from the loaded record,
                        // so the selection must still point at the item being edited.
                        if (grdItemSearch.SelectedRows.Count > 0)
                            itemID = Convert.ToInt32(grdItemSearch[cItemID.Index, grdItemSearch.SelectedRows[0].Index].Value.ToString());
                        else
                            ShowMessage("No item selected", "Please select an item from the list on the left, then try again.", "&OK", string.Empty, true);
                    }

                    // itemID stays 0 when editing with no row picked, so nothing is written and 0
                    // is returned.
                    if (itemID > 0)
                    {
                        StringBuilder sql = new StringBuilder();
                        cmmMySql.Parameters.Clear();
                        // Values typed by the user go through AddItemParameter. The ID, the flags,
                        // the dates, the promotion price and the company are appended as literals.
                        sql.AppendFormat("ProductID = '{0}', ", itemID.ToString());
                        AddItemParameter(sql, "ProductCode", txtItemCode.Text);
                        AddItemParameter(sql, "Description", txtDescription.Text);
                        AddItemParameter(sql, "SubDescription", txtSubDescription.Text);
                        AddItemParameter(sql, "CostPrice", txtCostPrice.Text.Replace(" ", ""));
                        AddItemParameter(sql, "MaxDiscount", txtMaxDiscount.Text.Replace(" ", ""));
                        AddItemParameter(sql, "SellingPrice", txtSellingPrice.Text.Replace(" ", ""));
                        AddItemParameter(sql, "VatRate", txtVAT.Text);
                        AddItemParameter(sql, "SellingPriceIncl", txtSellingIncl.Text.Replace(" ", ""));
                        AddItemParameter(sql, "QtyAvailable", txtQty.Text.Replace(" ", ""));
                        AddItemParameter(sql, "Category", btnCategory1.Text);
                        AddItemParameter(sql, "SubCategory", btnCategory2.Text);
                        AddItemParameter(sql, "Location", btnLocation.Text);
                        AddItemParameter(sql, "SubLocation", btnSubLocation.Text);
                        // Each checkbox becomes a 1 or 0 literal, so the column is written on
                        // every save, not only when the box is ticked.
                        if (chkPrice_Change.Checked) sql.Append("ChangePrice = 1, ");
                        else sql.Append("ChangePrice = 0, ");
                        // No change on the description options has no column of its own; it is
                        // stored as both ChangeDescription and AddToCurrentDescription being 0.
                        if (optDescription_Change.Checked) sql.Append("ChangeDescription = 1, ");
                        else sql.Append("ChangeDescription = 0, ");
                        if (optDescription_AddTo.Checked) sql.Append("AddToCurrentDescription = 1, ");
                        else sql.Append("AddToCurrentDescription = 0, ");
                        AddItemParameter(sql, "MinQty", txtMinQty.Text.Replace(" ", ""));
                        AddItemParameter(sql, "MaxQty", txtMaxQty.Text.Replace(" ", ""));
                        AddItemParameter(sql, "CaseQty", txtCaseQty.Text.Replace(" ", ""));
                        AddItemParameter(sql, "Weight", txtWeight.Text.Replace(" ", ""));
                        AddItemParameter(sql, "UnitOfMeasure", BtnUOM.Text);
                        AddItemParameter(sql, "MinGP", TxtMinGP.Text);
                        // DateCreated is written only on insert, so an update keeps the stored
                        // creation time.
                        if (btnAdd.Checked) sql.AppendFormat("DateCreated = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        // An empty Tag, as left by ClearItemDetails, is still written; only a null
                        // Tag skips the column.
                        if (btnMainSupplier.Tag != null) AddItemParameter(sql, "MainSupplierID", btnMainSupplier.Tag.ToString());
                        if (optProduct.Checked) sql.Append("IsProduct = 1, ");
                        else sql.Append("IsProduct = 0, ");
                        if (chkNegativeItem.Checked) sql.Append("IsNegativeItem = 1, ");
                        else sql.Append("IsNegativeItem = 0, ");
                        if (chkHideFromSales.Checked) sql.Append("HideFromSales = 1, ");
                        else sql.Append("HideFromSales = 0, ");
                        if (chkHideFromPurchases.Checked) sql.Append("HideFromPurchases = 1, ");
                        else sql.Append("HideFromPurchases = 0, ");
                        sql.AppendFormat("PromotionFromDate = '{0}', ", dtpPromFromDate.Value.ToString("yyyy-MM-dd HH:mm"));
                        sql.AppendFormat("PromotionToDate = '{0}', ", dtpPromToDate.Value.ToString("yyyy-MM-dd HH:mm"));
                        decimal promInclPrice = Convert.ToDecimal(txtPromPriceIncl.Text.Replace(" ", ""));//always save promotion Incl based on shown price Incl / excl.
                        // Example: with VAT registration and excl display, 100 typed at 15 % is
                        // stored as 115; otherwise the typed value is stored as it is.
                        if (isVatRegistered & confShowExcl)
                        {
                            promInclPrice = promInclPrice * (1 + (Convert.ToDecimal(txtVAT.Text) / 100));
                        }
                        sql.AppendFormat("PromotionPriceIncl = {0}, ", promInclPrice.ToString());
                        AddItemParameter(sql, "Note", txtNote.Text);
                        // With no picture an empty name is stored, and LoadSelectedItemDetails
                        // turns an empty name back into a null Tag.
                        if (picItem.Tag != null) AddItemParameter(sql, "PictureName", picItem.Tag.ToString());
                        else sql.Append("PictureName = '', ");
                        AddItemParameter(sql, "PriceOverrideExcl1", TxtPriceExcl1.Text.Replace(" ", ""));
                        AddItemParameter(sql, "PriceOverrideExcl2", TxtPriceExcl2.Text.Replace(" ", ""));
                        AddItemParameter(sql, "PriceOverrideExcl3", TxtPriceExcl3.Text.Replace(" ", ""));
                        // CompanyID is the only entry without a trailing comma, so it must stay
                        // the last item appended or the SET list breaks.
                        sql.AppendFormat("CompanyID = '{0}'", companyID);

                        if (btnAdd.Checked)
                        {
                            // The insert is committed before the grid saves, so those run outside
                            // the transaction.
                            cmmMySql.CommandText = string.Format("INSERT INTO products SET {0}", sql.ToString());
                            cmmMySql.ExecuteNonQuery();
                            itemTrans.Commit();
                            // Nulling itemTrans after the commit stops the catch block from
                            // rolling back a committed transaction when a later step, such as a
                            // grid save, throws; the inserted row then stays.
                            itemTrans = null;
                            cmmMySql.Parameters.Clear();

                            SaveLinkedItems(itemID);
                            SaveAltSupplierCodes(itemID);
                            SaveConvertItems(itemID);
                            SaveManufactureItems(itemID);

                            // The new item goes into a new top row of the search grid so it shows
                            // without a fresh search.
                            grdItemSearch.Rows.Insert(0, 1);
                            grdItemSearch[cItemID.Index, 0].Value = itemID.ToString();
                            grdItemSearch[cItemCode.Index, 0].Value = txtItemCode.Text;
                            grdItemSearch[cItemDescription.Index, 0].Value = txtDescription.Text;
                            grdItemSearch[cItemSellingPriceExcl.Index, 0].Value = txtSellingPrice.Text;
                            grdItemSearch[cItemSellingPriceIncl.Index, 0].Value = txtSellingIncl.Text;
                            grdItemSearch[cItemQtyAvailable.Index, 0].Value = txtQty.Text;
                            // A description with a carriage return spans several lines, so the row
                            // is resized to show them.
                            if (grdItemSearch[cItemDescription.Index, 0].EditedFormattedValue.ToString().Contains('\r')) grdItemSearch.AutoResizeRow(0);

                            ShowNotification("Item: " + txtItemCode.Text + " was added to database.", string.Empty, NotificationColor.Green);
                            ClearItemDetails();
                        }
                        else if (btnEdit.Checked)
                        {
                            // The WHERE uses both ProductID and CompanyID because ProductIDs are
                            // numbered per company.
                            cmmMySql.CommandText = string.Format("UPDATE products SET {0} WHERE ProductID = {1} AND CompanyID = {2}", sql.ToString(), itemID, companyID);
                            cmmMySql.ExecuteNonQuery();
                            cmmMySql.Parameters.Clear();

                            SaveLinkedItems(itemID);
                            SaveAltSupplierCodes(itemID);
                            SaveConvertItems(itemID);
                            SaveManufactureItems(itemID);

                            // Both checks compare with the values captured by
                            // LoadSelectedItemDetails. They must run before origItemCode is
                            // overwritten below, since LogItemCodeChanged puts the old code into
                            // its message.
                            if (txtItemCode.Text != origItemCode)
                            {
                                LogItemCodeChanged(itemID);
                            }
                            if (txtQty.Text != origQty)
                            {
                                LogQtyAvailableChanged(itemID);
                            }
                            grdItemSearch[cItemCode.Index, grdItemSearch.SelectedRows[0].Index].Value = txtItemCode.Text;
                            grdItemSearch[cItemDescription.Index, grdItemSearch.SelectedRows[0].Index].Value = txtDescription.Text;
                            grdItemSearch[cItemQtyAvailable.Index, grdItemSearch.SelectedRows[0].Index].Value = txtQty.Text;
                            if (grdItemSearch[cItemDescription.Index, grdItemSearch.SelectedRows[0].Index].EditedFormattedValue.ToString().Contains('\r')) grdItemSearch.AutoResizeRow(grdItemSearch.SelectedRows[0].Index);

                            // Resetting origItemCode makes a second save of the same item skip the
                            // duplicate check and the code-change prompt.
                            origItemCode = txtItemCode.Text;
                            ShowNotification("Item: " + txtItemCode.Text + " was updated.", string.Empty, NotificationColor.Green);
                            txtItemsSearch.SelectAll();
                            txtItemsSearch.Focus();
                        }
                    }

                    return itemID;
                }
                catch (Exception ex)
                {
                    cmmMySql.Parameters.Clear();
                    // itemTrans is non-null only for an add that has not yet committed; edits run
                    // without a transaction, so nothing is undone for them.
                    if (itemTrans != null) itemTrans.Rollback();
                    string Msg = string.Empty;
                    // The heading names add or update, and product or service, from the form's
                    // toggles.
                    if (btnAdd.Checked)
                    {
                        if (optProduct.Checked)Msg = "Problem Adding new Product"; else Msg = "Problem Adding new Service";
                    }
                    else
                    {
                        if(optProduct.Checked) Msg = "Problem Updating Product"; else   Msg = "Problem Updating Service";
                    }
                    ShowMessage(Msg, "Error Message: " + ex.Message, "OK", string.Empty, true, false, false, MessageColor.Red);
                    return itemID;
                }
            }
            // Reached when a duplicate code or a declined code change stopped the save.
            return 0;
        }

        /// <summary>
        /// Reads one product of the current company by ProductID and fills the item fields, the
        /// price-override tiers and the grids from it; nothing is loaded when no search row is
        /// selected. The reader stays open until the finally block, so GetMainSupplierName, which
        /// uses the same command, runs only after it closes. Also records origItemCode, origQty and
        /// origCostPrice for later change checks.
        /// </summary>
        private void LoadSelectedItemDetails(int itemID)
        {
            this.Cursor = Cursors.WaitCursor;

            if (grdItemSearch.SelectedRows.Count > 0)
            {
                cmmMySql.CommandText = string.Format("SELECT * FROM products WHERE CompanyID = {0} AND ProductID = {1}", companyID, itemID);
                drMySql = cmmMySql.ExecuteReader();
                try
                {
                if (drMySql.HasRows)
                {
                    drMySql.Read();
                    if (isVatRegistered)
                    {
                        txtVAT.Text = drMySql.GetString("VatRate");
                    }
                    origItemCode = drMySql.GetString("ProductCode");
                    // In add mode the code box keeps what was typed, while the rest of the form is
                    // filled from the stored item.
                    if (!btnAdd.Checked)
                    {
                        txtItemCode.Text = origItemCode;
                    }
                    txtDescription.Text = drMySql.GetString("Description");
                    txtSubDescription.Text = drMySql.GetString("SubDescription");
                    txtQty.Text = FormatQty(drMySql.GetDecimal("QtyAvailable"));
                    origQty = txtQty.Text;
                    txtCostPrice.Text = FormatToDecimal(drMySql.GetString("CostPrice"), 2, true);
                    LblPriceOverride_CurrentCost.Text = FormatToDecimal(drMySql.GetString("CostPrice"), 2, true);
                    origCostPrice = txtCostPrice.Text;
                    txtMaxDiscount.Text = FormatToDecimal(drMySql.GetString("MaxDiscount"), 2, true);
                    txtSellingPrice.Text = FormatToDecimal(drMySql.GetString("SellingPrice"), 2, true);
                    LblPriceOverride_CurrentExcl.Text = FormatToDecimal(drMySql.GetString("SellingPrice"), 2, true);
                    // CalcMup and CalcGP run once the cost and the excl selling price are in their
                    // boxes.
                    CalcMup();
                    CalcGP();
                    txtSellingIncl.Text = FormatToDecimal(drMySql.GetString("SellingPriceIncl"), 2, true);
                    LblPriceOverride_CurrentIncl.Text = FormatToDecimal(drMySql.GetString("SellingPriceIncl"), 2, true);
                    if (drMySql.GetBoolean("IsProduct")) { if(optService.Checked) optProduct.Checked = true; }
                    else{ if(optProduct.Checked) optService.Checked = true; }
                    btnCategory1.Text = drMySql.GetString("Category");
                    btnCategory2.Text = drMySql.GetString("SubCategory");
                    btnLocation.Text = drMySql.GetString("Location");
                    btnSubLocation.Text = drMySql.GetString("SubLocation");
                    txtMinQty.Text = FormatQty(drMySql.GetDecimal("MinQty"));
                    txtMaxQty.Text = FormatQty(drMySql.GetDecimal("MaxQty"));
                    txtCaseQty.Text = FormatQty(drMySql.GetDecimal("CaseQty"));
                    txtWeight.Text = FormatToDecimal(drMySql.GetString("Weight"), 2, false);
                    btnMainSupplier.Tag = drMySql.GetString("MainSupplierID");
                    BtnUOM.Text = drMySql.GetString("UnitOfMeasure");
                    chkNegativeItem.Checked = drMySql.GetInt32("IsNegativeItem") == 1;
                    chkHideFromSales.Checked = drMySql.GetInt32("HideFromSales") == 1;
                    chkHideFromPurchases.Checked = drMySql.GetInt32("HideFromPurchases") == 1;
                    TxtMinGP.Text = FormatQty(drMySql.GetDecimal("CaseQty"));
                    TxtMinGP.Text = FormatToDecimal(drMySql.GetString("MinGP"), 2, false);
                    chkPrice_Change.Checked = drMySql.GetInt32("ChangePrice") == 1;
                    // NoChange is set first so that, when both stored flags are 0, the option
                    // falls back to no change; a stored 1 then moves the choice.
                    optDescription_NoChange.Checked = true;
                    optDescription_Change.Checked = drMySql.GetInt32("ChangeDescription") == 1;
                    optDescription_AddTo.Checked = drMySql.GetInt32("AddToCurrentDescription") == 1;
                    lblMaintQtyAvailable.Text = txtQty.Text;
                    lblMaintenance_SelItem.Text = txtItemCode.Text + " - " + txtDescription.Text;
                    if (!chkFreezePromotionDates.Checked)
                    {
                        dtpPromFromDate.Value = drMySql.GetDateTime("PromotionFromDate");
                        dtpPromToDate.Value = drMySql.GetDateTime("PromotionToDate");
                    }
                    lblPromCostPrice.Text = txtCostPrice.Text;
                    lblPromGP.Text = "0.00";
                    txtPromPriceIncl.Text = FormatToDecimal(drMySql.GetString("PromotionPriceIncl"), 2, true);
                    txtNote.Text = drMySql.GetString("Note");
                    string PictureName = drMySql.GetString("PictureName");
                    // An empty stored name becomes a null Tag, which LoadPicture shows as
                    // ErrorImage.
                    if (PictureName.Length > 0) picItem.Tag = PictureName; else picItem.Tag = null;
                    LoadPicture();
                    //load the price overrides.
                    decimal CostPrice = drMySql.GetDecimal("CostPrice");
                    // Stored overrides are excl prices. The incl boxes are rebuilt from the item's
                    // own stored VatRate, and only for VAT-registered companies; otherwise they
                    // keep their previous text.
                    decimal P1 = drMySql.GetDecimal("PriceOverrideExcl1");
                    decimal P2 = drMySql.GetDecimal("PriceOverrideExcl2");
                    decimal P3 = drMySql.GetDecimal("PriceOverrideExcl3");
                    TxtPriceExcl1.Text = FormatToDecimal(P1.ToString(), 2, false);
                    TxtPriceExcl2.Text = FormatToDecimal(P2.ToString(), 2, false);
                    TxtPriceExcl3.Text = FormatToDecimal(P3.ToString(), 2, false);
                    if (isVatRegistered)
                    {
                        decimal vatRate = drMySql.GetDecimal("VatRate");
                        TxtPriceIncl1.Text = FormatToDecimal((P1 * (1 + (vatRate / 100))).ToString(), 2, false);
                        TxtPriceIncl2.Text = FormatToDecimal((P2 * (1 + (vatRate / 100))).ToString(), 2, false);
                        TxtPriceIncl3.Text = FormatToDecimal((P3 * (1 + (vatRate / 100))).ToString(), 2, false);
                    }
                    // Markup needs a positive cost, and GP needs a nonzero override; where either
                    // is missing, that box keeps its previous text. Example: cost 80 with P1 120
                    // gives markup 50.00 and GP 33.33.
                    if (CostPrice > 0)
                    {
                        if (P1 != 0) TxtMup1.Text = FormatToDecimal((((P1 - CostPrice) / CostPrice) * 100).ToString(), 2, false);
                        if (P2 != 0) TxtMup2.Text = FormatToDecimal((((P2 - CostPrice) / CostPrice) * 100).ToString(), 2, false);
                        if (P3 != 0) TxtMup3.Text = FormatToDecimal((((P3 - CostPrice) / CostPrice) * 100).ToString(), 2, false);
                    }
                    if (P1 != 0)
                    {
                        TxtGp1.Text = FormatToDecimal((((P1 - CostPrice) / P1) * 100).ToString(), 2, false);
                    }
                    if (P2 != 0)
                    {
                        TxtGp2.Text = FormatToDecimal((((P2 - CostPrice) / P2) * 100).ToString(), 2, false);
                    }
                    if (P3 != 0)
                    {
                        TxtGp3.Text = FormatToDecimal((((P3 - CostPrice) / P3) * 100).ToString(), 2, false);
                    }
                }
                }
                finally
                {
                // Closing in finally frees the shared connection for the lookups below even if a
                // field read throws.
                drMySql.Close();
                }
                // Tag holds the stored supplier ID as a string, and the name lookup runs only when
                // it is not empty.
                if (btnMainSupplier.Tag.ToString().Length > 0)
                {
                    btnMainSupplier.Text = GetMainSupplierName(btnMainSupplier.Tag.ToString());
                }
                /* Linked items. */
                LoadLinkedItems(itemID);
                /* Supplier Alt codes. */
                LoadAltCodes(itemID);
                /* Convert Item. */
                LoadConvertItems(itemID);
                /* Manufacture Item. */
                LoadManufactureItems(itemID);
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// After confirmation, marks the selected product InActive instead of deleting its row, and
        /// deletes the linked_items rows in which it is the linked item. It then drops the product
        /// from the search grid and clears the form. Since the duplicate check counts only Active
        /// rows, the code can then be given to a new item.
        /// </summary>
        private void RemoveSelectedItem()
        {
            string WhatType = "Product";
            if (optService.Checked) WhatType = "Service";
            if (ShowMessage(string.Format("Confirm Removal of a {0}", WhatType), string.Format("This will remove {0}. \nYou will also loose all history on this item ", txtItemCode.Text), "&Proceed", "&Cancel", true, true) == MessageReturn.OK)
            {
                cmmMySql.CommandText = string.Format("UPDATE products SET `Status` = 'InActive' WHERE ProductID = {0} AND CompanyID = {1}", grdItemSearch[cItemID.Index, grdItemSearch.SelectedRows[0].Index].Value, companyID);
                cmmMySql.ExecuteNonQuery();
                cmmMySql.CommandText = string.Format("DELETE FROM linked_items WHERE CompanyID = {0} AND LinkedItemID = {1}", companyID, grdItemSearch[cItemID.Index, grdItemSearch.SelectedRows[0].Index].Value);
                cmmMySql.ExecuteNonQuery();
                grdItemSearch.Rows.RemoveAt(grdItemSearch.SelectedRows[0].Index);
                ClearItemDetails();
            }
        }

        /// <summary>
        /// Looks up a supplier's name within the current company. An unknown ID gives an empty
        /// string, because Convert.ToString of a null scalar returns an empty string. Parameters
        /// are cleared before and after so the shared command is left empty for its next user.
        /// </summary>
        private string GetMainSupplierName(string supplierID)
        {
            string supplierName = string.Empty;
            cmmMySql.Parameters.Clear();
            cmmMySql.Parameters.AddWithValue("@SupplierID", supplierID);
            cmmMySql.CommandText = string.Format("SELECT Name FROM suppliers WHERE CompanyID = {0} AND SupplierID = @SupplierID", companyID);
            supplierName = Convert.ToString(cmmMySql.ExecuteScalar());
            cmmMySql.Parameters.Clear();

            return supplierName;
        }

        /// <summary>
        /// Shows the picture named in picItem.Tag from the Resources\Pictures folder under the
        /// installation path. It falls back to ErrorImage when the Tag is null or the file cannot
        /// be loaded.
        /// </summary>
        private void LoadPicture()
        {
            try
            {
                if (picItem.Tag != null)
                {
                    picItem.Image = new System.Drawing.Bitmap(System.IO.Path.Combine(pposInstallationPath, "Resources", "Pictures", picItem.Tag.ToString()));
                }
                else
                {
                    picItem.Image = picItem.ErrorImage;
                }
            }
            catch
            {
                picItem.Image = picItem.ErrorImage;
            }
        }

        private void LogItemCodeChanged(int itemID)
        {
            // Logs the old and new code with the current cost, user and machine name; both
            // quantity arguments are passed as 0.
            LogEvent(companyID, 0, 0, (int)EventCode.ItemCodeChanged, "ItemCode changed from " + origItemCode + " to " + txtItemCode.Text, currentUserName, GetComputerName(), Convert.ToDecimal(txtCostPrice.Text.Replace(" ", "")), itemID, 0);
        }

        private void LogQtyAvailableChanged(int itemID)
        {
            // Passes the old and new quantities as numbers with spaces removed, so formatted
            // values with grouping spaces parse.
            LogEvent(companyID, Convert.ToDecimal(origQty.Replace(" ", "")), Convert.ToDecimal(txtQty.Text.Replace(" ", "")), (int)EventCode.ItemQtyAvailableChanged, "Qty Available of " + txtItemCode.Text + " changed from " + origQty + " to " + txtQty.Text, currentUserName, GetComputerName(), Convert.ToDecimal(txtCostPrice.Text.Replace(" ", "")), itemID, 0);
        }
        #endregion


    }
}
