/*
 * Runs a side panel beside the main purchases window, and its tab pages serve several tasks:
 * exporting a transaction into another purchase type, scanning barcodes from a camera, entering
 * creditor journals, and preparing slips for printing. Most work is handed to mainForm, whose
 * shared MySQL command, current transaction type and search grid these methods read and change.
 * Scanning runs in a fixed order: InitializeBarcodeScanner picks a camera and hooks its frames,
 * ShowBarcodeScannerScreen starts capture and the decode timer, each frame is copied into
 * picBarcode, each timer tick decodes that picture, and ReleaseBarcodeScanner stops both. Printing
 * first calls PrepareDocument to load and bind a FastReport template, and prints only when that
 * call returns an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Net.Mail;
using System.Drawing.Printing;

using FastReport;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using FastReport.Data;
using FastReport.Utils;
using FastReport.Export.Pdf;
using MyControls;

using AForge.Video;
using AForge.Video.DirectShow;
using ZXing;

namespace Program
{
    public partial class frmFlyOut : Form
    {
        /// <summary>
        /// Created by InitializeBarcodeScanner and null until a camera is found.
        /// ShowBarcodeScannerScreen starts it and ReleaseBarcodeScanner stops it.
        /// </summary>
        public VideoCaptureDevice videoSource;

        int supplierIDValue = 0;

        internal const string useDefaultPrinterString = "use default printer";
        System.Net.Mail.MailMessage mailMessage;

        /// <summary>
        /// Transaction ID that btnPrint_Click passes to PrepareDocument.
        /// </summary>
        public int selTransID;
        public int selTransSupplierID;

        public TabControl tabFlyOut;
        public TabPage pFlyOutSupplierDetails;
        private Timer t1;
        private Label label1;
        public Label lblFlyOutHeading;
        public TabPage pFlyOutItemDetails;
        public TabPage pFlyOutAddPayment;
        private TableLayoutPanel tlpSupplierDetails;
        private Label label23;
        private Label label24;
        private Label label25;
        private Label label26;
        public TextBox txtSupplierName;
        public TextBox txtSupplierAddress;
        public TextBox txtSupplierEmail;
        public TextBox txtSupplierContactNo;
        private TableLayoutPanel tlpItemDetails;
        private Label label17;
        public TextBox txtDescription;
        public TextBox txtItemCode;
        public TextBox txtCostPrice;
        public TextBox txtMup;
        public TextBox txtSellingPrice;
        public Label lblSellingIncl;
        public TextBox txtSellingIncl;
        public CheckBox chkTaxable;
        public Label lblVATperc;
        public Label lblItemExist;
        public TextBox txtQty;
        public Label lblCostPrice;
        public Label lblMup;
        public Label lblMupPerc;
        public Label lblQty;
        public Label lblItemCode;
        private TableLayoutPanel tlpAddPayment;
        public Label lblSellingPrice;
        public TabPage pFlyOutPrintOptions;
        private TableLayoutPanel tlpPrintOptions;
        public Button btnPrint;
        public Button btnPrintPreview;
        public Button btnEmail;
        public Button btnSaveToPDF;
        private TabPage pFlyOutEmailOptions;
        private TableLayoutPanel tlpEmailOptions;
        public TextBox txtFlyOutEmailSubject;
        private Label label3;
        public TextBox txtFlyOutEmailMessage;
        private Label label4;
        public TextBox txtFlyOutEmailTo;
        private Label label2;
        public TextBox txtFlyOutEmailCC;
        private Label label5;
        public Button btnOK;
        public TableLayoutPanel tlpFlyOutBarcodeScanner;
        private PictureBox picBarcode;
        private Timer tBarcode;
        public Label lblFlyOutBarcodeMessage;
        public Button btnScan;
        public TabPage pFlyOutTransDetails;
        public TabPage pFlyOutBarcodeScanner;
        public Button btnClose;
        public TabPage pFlyOutPrinterOverride;
        private TableLayoutPanel tlpFlyOutPrinterOverride;
        public Label label15;
        public Label label18;
        private Label label14;
        private TableLayoutPanel tlpFlyOutJournal;
        public Label label21;
        private Label label22;
        public Label label27;
        public Label lblJNLCurrentTotDue;
        public Label lblJNLTotDueAfter;
        public TextBox txtJNLAmount;
        public TextBox txtJNLStatementNote;
        public Label label28;
        public Label label29;
        public TabPage pFlyOutJournal;
        public TextBox txtPaymentStatementNote;
        public Label lblPaymentStatementNote;
        public Label lblPaymentMethod;
        /// <summary>
        /// The text of this button and of btnPrinterOverride_Size holds the user's override. An
        /// empty text means no override, and PrepareDocument then uses the configured slip size for
        /// the transaction type.
        /// </summary>
        public Button btnPrinterOverride_Printer;
        public Button btnPrinterOverride_Size;
        public Button btnPaymentMethod;
        private TableLayoutPanel tlpFlayOut;
        public TextBox txtJNLReason;
        public Button btnPrinterOverride_Reset;
        private Label label6;
        private GroupBox groupBox1;
        public RadioButton optTaxExclusive;
        public RadioButton optTaxInclusive;
        public RadioButton optNoTax;
        private Label label7;
        private Label label8;
        public Label lblAmountPaid;
        public TextBox txtAmountPaid;
        public Label lblAmountDue;
        public TextBox txtSupplierNote;
        private Label label9;
        public Label lblMaxDiscount;
        public TextBox txtMaxDiscount;
        public Label lblMaxDiscountPerc;
        public Label lblDivPrintOptions;
        public Button btnEditTrans;
        public Button btnDelete;
        public TabPage pFlyoutTransConfirm;
        private TableLayoutPanel tlpTransConfirm;
        public Label lblTransTotal;
        private Timer tHideFlyout;
        private ToolTip tt1;
        private TabPage pFlyoutExport;
        private TableLayoutPanel tlpExportTo;
        public Button btnExport_CashPurchase;
        public Button btnExport_AccPurchase;
        public Button btnExport_PurchaseOrder;
        public Button btnExport;
        public Button btnOverridePrinter;
        private TableLayoutPanel tableLayoutPanel1;
        public RadioButton optProduct;
        public RadioButton optService;
        private TableLayoutPanel tlpFlyOutTransDetails;
        private Label label13;
        public TextBox txtDeliveryAddress;
        public Label lblCustom1;
        public Label lblCustom2;
        public Label lblCustom3;
        public Label lblCustom4;
        public Label lblCustom5;
        public Label lblCustom6;
        public TextBox txtCustom1;
        public TextBox txtCustom2;
        public TextBox txtCustom3;
        public TextBox txtCustom4;
        public TextBox txtCustom5;
        public TextBox txtCustom6;
        public TextBox txtFlyOutStatementNote;
        public Label lblFlyOutStatementNote;
        public Button btnCustom1;
        public Button btnCustom2;
        public Button btnCustom3;
        public Button btnCustom4;
        public Button btnCustom5;
        public Button btnCustom6;
        public Label lblCustom1_;
        public Label lblCustom2_;
        public Label lblCustom3_;
        public Label lblCustom4_;
        public Label lblCustom5_;
        public Label lblCustom6_;
        public Label lblDeliveryAddress;
        public TextBox txtVAT;

        /// <summary>
        /// Records why the flyout is open. CaptureBarcode checks for BarcodeScanner_Purchases to
        /// decide whether a scanned code looks up an item directly or fills the item details page.
        /// </summary>
        public enum Caller
        {
            ItemDetails,
            PaymentDetails,
            SupplierDetails,
            TransactionDetails,
            JournalDetails,
            SupplierPayment,
            PrintOptions,
            ExportOptions,
            EmailOptions,
            TransConfirm,
            BarcodeScanner_Purchases,
            BarcodeScanner_Sales
        }

        /// <summary>
        /// Switches to the export page and turns the close button into a "Prev" button, so the user
        /// can step back from it.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            btnClose.Image = global::Purchases.Properties.Resources.Previous;
            btnClose.Text = "Prev";
            btnClose.Visible = true;
            lblFlyOutHeading.Text = "  Export to";

            tabFlyOut.SelectedTab = pFlyoutExport;
        }

        /// <summary>
        /// Maps the current transaction type to its header table: po to purchase_orders, acc to
        /// credit_purchases and cash to cash_purchases. Any other type yields an empty string.
        /// </summary>
        private string GetTableNameFromCurrentTransType()
        {
            string tableName = string.Empty;
            if (mainForm.CurrTransType == frmMain.transType.po)
                tableName = "purchase_orders";
            else if (mainForm.CurrTransType == frmMain.transType.acc)
                tableName = "credit_purchases";
            else if (mainForm.CurrTransType == frmMain.transType.cash) 
                tableName = "cash_purchases";

            return tableName;
        }

        /// <summary>
        /// Each export button passes its target type and the heading for the main form's menu
        /// title. The trailing spaces are part of that heading text.
        /// </summary>
        private void btnExport_CashPurchase_Click(object sender, EventArgs e)
        {
            ExportTrans(frmMain.transType.cash, "Cash Purchase   ");
        }

        private void btnExport_AccPurchase_Click(object sender, EventArgs e)
        {
            ExportTrans(frmMain.transType.acc, "Account Purchase   ");
        }

        private void btnExport_PurchaseOrder_Click(object sender, EventArgs e)
        {
            ExportTrans(frmMain.transType.po, "Purchase Order   ");
        }

        /// <summary>
        /// The source table is read before CurrTransType is overwritten, so it names the table of
        /// the transaction being exported, not the target. For example, while a po is open,
        /// choosing the cash button reads from purchase_orders and opens a new cash purchase in add
        /// state. The open purchase is voided before LoadSelTrans fills the screen from the source
        /// table. Then the main layout and button bar are refreshed and the flyout hides.
        /// </summary>
        private void ExportTrans(frmMain.transType transType, string headerLabel)
        {
            string tTable = GetTableNameFromCurrentTransType();
            
            mainForm.CurrTransType = transType;
            mainForm.CurrTransState = frmMain.transState.add;
            mainForm.lblMenuTitle.Text = headerLabel;

            mainForm.VoidTransaction_Purchase();
            mainForm.LoadSelTrans(tTable);

            mainForm.CurrScreenLayout = frmMain.screenLayout.Main;
            mainForm.SetButtonBarState();

            this.Hide();
        }

        public void InitializeBarcodeScanner() // specifies web cam for scanning
        {
            // The flag keeps the NewFrame handler from being attached twice on repeated calls. It
            // stays false when no camera is found, so a later call searches again.
            if (ScannerInitialized == false)
            {
                //check if webcam is available
                FilterInfoCollection videoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);

                if (videoDevices != null && videoDevices.Count > 0)
                {
                    // With more than one video input, the second device (index 1) is used and its
                    // focus is set manually to 1. With exactly one device, index 0 is used with
                    // focus 0.
                    if (videoDevices.Count > 1)
                    {
                        videoSource = new VideoCaptureDevice(videoDevices[1].MonikerString);
                        videoSource.SetCameraProperty(CameraControlProperty.Focus, 1, CameraControlFlags.Manual);
                    }
                    else
                    {
                        videoSource = new VideoCaptureDevice(videoDevices[0].MonikerString);
                        videoSource.SetCameraProperty(CameraControlProperty.Focus, 0, CameraControlFlags.Manual);
                    }

                    try
                    {
                        if (videoSource.VideoCapabilities.Length > 0)
                        {
                            string highestSolution = "0;0";
                            for (int i = 0; i < videoSource.VideoCapabilities.Length; i++)
                            {
                                if (videoSource.VideoCapabilities[i].FrameSize.Width > Convert.ToInt32(highestSolution.Split(';')[0]))
                                    highestSolution = videoSource.VideoCapabilities[i].FrameSize.Width.ToString() + ";" + i.ToString();
                            }
                        }
                    }
                    catch { }

                    // Every frame the camera raises goes to videoSource_NewFrame.
                    // scannerDeviceFound then lets ShowBarcodeScannerScreen start capture.
                    videoSource.NewFrame += new NewFrameEventHandler(videoSource_NewFrame);
                    ScannerInitialized = true;
                    scannerDeviceFound = true;
                }
                else
                {
                    lblFlyOutBarcodeMessage.Text = "No WebCam or Built-In Camera was found. \nInstall a camera then try again.";
                }
            }
        }

        public void ShowBarcodeScannerScreen()
        {
            // Size and position are set only while the flyout is hidden, so a panel that is
            // already visible keeps its place. The height is made to match the main form.
            if (this.Visible == false)
            {
                this.Top = this.Top;
                this.Left = mainForm.Width + this.Width;
                this.Height = mainForm.Height;
            }

            tabFlyOut.SelectedTab = pFlyOutBarcodeScanner;
            lblFlyOutHeading.Text = "Scan a Barcode";
            btnOK.Visible = false;
            this.Show();

            // Without a camera the page is still shown with the message set by
            // InitializeBarcodeScanner, but neither capture nor the decode timer starts.
            if (scannerDeviceFound == true)
            {
                videoSource.Start();
                tBarcode.Start();
            }
        }

        /// <summary>
        /// Runs on the capture thread. The frame is cloned so the picture box gets its own copy,
        /// and BeginInvoke moves the update onto the UI thread. The previous background image is
        /// disposed only after the new one is assigned, so the control never holds a disposed
        /// bitmap.
        /// </summary>
        void videoSource_NewFrame(object sender, NewFrameEventArgs eventArgs) //start viewing the webcam
        {
            Bitmap frame = (Bitmap)eventArgs.Frame.Clone();
            picBarcode.BeginInvoke((MethodInvoker)delegate
            {
                Image oldFrame = picBarcode.BackgroundImage;
                picBarcode.BackgroundImage = frame;
                if (oldFrame != null) oldFrame.Dispose();
            });
        }

        /// <summary>
        /// Each tick makes one decode attempt on whatever picBarcode shows at that moment.
        /// </summary>
        private void tBarcode_Tick(object sender, EventArgs e)
        {
            CaptureBarcode();
        }

        /// <summary>
        /// Renders the picture box into a bitmap of the same size and hands it to reader. A null
        /// result means no barcode was found in this frame, and the next tick tries again. On a
        /// hit, a 2500 Hz beep sounds for 500 ms.
        /// </summary>
        private void CaptureBarcode()
        {
            using (Bitmap bitmap = new Bitmap(picBarcode.Width, picBarcode.Height))
            {
                try
                {
                    picBarcode.DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));

                    Result result = reader.Decode(bitmap);
                    if (result != null)
                    {
                        Console.Beep(2500, 500);
                        // In purchases scanning the camera keeps running, so several items can be
                        // looked up one after another. Otherwise the code goes into the item code
                        // box, the scanner is released, and the flyout returns to item details
                        // with a duplicate check and an empty quantity box ready for input.
                        if (flyOutReason == Caller.BarcodeScanner_Purchases)
                        {
                            mainForm.FindItem(result.Text, true);
                        }
                        else
                        {
                            txtItemCode.Text = result.Text;

                            // Releasing before the page switch stops the timer, so the same
                            // barcode is not decoded again on the next tick.
                            ReleaseBarcodeScanner();

                            flyOutReason = Caller.ItemDetails;                            
                            tabFlyOut.SelectedTab = pFlyOutItemDetails;
                            btnOK.Visible = true;
                            btnClose.Visible = false;

                            CheckForDuplicateItem();

                            txtQty.Text = string.Empty;
                            txtQty.Focus();
                        }
                    }
                }
                catch (Exception ee)
                {
                    // Failures while drawing or decoding are shown in a red message box, and the
                    // timer keeps running.
                    mainForm.ShowMessage("Problem Reading Barcode", ee.Message, "&OK", string.Empty, true, false, false, frmMain.MessageColor.Red);
                }
            }
        }

        /// <summary>
        /// Stops capture and the decode timer together and clears the last frame. Nothing happens
        /// when no camera was created or capture isn't running.
        /// </summary>
        public void ReleaseBarcodeScanner()
        {
            if (videoSource != null && videoSource.IsRunning == true)
            {
                videoSource.Stop();
                tBarcode.Stop();
                picBarcode.BackgroundImage = null;
            }
        }

        //journal

        private void txtJNLAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, control keys such as Backspace, one decimal point and one minus sign
            // get through. For example, with "12.5" already typed, a second '.' is dropped.
            if (e.KeyChar == '.') //do not allow more than one decimal point
            {
                if (txtJNLAmount.Text.Contains('.')) e.Handled = true;
            }
            else if (e.KeyChar == '-') //do not allow more than one negative sign
            {
                if (txtJNLAmount.Text.Contains('-')) e.Handled = true;
                else e.Handled = false; //alow (-) sign at any location is right
            }
            else if(!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// On leaving, the amount is reformatted to two decimals, and the balance after the journal
        /// is shown as current total due plus the amount. For example, 1500.00 with an amount of
        /// -250 gives 1250.00. Spaces are stripped before both conversions because the formatted
        /// text may contain them. An empty box leaves both labels unchanged.
        /// </summary>
        private void txtJNLAmount_Leave(object sender, EventArgs e)
        {
            if (txtJNLAmount.Text.Length > 0)
            {
                txtJNLAmount.Text = mainForm.FormatToDecimal(txtJNLAmount.Text, 2, true);
                lblJNLTotDueAfter.Text = mainForm.FormatToDecimal((Convert.ToDecimal(lblJNLCurrentTotDue.Text.Replace(" ", "")) + Convert.ToDecimal(txtJNLAmount.Text.Replace(" ", ""))).ToString(), 2, false);
            }
        }

        /// <summary>
        /// Puts the amount and note boxes back to empty and both balance labels to "0.00", ready
        /// for the next journal.
        /// </summary>
        public void ClearJournalDetials()
        {
            txtJNLAmount.Text = string.Empty;
            txtJNLStatementNote.Text = string.Empty;
            lblJNLCurrentTotDue.Text = "0.00";
            lblJNLTotDueAfter.Text = "0.00";
        }

        /// <summary>
        /// Saves a creditor journal and adjusts the supplier's balance. It returns "|" followed by
        /// the new TransID on success, or the error message on failure, so the caller can tell the
        /// two apart by the leading '|'.
        /// </summary>
        private string DoTrans_Journal()
        {
            // The next ID is counted per company. If the highest TransID is 41, the new one is 42;
            // if the company has no journals yet, IFNULL yields 1.
            mainForm.cmmMySql.CommandText = "SELECT IFNULL(MAX(TransID) + 1, 1) FROM creditor_journals WHERE CompanyID = " + mainForm.companyID;
            int newTransID = Convert.ToInt32(mainForm.cmmMySql.ExecuteScalar());

            //ByPass Getting TransID -----------------------
            mainForm.cmmMySql.CommandText = "INSERT INTO creditor_journals SET CompanyID = " + mainForm.companyID + ", TransID = " + newTransID;
            // This placeholder row is inserted before the transaction begins, so a rollback leaves
            // it in place. The catch block relies on that to store the error text in the row.
            mainForm.cmmMySql.ExecuteNonQuery();
            //-----------------------------------------------

            MySqlTransaction trans = mainForm.cnnMySql.BeginTransaction();
            // The shared command is bound to the connection and the new transaction, so the
            // journal update and the supplier update commit or roll back together.
            mainForm.cmmMySql.Connection = mainForm.cnnMySql;
            mainForm.cmmMySql.Transaction = trans;

            try
            {
                StringBuilder transSQL = new StringBuilder();

                // Company, supplier and timestamp are formatted straight into the text, with the
                // timestamp as local time in yyyy-MM-dd HH:mm:ss. The values the user typed go
                // through parameters.
                transSQL.AppendFormat("CompanyID = '{0}', ", mainForm.companyID);
                transSQL.AppendFormat("SupplierID = '{0}', ", mainForm.supplierID_Journal);
                transSQL.AppendFormat("Date = '{0}', ", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                transSQL.Append("SupplierName = @SupplierName, ");
                transSQL.Append("Amount = @Amount, ");                
                transSQL.Append("Reason = @Reason, ");                
                transSQL.Append("`User` = @User, ");                
                transSQL.Append("StatementNote = @StatementNote");

                // Parameters are cleared first because the command object is shared with the main
                // form and may still carry parameters from an earlier statement.
                mainForm.cmmMySql.Parameters.Clear();
                mainForm.cmmMySql.Parameters.AddWithValue("@SupplierName", mainForm.supplierName_Journal);
                mainForm.cmmMySql.Parameters.AddWithValue("@Amount", Convert.ToDecimal(txtJNLAmount.Text.Replace(" ", "")));
                mainForm.cmmMySql.Parameters.AddWithValue("@Reason", txtJNLReason.Text);
                // The user name is stored only in multi-user mode; otherwise an empty string is
                // stored.
                mainForm.cmmMySql.Parameters.AddWithValue("@User", (mainForm.isMultiUser) ? mainForm.currentUserName : string.Empty);
                mainForm.cmmMySql.Parameters.AddWithValue("@StatementNote", "JNL - " + txtJNLStatementNote.Text);

                mainForm.cmmMySql.CommandText = "UPDATE creditor_journals SET " + transSQL.ToString() + " WHERE TransID = " + newTransID + " AND CompanyID = " + mainForm.companyID;

                mainForm.cmmMySql.ExecuteNonQuery();

                // The same @Amount parameter is reused here, so a positive amount raises the
                // supplier's TotalDue and a negative amount lowers it. Both date columns take the
                // server's NOW().
                mainForm.cmmMySql.CommandText = "UPDATE suppliers SET TotalDue = TotalDue + @Amount, LastJournalDate = NOW(), LastTransDate = NOW()  WHERE SupplierID = " + mainForm.supplierID_Journal + " AND CompanyID = " + mainForm.companyID;
                mainForm.cmmMySql.ExecuteNonQuery();

                trans.Commit();

                // Records the saved journal on the main form as the last transaction, along with
                // its supplier and type.
                mainForm.LastTransID = newTransID;
                mainForm.lastTransSupplierID = mainForm.supplierID_Journal;
                mainForm.LastTransType = frmMain.transType.jnl;

                return "|" + newTransID;
            }
            catch (Exception err1)
            {
                // After rollback, the error message is written into the placeholder row's
                // SupplierName, so the failed journal can be found by its TransID. If this step
                // raises a MySqlException, a second attempt writes that message with single quotes
                // replaced by backticks, and any failure of that attempt is ignored. In every case
                // the message is returned.
                try
                {
                    trans.Rollback();
                    mainForm.cmmMySql.Parameters.Clear();
                    mainForm.cmmMySql.Parameters.AddWithValue("@ErrorMessage", err1.Message);
                    mainForm.cmmMySql.CommandText = "UPDATE creditor_journals SET SupplierName = @ErrorMessage WHERE TransID = " + newTransID + " AND CompanyID = " + mainForm.companyID;
                    mainForm.cmmMySql.ExecuteNonQuery();

                    return err1.Message;
                }
                catch (MySqlException err2)
                {
                    mainForm.cmmMySql.Parameters.Clear();
                    mainForm.cmmMySql.Parameters.AddWithValue("@ErrorMessage", err2.Message.Replace("'", "`"));
                    mainForm.cmmMySql.CommandText = "UPDATE creditor_journals SET SupplierName = @ErrorMessage WHERE TransID = " + newTransID + " AND CompanyID = " + mainForm.companyID;
                    try { mainForm.cmmMySql.ExecuteNonQuery(); } catch (MySqlException) { }
                    return err2.Message;
                }
            }
            finally
            {
                // Runs on every exit path, so the shared command is not left holding this method's
                // parameters.
                mainForm.cmmMySql.Parameters.Clear();
            }
        }

        private void btnPrinterOverride_Printer_Click(object sender, EventArgs e)
        {
            mainForm.LoadAvailablePrinters(btnPrinterOverride_Printer, frmMain.colorScheme.FlyOut);
        }

        private void btnPrinterOverride_Size_Click(object sender, EventArgs e)
        {
            mainForm.ShowSlipSizeOptions(btnPrinterOverride_Size, frmMain.colorScheme.FlyOut);
        }

        /// <summary>
        /// Clearing both texts removes the override, and PrepareDocument then falls back to the
        /// configured slip size.
        /// </summary>
        public void ResetPrinterOverride()
        {
            btnPrinterOverride_Printer.Text = string.Empty;
            btnPrinterOverride_Size.Text = string.Empty;
        }

        /// <summary>
        /// Same effect as ResetPrinterOverride.
        /// </summary>
        private void btnPrinterOverride_Reset_Click(object sender, EventArgs e)
        {
            btnPrinterOverride_Printer.Text = string.Empty;
            btnPrinterOverride_Size.Text = string.Empty;
        }

        /// <summary>
        /// Loads the FastReport template for the transaction type and points its data sources at
        /// the chosen transaction. The file is Documents\&lt;Kind&gt;_&lt;size&gt;.frx under the
        /// installation path, where size is the override button text if set, or else the type's
        /// configured slip size; a cash purchase with size "A4" loads Cash_Purchase_A4.frx. On
        /// success it returns an empty string. On failure it shows an error and returns the
        /// exception message.
        /// </summary>
        public string PrepareDocument(int transID, frmMain.transType tType, int supplierID, int companyID)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Registering the MySQL connection type lets the loaded template resolve its MySQL
                // data connection.
                FastReport.Utils.RegisteredObjects.AddConnection(typeof(MySqlDataConnection));

                string slipSize = string.Empty;
                TableDataSource tdsTrans, tdsItems;
                // For each type, header rows come from that type's table by TransID, and line
                // items come from its items table by RelatedID. Cash purchases also bind a
                // payments source for the payment method.
                if (tType == frmMain.transType.cash)
                {
                    if (btnPrinterOverride_Size.Text.Length > 0)
                        slipSize = btnPrinterOverride_Size.Text;
                    else
                        slipSize = mainForm.SlipSize_CashPurchase;

                    report.Load(mainForm.pposInstallationPath + @"\Documents\Cash_Purchase_" + slipSize + ".frx");

                    // The label stored in transType is used only to build the report name at the
                    // end.
                    transType = "Cash_Purchase";
                    tdsTrans = report.GetDataSource("trans") as TableDataSource;
                    tdsTrans.SelectCommand = string.Format("SELECT * FROM cash_purchases WHERE CompanyID = {0} AND TransID = {1}", companyID, transID);

                    tdsItems = report.GetDataSource("trans_items") as TableDataSource;
                    tdsItems.SelectCommand = string.Format("SELECT * FROM cash_purchases_items WHERE CompanyID = {0} AND RelatedID = {1}", companyID, transID);

                    TableDataSource Payments = report.GetDataSource("payments") as TableDataSource;
                    Payments.SelectCommand = string.Format("SELECT PaymentMethod FROM payments WHERE CompanyID = {0} AND PurchasesID = {1}", companyID, transID);
                    Console.WriteLine(Payments.SelectCommand);
                    
                }                
                else if (tType == frmMain.transType.cash_return)
                {
                    if (btnPrinterOverride_Size.Text.Length > 0)
                        slipSize = btnPrinterOverride_Size.Text;
                    else
                        slipSize = mainForm.SlipSize_CashPurchase_Return;

                    report.Load(mainForm.pposInstallationPath + @"\Documents\Cash_Purchase_Return_" + slipSize + ".frx");

                    transType = "Cash_Purchase_Return";
                    tdsTrans = report.GetDataSource("trans") as TableDataSource;
                    tdsTrans.SelectCommand = "SELECT * FROM cash_purchases_returns WHERE CompanyID = " + companyID + " AND TransID = " + transID;

                    tdsItems = report.GetDataSource("trans_items") as TableDataSource;
                    tdsItems.SelectCommand = "SELECT * FROM cash_purchases_returns_items WHERE CompanyID = " + companyID + " AND RelatedID = " + transID;
                }
                else if (tType == frmMain.transType.acc)
                {
                    if (btnPrinterOverride_Size.Text.Length > 0)
                        slipSize = btnPrinterOverride_Size.Text;
                    else
                        slipSize = mainForm.SlipSize_AccPurchase;

                    report.Load(mainForm.pposInstallationPath + @"\Documents\Credit_Purchase_" + slipSize + ".frx");
                    transType = "Account_Purchase";

                    tdsTrans = report.GetDataSource("trans") as TableDataSource;
                    tdsTrans.SelectCommand = "SELECT * FROM credit_purchases WHERE CompanyID = " + companyID + " AND TransID = " + transID;

                    tdsItems = report.GetDataSource("trans_items") as TableDataSource;
                    tdsItems.SelectCommand = "SELECT * FROM credit_purchases_items WHERE CompanyID = " + companyID + " AND RelatedID = " + transID;
                }
                else if (tType == frmMain.transType.dn)
                {
                    if (btnPrinterOverride_Size.Text.Length > 0)
                        slipSize = btnPrinterOverride_Size.Text;
                    else
                        slipSize = mainForm.SlipSize_DebitNote;

                    report.Load(mainForm.pposInstallationPath + @"\Documents\Debit_Note_" + slipSize + ".frx");
                    transType = "Debit_Note";

                    tdsTrans = report.GetDataSource("trans") as TableDataSource;
                    tdsTrans.SelectCommand = "SELECT * FROM debit_notes WHERE CompanyID = " + companyID + " AND TransID = " + transID;

                    tdsItems = report.GetDataSource("trans_items") as TableDataSource;
                    tdsItems.SelectCommand = "SELECT * FROM debit_notes_items WHERE CompanyID = " + companyID + " AND RelatedID = " + transID;
                }
                else if (tType == frmMain.transType.pmnt)
                {
                    // Payments and journals have no item lines, so only the trans source is bound.
                    if (btnPrinterOverride_Size.Text.Length > 0)
                        slipSize = btnPrinterOverride_Size.Text;
                    else
                        slipSize = mainForm.SlipSize_Payment;

                    report.Load(mainForm.pposInstallationPath + @"\Documents\Creditor_Payment_" + slipSize + ".frx");
                    transType = "Payment";

                    tdsTrans = report.GetDataSource("trans") as TableDataSource;
                    tdsTrans.SelectCommand = "SELECT * FROM payments WHERE CompanyID = " + companyID + " AND TransID = " + transID;
                }
                else if (tType == frmMain.transType.jnl)
                {
                    if (btnPrinterOverride_Size.Text.Length > 0)
                        slipSize = btnPrinterOverride_Size.Text;
                    else
                        slipSize = mainForm.SlipSize_Journal;

                    report.Load(mainForm.pposInstallationPath + @"\Documents\Creditor_Journal_" + slipSize + ".frx");
                    transType = "Creditor_Journal";

                    tdsTrans = report.GetDataSource("trans") as TableDataSource;
                    tdsTrans.SelectCommand = "SELECT * FROM creditor_journals WHERE CompanyID = " + companyID + " AND TransID = " + transID;
                }
                else if (tType == frmMain.transType.po)
                {
                    if (btnPrinterOverride_Size.Text.Length > 0)
                        slipSize = btnPrinterOverride_Size.Text;
                    else
                        slipSize = mainForm.SlipSize_PurchaseOrder;

                    report.Load(mainForm.pposInstallationPath + @"\Documents\Purchase_Order_" + slipSize + ".frx");
                    Console.WriteLine(mainForm.pposInstallationPath + @"\Documents\Purchase_Order_" + slipSize + ".frx");

                    transType = "Purchase Order";
                    tdsTrans = report.GetDataSource("trans") as TableDataSource;
                    tdsTrans.SelectCommand = string.Format("SELECT * FROM purchase_orders WHERE CompanyID = {0} AND TransID = {1}", companyID, transID);
                    Console.WriteLine(tdsTrans.SelectCommand);

                    tdsItems = report.GetDataSource("trans_items") as TableDataSource;
                    tdsItems.SelectCommand = string.Format("SELECT * FROM purchase_orders_items WHERE CompanyID = {0} AND RelatedID = {1}", companyID, transID);
                    Console.WriteLine(tdsItems.SelectCommand);
                }

                // Supplier and company sources are bound for every type. The report's first
                // connection is rebuilt from the main form's server, port, user, password and
                // database settings.
                TableDataSource customers = report.GetDataSource("suppliers") as TableDataSource;
                customers.SelectCommand = string.Format("SELECT * FROM suppliers WHERE CompanyID = {0} AND SupplierID = {1}", companyID, supplierID);

                TableDataSource compInfo = report.GetDataSource("companies") as TableDataSource;
                compInfo.SelectCommand = string.Format("SELECT * FROM companies WHERE ID = {0}", companyID);

                DataConnectionBase conn = report.Dictionary.Connections[0];
                conn.ConnectionString = string.Format("server={0};port={1};User Id={2};password={3};database={4}", mainForm.serverName, mainForm.portName, mainForm.userName, mainForm.password, mainForm.databaseName);
                
                // The template receives the company ID and the installation path as report
                // parameters.
                report.SetParameterValue("CompanyID", companyID);
                report.SetParameterValue("MainAppPath", mainForm.pposInstallationPath);
                // The report name replaces underscores in the type label with spaces, so a cash
                // purchase with ID 57 becomes "Cash Purchase #57".
                report.ReportInfo.Name = string.Format(transType.Replace("_", " ") + " #{0}", transID);

                this.Cursor = Cursors.Default;

                return string.Empty;
            }
            catch (Exception ee)
            {
                this.Cursor = Cursors.Default;
                mainForm.ShowMessage("Report loading failed", ee.Message, "OK", string.Empty, true, false, false, frmMain.MessageColor.Red);                
                return ee.Message;
            }
        }

        /// <summary>
        /// The supplier ID comes from the current row of the main form's transaction search grid.
        /// Printing happens only if PrepareDocument returns an empty string. Either way the flyout
        /// hides and the main form is activated.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(PrepareDocument(selTransID, mainForm.CurrTransType, Convert.ToInt32(mainForm.grdTransSearch[mainForm.cTransSearchSupplierID.Index, mainForm.grdTransSearch.CurrentCell.RowIndex].Value), mainForm.companyID)))
            {
                PrintDocument(mainForm.CurrTransType);
            }

            this.Hide();
            mainForm.Activate();
        }
    }
}
