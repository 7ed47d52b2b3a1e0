/*
 * Provides a panel form that slides in over the right edge of the main purchases form and serves
 * several jobs: transaction confirmation, item and supplier details, e-mail, payments, journals
 * and barcode scanning. The caller sets flyOutReason (for example through ShowTransConfirmation)
 * before showing the panel. The single OK button then dispatches on that value to the matching
 * save or send routine. Transaction routines return a string that starts with "|" followed by the
 * new ID on success, or an error message otherwise. A successful save prints the document and
 * resets the printer override. Timer t1 slides the panel in and tHideFlyout slides it out, and
 * slidingOut keeps the two from overlapping. Almost every handler reads or changes state on
 * mainForm, so the form must be built with the calling-form constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AForge;
using AForge.Video;
using AForge.Video.DirectShow;
// classes of ZXing for barcode decoding
using ZXing;
using ZXing.Common;
using Purchases.Properties;
using MySql.Data.MySqlClient;

namespace Program
{
    public partial class frmFlyOut : Form
    {
        #region Variables
        // Reference main form
        private frmMain mainForm = null;

        // Printing
        private FastReport.Report report = new FastReport.Report();
        private String transType = String.Empty;

        // Taxation
        public enum TaxOnInvoice { Inclusive, Exclusive, NoTax };
        /// <summary>
        /// Chooses how ReflectItemUpdate derives the unit price and unit tax; with the default
        /// NoTax the tax amount stays 0 and the cost price is used unchanged.
        /// </summary>
        public frmFlyOut.TaxOnInvoice selSupplierTaxStatus = frmFlyOut.TaxOnInvoice.NoTax;
        public bool isVatRegistered = false;
        public decimal vatRate = 0;

        // Barcode decoding
        public IBarcodeReader reader = new BarcodeReader();
        public bool ScannerInitialized = false;
        private bool scannerDeviceFound = false;

        // Sliding properties
        public bool slidingOut = false;
        /// <summary>
        /// btnOK_Click clears this while a validation message is open and sets it back to true
        /// afterwards, so it is false only during such a message.
        /// </summary>
        public bool hideFlyout = true;
        /// <summary>
        /// Three-argument FromArgb takes red, green and blue, so these colours are fully opaque.
        /// </summary>
        public Color backColor = Color.FromArgb(1, 65, 81);
        public Color mouseOverColor = Color.FromArgb(21, 85, 101);
        public Color mouseDownColor = Color.FromArgb(0, 45, 61);

        // Inserting new items
        public Int32 lastItemInsertID = 0;

        // Checking for user item adjustments
        public Int32 selectedItemID = 0;

        /*
         * Different parties call the Fly-out panel without sharing in common 
         * what the OK button should do. They just all share a 'btnOK', this property,
         * will help.
        */
        public enum Caller { TransDetails, SupplierDetails, ItemDetails, EmailOptions, Payment, AccPayment, Journal, Purchase_Order, Account_Purchase, NA }
        /// <summary>
        /// Selects the branch btnOK_Click runs; NA reaches the default branch, which only hides the
        /// panel.
        /// </summary>
        public frmFlyOut.Caller flyOutReason = frmFlyOut.Caller.NA;

        // Indicates whether an item was changed in supplier fly-out
        string origItemCode = String.Empty,
                origQty = String.Empty,
                origDiscount = String.Empty,
                origCostPrice = String.Empty,
                origMup = String.Empty,
                origSelling = String.Empty,
                origSellingIncl = String.Empty,
                origVatRate = String.Empty;

        /// <summary>
        /// Container for designer components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Copies the item fields on this panel into the main form's item search grid. In Edit mode
        /// it overwrites the selected row; in Add mode it inserts a blank row at index 0 and fills
        /// that. In any other state idx stays 0, so the first row is overwritten. itemID is written
        /// into the grid's ID column, so a newly added item must already have its database ID.
        /// </summary>
        public void ReflectItemUpdate(string itemID)
        {
            Int32 idx = 0;

            if (mainForm.itemState == frmMain.ItemState.Edit) // Select exist item row index
            {

                idx = mainForm.grdItemSearch.SelectedRows[0].Index;
            }
            else if (mainForm.itemState == frmMain.ItemState.Add) // Insert new item as first row
            {
                mainForm.grdItemSearch.Rows.Insert(0,1);
            }

            decimal tax_amount = 0;
            // Spaces are stripped so that grouped text such as "1 250.00" converts; empty or
            // non-numeric text makes Convert.ToDecimal throw.
            decimal unit_price = Convert.ToDecimal(txtCostPrice.Text.Replace(" ", ""));
            decimal tax_rate = Convert.ToDecimal(txtVAT.Text);

            // Calculate tax amount
            if (selSupplierTaxStatus == frmFlyOut.TaxOnInvoice.Inclusive)
            {
                // Inclusive: the entered cost is grossed up, then the tax part is extracted from
                // the gross. Example at 15%: cost 100 becomes 100 × 1.15 = 115, and tax = 115 × 15
                // / 115 = 15.
                unit_price = unit_price * (tax_rate / 100 + 1);
                tax_amount = unit_price * (tax_rate / (tax_rate + 100));
            }
            else if (selSupplierTaxStatus == frmFlyOut.TaxOnInvoice.Exclusive)
            {
                // Exclusive: the unit price stays net and the tax is taken on the price rounded to
                // cents. Example: 100.004 rounds to 100.00, and × 0.15 gives 15.00.
                tax_amount = Math.Round(unit_price, 2) * (tax_rate / 100);
            }

            mainForm.grdItemSearch[mainForm.cSearchItemCode.Index, idx].Value = txtItemCode.Text;
            mainForm.grdItemSearch[mainForm.cSearchDescription.Index, idx].Value = txtDescription.Text;
            mainForm.grdItemSearch[mainForm.cSearchQtyAvailable.Index, idx].Value = txtQty.Text;
            // Only the unit price is formatted to two decimals; the tax amount below is written
            // with full precision.
            mainForm.grdItemSearch[mainForm.cSearchUnitPrice.Index, idx].Value = mainForm.FormatToDecimal(unit_price.ToString(), 2, false);
            mainForm.grdItemSearch[mainForm.cSearchUnitTax.Index, idx].Value = tax_amount.ToString();
            mainForm.grdItemSearch[mainForm.cSearchTaxRate.Index, idx].Value = txtVAT.Text;
            // The grid stores the product/service choice as the text "1" or "0".
            if (optProduct.Checked)
                mainForm.grdItemSearch[mainForm.cSearchIsProduct.Index, idx].Value = "1";
            else
                mainForm.grdItemSearch[mainForm.cSearchIsProduct.Index, idx].Value = "0";
            mainForm.grdItemSearch[mainForm.cSearchItemID.Index, idx].Value = itemID;
            mainForm.grdItemSearch[mainForm.cSearchMaxDiscount.Index, idx].Value = txtMaxDiscount.Text;
            // Items written from this panel are always marked as not negative.
            mainForm.grdItemSearch[mainForm.cSearchIsNegativeItem.Index, idx].Value = "0";

            // A carriage return means a multi-line description, so the row height is refit to show
            // every line.
            if (txtDescription.Text.Contains('\r'))
                mainForm.grdItemSearch.AutoResizeRow(idx);
        }

        public frmFlyOut()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The as-cast leaves mainForm null when the caller is not a frmMain.
        /// </summary>
        public frmFlyOut(Form callingForm)
        {
            mainForm = callingForm as frmMain;

            InitializeComponent();
        }

        #region Form events ///////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Each time the panel gains focus, the main form's popup menu is closed so it cannot sit
        /// over the panel. Close is shown for modal use. When not modal it is hidden only while its
        /// text is "Close"; the printer-override tab gives it other text, and then it stays
        /// visible. The slide-in timer is started only if it is not already running.
        /// </summary>
        private void frmFlyOut_Activated(object sender, EventArgs e)
        {
            if (mainForm.frmPopupMenu.Visible == true)
                mainForm.frmPopupMenu.Visible = false;

            if (this.Modal)
            {
                btnClose.Visible = true;
            }
            else
            {
                if (btnClose.Text.Equals("Close"))
                    btnClose.Visible = false;
            }

            // Set the focus to a control so that it can be line-navigated on the flyout
            if (tabFlyOut.SelectedTab == pFlyOutSupplierDetails)
            {
                txtSupplierName.Focus();
            }
            else if (tabFlyOut.SelectedTab == pFlyOutItemDetails)
            {
                txtItemCode.Focus();
                txtItemCode.SelectAll();
            }
            else if (tabFlyOut.SelectedTab == pFlyOutAddPayment)
            {
                btnPaymentMethod.Focus();
            }
            else if (tabFlyOut.SelectedTab == pFlyOutTransDetails)
            {
                txtCustom1.Focus();
            }

            if (!t1.Enabled)
                t1.Start();
        }

        /// <summary>
        /// Escape hides the panel at once, without the slide-out animation, and hands activation
        /// back to the main form. F9 acts as a shortcut for OK.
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
            }
        }

        /// <summary>
        /// Typed commas become periods so amounts use a period as the decimal separator. Typed
        /// apostrophes are replaced with backticks.
        /// </summary>
        private void frmFlyOut_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar; // get the key character (the character that was typed)

            if (key == ',') //if the typed character is a ,
            {
                e.KeyChar = '.'; //set the KeyPress event to a .
                e.Handled = false; // let the changed character through
            }
            else if (key == '\'') //if the typed character is a '
            {
                e.KeyChar = '`'; //set the KeyPress event to a `
                e.Handled = false; // let the changed character through
            }
        }

        /// <summary>
        /// Drops the video source reference and the last barcode frame when the form closes.
        /// </summary>
        private void frmFlyOut_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Release barcode scanner if opened
            videoSource = null;
            picBarcode.BackgroundImage = null;
        }
        #endregion

        #region Button events /////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Runs the OK action for whichever caller opened the panel. Branches that fail validation
        /// set hideFlyout false while their message shows, refocus the bad field and leave the
        /// panel open. Branches that save a transaction hide the panel first, then parse the "|ID"
        /// result.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            switch (flyOutReason)
            {
                // Transaction details only need the main form reactivated; the panel is not hidden
                // here.
                case Caller.TransDetails:
                    mainForm.Activate();
                    break;
                case Caller.SupplierDetails:
                    HandleSupplierOKButton();
                    break;
                case Caller.ItemDetails:
                    HandelItemDetailsOKButton();
                    break;
                case Caller.EmailOptions:
                    if (txtFlyOutEmailTo.Text.Length == 0)
                    {
                        hideFlyout = false;
                        mainForm.ShowMessage("No recipient", "Please provide a recipient in the To: box, then try again", "&OK", String.Empty, true, false, false, frmMain.MessageColor.Blue);
                        txtFlyOutEmailTo.Focus();
                        hideFlyout = true;
                    }
                    else if (!IsConnectedToInternet)
                    {
                        hideFlyout = false;
                        mainForm.ShowMessage("Check internet connection", "You are not connected to the internet to send the e-mail.\nConnect and try again", "&OK", String.Empty, true, false, false, frmMain.MessageColor.Blue);
                        hideFlyout = true;
                    }
                    else
                    {
                        // Hide the Fly-out
                        this.Hide();

                        SendEmail();
                        mainForm.Focus();
                    }
                    break;
                case Caller.Payment:
                    this.Hide();
                    
                    // Is this a new transaction. Create a new cash purchase.
                    if (mainForm.CurrTransState == frmMain.transState.add)
                    {
                        // On success the result looks like "|123": Substring(1) gives "123", which
                        // converts to ID 123. Anything else is shown as the error text.
                        String transID = mainForm.AddTransaction(frmMain.transType.cash);

                        if (transID[0].ToString() != "|") // No transaction processed
                        {
                            mainForm.ShowMessage("Transaction failed", transID, "&OK", string.Empty, true, false, false, frmMain.MessageColor.Red);
                        }
                        else // If transaction was succesful transID will be a number.
                        {
                            // Get transaction id
                            Int32 trans_by_id = Convert.ToInt32(transID.Substring(1));
                            mainForm.ShowNotification("Transaction successful.", string.Format("A Cash purchase was created for `{0}`", mainForm.btnSupplierSearch.Text), frmMain.NotificationColor.Green);

                            // Raise any queued event so that notif can be viewed faster
                            Application.DoEvents();

                            // Type and supplier are captured before the void and the new-purchase
                            // click, so printing gets the values that applied when the purchase
                            // was saved.
                            frmMain.transType tType = mainForm.CurrTransType;
                            int sID = mainForm.supplierID_Purchase;

                            mainForm.VoidTransaction_Purchase();
                            mainForm.btnSupplierSearch.PerformClick(); // Go to a new cash purchase
                            PrintDocumentAfterTrans(tType, trans_by_id, sID, mainForm.companyID);
                            ResetPrinterOverride();
                        }
                    }
                    else if (mainForm.CurrTransState == frmMain.transState.edit) // We are updating
                    {
                        // Update the transaction
                        String transID = mainForm.UpdateTrans("cash_purchases", 0);
                        if (transID[0].ToString() == "|")
                        {
                            mainForm.ShowNotification("Update successful.", "A cash purchase was updated for `" + mainForm.btnSupplierSearch.Text + "`", frmMain.NotificationColor.Green);

                           // Raise any queued event so that notif can be viewed faster
                           Application.DoEvents();

                           frmMain.transType tType = mainForm.CurrTransType;
                           int sID = mainForm.supplierID_Purchase;

                           mainForm.VoidTransaction_Purchase();

                           // After an update the main form returns to transaction search, and the
                           // cash purchase list is shown again.
                           mainForm.CurrTransState = frmMain.transState.search; // Go to search mode

                           mainForm.CurrScreenLayout = frmMain.screenLayout.TransSearch;
                           mainForm.SetButtonBarState();
                           mainForm.Prev_CashPurchases();
                           PrintDocumentAfterTrans(tType, this.selTransID, sID, mainForm.companyID);
                           ResetPrinterOverride();
                        }
                        else
                        {
                            mainForm.ShowMessage("Update failed", transID, "&OK", string.Empty, true, false, false, frmMain.MessageColor.Red);
                        }
                    } 
                    break;
                // Account purchases and purchase orders hide the panel and leave all saving and
                // messages to the main form.
                case Caller.Account_Purchase:
                    this.Hide();

                    mainForm.HandleAccountPurchaseOKButton();
                    break;
                case Caller.Purchase_Order:
                    this.Hide();

                    mainForm.HandlePurchaseOrderOK();
                    break;
                case Caller.AccPayment:
                    // Both an empty box and a zero amount are rejected. Text that is not numeric
                    // makes Convert.ToDecimal throw.
                    if (txtAmountPaid.Text.Length == 0 || Convert.ToDecimal(txtAmountPaid.Text.Replace(" ", "")) == 0)
                    {
                        hideFlyout = false;
                        mainForm.ShowMessage("Amount is empty or zero", "Please provide an amount then try again.", "&OK", String.Empty, true, false, false, frmMain.MessageColor.Blue);
                        txtAmountPaid.Focus();
                        hideFlyout = true;

                    }
                    else
                    {
                        this.Hide();
                        mainForm.Focus(); // Give focus back so that warning about lower amount paid in relation to settlement discount can be visible 

                        // Do transaction
                        String transID = this.DoTrans_AccPayment(mainForm.relatedNo);

                        if (transID[0].ToString() != "|") // No transaction processed
                        {
                            mainForm.ShowMessage("Transaction Failed", "Error message: " + transID, "&OK", string.Empty, true, false, false, frmMain.MessageColor.Red);
                        }
                        else // If transaction was succesful transID will be a number.
                        {
                            Int32 trans_by_id = Convert.ToInt32(transID.Substring(1));

                            mainForm.ShowNotification("Transaction Successful", "The Payment(s) was created for " + mainForm.supplierName_Payment, frmMain.NotificationColor.Green);

                            // Raise any queued event so that notif can be viewed faster
                            Application.DoEvents();

                            frmMain.transType tType = mainForm.CurrTransType;
                            int sID = mainForm.supplierID_Payment;

                            // Defaults back to Payment
                            mainForm.GotoPayment();
                            PrintDocumentAfterTrans(tType, trans_by_id, sID, mainForm.companyID);
                            ResetPrinterOverride();
                        }
                    } 
                    break;
                case Caller.Journal:
                    // The amount is checked first and the reason second, so only the first missing
                    // field is reported and focused.
                    if (txtJNLAmount.Text.Length == 0 || Convert.ToDecimal(txtJNLAmount.Text.Replace(" ", "")) == 0)
                    {
                        hideFlyout = false;
                        mainForm.ShowMessage("Empty Amount", "Please specify an amount, then try again.", "&OK", String.Empty, true, false, false, frmMain.MessageColor.Blue);
                        txtJNLAmount.Focus();
                        hideFlyout = true;
                    }
                    else if (txtJNLReason.Text.Length == 0)
                    {
                        hideFlyout = false;
                        mainForm.ShowMessage("Empty Reason", "Please specify a Reason, then try again.", "&OK", String.Empty, true, false, false, frmMain.MessageColor.Blue);
                        txtJNLReason.Focus();
                        hideFlyout = true;
                    }
                    else
                    {
                        this.Hide();
                        mainForm.Focus(); // Give focus back

                        // Do transaction
                        String transID = this.DoTrans_Journal();

                        if (transID[0].ToString() != "|") // No transaction processed
                        {
                            mainForm.ShowMessage("Transaction Failed", "Error message: " + transID, "&OK", string.Empty, true, false, false, frmMain.MessageColor.Red);
                        }
                        else // If transaction was succesful transID will be a number.
                        {
                            Int32 trans_by_id = Convert.ToInt32(transID.Substring(1));

                            mainForm.ShowNotification("Transaction Successful", "The Journal was created for " + mainForm.supplierName_Journal, frmMain.NotificationColor.Green);

                            // Raise any queued event so that notif can be viewed faster
                            Application.DoEvents();

                            frmMain.transType tType = mainForm.CurrTransType;
                            int sID = mainForm.supplierID_Journal;

                            // Clear fields so that it can be set up again
                            this.txtJNLAmount.Text = String.Empty;
                            this.txtJNLReason.Text = String.Empty;
                            this.txtJNLStatementNote.Text = String.Empty;

                            // Defaults back to Journal
                            mainForm.GotoJournal();
                            PrintDocumentAfterTrans(tType, trans_by_id, sID, mainForm.companyID);
                            ResetPrinterOverride();
                        }
                    } 
                    break;
                // Every Caller value except NA has its own case, so this branch runs for NA.
                default:
                    this.Hide();
                    hideFlyout = true;
                    break;
            }
        }

        /// <summary>
        /// Close steps back one level depending on the tab. From the barcode scanner it releases
        /// the device and returns to item details, with flyOutReason reset so OK saves the item.
        /// From export or printer override it returns to print options. From printer override it
        /// also restores the button to its plain "Close" look. On any other tab it hides the panel
        /// at once.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (tabFlyOut.SelectedTab == pFlyOutBarcodeScanner)
            {
                // Release barcode scanning device
                ReleaseBarcodeScanner();

                flyOutReason = Caller.ItemDetails;
                tabFlyOut.SelectedTab = pFlyOutItemDetails;
                btnClose.Visible = false;
            }
            else if (tabFlyOut.SelectedTab == pFlyoutExport)
            {
                lblFlyOutHeading.Text = "Options";
                this.btnClose.Visible = false;

                // Default to print tab
                tabFlyOut.SelectedTab = pFlyOutPrintOptions;
            }
            else if(tabFlyOut.SelectedTab == pFlyOutPrinterOverride)
            {
                tabFlyOut.SelectedTab = pFlyOutPrintOptions;
                this.btnClose.Text = "Close";
                this.btnClose.Image = Purchases.Properties.Resources.Close;
                btnClose.Visible = false;
            }
            else
            {
                // Hide form if pop-up clicked again
                this.Visible = false;
            }
        }

        #endregion
        
        #region Show and hide Fly-out
        /// <summary>
        /// Moves the panel 60 px left per tick until its Left edge is no longer past mainForm.Width
        /// minus the panel width. Example: main width 1000 and panel width 400 give a target of
        /// 600. Starting at 1000, the panel steps through 940, 880 and so on to 640, then to 580,
        /// and stops there. The last step can overshoot the target by up to 59 px. slidingOut stays
        /// true until the stop.
        /// </summary>
        private void t1_Tick(object sender, EventArgs e)
        {
            if (this.Left > mainForm.Width - this.Width)
            {
                this.Left -= 60;
                slidingOut = true;
            }
            else
            {
                t1.Stop();
                slidingOut = false;
            }
        }

        /// <summary>
        /// Opens the selected search result for editing. The transaction type maps to its table: po
        /// to purchase_orders, cash to cash_purchases, acc to credit_purchases. The current entry
        /// is voided before the selected one is loaded. The total-owing label is hidden first; only
        /// credit purchases refresh its text, using the supplier's outstanding balance.
        /// </summary>
        private void btnEditTrans_Click(object sender, EventArgs e)
        {
            mainForm.lblTotalOwing.Visible = false;

            if (mainForm.CurrTransType == frmMain.transType.po)
            {
                mainForm.CurrTransState = frmMain.transState.edit;
                mainForm.VoidTransaction_Purchase();
                mainForm.LoadSelTrans("purchase_orders");
            }
            else if (mainForm.CurrTransType == frmMain.transType.cash)
            {
                mainForm.CurrTransState = frmMain.transState.edit;
                mainForm.VoidTransaction_Purchase();
                mainForm.LoadSelTrans("cash_purchases");
            }
            else if (mainForm.CurrTransType == frmMain.transType.acc)
            {
                mainForm.CurrTransState = frmMain.transState.edit;
                mainForm.VoidTransaction_Purchase();
                mainForm.LoadSelTrans("credit_purchases");
                mainForm.lblTotalOwing.Text = " Total owing: " + mainForm.FormatToDecimal(mainForm.GetTotOwingForSelSupplier(mainForm.supplierID_Purchase).ToString(), 2, true);
            }

            mainForm.CurrScreenLayout = frmMain.screenLayout.Main;
            mainForm.SetButtonBarState();
            this.Hide();
        }
        
        /// <summary>
        /// Deletes the selected purchase order after confirmation; other transaction types are
        /// ignored. The item rows and the header go in one MySQL transaction, so any failure rolls
        /// both back and shows the error text. The command object belongs to mainForm and is
        /// shared, so its parameters are cleared both before use and in finally.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (mainForm.CurrTransType == frmMain.transType.po)
            {
                if (mainForm.ShowMessage("Confirm removal", "Do you want to remove the selected purchase order?",
                    "&Yes", "&No", true, true,false, frmMain.MessageColor.Blue) == frmMain.MessageReturn.OK)
                {
                    // An inner transaction is required whenever two tables are updated using a master-detail model
                    String transID = mainForm.grdTransSearch[mainForm.cTransSearchDocNo.Index, mainForm.grdTransSearch.CurrentRow.Index].EditedFormattedValue.ToString();
                    MySqlTransaction trans = mainForm.cnnMySql.BeginTransaction();
                    mainForm.cmmMySql.Connection = mainForm.cnnMySql;
                    mainForm.cmmMySql.Transaction = trans;

                    try
                    {
                        mainForm.cmmMySql.Parameters.Clear();
                        mainForm.cmmMySql.Parameters.AddWithValue("@companyID", mainForm.companyID);
                        mainForm.cmmMySql.Parameters.AddWithValue("@transID", transID);

                        // Delete child first
                        mainForm.cmmMySql.CommandText = "DELETE FROM purchase_orders_items WHERE CompanyID = @companyID AND RelatedID = @transID";
                        mainForm.cmmMySql.ExecuteNonQuery();

                        // Delete parent
                        mainForm.cmmMySql.CommandText = "DELETE FROM purchase_orders WHERE CompanyID = @companyID AND TransID = @transID";
                        mainForm.cmmMySql.ExecuteNonQuery();

                        // remove row from datagrid
                        mainForm.grdTransSearch.Rows.RemoveAt(mainForm.grdTransSearch.SelectedRows[0].Index);

                        // Move selection to next available tender
                        if (mainForm.grdTransSearch.RowCount > 0)
                            mainForm.grdTransSearch.CurrentCell = mainForm.grdTransSearch[0, 0];

                        trans.Commit();
                        mainForm.ShowNotification("Removal successful.", String.Format("Purchase Order # {0} was removed from the database", transID), frmMain.NotificationColor.Green);
                        // Raise any queued event so that transaction info side bar can
                        // immediately show the effect of the deletion
                        Application.DoEvents();
                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        mainForm.ShowMessage("Problem removing purchase order", ex.Message, "&OK", string.Empty, true, false, false, frmMain.MessageColor.Red);
                    }
                    finally
                    {
                        mainForm.cmmMySql.Parameters.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Moves the panel 60 px right per tick until its Left edge reaches mainForm.Width, then
        /// stops the timer and hides the panel.
        /// </summary>
        private void tHideFlyout_Tick(object sender, EventArgs e)
        {
            if (this.Left < mainForm.Width)
            {
                this.Left += 60;
            }
            else
            {
                tHideFlyout.Stop();
                this.Visible = false;
            }
        }

        /// <summary>
        /// Requests are ignored while the panel is still sliding in, so the two timers never move
        /// it at the same time. An already running slide-out is not restarted.
        /// </summary>
        public void HideFlyout()
        {
            if (!this.slidingOut)
            {
                if (!tHideFlyout.Enabled)
                    tHideFlyout.Start();
            }
        }

        /// <summary>
        /// Places the panel just past the main form's right edge, at the main form's top and full
        /// height. The Activated handler then starts t1, which slides it into view. Show(mainForm)
        /// makes the main form the owner, so the panel stays above it.
        /// </summary>
        public void ShowTransConfirmation(Caller caller, String header, String amount)
        {
            // Align with main and show it on top of everything
            this.Top = mainForm.Top;
            this.Left = mainForm.Width;
            this.Height = mainForm.Height;

            // Show Flyout items
            lblFlyOutHeading.Text = header;
            lblTransTotal.Text = amount;
            this.flyOutReason = caller;
            tabFlyOut.SelectedTab = pFlyoutTransConfirm;

            btnOK.Visible = true;

            Show(mainForm);

            btnOK.Focus();
        }
        #endregion

        #region Custom Pops
        private void btnCustom1_Click(object sender, EventArgs e)
        {
           ShowCustomValues(mainForm.confCustomValue1_lines, btnCustom1);
        }
        

        private void btnCustom2_Click(object sender, EventArgs e)
        {
            ShowCustomValues(mainForm.confCustomValue2_lines, btnCustom2);
        }

        private void btnCustom3_Click(object sender, EventArgs e)
        {
            ShowCustomValues(mainForm.confCustomValue3_lines, btnCustom3);
        }

        private void btnCustom4_Click(object sender, EventArgs e)
        {
            ShowCustomValues(mainForm.confCustomValue4_lines, btnCustom4);
        }

        private void btnCustom5_Click(object sender, EventArgs e)
        {
            ShowCustomValues(mainForm.confCustomValue5_lines, btnCustom5);
        }

        private void btnCustom6_Click(object sender, EventArgs e)
        {
            ShowCustomValues(mainForm.confCustomValue6_lines, btnCustom6);
        }

        /// <summary>
        /// Adds one popup button per configured line, indented by two spaces and as wide as the
        /// clicked control. The popup then opens over that control. With an empty array, the popup
        /// opens with no buttons.
        /// </summary>
        private void ShowCustomValues(string[] values, Control caller)
        {
            foreach (string val in values)
            {
                mainForm.AddPopupButton("  " + val, string.Empty, caller.Width, false, true);
            } 

            mainForm.ShowPopup(caller, frmMain.menuLocation.OverCaller, frmMain.colorScheme.FlyOut,
                               frmMain.menuOffset.Left, frmMain.menuWidth.CallerWidth);
        }
        #endregion

        /// <summary>
        /// Releases designer components only when called with disposing true, then lets the base
        /// Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
