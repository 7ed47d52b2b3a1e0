/*
 * Loads products into the item search grid and moves a chosen search row onto the transaction
 * grid, working out a unit price and tax for the current transaction type. FillItemSearchGrid runs
 * a caller-supplied query and picks a price for each row from standard, override and promotion
 * prices. AddItemFromItemSearch then reads the selected search row by column name, so both grids
 * must agree on those columns. The methods share one MySQL command and reader held as fields, so
 * each one closes the reader and clears parameters before the next query runs. The file also
 * handles removing or editing a product, recursive colour skinning of controls, and the form's
 * enums.
 */
namespace Program
{
    using AForge.Video;
    using AForge.Video.DirectShow;
    using com.google.zxing;
    using FastReport;
    using FastReport.Utils;
    using MySql.Data.MySqlClient;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.IO.Ports;
    using System.Linq;
    using System.Media;
    using System.Net.Mail;
    using System.Net.NetworkInformation;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows.Forms;

    public partial class frmMain : Form
    {
        /// <summary>
        /// Copies the selected item-search row into the transaction grid and returns the index of
        /// the row it filled. The caller must ensure the search grid has a selected row and the
        /// transaction grid has a current row, because both are read without checks.
        /// </summary>
        private int AddItemFromItemSearch()
        {
            int rowIndex = 0;
            // When the cursor is on the last row, a blank row is inserted just above it and
            // filled. The index is taken before the insert, so with 4 rows the item goes to index
            // 3 and the old last row moves to 4.
            if (this.grdTrans.CurrentRow.Index == (this.grdTrans.Rows.Count - 1))
            {
                rowIndex = this.grdTrans.Rows.Count - 1;
                this.grdTrans.Rows.Insert(this.grdTrans.Rows.Count - 1, new object[0]);
            }
            else
            {
                rowIndex = this.grdTrans.CurrentRow.Index;
            }
            // Every value below comes from the first selected search row, looked up by the search
            // grid's column names.
            this.grdTrans[this.cItemCode.Index, rowIndex].Value = this.grdItemSearch.SelectedRows[0].Cells["cSearchItemCode"].Value.ToString();
            this.grdTrans[this.cDescription.Index, rowIndex].Value = this.grdItemSearch.SelectedRows[0].Cells["cSearchDescription"].Value.ToString();
            // A negative item is flagged with the string "1" and starts at quantity -1. Any other
            // value starts at +1.
            string isNegativeItem = this.grdItemSearch.SelectedRows[0].Cells["cSearchIsNegativeItem"].Value.ToString();
            if (isNegativeItem == "1")
            {
                this.grdTrans[this.cQty.Index, rowIndex].Value = this.FormatQty("-1");
            }
            else
            {
                this.grdTrans[this.cQty.Index, rowIndex].Value = this.FormatQty("1");
            }
            this.grdTrans[this.cDiscount.Index, rowIndex].Value = "0";
            this.grdTrans[this.cCostPrice.Index, rowIndex].Value = this.grdItemSearch.SelectedRows[0].Cells["cSearchCostPrice"].Value.ToString();
            // The tax rate stays 0 unless the company is VAT registered, so both tax formulas
            // below then give a unit tax of 0.
            decimal unitTax = 0M;
            decimal unitPrice = 0M;
            decimal taxRate = 0M;
            if (Rightflyout.isVatRegistered)
            {
                taxRate = Convert.ToDecimal(this.grdItemSearch.SelectedRows[0].Cells["cSearchTaxRate"].Value.ToString());
            }
            // For inter-branch transfers the search grid's excl column already holds the cost
            // price, and unit tax is left at 0.
            if (this.CurrTransType == transType.ibt)
            {
                unitPrice = Convert.ToDecimal(this.grdItemSearch.SelectedRows[0].Cells["cSearchSellingPrice"].Value.ToString().Replace(" ", ""));
            }
            else if (this.confShowExcl)
            {
                // In exclusive mode the tax is added on top of the price. At 100 and 15%, the unit
                // tax is 100 × 0.15 = 15.
                unitPrice = Convert.ToDecimal(this.grdItemSearch.SelectedRows[0].Cells["cSearchSellingPrice"].Value.ToString().Replace(" ", ""));
                unitTax = unitPrice * (taxRate / 100M);
            }
            else
            {
                // In inclusive mode the tax is taken out of the inclusive price. At 115 and 15%,
                // the unit tax is 115 × 15 / 115 = 15.
                unitPrice = Convert.ToDecimal(this.grdItemSearch.SelectedRows[0].Cells["cSearchSellingPriceIncl"].Value.ToString().Replace(" ", ""));
                unitTax = unitPrice * (taxRate / (taxRate + 100M));
            }
            // Unit price, total and original unit price all start from the same two-decimal value.
            // CalcNewRowTotal then runs on the row before CalcTotalDue runs on the whole grid.
            this.grdTrans[this.cUnitPrice.Index, rowIndex].Value = this.FormatToDecimal(unitPrice.ToString(), 2, false);
            this.grdTrans[this.cTotal.Index, rowIndex].Value = this.FormatToDecimal(unitPrice.ToString(), 2, false);
            this.grdTrans[this.cTaxRate.Index, rowIndex].Value = taxRate.ToString();
            this.grdTrans[this.cTotTax.Index, rowIndex].Value = unitTax.ToString();
            this.grdTrans[this.cUnitTax.Index, rowIndex].Value = unitTax.ToString();
            this.grdTrans[this.cProductID.Index, rowIndex].Value = this.grdItemSearch.SelectedRows[0].Cells["cSearchItemID"].Value.ToString();
            this.grdTrans[this.cQtyAvailable.Index, rowIndex].Value = this.FormatQty(this.grdItemSearch.SelectedRows[0].Cells["cSearchQtyAvailable"].Value.ToString());
            this.grdTrans[this.cIsProduct.Index, rowIndex].Value = this.grdItemSearch.SelectedRows[0].Cells["cSearchIsProduct"].Value.ToString();
            this.grdTrans[this.cOrigUnitPrice.Index, rowIndex].Value = this.FormatToDecimal(unitPrice.ToString(), 2, false);
            this.grdTrans[this.cMaxDiscount.Index, rowIndex].Value = this.grdItemSearch.SelectedRows[0].Cells["cSearchMaxDiscount"].Value.ToString();
            this.grdTrans[this.cIsOnPromotion.Index, rowIndex].Value = this.grdItemSearch.SelectedRows[0].Cells["cSearchIsOnPromotion"].Value.ToString();
            // Side-panel columns are copied only when their panel is shown, because
            // FillItemSearchGrid fills the matching search columns under the same flags.
            if (this.ShowSidePanelPicture)
            {
                this.grdTrans[this.cPicName.Index, rowIndex].Value = this.grdItemSearch.SelectedRows[0].Cells["cSearchPicName"].Value.ToString();
                this.picItem.Tag = this.grdItemSearch.SelectedRows[0].Cells["cSearchPicName"].Value.ToString();
                this.LoadSidePanelPicture();
            }
            if (this.ShowSidePanelNote)
            {
                this.grdTrans[this.cNote.Index, rowIndex].Value = this.grdItemSearch.SelectedRows[0].Cells["cSearchNote"].Value.ToString();
                this.lblNote.Text = this.grdItemSearch.SelectedRows[0].Cells["cSearchNote"].Value.ToString();
            }
            if (this.ShowSidePanelItemDetails)
            {
                this.grdTrans[this.cItemDetails.Index, rowIndex].Value = this.grdItemSearch.SelectedRows[0].Cells["cSearchItemDetails"].Value.ToString();
                this.UpdateSidePanelItemDetails(rowIndex);
            }
            if (this.showSidePanelAltItems)
            {
                this.LoadSidePanelAltItems(rowIndex);
            }
            // A carriage return in the description means it spans several lines, so the row height
            // is fitted to its text.
            if (this.grdTrans[this.cDescription.Index, rowIndex].EditedFormattedValue.ToString().Contains<char>('\r'))
            {
                this.grdTrans.AutoResizeRow(rowIndex);
            }
            this.CalcNewRowTotal(rowIndex);
            this.CalcTotalDue();
            // Looks up text-only lines linked to this product, meaning rows with LinkedItemID 0.
            // Each description found is placed in a row added to the transaction grid.
            this.cmmMySql.CommandText = "SELECT Description FROM linked_items WHERE LinkedItemID = 0 AND CompanyID = @companyID AND MainItemID = @mainItemID";
            this.cmmMySql.Parameters.Clear();
            this.cmmMySql.Parameters.AddWithValue("@companyID", this.companyID);
            this.cmmMySql.Parameters.AddWithValue("@mainItemID", this.grdItemSearch.SelectedRows[0].Cells["cSearchItemID"].Value.ToString());
            this.drMySql = this.cmmMySql.ExecuteReader();
            if (this.drMySql.HasRows)
            {
                // The first linked description is written at the row count taken before any add,
                // and each later one goes one index further.
                int lineIndex = this.grdTrans.Rows.Count - 1;
                while (this.drMySql.Read())
                {
                    this.grdTrans.Rows.Add();
                    this.grdTrans[this.cDescription.Index, lineIndex].Value = this.drMySql.GetString("Description");
                    lineIndex++;
                }
            }
            // The shared reader is closed and the parameters are cleared so the next query on
            // cmmMySql starts clean.
            this.drMySql.Close();
            this.cmmMySql.Parameters.Clear();
            return rowIndex;
        }

