/*
 * Runs the flyout sub-screens for split receipts and for creating or editing a product or service
 * item. A split receipt adds a row to the payments grid, then adds its amount to a running total
 * and subtracts it from the amount due. On the item screen, cost, markup, selling price excluding
 * VAT and selling price including VAT are recalculated from each other as each box is left. The OK
 * path validates the code, checks the duplicate flag set by CheckForDuplicateItem and saves
 * through SaveItemDetails, which inserts or updates according to mainForm.ItemState. It then
 * pushes the item into the sales grid or the search grid. All queries share the main form's single
 * MySQL command and reader, so each one sets CommandText and clears Parameters around its own use.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing;
using System.Drawing.Imaging;
using ZXing;
using FastReport.Data;
using FastReport.Utils;
using MyControls;
using FastReport;
using AForge;
using AForge.Video;
using AForge.Video.DirectShow;
using System.Linq;

namespace Program
{
    public partial class frmFlyOut : Form
    {
        
        #region Variables
        
        private string origDiscount = string.Empty;
        /// <summary>
        /// ZXing decoder created once with the form and kept for the form's lifetime.
        /// </summary>
        public IBarcodeReader reader = new BarcodeReader();
        public bool ScannerInitialized = false;
        private bool scannerDeviceFound = false;
        private Report report = new Report();
        private string transType = string.Empty;
        private string origAmountPaid = string.Empty;
        
        #region Client Search Variables

        /// <summary>
        /// When true, ClearItemDetails and LoadSelectedItemDetails show and tick the taxable box,
        /// and ClearItemDetails uses vatRate as the default VAT percentage; when false the box is
        /// hidden and VAT is 0.
        /// </summary>
        public bool isVatRegistered = false;
        public decimal vatRate = 0;

        #endregion

        #region Items Search Variables

        /// <summary>
        /// SaveItemDetails sets lastProductInsertID to the ID it computed in Add mode;
        /// selectedItemID is the key that SaveItemDetails updates in Edit mode.
        /// </summary>
        public int lastProductInsertID = 0;
        public int selectedItemID = 0;
        /// <summary>
        /// Set by LoadSelectedItemDetails, so CheckForDuplicateItem skips the lookup while the code
        /// is unchanged and an edited item is not flagged as a duplicate of itself.
        /// </summary>
        private string origItemCode = string.Empty;
        /// <summary>
        /// These orig fields hold each box's text as captured on Enter, and the matching Leave
        /// handler puts it back when the box is left empty.
        /// </summary>
        private string origQty = string.Empty;
        private string origMaxDiscount = string.Empty;
        private string origCostPrice = string.Empty;
        private string origMup = string.Empty;
        private string origSelling = string.Empty;
        private string origSellingIncl = string.Empty;

        #endregion

        public bool slidingOut = false;
        /// <summary>
        /// HandelProductDetailsOKButton sets this false while a validation message is showing and
        /// back to true afterwards.
        /// </summary>
        public bool hideFlyout = true;
        public Color backColor = Color.FromArgb(1, 65, 81);
        public Color mouseOverColor = Color.FromArgb(21, 85, 101);
        public Color mouseDownColor = Color.FromArgb(00, 45, 61);
        /// <summary>
        /// btnScan_Click sets this to Caller.BarcodeScanner_Items before the scanner screen is
        /// shown.
        /// </summary>
        public Caller flyOutReason = Caller.NA;
        public bool isPasswordCorrect = false;
        /// <summary>
        /// Stays null when the parameterless constructor is used, and nearly every method here
        /// dereferences it, so the form has to be built with the frmMain-taking constructor.
        /// </summary>
        private frmMain mainForm = null;
        private System.ComponentModel.IContainer components = null;

        #endregion variables

        #region Ctor

        public frmFlyOut()
        {

            InitializeComponent();
        }

        public frmFlyOut(Form callingForm)
        {
            // The as cast gives null when callingForm is not an frmMain.
            mainForm = callingForm as frmMain;
            InitializeComponent();
        }

        #endregion

        /// <summary>Record the receipt ID and the amount paid against an invoice or journal transaction</summary>
        private void UpdateRelReceiptID(int LastInsertID, string TransType, int RelatedID, decimal Amount)
        {
            // The table is chosen by TransType; for any value other than INV or JNL, CommandText
            // is left as it was and the SET clause below is appended to that old text.
            if (TransType == "INV") mainForm.cmmMySql.CommandText = "UPDATE credit_sales SET ";
            else if (TransType == "JNL") mainForm.cmmMySql.CommandText = "UPDATE debtor_journals SET ";

            // The receipt ID is appended after a space, so RelReceiptIDs grows as a
            // space-separated list; for example, receipts 12 then 15 add " 12" and then " 15".
            // TotalPaid is raised by Amount for the row matching the transaction and company.
            mainForm.cmmMySql.CommandText += "RelReceiptIDs = CONCAT(RelReceiptIDs, ' " + LastInsertID.ToString() +
                "'), TotalPaid = TotalPaid + " + Amount.ToString() + " WHERE TransID = " + RelatedID + " AND CompanyID = " + mainForm.companyID;
            mainForm.cmmMySql.ExecuteNonQuery();
        }

        #region Receipts Sub Screen

        #region Ctor

        #endregion

        #region Helper Functions

        /// <summary>
        /// The grid is visible only in split mode, and there the amount is capped at the total due:
        /// paid 150.00 against 120.00 due records 120.00. With the grid hidden, the row takes the
        /// whole sale total from the main form.
        /// </summary>
        public void AddReceiptToReceiptsGrid()
        {
            grdPayments.Rows.Add();
            // Rows.Add appended the row at the end, so its index is the last one.
            int rowCount = grdPayments.Rows.Count - 1;
            if (grdPayments.Visible)
            {
                // Spaces are stripped before parsing because the formatted boxes and labels can
                // contain them.
                if (Convert.ToDecimal(txtAmountPaid.Text.Replace(" ", "")) >= Convert.ToDecimal(lblTotDue.Text.Replace(" ", "")))
                    grdPayments[cPaymentsAmountPaid.Index, rowCount].Value = mainForm.FormatToDecimal(lblTotDue.Text, 2, false);
                else
                    grdPayments[cPaymentsAmountPaid.Index, rowCount].Value = mainForm.FormatToDecimal(txtAmountPaid.Text, 2, false);
            }
            else
            {
                grdPayments[cPaymentsAmountPaid.Index, rowCount].Value = mainForm.FormatToDecimal(mainForm.lblTotal.Text, 2, false);
            }
            grdPayments[cPaymentsPaymentMethod.Index, rowCount].Value = btnReceiptMethod.Text;
            // The date is stored as text in a sortable year-first format.
            grdPayments[cPaymentsDatePaid.Index, rowCount].Value = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
        #endregion

        #region Events

        /// <summary>
        /// Switches to split mode: the payments grid, running total and clear button appear, Close
        /// becomes Prev, the paid-in-full option is hidden and the amount box is emptied for the
        /// first split.
        /// </summary>
        private void btnSplitReceipt_Click(object sender, EventArgs e)
        {
            btnSplitReceipt.Visible = false;
            btnClose.Text = "Prev";
            btnClose.Image = Sales.Properties.Resources.Previous;
            btnClose.Visible = true;
            btnClearReceiptList.Visible = true;
            grdPayments.Visible = true;
            lblSplitTotPaid.Visible = true;
            lblSplitTotPaid_Label.Visible = true;
            chkPaidInFull.Visible = false;
            txtAmountPaid.Text = string.Empty;
            txtAmountPaid.Focus();
        }

        /// <summary>
        /// Example: with 100.00 due, a split of 30 adds a 30.00 row, the running total becomes
        /// 30.00 and the due drops to 70.00; a second split of 70 brings the due to 0.00. After
        /// each split the payment method resets to the first method.
        /// </summary>
        private void AddSplitReceiptToGrid()
        {
            if (txtAmountPaid.Text.Length > 0)
            {
                // Only an amount strictly greater than the due is rejected; an equal amount is
                // accepted and brings the due to zero.
                if (Convert.ToDecimal(txtAmountPaid.Text.Replace(" ", "")) > Convert.ToDecimal(lblTotDue.Text.Replace(" ", "")))
                {
                    mainForm.ShowMessage("Amount paid is greater that total due", "The split amount cannot be greater than the total due.\nIf you must give change, go back and do a single receipt without using the split receipt option.", "&OK", string.Empty, true, false, false, frmMain.MessageColor.Blue);
                    txtAmountPaid.Focus();
                    return;
                }
                else
                {
                    // The amount is normalised first, so the comparison and parsing below see the
                    // formatted value.
                    txtAmountPaid.Text = mainForm.FormatToDecimal(txtAmountPaid.Text, 2, false);
                    grdPayments.Rows.Add();
                    int rowCount = grdPayments.Rows.Count - 1;
                    if (Convert.ToDecimal(txtAmountPaid.Text.Replace(" ", "")) >= Convert.ToDecimal(lblTotDue.Text.Replace(" ", "")))
                        grdPayments[cPaymentsAmountPaid.Index, rowCount].Value = mainForm.FormatToDecimal(lblTotDue.Text, 2, false);
                    else
                        grdPayments[cPaymentsAmountPaid.Index, rowCount].Value = mainForm.FormatToDecimal(txtAmountPaid.Text, 2, false);
                    grdPayments[cPaymentsPaymentMethod.Index, rowCount].Value = btnReceiptMethod.Text;
                    grdPayments[cPaymentsDatePaid.Index, rowCount].Value = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    decimal txtAmt = Convert.ToDecimal(txtAmountPaid.Text.Replace(" ", ""));
                    decimal labAmt = Convert.ToDecimal(lblSplitTotPaid.Text.Replace(" ", ""));
                    decimal amountDue = Convert.ToDecimal(lblTotDue.Text.Replace(" ", ""));
                    // Both labels are updated from the amount just added, so the split total plus
                    // the due still equals the original total.
                    lblSplitTotPaid.Text = mainForm.FormatToDecimal((labAmt + txtAmt).ToString(), 2, false);
                    lblTotDue.Text = mainForm.FormatToDecimal((amountDue - txtAmt).ToString(), 2, false);
                    txtAmountPaid.Text = string.Empty;
                    mainForm.GetFirstPaymentMethod(btnReceiptMethod);
                    txtAmountPaid.Focus();
                }
            }
            else
            {
                mainForm.ShowMessage("No amount specified", "Please provide a split amount", "&OK", string.Empty, true, false, false, frmMain.MessageColor.Blue);
                txtAmountPaid.Focus();
            }
        }

        private void btnClearReceiptList_Click(object sender, EventArgs e)
        {
            // Only the on-screen rows are discarded; the due is restored from the main form's
            // total and the running split total is reset to zero.
            grdPayments.Rows.Clear();
            lblSplitTotPaid.Text = "0.00";
            lblTotDue.Text = mainForm.lblTotal.Text;
            txtAmountPaid.Focus();
        }

        #endregion
        #endregion

        #region New Item Sub Screen

        #region Helper Functions
        /// <summary>
        /// Validation runs in order: empty code, then the duplicate flag. SaveItemDetails returns 0
        /// on failure and has already shown its own message, so a zero ID stops here with nothing
        /// further done.
        /// </summary>
        public void HandelProductDetailsOKButton()
        {
            if (txtItemCode.Text.Length == 0)
            {
                hideFlyout = false;
                mainForm.ShowMessage("Empty Item Code", "Please provide an item code", "OK", string.Empty, true, false, false, frmMain.MessageColor.Blue);
                txtItemCode.Focus();
                hideFlyout = true;
                return;
            }
            // lblItemExist is set by CheckForDuplicateItem when the code box is left, so this
            // check relies on that Leave having run.
            if (lblItemExist.Visible)
            {
                hideFlyout = false;
                string message = string.Empty;
                if (optProduct.Checked) message = "a Product with this code already exist";
                else message = "a Service with this code already exist. ";
                mainForm.ShowMessage(message, "Please provide a unique item code", "OK", string.Empty, true, false, false, frmMain.MessageColor.Blue);
                txtItemCode.Focus();
                hideFlyout = true;
                return;
            }
            int itemID = SaveItemDetails();
            if (itemID > 0)
            {
                string itemType = string.Empty;
                if (mainForm.ItemState == frmMain.itemState.Add)
                {
                    // When adding from the main sales tab, the new item goes straight into the
                    // sales grid, totals are recalculated and the layout returns to the main
                    // screen.
                    if (mainForm.tabMain.SelectedTab == mainForm.pMain)
                    {
                        
                        mainForm.AddItemDetailsToSalesGrid();
                    
                        mainForm.CalcTotalDue();
                        mainForm.CurrScreenLayout = frmMain.screenLayout.Main;
                        mainForm.SetButtonBarState();
                        mainForm.ItemState = frmMain.itemState.NA;
                        mainForm.grdTrans.Focus();
                    }
                    else if (mainForm.tabMain.SelectedTab == mainForm.pItemSearch)
                    {
                        // When adding from the item search tab, a row is inserted at the top of
                        // the search grid and the form is cleared for the next item.
                        itemType = "Product item ";
                        if (optService.Checked) itemType = "Service ";
                        mainForm.ShowNotification(itemType + " - " + txtItemCode.Text + " created", string.Empty, frmMain.NotificationColor.Green);
                        ReflectItemUpdate(itemID.ToString());
                        ClearItemDetails();
                        txtItemCode.Focus();
                    }
                }
                else if (mainForm.ItemState == frmMain.itemState.Edit)
                {
                    itemType = "Product item ";
                    if (optService.Checked) itemType = "Service ";
                    mainForm.ShowNotification(itemType + " - " + txtItemCode.Text + " updated", string.Empty, frmMain.NotificationColor.Green);
                    // In Edit mode the selected search row is overwritten in place.
                    ReflectItemUpdate(itemID.ToString());
                    mainForm.txtItemSearch.Focus();
                    // When no transaction is in progress, the divider and Next button on the main
                    // form are hidden.
                    if (mainForm.CurrTransType == frmMain.transType.NA)
                    {
                        mainForm.lblDivider1.Visible = false;
                        mainForm.btnNext.Visible = false;
                    }
                }
            }
        }
        #endregion

        private void optProduct_CheckedChanged(object sender, EventArgs e)
        {
            
            // Quantity, cost and markup apply only to products, so they are hidden for services.
            lblQty.Visible = optProduct.Checked;
            txtQty.Visible = optProduct.Checked;
            lblCostPrice.Visible = optProduct.Checked;
            txtCostPrice.Visible = optProduct.Checked;
            lblMup.Visible = optProduct.Checked;
            txtMup.Visible = optProduct.Checked;
            lblMupPerc.Visible = optProduct.Checked;
            if (optProduct.Checked) lblProductCode.Text = "Product Code"; else lblProductCode.Text = "Service Code";
            txtItemCode.Focus();
        }

        private void txtProductCode_Leave(object sender, EventArgs e)
        {
            // The duplicate check runs only while the item state is Add or Edit.
            if (mainForm.ItemState == frmMain.itemState.Add | mainForm.ItemState == frmMain.itemState.Edit) 
                CheckForDuplicateItem();
        }

        /// <summary>
        /// Only active items of the current company count as duplicates. The result is shown
        /// through lblItemExist, which HandelProductDetailsOKButton then reads.
        /// </summary>
        public void CheckForDuplicateItem()
        {
            if (txtItemCode.Text != origItemCode)
            {
                // Company and status are formatted into the text, while the typed code is passed
                // as a parameter.
                mainForm.cmmMySql.CommandText = string.Format("SELECT ProductID FROM products WHERE CompanyID = {0} AND ProductCode = @ProductCode AND Status = '{1}'", mainForm.companyID, frmMain.Status.Active);
                mainForm.cmmMySql.Parameters.Clear();
                mainForm.cmmMySql.Parameters.AddWithValue("@ProductCode", txtItemCode.Text);
                // ExecuteScalar returns the first matching ProductID, not a count, or null when
                // there is no match. Null converts to 0.
                int itemCount = Convert.ToInt32(mainForm.cmmMySql.ExecuteScalar());
                // The shared command is cleared again so this parameter does not carry into the
                // next query.
                mainForm.cmmMySql.Parameters.Clear();
                if (itemCount > 0)
                {
                    lblItemExist.Visible = true;
                    txtItemCode.Focus();
                    txtItemCode.SelectAll();
                }
                else
                    lblItemExist.Visible = false;
            }
            else
                lblItemExist.Visible = false;
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            // The reason is set before the scanner starts, and Close becomes Prev to return to the
            // item screen.
            flyOutReason = Caller.BarcodeScanner_Items;
            InitializeBarcodeScanner();
            ShowBarcodeScannerScreen();
            btnClose.Text = "Prev";
            btnClose.Image = Sales.Properties.Resources.Previous;
            btnClose.Visible = true;           
        }

        private void txtQty_Enter(object sender, EventArgs e)
        {
            origQty = txtQty.Text;
            txtQty.SelectAll();
        }

        /// <summary>
        /// Only digits, control keys such as backspace and a single decimal point are accepted; a
        /// second '.' is swallowed.
        /// </summary>
        private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtQty.Text.Contains('.')) e.Handled = true;
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtQty_Leave(object sender, EventArgs e)
        {
            // An empty box gets the value it had on entry; anything else is normalised through
            // FormatQty.
            if (txtQty.Text.Length == 0) txtQty.Text = origQty; else txtQty.Text = mainForm.FormatQty(txtQty.Text);
        }

        private void txtMaxDiscount_Enter(object sender, EventArgs e)
        {
            origMaxDiscount = txtMaxDiscount.Text;
            txtMaxDiscount.SelectAll();
        }

        private void txtMaxDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtMaxDiscount.Text.Contains('.')) e.Handled = true;
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtMaxDiscount_Leave(object sender, EventArgs e)
        {
            if (txtMaxDiscount.Text.Length == 0) txtMaxDiscount.Text = origMaxDiscount; else txtMaxDiscount.Text = mainForm.FormatToDecimal(txtMaxDiscount.Text, 2, true);
        }



        private void txtCostPrice_Enter(object sender, EventArgs e)
        {
            origCostPrice = txtCostPrice.Text;
            txtCostPrice.SelectAll();
        }

        private void txtCostPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtCostPrice.Text.Contains('.')) e.Handled = true;
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtCostPrice_Leave(object sender, EventArgs e)
        {
            if (txtCostPrice.Text.Length == 0) txtCostPrice.Text = origCostPrice; else txtCostPrice.Text = mainForm.FormatToDecimal(txtCostPrice.Text, 2, true);
            // Selling prices are recalculated only when both cost and markup are above zero, so a
            // zero markup leaves typed prices alone.
            if (Convert.ToDecimal(txtCostPrice.Text.Replace(" ","")) > 0 & Convert.ToDecimal(txtMup.Text.Replace(" ", "")) > 0) 
                CalcSellingPrices();
        }

        private void txtMup_Enter(object sender, EventArgs e)
        {
            origMup = txtMup.Text;
            txtMup.SelectAll();
        }

        private void txtMup_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtMup.Text.Contains('.')) e.Handled = true;
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtMup_Leave(object sender, EventArgs e)
        {
            if (txtMup.Text.Length == 0) txtMup.Text = origMup; else txtMup.Text = mainForm.FormatToDecimal(txtMup.Text, 2, true);
            // This is the same rule as for cost: editing the markup reprices only when both cost
            // and markup are positive.
            if (Convert.ToDecimal(txtCostPrice.Text.Replace(" ","")) > 0 & Convert.ToDecimal(txtMup.Text.Replace(" ", "")) > 0)
                CalcSellingPrices();
        }

        private void txtSellingPrice_Enter(object sender, EventArgs e)
        {
            origSelling = txtSellingPrice.Text;
            txtSellingPrice.SelectAll();
        }

        /// <summary>
        /// A minus sign is accepted once, and only for a service in single-user mode, which lets
        /// such a service carry a negative price.
        /// </summary>
        private void txtSellingPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtSellingPrice.Text.Contains('.')) e.Handled = true;
            }
            else if (e.KeyChar == '-')
            {
                if (txtSellingPrice.Text.Contains('-')) e.Handled = true;
                else
                {
                    // Handled false lets the '-' reach the box; in every other case it is blocked.
                    if (!mainForm.isMultiUser & optService.Checked) e.Handled = false; else e.Handled = true;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtSellingPrice_Leave(object sender, EventArgs e)
        {
            if (txtSellingPrice.Text.Length == 0) txtSellingPrice.Text = origSelling; else txtSellingPrice.Text = mainForm.FormatToDecimal(txtSellingPrice.Text, 2, true);
            // Example: 100.00 excluding VAT at 14 gives 114.00 including VAT. When the item is not
            // taxable, numVAT is 0 and both prices are equal.
            decimal sellingIncl = Convert.ToDecimal(txtSellingPrice.Text.Replace(" ", "")) * (1 + (numVAT.Value / 100));
            txtSellingIncl.Text = mainForm.FormatToDecimal(sellingIncl.ToString(), 2, true);
            // The markup is then derived back from the new selling price, keeping cost, markup and
            // price consistent.
            if (Convert.ToDecimal(txtCostPrice.Text.Replace(" ", "")) > 0 & Convert.ToDecimal(txtSellingPrice.Text.Replace(" ", "")) > 0)
                CalcMup();
        }

        /// <summary>
        /// Setting numVAT raises numVAT_ValueChanged only if the value actually changes, and
        /// CalcSellingPrices then reprices both selling boxes from cost and markup.
        /// </summary>
        private void chkTaxable_CheckedChanged(object sender, EventArgs e)
        {
            lblSellingIncl.Visible = chkTaxable.Checked;
            txtSellingIncl.Visible = chkTaxable.Checked;
            lblVATperc.Visible = chkTaxable.Checked;
            numVAT.Visible = chkTaxable.Checked;
            if (chkTaxable.Checked)
            {
                lblSellingPrice.Text = "Selling Excl";
                numVAT.Value = 14;
                lblSellingIncl.Text = "Selling Incl";
                txtSellingIncl.Focus();
            }
            else
            {
                lblSellingPrice.Text = "Selling Price";
                numVAT.Value = 0;
                txtSellingPrice.Focus();
            }
            CalcSellingPrices();
        }

        private void numVAT_ValueChanged(object sender, EventArgs e)
        {
            if (txtSellingPrice.Text.Length > 0)
            {
                // Keeps the including-VAT price in step with the rate; when not taxable, it copies
                // the excluding price unchanged.
                if (chkTaxable.Checked)
                    txtSellingIncl.Text = mainForm.FormatToDecimal((Convert.ToDecimal(txtSellingPrice.Text.Replace(" ", "")) * (1 + (numVAT.Value / 100))).ToString(), 2, false);
                else
                    txtSellingIncl.Text = txtSellingPrice.Text;
            }
        }

        private void txtSellingIncl_Enter(object sender, EventArgs e)
        {
            origSellingIncl = txtSellingIncl.Text;
            txtSellingIncl.SelectAll();
        }

        private void txtSellingIncl_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtSellingIncl.Text.Contains('.')) e.Handled = true;
            }
            else if (e.KeyChar == '-')
            {
                if (txtSellingIncl.Text.Contains('-')) e.Handled = true;
                else
                {
                    if (!mainForm.isMultiUser & optService.Checked) e.Handled = false; else e.Handled = true;
                }
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtSellingIncl_Leave(object sender, EventArgs e)
        {
            if (txtSellingIncl.Text.Length == 0) txtSellingIncl.Text = origSellingIncl; else txtSellingIncl.Text = mainForm.FormatToDecimal(txtSellingIncl.Text, 2, true);
            // This is the reverse of the Enter-side calculation: 114.00 including VAT at 14 gives
            // 100.00 excluding VAT.
            decimal sellingExcl = Convert.ToDecimal(txtSellingIncl.Text.Replace(" ", "")) / (1 + (numVAT.Value / 100));
            txtSellingPrice.Text = mainForm.FormatToDecimal(sellingExcl.ToString(), 2, true);
            if (Convert.ToDecimal(txtCostPrice.Text.Replace(" ", "")) > 0 & Convert.ToDecimal(txtSellingPrice.Text.Replace(" ", "")) > 0) 
                CalcMup();
        }

        /// <summary>
        /// Example: cost 80.00 and markup 25 give a factor of 1.25, so the selling price excluding
        /// VAT is 100.00, and at 14 VAT including VAT is 114.00. Nothing changes while cost is
        /// zero.
        /// </summary>
        private void CalcSellingPrices()
        {
            if (Convert.ToDecimal(txtCostPrice.Text.Replace(" ", "")) > 0)
            {
                decimal costPrice = Convert.ToDecimal(txtCostPrice.Text.Replace(" ", ""));
                decimal mup = 1 + (Convert.ToDecimal(txtMup.Text.Replace(" ", "")) / 100);
                txtSellingPrice.Text = mainForm.FormatToDecimal((costPrice * mup).ToString(), 2, true);
                if (chkTaxable.Checked)
                    txtSellingIncl.Text = mainForm.FormatToDecimal((costPrice * mup * (1 + (numVAT.Value / 100))).ToString(), 2, true);
                else
                    txtSellingIncl.Text = txtSellingPrice.Text;
            }
        }

        /// <summary>
        /// Markup is (selling - cost) / cost * 100; cost 80.00 and selling 100.00 give 25.00. A
        /// zero cost sets 0.00 instead of dividing by zero.
        /// </summary>
        private void CalcMup()
        {
            decimal costPrice = Convert.ToDecimal(txtCostPrice.Text.Replace(" ", ""));
            if (costPrice != 0)
            {
                decimal sellingPrice = Convert.ToDecimal(txtSellingPrice.Text.Replace(" ", ""));
                txtMup.Text = mainForm.FormatToDecimal((((sellingPrice - costPrice) / costPrice) * 100).ToString(), 2, true);
            }
            else
                txtMup.Text = "0.00";
                
        }

        public void ClearItemDetails()
        {
            txtItemCode.Text = string.Empty;
            txtDescription.Text = string.Empty;
            txtQty.Text = mainForm.FormatQty("0");
            txtMaxDiscount.Text = "0.00";
            txtCostPrice.Text = "0.00";
            txtMup.Text = "0.00";
            txtSellingPrice.Text = "0.00";
            // The taxable box and default rate follow the company's VAT registration, not the
            // previous item.
            chkTaxable.Checked = isVatRegistered;
            chkTaxable.Visible = isVatRegistered;
            if (isVatRegistered) numVAT.Value = vatRate; else numVAT.Value = 0;
            txtSellingIncl.Text = "0.00";
        }

        /// <summary>
        /// Nothing is loaded unless a search row is selected. The shared reader is closed at the
        /// end because the command cannot be reused while a reader is still open on its connection.
        /// </summary>
        public void LoadSelectedItemDetails(int selectedItemID)
        {
            if (mainForm.grdItemSearch.SelectedRows.Count > 0)
            {
                mainForm.cmmMySql.CommandText = string.Format("SELECT * FROM products WHERE ProductID = {0} AND CompanyID = {1}", selectedItemID, mainForm.companyID);
                mainForm.drMySql = mainForm.cmmMySql.ExecuteReader();
                if (mainForm.drMySql.HasRows)
                {
                    mainForm.drMySql.Read();
                    // The product flag is compared as the string "1"; any other value selects
                    // service.
                    if (mainForm.drMySql.GetString("IsProduct") == "1")
                        optProduct.Checked = true;
                    else
                        optService.Checked = true;
                    // The taxable box follows the company's registration, while the VAT rate comes
                    // from the stored item.
                    chkTaxable.Checked = isVatRegistered;
                    chkTaxable.Visible = isVatRegistered;
                    numVAT.Value = mainForm.drMySql.GetDecimal("VatRate");
                    txtItemCode.Text = mainForm.drMySql.GetString("ProductCode");
                    origItemCode = txtItemCode.Text;
                    txtDescription.Text = mainForm.drMySql.GetString("Description");
                    txtQty.Text = mainForm.FormatQty(mainForm.drMySql.GetString("QtyAvailable"));
                    txtMaxDiscount.Text = mainForm.FormatToDecimal(mainForm.drMySql.GetString("MaxDiscount"),2,true);
                    txtCostPrice.Text = mainForm.FormatToDecimal(mainForm.drMySql.GetString("CostPrice"),2,true);
                    txtSellingPrice.Text = mainForm.FormatToDecimal(mainForm.drMySql.GetString("SellingPrice"),2,true);
                    txtSellingIncl.Text = mainForm.FormatToDecimal(mainForm.drMySql.GetString("SellingPriceIncl"),2,true);
                    // Markup is not read from the row; it is derived from the loaded cost and
                    // selling price.
                    CalcMup();
                }
                mainForm.drMySql.Close();
            }
        }

        /// <summary>
        /// The SET clause is shared by both paths: Add prefixes INSERT and runs in a transaction,
        /// while Edit prefixes UPDATE, adds a WHERE and has no transaction. Returns the item ID, or
        /// 0 after showing an error.
        /// </summary>
        public int SaveItemDetails()
        {
            int itemID = 0;
            MySql.Data.MySqlClient.MySqlTransaction itemTrans = null;
            this.Cursor = Cursors.WaitCursor;
            if (mainForm.ItemState == frmMain.itemState.Add)
            {
                // The new ProductID is the highest existing ID for this company plus one, or 1
                // when the company has no products yet. For example, with IDs 1 to 41 the new item
                // gets 42. The ID is read before the INSERT, in one transaction that holds the
                // company's products locked until the insert, so two users cannot take one ID.
                itemTrans = mainForm.cnnMySql.BeginTransaction();
                mainForm.cmmMySql.Transaction = itemTrans;
                mainForm.cmmMySql.CommandText = "SELECT IFNULL(MAX(ProductID) + 1, 1) FROM products WHERE CompanyID = " + mainForm.companyID + " FOR UPDATE";
                lastProductInsertID = Convert.ToInt32(mainForm.cmmMySql.ExecuteScalar());
                itemID = lastProductInsertID;
                mainForm.cmmMySql.CommandText = "INSERT INTO products SET ";
            }
            else if (mainForm.ItemState == frmMain.itemState.Edit)
            {
                itemID = selectedItemID;
                mainForm.cmmMySql.CommandText = "UPDATE products SET ";
            }
            try
            {
                StringBuilder sb = new StringBuilder();
                // ProductID is written in both paths; for an update it is set to the same ID it is
                // matched on.
                sb.AppendFormat("ProductID = '{0}', ", itemID.ToString());
                sb.Append("ProductCode = @ProductCode, ");
                sb.Append("Description = @Description, ");
                sb.Append("MaxDiscount = @MaxDiscount, ");
                sb.Append("CostPrice = @CostPrice, ");
                sb.Append("SellingPrice = @SellingPrice, ");
                sb.AppendFormat("VatRate = {0}, ", numVAT.Value.ToString());
                sb.Append("SellingPriceIncl = @SellingPriceIncl, ");
                sb.Append("QtyAvailable = @QtyAvailable, ");
                if (optProduct.Checked) sb.Append("IsProduct = 1, "); else sb.Append("IsProduct = 0, ");
                sb.AppendFormat("CompanyID = '{0}'", mainForm.companyID);
                mainForm.cmmMySql.CommandText += sb.ToString();
                // The INSERT ... SET form needs no WHERE, so only the update is restricted to the
                // item and company.
                if (mainForm.ItemState == frmMain.itemState.Edit)
                {
                    mainForm.cmmMySql.CommandText += string.Format(" WHERE ProductID = {0} AND CompanyID = {1}", itemID, mainForm.companyID);
                }
                mainForm.cmmMySql.Parameters.Clear();
                mainForm.cmmMySql.Parameters.AddWithValue("@ProductCode", txtItemCode.Text);
                mainForm.cmmMySql.Parameters.AddWithValue("@Description", txtDescription.Text);
                mainForm.cmmMySql.Parameters.AddWithValue("@MaxDiscount", txtMaxDiscount.Text.Replace(" ", ""));
                mainForm.cmmMySql.Parameters.AddWithValue("@CostPrice", txtCostPrice.Text.Replace(" ", ""));
                mainForm.cmmMySql.Parameters.AddWithValue("@SellingPrice", txtSellingPrice.Text.Replace(" ", ""));
                mainForm.cmmMySql.Parameters.AddWithValue("@SellingPriceIncl", txtSellingIncl.Text.Replace(" ", ""));
                // Quantity is passed as displayed, without the space stripping applied to the
                // prices.
                mainForm.cmmMySql.Parameters.AddWithValue("@QtyAvailable", txtQty.Text);
                mainForm.cmmMySql.ExecuteNonQuery();
                // itemTrans is only set in Add mode, so Edit saves commit without a transaction.
                if (itemTrans != null) itemTrans.Commit();
                return itemID;
            }
            catch (Exception ex)
            {
                if (itemTrans != null) itemTrans.Rollback();
                this.Cursor = Cursors.Default;
                string headerText = string.Empty;
                if (mainForm.ItemState == frmMain.itemState.Add)
                {
                    if (optProduct.Checked) headerText = "Problem Adding new Product"; else headerText = "Problem Adding new Service";
                }
                else
                {
                    if (optProduct.Checked) headerText = "Problem Updating Product"; else headerText = "Problem Updating Service"; 
                }
                mainForm.ShowMessage(headerText, "Error Message: " + ex.Message,"OK",string.Empty,true, false,false,frmMain.MessageColor.Red);
                return 0;
            }
            finally
            {
                // The finally block runs after either return, so parameters and cursor are reset
                // on success and on failure.
                mainForm.cmmMySql.Parameters.Clear();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>Accepts the productID of a new or edited product or service and updates the search results grid</summary>

        public void ReflectItemUpdate(string itemID)
        {
            // In Edit mode the selected row is overwritten. In Add mode a blank row is inserted at
            // index 0 and rowCount stays 0, so the new item appears at the top. The negative-item
            // column is always set to "0".
            int rowCount = 0;
            if (mainForm.ItemState == frmMain.itemState.Edit)
            {
                rowCount = mainForm.grdItemSearch.SelectedRows[0].Index;
            }
            else if (mainForm.ItemState == frmMain.itemState.Add)
            {
                mainForm.grdItemSearch.Rows.Insert(0, 1);
            }
            mainForm.grdItemSearch[mainForm.cSearchItemCode.Index, rowCount].Value = txtItemCode.Text;
            mainForm.grdItemSearch[mainForm.cSearchDescription.Index, rowCount].Value = txtDescription.Text;
            mainForm.grdItemSearch[mainForm.cSearchQtyAvailable.Index, rowCount].Value = txtQty.Text;
            mainForm.grdItemSearch[mainForm.cSearchCostPrice.Index, rowCount].Value = txtCostPrice.Text;
            mainForm.grdItemSearch[mainForm.cSearchSellingPrice.Index, rowCount].Value = txtSellingPrice.Text;
            mainForm.grdItemSearch[mainForm.cSearchSellingPriceIncl.Index, rowCount].Value = txtSellingIncl.Text;
            mainForm.grdItemSearch[mainForm.cSearchTaxRate.Index, rowCount].Value = numVAT.Value.ToString();
            if (optProduct.Checked) mainForm.grdItemSearch[mainForm.cSearchIsProduct.Index, rowCount].Value = "1"; else mainForm.grdItemSearch[mainForm.cSearchIsProduct.Index, rowCount].Value = "0";
            mainForm.grdItemSearch[mainForm.cSearchItemID.Index, rowCount].Value = itemID;
            mainForm.grdItemSearch[mainForm.cSearchMaxDiscount.Index, rowCount].Value = txtMaxDiscount.Text;
            mainForm.grdItemSearch[mainForm.cSearchIsNegativeItem.Index, rowCount].Value = "0";
            // A carriage return means a multi-line description, so the row height is refitted to
            // show it.
            if (txtDescription.Text.Contains("\r"))
                mainForm.grdItemSearch.AutoResizeRow(rowCount);
        }

        #endregion

        #region Frm Events

        private void frmFlyOut_Activated(object sender, EventArgs e)
        {
            // The main form's popup menu is hidden whenever the flyout gains focus.
            if (mainForm.frmPopupMenu.Visible) mainForm.frmPopupMenu.Visible = false;//hide pop menu if it is visible
            if (Modal)
                btnClose.Visible = true;
            else
            {
                // When the form is not modal, the button is hidden only while it reads Close, so a
                // Prev button stays available.
                if (btnClose.Text.Equals("Close"))
                    btnClose.Visible = false;
            }
            // Focus goes to the first input of whichever tab page is showing.
            if (tabFlyOut.SelectedTab == pFlyOutSlipNote)
            {
                txtInvoiceSlipNote.Focus();
                txtInvoiceSlipNote.SelectAll();
            }
            else if (tabFlyOut.SelectedTab == pFlyOutClientDetails)
            {
                txtClientName.Focus();
            }
            else if (tabFlyOut.SelectedTab == pFlyOutItemDetails)
            {
                txtItemCode.Focus();
                txtItemCode.SelectAll();
            }
            else if (tabFlyOut.SelectedTab == pFlyOutTransDetails)
            {
                txtDeliveryAddress.Focus();
            }
            if (!t1.Enabled) t1.Start();
        }

        /// <summary>
        /// Escape only hides the form and returns to the main form, F9 always presses OK, and
        /// Return presses OK only from the amount, password or discount boxes, so other boxes keep
        /// their own Enter behaviour.
        /// </summary>
        private void frmFlyOut_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    this.Hide();
                    mainForm.Activate();
                    break;
                case Keys.F9:
                    btnOK.PerformClick();
                    break;
                case Keys.Return:
                    if (txtAmountPaid.Focused || txtPassword.Focused || txtDiscount.Focused)
                    {
                        btnOK.PerformClick();
                    }
                    break;
            }
            
        }

        /// <summary>
        /// A comma typed through this handler becomes a decimal point, and an apostrophe becomes a
        /// backtick.
        /// </summary>
        private void frmFlyOut_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;
            if (key == ',')
            {
                e.KeyChar = '.';
                e.Handled = false;
            }
            else if (key == '\'')
            {
                e.KeyChar = '`';
                e.Handled = false;
            }
            
        }

        private void frmFlyOut_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Drops the video source reference and the last barcode image when the form closes.
            videoSource = null;
            picBarcode.BackgroundImage = null;
        }

        #endregion

    }
}