        /// <summary>
        /// Marks the selected search item as InActive in the products table instead of deleting it,
        /// once the user confirms. Nothing happens when the grid is empty or the dialog returns
        /// anything other than OK.
        /// </summary>
        private void RemoveSelectedProduct()
        {
            if (this.grdItemSearch.RowCount > 0)
            {
                string messageCaption = "Product";
                // IsProduct "0" means a service, and only the dialog caption changes.
                if (this.grdItemSearch.SelectedRows[0].Cells["cSearchIsProduct"].Value.ToString() == "0")
                {
                    messageCaption = "Service";
                }
                if (this.ShowMessage(string.Format("Confirm Removal of a {0}", messageCaption), string.Format("This will remove {0}. \nYou will also loose all history on this item ", this.grdItemSearch.SelectedRows[0].Cells["cSearchItemCode"].Value.ToString()), "&Proceed", "&Cancel", true, true, false, MessageColor.Blue) == MessageReturn.OK)
                {
                    // The update is limited to the current company's row for this product ID.
                    this.cmmMySql.CommandText = "UPDATE products SET Status = @status WHERE ProductID = @productID AND CompanyID = @companyID";
                    this.cmmMySql.Parameters.Clear();
                    this.cmmMySql.Parameters.AddWithValue("@status", Status.InActive.ToString());
                    // The product ID comes from the selected row, as the caption and the removed
                    // row do.
                    this.cmmMySql.Parameters.AddWithValue("@productID", this.grdItemSearch[this.cSearchItemID.Index, this.grdItemSearch.SelectedRows[0].Index].Value);
                    this.cmmMySql.Parameters.AddWithValue("@companyID", this.companyID);
                    this.cmmMySql.ExecuteNonQuery();
                    this.cmmMySql.Parameters.Clear();
                    // The row is removed only from the grid; the query that filled it is not
                    // rerun.
                    this.grdItemSearch.Rows.RemoveAt(this.grdItemSearch.SelectedRows[0].Index);
                    // After the removal the focus moves to the first cell, if any rows are left.
                    if (this.grdItemSearch.RowCount > 0)
                    {
                        this.grdItemSearch.CurrentCell = this.grdItemSearch[0, 0];
                    }
                }
            }
        }

        /// <summary>
        /// Clears the search grid, runs the given SQL on the shared command, and adds one row per
        /// record. Any parameters the query needs must already be on cmmMySql. The result set must
        /// supply every column read below.
        /// </summary>
        private void FillItemSearchGrid(string query)
        {
            this.grdItemSearch.Rows.Clear();
            this.cmmMySql.CommandText = query;
            this.drMySql = this.cmmMySql.ExecuteReader();
            // The finally block closes the reader even when a column read or cell assignment
            // throws partway through.
            try
            {
            int rowIndex = 0;
            if (this.drMySql.HasRows)
            {
                this.grdItemSearch.SuspendLayout();
                // These price variables are declared outside the loop. When the company is not VAT
                // registered, vatRate is never read and stays 0 for every row.
                decimal overridePriceExcl = 0M;
                decimal priceExcl = 0M;
                decimal priceIncl = 0M;
                decimal vatRate = 0M;
                decimal costPrice = 0M;
                decimal promoPriceIncl = 0M;
                decimal promoPriceExcl = 0M;
                while (this.drMySql.Read())
                {
                    if (Rightflyout.isVatRegistered)
                    {
                        vatRate = this.drMySql.GetDecimal("VatRate");
                    }
                    promoPriceIncl = this.drMySql.GetDecimal("PriceInclOnPromotion");
                    // The promotion price is stored inclusive. With VAT it is turned into an
                    // exclusive price rounded to cents, so 92 at 15% gives 92 / 1.15 = 80.00.
                    // Without VAT the two are equal.
                    promoPriceExcl = promoPriceIncl;
                    if (Rightflyout.isVatRegistered && (vatRate > 0M))
                    {
                        promoPriceExcl = decimal.Round(promoPriceIncl / (1M + (vatRate / 100M)), 2);
                    }
                    costPrice = this.drMySql.GetDecimal("CostPrice");
                    // Inter-branch transfers are priced at cost, with no override or promotion
                    // applied.
                    if (this.CurrTransType == transType.ibt)
                    {
                        priceExcl = costPrice;
                        priceIncl = costPrice;
                    }
                    else
                    {
                        priceExcl = this.drMySql.GetDecimal("SellingPrice");
                        priceIncl = this.drMySql.GetDecimal("SellingPriceIncl");
                        // Under any override rule other than normal, a price worked out from the
                        // exclusive selling price and the cost replaces the standard one only when
                        // it is lower. For example, an excl price of 100 with an override of 90 at
                        // 15% gives excl 90 and incl 103.5.
                        if (this.OverrideRule != overrideRules.normal)
                        {
                            overridePriceExcl = this.GetOverrideUnitPriceExcl(this.drMySql.GetDecimal("SellingPriceIncl") / (1M + (vatRate / 100M)), costPrice);
                            if (overridePriceExcl < priceExcl)
                            {
                                priceExcl = overridePriceExcl;
                                priceIncl = priceExcl * (1M + (vatRate / 100M));
                            }
                        }
                        // A nonzero promotion price wins over both the standard and override
                        // prices when it is lower. Continuing the example, a promotion excl of 80
                        // beats 90, so excl becomes 80 and incl becomes 92.
                        if ((promoPriceExcl != 0M) && (promoPriceExcl < priceExcl))
                        {
                            priceExcl = promoPriceExcl;
                            priceIncl = promoPriceIncl;
                        }
                    }
                    this.grdItemSearch.Rows.Add();
                    rowIndex = this.grdItemSearch.Rows.Count - 1;
                    this.grdItemSearch[this.cSearchItemCode.Index, rowIndex].Value = this.drMySql.GetString("ProductCode");
                    this.grdItemSearch[this.cSearchDescription.Index, rowIndex].Value = this.drMySql.GetString("Description");
                    this.grdItemSearch[this.cSearchQtyAvailable.Index, rowIndex].Value = this.FormatQty(this.drMySql.GetString("QtyAvailable"));
                    // Transfer rows show the raw cost string in both price columns. Other types
                    // show two decimals, and only account invoices skip RoundOffValue on the
                    // inclusive price.
                    if (this.CurrTransType == transType.ibt)
                    {
                        this.grdItemSearch[this.cSearchSellingPrice.Index, rowIndex].Value = priceExcl.ToString();
                        this.grdItemSearch[this.cSearchSellingPriceIncl.Index, rowIndex].Value = priceExcl.ToString();
                    }
                    else
                    {
                        this.grdItemSearch[this.cSearchSellingPrice.Index, rowIndex].Value = this.FormatToDecimal(priceExcl.ToString(), 2, false);
                        if (this.CurrTransType == transType.acc_inv)
                        {
                            this.grdItemSearch[this.cSearchSellingPriceIncl.Index, rowIndex].Value = this.FormatToDecimal(priceIncl.ToString(), 2, false);
                        }
                        else
                        {
                            this.grdItemSearch[this.cSearchSellingPriceIncl.Index, rowIndex].Value = this.FormatToDecimal(this.RoundOffValue(priceIncl).ToString(), 2, false);
                        }
                    }
                    this.grdItemSearch[this.cSearchCostPrice.Index, rowIndex].Value = costPrice.ToString();
                    // Unit tax is always worked out from the chosen exclusive price and stored as
                    // a decimal, not as a string.
                    this.grdItemSearch[this.cSearchUnitTax.Index, rowIndex].Value = priceExcl * (vatRate / 100M);
                    this.grdItemSearch[this.cSearchTaxRate.Index, rowIndex].Value = vatRate.ToString();
                    this.grdItemSearch[this.cSearchIsProduct.Index, rowIndex].Value = this.drMySql.GetString("IsProduct");
                    this.grdItemSearch[this.cSearchItemID.Index, rowIndex].Value = this.drMySql.GetString("ProductID");
                    this.grdItemSearch[this.cSearchMaxDiscount.Index, rowIndex].Value = this.drMySql.GetString("MaxDiscount");
                    this.grdItemSearch[this.cSearchIsNegativeItem.Index, rowIndex].Value = this.drMySql.GetString("isNegativeItem");
                    // The promotion flag is "1" whenever a promotion price exists, even when a
                    // lower override price was chosen instead.
                    if (promoPriceIncl != 0M)
                    {
                        this.grdItemSearch[this.cSearchIsOnPromotion.Index, rowIndex].Value = "1";
                    }
                    else
                    {
                        this.grdItemSearch[this.cSearchIsOnPromotion.Index, rowIndex].Value = "0";
                    }
                    if (this.ShowSidePanelPicture)
                    {
                        this.grdItemSearch[this.cSearchPicName.Index, rowIndex].Value = this.drMySql.GetString("PictureName");
                    }
                    if (this.ShowSidePanelNote)
                    {
                        this.grdItemSearch[this.cSearchNote.Index, rowIndex].Value = this.drMySql.GetString("Note");
                    }
                    if (this.ShowSidePanelItemDetails)
                    {
                        this.grdItemSearch[this.cSearchItemDetails.Index, rowIndex].Value = string.Format("Qty Available: {0}", this.drMySql.GetString("QtyAvailable"));
                    }
                    // Only one of the excl and incl price columns is shown, following
                    // confShowExcl. That is the same column AddItemFromItemSearch reads the price
                    // from.
                    if (this.confShowExcl)
                    {
                        this.cSearchSellingPrice.Visible = true;
                        this.cSearchSellingPriceIncl.Visible = false;
                    }
                    else
                    {
                        this.cSearchSellingPrice.Visible = false;
                        this.cSearchSellingPriceIncl.Visible = true;
                    }
                    // Rows with multi-line descriptions are resized to fit, as in the transaction
                    // grid.
                    if (this.grdItemSearch[this.cSearchDescription.Index, rowIndex].EditedFormattedValue.ToString().Contains<char>('\r'))
                    {
                        this.grdItemSearch.AutoResizeRow(rowIndex);
                    }
                }
                this.grdItemSearch.ResumeLayout();
            }
            else
            {
                // An empty result selects the search text so the user can type over it.
                this.txtItemSearch.SelectAll();
            }
            }
            finally
            {
            this.drMySql.Close();
            }
        }

        /// <summary>
        /// Opens the right-hand flyout on its item-details tab. With newItem true the details are
        /// cleared for a new item. Otherwise the product ID of the selected search row is loaded
        /// for editing. ItemState records which mode was chosen.
        /// </summary>
        private void ShowNewItemSreen(bool newItem)
        {
            if (newItem)
            {
                this.ItemState = itemState.Add;
                Rightflyout.ClearItemDetails();
                Rightflyout.txtQty.Enabled = true;
                Rightflyout.lblFlyOutHeading.Text = "New Item";
            }
            else
            {
                // Edit mode needs a selected search row, and its item ID must parse as an int.
                this.ItemState = itemState.Edit;
                Rightflyout.selectedItemID = Convert.ToInt32(this.grdItemSearch.SelectedRows[0].Cells["cSearchItemID"].Value.ToString());
                Rightflyout.LoadSelectedItemDetails(Rightflyout.selectedItemID);
                // When editing, the quantity box is enabled only if no Items.exe sits in the
                // application's base directory.
                Rightflyout.txtQty.Enabled = !File.Exists(AppDomain.CurrentDomain.BaseDirectory + "Items.exe");
                Rightflyout.lblItemExist.Visible = false;
                Rightflyout.lblFlyOutHeading.Text = "Update Item";
            }
            // The discount fields are hidden here when discounts are not allowed; this method
            // never sets them visible.
            if (!this.AllowDiscount)
            {
                Rightflyout.lblMaxDiscount.Visible = false;
                Rightflyout.txtMaxDiscount.Visible = false;
                Rightflyout.lblMaxDiscountPerc.Visible = false;
            }
            // The flyout takes the form's top and is three pixels shorter than the form. Its Left
            // is set to the form width plus the flyout's own width.
            Rightflyout.Top = this.Top;
            Rightflyout.Left = this.Width + Rightflyout.Width;
            Rightflyout.Height = this.Height - 3;
            Rightflyout.flyOutReason = frmFlyOut.Caller.ItemDetails;
            Rightflyout.tabFlyOut.SelectedTab = Rightflyout.pFlyOutItemDetails;
            Rightflyout.btnClose.Visible = false;
            Rightflyout.btnOK.Visible = true;
            Rightflyout.Show(this);
        }

        /// <summary>
        /// Applies the colour scheme fields to a control tree by recursion. Types are matched with
        /// exact GetType equality, so subclasses of Button, ListView, RadioButton, CheckBox or
        /// DataGridView fall through to the recursive branch instead of being styled.
        /// </summary>
        private void SkinControl(Control control)
        {
            // Only a TabPage passed in as the root of a call gets its own background. Children are
            // handled in the loop.
            if (control.GetType() == typeof(TabPage))
            {
                control.BackColor = this.schemeBackColor;
            }
            foreach (Control childControl in control.Controls)
            {
                // The slip-note label is matched by name before the type checks. It still reaches
                // the recursive branch, because Label is not one of the styled types.
                if (childControl.Name == this.lblTransSlipNote.Name)
                {
                    childControl.BackColor = this.schemeButtonColor;
                }
                // The seven named buttons get the button colour and every other button gets the
                // background colour. Both share the hover and press colours.
                if (childControl.GetType() == typeof(Button))
                {
                    if ((((childControl.Name == this.btnClientSearch.Name) | (childControl.Name == this.btnAddClient.Name)) | (childControl.Name == this.btnItemSearch.Name)) | (((childControl.Name == this.btnAddItem.Name) | (childControl.Name == this.btnScan.Name)) | (childControl.Name == this.btnTransNote.Name)) | (childControl.Name == this.btnTransDetails.Name))
                    {
                        childControl.BackColor = this.schemeButtonColor;
                    }
                    else
                    {
                        childControl.BackColor = this.schemeBackColor;
                    }
                    ((Button)childControl).FlatAppearance.MouseOverBackColor = this.schemeMouseOver;
                    ((Button)childControl).FlatAppearance.MouseDownBackColor = this.schemeMouseDown;
                }
                else if (childControl.GetType() == typeof(ListView))
                {
                    // Lists and grids use shades taken from the background through
                    // StyleColorPlusX, and grids get fixed white text and a fixed selection
                    // colour.
                    childControl.BackColor = this.StyleColorPlusX(5, this.schemeBackColor);
                }
                else if (childControl.GetType() == typeof(RadioButton))
                {
                    childControl.BackColor = this.schemeBackColor;
                    ((RadioButton)childControl).FlatAppearance.MouseOverBackColor = this.schemeMouseOver;
                    ((RadioButton)childControl).FlatAppearance.MouseDownBackColor = this.schemeMouseDown;
                    ((RadioButton)childControl).FlatAppearance.CheckedBackColor = this.schemeCheckedColor;
                }
                else if (childControl.GetType() == typeof(CheckBox))
                {
                    childControl.BackColor = this.schemeBackColor;
                    ((CheckBox)childControl).FlatAppearance.MouseOverBackColor = this.schemeMouseOver;
                    ((CheckBox)childControl).FlatAppearance.MouseDownBackColor = this.schemeMouseDown;
                    ((CheckBox)childControl).FlatAppearance.CheckedBackColor = this.schemeCheckedColor;
                }
                else if (childControl.GetType() == typeof(DataGridView))
                {
                    ((DataGridView)childControl).BackgroundColor = this.schemeButtonColor;
                    ((DataGridView)childControl).ColumnHeadersDefaultCellStyle.BackColor = this.schemeButtonColor;
                    ((DataGridView)childControl).AlternatingRowsDefaultCellStyle.BackColor = this.StyleColorPlusX(10, this.schemeBackColor);
                    ((DataGridView)childControl).AlternatingRowsDefaultCellStyle.ForeColor = Color.White;
                    ((DataGridView)childControl).AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(0xeb, 0x87, 0x41);
                    ((DataGridView)childControl).RowsDefaultCellStyle.BackColor = this.StyleColorPlusX(5, this.schemeBackColor);
                    ((DataGridView)childControl).RowsDefaultCellStyle.ForeColor = Color.White;
                    ((DataGridView)childControl).RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(0xeb, 0x87, 0x41);
                }
                else
                {
                    // Controls of the five styled types are not searched further. Every other
                    // container is walked so that nested controls are skinned.
                    this.SkinControl(childControl);
                }
            }
        }

        /// <summary>
        /// The enums below are nested in frmMain, so code elsewhere refers to them through that
        /// class.
        /// </summary>
        public enum AfterAddingItemToGrid
        {
            NewLine,
            QtyColumn,
            PriceColumn
        }

        public enum ClientStates
        {
            Add,
            Edit,
            Remove,
            NA
        }

        public enum DefaultInvoiceType
        {
            CashInvoice,
            AccInvoice,
            Choose
        }

        public enum MessageColor
        {
            Green,
            Blue,
            Red
        }

        /// <summary>
        /// RemoveSelectedProduct goes ahead only when ShowMessage returns OK.
        /// </summary>
        public enum MessageReturn
        {
            OK,
            Cancel,
            NA
        }

        public enum NotificationColor
        {
            Green,
            Blue,
            Red
        }

        /// <summary>
        /// The member name itself, such as "InActive", is what gets written to the products Status
        /// column through ToString.
        /// </summary>
        public enum Status
        {
            Active,
            InActive
        }

        public enum afterTransDo
        {
            Do_Nothing,
            Print,
            Email,
            SaveAsPDF,
            NA
        }

        public enum colorScheme
        {
            MainForm,
            FlyOut
        }

        public enum confDrawer_Type
        {
            USB,
            RJ11,
            None
        }

        /// <summary>
        /// ShowNewItemSreen sets Add or Edit before opening the item flyout.
        /// </summary>
        public enum itemState
        {
            Add,
            Edit,
            Remove,
            NA
        }

        private enum itemType
        {
            Button,
            Label,
            Divider,
            TextBox
        }

        public enum menuLocation
        {
            OverCaller,
            BellowCaller
        }

        public enum menuOffset
        {
            Left,
            Right
        }

        public enum menuWidth
        {
            Auto,
            CallerWidth
        }

        private enum oqOptions
        {
            ignore,
            warn,
            prevent
        }

        /// <summary>
        /// Any value other than normal makes FillItemSearchGrid compare the override price with the
        /// standard price.
        /// </summary>
        public enum overrideRules
        {
            normal,
            discount,
            profit
        }

        private enum schemeName
        {
            Default,
            Brown,
            Blue,
            Green,
            Red,
            Pink,
            Bonsai,
            Black
        }

        public enum screenLayout
        {
            Login,
            Main,
            ConfProgram,
            ConfUserRights,
            ClientSearch,
            ItemSearch,
            TransSearch,
            TransReturnSearch,
            TransReturnSelectedTrans,
            TransSearch_Refund,
            Trans_Import,
            Trans_Payout,
            TransChoose,
            NA
        }

        public enum transState
        {
            add,
            search,
            edit,
            import,
            NA
        }

        /// <summary>
        /// The ibt member makes item search price everything at cost. acc_inv keeps inclusive
        /// prices out of RoundOffValue.
        /// </summary>
        public enum transType
        {
            cash_inv,
            refund,
            payout,
            acc_inv,
            cn,
            rcpt,
            jnl,
            qtn,
            prof,
            choose,
            item_history,
            ibt,
            ibt_return,
            bookmark,
            job_card,
            NA
        }

        private enum ucOptions
        {
            ignore,
            warn,
            prevent
        }
    }
}
