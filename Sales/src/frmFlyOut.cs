/*
 * Runs a side panel docked beside the main sales form, showing one task at a time on the pages of
 * tabFlyOut: exporting the open transaction to another type, applying a discount, choosing a
 * client's price-override rule, scanning barcodes with a camera, posting a debtor journal and
 * overriding the printer. Nearly every method reads or changes state on mainForm, including its
 * transaction grid, its current transaction type and state, and its shared MySQL command, reader
 * and connection. Camera frames flow from videoSource into picBarcode, and the tBarcode timer
 * decodes whatever picBarcode shows. Journal posting reserves a row first, then fills it and
 * updates the client balance together in one database transaction.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Net.Mail;

namespace Program
{
    public partial class frmFlyOut : Form
    {
        /// <summary>
        /// These three texts are the choices offered on btnPriceOverrideRule and are also compared,
        /// ignoring case, against the rule text stored for a client, so editing one stops stored
        /// rules with the old text from matching.
        /// </summary>
        public const string PriceOverrideDefault = "Use normal selling prices";
        public const string PriceOverrideDiscount = "Give x% discount";
        public const string PriceOverrideProfit = "Make x% Profit";
        internal const string useDefaultPrinterString = "use default printer";

        /// <summary>
        /// Stays null until InitializeBarcodeScanner finds a camera; ShowBarcodeScannerScreen
        /// starts it and ReleaseBarcodeScanner stops it.
        /// </summary>
        public AForge.Video.DirectShow.VideoCaptureDevice videoSource;
        private MailMessage mailMessage;

        public int selTransID;
        public int selTransClientID;

        /// <summary>
        /// Each flyout screen is a page of this control, and the Show methods and handlers choose
        /// the screen by setting SelectedTab rather than by opening new forms.
        /// </summary>
        public TabControl tabFlyOut;
        public TabPage pFlyOutSlipNote;
        private TableLayoutPanel tlpSlipNote;
        public TabPage pFlyOutClientDetails;
        private System.Windows.Forms.Timer t1;
        private Label label1;
        public Label lblFlyOutHeading;
        public TextBox txtInvoiceSlipNote;
        public TabPage pFlyOutItemDetails;
        public TabPage pFlyOutAddReceipt;
        private TableLayoutPanel tlpClientDetails;
        private Label label23;
        private Label label24;
        private Label lblClientEmail;
        private Label lblClientContactNo;
        public TextBox txtClientName;
        public TextBox txtClientBillingAddress;
        public TextBox txtClientEmail;
        public TextBox txtClientContactNo;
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
        public NumericUpDown numVAT;
        public Label lblVATperc;
        public Label lblItemExist;
        public TextBox txtQty;
        public Label lblCostPrice;
        public Label lblMup;
        public Label lblMupPerc;
        public Label lblQty;
        public Label lblProductCode;
        private TableLayoutPanel tlpAddPayment;
        public TextBox txtAmountPaid;
        public CheckBox chkPaidInFull;
        public Label lblTotalDue_Label;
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
        /// <summary>
        /// Ticks only while the camera is running, since it is started and stopped together with
        /// videoSource; each tick tries to decode the image currently in picBarcode.
        /// </summary>
        private System.Windows.Forms.Timer tBarcode;
        public Label lblFlyOutBarcodeMessage;
        public Button btnScan;
        private TableLayoutPanel tlpFlyOutTransDetails;
        private Label label13;
        private Label label11;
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
        public TabPage pFlyOutTransDetails;
        public TabPage pFlyOutBarcodeScanner;
        public Button btnClose;
        public TabPage pFlyOutPrinterOverride;
        private TableLayoutPanel tlpFlyOutPrinterOverride;
        public Label label15;
        public Label label18;
        private Label label14;
        public TextBox txtFlyOutStatementNote;
        public Label lblFlyOutStatementNote;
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
        public TextBox txtReceiptStatementNote;
        public Label lblReceiptStatementNote;
        public Label lblAmountPaid;
        public Label lblPaymentMethod;
        public Button btnPrinterOverride_Printer;
        public Button btnPrinterOverride_Size;
        public Button btnReceiptMethod;
        private TableLayoutPanel tlpFlayOut;
        public TextBox txtJNLReason;
        public Button btnPrinterOverride_Reset;
        private Label label6;
        private Label lblClientPriceOverride;
        public Button btnPriceOverrideRule;
        public TextBox txtClientNote;
        private Label lblClientNote;
        private TableLayoutPanel tlpFlyoutPassword;
        public TextBox txtPassword;
        public TabPage pFlyOutPassword;
        public Label lblPasswordError;
        public Button btnEditTrans;
        public Label lblDivPrintOptions;
        private ToolTip tt1;
        private Label lblClientArea;
        private Label lblClientCity;
        public Button btnClientArea;
        public Button btnClientCity;
        public DataGridView grdPayments;
        public DataGridViewTextBoxColumn cPaymentsDatePaid;
        public DataGridViewTextBoxColumn cPaymentsPaymentMethod;
        public DataGridViewTextBoxColumn cPaymentsAmountPaid;
        public Label lblSplitTotPaid;
        public Label lblTotDue;
        public Label lblMaxDiscount;
        public TextBox txtMaxDiscount;
        public Label lblMaxDiscountPerc;
        public Button btnDelete;
        private System.Windows.Forms.Timer tHideFlyout;
        public TabPage pFlyoutTransConfirm;
        private TableLayoutPanel tlpTransConfirm;
        public Label lblTransTotal;
        public Button btnSplitReceipt;
        public Label lblSplitTotPaid_Label;
        public Button btnClearReceiptList;
        public Label lblOverrideValue;
        public Button btnExport;
        public TabPage pFlyoutExport;
        private TableLayoutPanel tlpExportTo;
        public Button btnExport_CashInvoice;
        public Button btnExport_AccInvoice;
        public Button btnExport_Quotation;
        public Button btnExport_Proforma;
        public Button btnOverridePrinter;
        public TextBox txtPriceOverrideValue;
        public TextBox txtCreditLimit;
        private Label lblClientCreditLimit;
        private TabPage pDiscount;
        private TableLayoutPanel tlpDiscount;
        public Label label9;
        public TextBox txtDiscount;
        public Label label32;
        public Label label33;
        public Label label10;
        public RadioButton optWalkIn;
        public RadioButton optRegular;
        public TableLayoutPanel tlpClientType;
        private TableLayoutPanel tableLayoutPanel1;
        public RadioButton optProduct;
        public RadioButton optService;

        /// <summary>
        /// Turns the close button into a "Prev" button and switches to the export page, where the
        /// four export buttons hand the work to ExportTrans.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            btnClose.Image = Sales.Properties.Resources.Previous;
            btnClose.Text = "Prev";
            btnClose.Visible = true;
            lblFlyOutHeading.Text = "  Export to";

            tabFlyOut.SelectedTab = pFlyoutExport;
        }

        /// <summary>
        /// Maps the type of the transaction now on screen to the table it was loaded from; any
        /// other type, such as a journal, gives an empty string. It must run before CurrTransType
        /// is changed, which is why ExportTrans calls it first.
        /// </summary>
        private string GetTableNameFromCurrentTransType()
        {
            string tableName = string.Empty;

            if (this.mainForm.CurrTransType == frmMain.transType.qtn)
                tableName = "quotations";
            else if (this.mainForm.CurrTransType == frmMain.transType.prof)
                tableName = "proforma_invoices";
            else if (this.mainForm.CurrTransType == frmMain.transType.acc_inv)
                tableName = "credit_sales";
            else if (this.mainForm.CurrTransType == frmMain.transType.cash_inv)
                tableName = "cash_sales";

            return tableName;
        }

        /// <summary>
        /// Every export handler converts the open transaction through ExportTrans and then sets the
        /// owing label and slip note to suit the new type.
        /// </summary>
        private void btnExport_CashInvoice_Click(object sender, EventArgs e)
        {
            this.ExportTrans(frmMain.transType.cash_inv, "Cash Invoice   ");
            this.mainForm.lblTotalOwing.Visible = false;
            this.mainForm.lblTransSlipNote.Text = this.mainForm.confSlipNote;
        }

        private void btnExport_AccInvoice_Click(object sender, EventArgs e)
        {
            this.ExportTrans(frmMain.transType.acc_inv, "Account Invoice   ");
            // Only an account invoice shows the total owing, and it is looked up for the client in
            // clientID_Invoice.
            this.mainForm.lblTotalOwing.Text = " Total owing: " +
                this.mainForm.GetTotOwingForSelClient(this.mainForm.clientID_Invoice);
            this.mainForm.lblTotalOwing.Visible = true;
            this.mainForm.lblTransSlipNote.Text = this.mainForm.confSlipNote;
        }

        private void btnExport_Quotation_Click(object sender, EventArgs e)
        {
            // Quotations take the quotation slip note; the other three export types all use the
            // ordinary slip note.
            this.ExportTrans(frmMain.transType.qtn, this.mainForm.QuotationDefaultName);
            this.mainForm.lblTotalOwing.Visible = false;
            this.mainForm.lblTransSlipNote.Text = this.mainForm.confQuotationSlipNote;
        }

        private void btnExport_Proforma_Click(object sender, EventArgs e)
        {
            this.ExportTrans(frmMain.transType.prof, this.mainForm.ProformaDefaultName);
            this.mainForm.lblTotalOwing.Visible = false;
            this.mainForm.lblTransSlipNote.Text = this.mainForm.confSlipNote;
        }

        /// <summary>
        /// Copies the transaction on screen into a new transaction of the given type. The source
        /// table name is captured while CurrTransType still holds the old type. Then type and state
        /// are set to the target type in add mode, the screen is voided and reloaded from the
        /// source table, the main layout is restored, and the flyout hides.
        /// </summary>
        private void ExportTrans(frmMain.transType transType, string headerLabel)
        {
            string tableName = this.GetTableNameFromCurrentTransType();
            
            this.mainForm.CurrTransType = transType;
            this.mainForm.CurrTransState = frmMain.transState.add;
            this.mainForm.lblMenuTitle.Text = headerLabel;

            // The void runs before the reload, so LoadSelTrans fills a cleared screen while type
            // and state already name the target type.
            this.mainForm.VoidTransaction_Invoice();
            this.mainForm.LoadSelTrans(tableName);
            this.mainForm.CurrScreenLayout = frmMain.screenLayout.Main;
            this.mainForm.SetButtonBarState();
            this.Hide();
        }

        /// <summary>
        /// Lets through digits, control keys such as backspace, and a single '.'; a second dot is
        /// swallowed, and '-' is not accepted, so a negative discount cannot be typed.
        /// </summary>
        private void txtDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (this.txtDiscount.Text.Contains(e.KeyChar))
                    e.Handled = true;
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Works with txtDiscount_Enter: leaving the box empty brings back the value it had on
        /// entry. For example, "10" is saved and cleared on entry, and is put back if nothing is
        /// typed.
        /// </summary>
        private void txtDiscount_Leave(object sender, EventArgs e)
        {
            if (this.txtDiscount.Text.Length == 0)
                this.txtDiscount.Text = this.origDiscount;
        }

        /// <summary>
        /// Saves the current text in origDiscount and clears the box so a new value can be typed
        /// straight in.
        /// </summary>
        private void txtDiscount_Enter(object sender, EventArgs e)
        {
            this.origDiscount = this.txtDiscount.Text;
            this.txtDiscount.Text = string.Empty;
        }

        /// <summary>
        /// Lines the flyout up with the top of the main form, three pixels shorter than it. It
        /// records Discount as the reason the flyout is open, shows OK instead of Close, and opens
        /// owned by the main form with focus in the discount box.
        /// </summary>
        public void ShowDiscountScreen()
        {
            this.Top = this.mainForm.Top;
            this.Left = this.mainForm.Width + this.Width;
            this.Height = this.mainForm.Height - 3;

            this.lblFlyOutHeading.Text = "Discount";
            this.txtDiscount.Text = string.Empty;
            this.flyOutReason = Caller.Discount;

            this.tabFlyOut.SelectedTab = this.pDiscount;

            this.btnOK.Visible = true;
            this.btnClose.Visible = false;

            this.Show(this.mainForm);
            this.txtDiscount.Focus();
        }

        /// <summary>
        /// Applies the percentage in txtDiscount to every grid row that has an item code, but only
        /// if the first row has one. An empty box or a lone '.' makes Convert.ToDecimal throw. Each
        /// changed row gets a new unit price, unit tax and discount text, and its row total is
        /// recalculated. The transaction total is recalculated once, after the loop.
        /// </summary>
        public void GiveDiscount()
        {
            if (this.mainForm.grdTrans[this.mainForm.cItemCode.Index, 0].EditedFormattedValue.ToString().Length != 0)
            {
                decimal maxDiscountPerc = 0.00M;
                decimal discountPerc = Convert.ToDecimal(this.txtDiscount.Text);
                decimal origUnitPrice = 0.00M;
                decimal newUnitPrice = 0.00M;
                decimal taxRate = 0.00M;

                foreach (DataGridViewRow dgvr in this.mainForm.grdTrans.Rows)
                {
                    if (this.mainForm.grdTrans[this.mainForm.cItemCode.Index, dgvr.Index].EditedFormattedValue.ToString().Length > 0)
                    {
                        maxDiscountPerc = Convert.ToDecimal(this.mainForm.grdTrans[this.mainForm.cMaxDiscount.Index, dgvr.Index].EditedFormattedValue.ToString());
                        // Rows whose maximum discount is zero are never discounted. A request
                        // above a row's maximum leaves that row unchanged rather than capping it.
                        // For example, with a maximum of 5, a 10 percent request skips the row.
                        if (maxDiscountPerc > 0 & discountPerc <= maxDiscountPerc)
                        {
                            // The discount is always worked from the original unit price, not the
                            // current one, so applying 10 percent twice still gives 180 from 200
                            // instead of compounding to 162. For example, 200 - 200 * (10 / 100) =
                            // 180, before RoundOffValue.
                            origUnitPrice = Convert.ToDecimal(this.mainForm.grdTrans[this.mainForm.cOrigUnitPrice.Index, dgvr.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                            newUnitPrice = this.mainForm.RoundOffValue(origUnitPrice - (origUnitPrice * (discountPerc / 100)));
                            this.mainForm.grdTrans[this.mainForm.cUnitPrice.Index, dgvr.Index].Value = this.mainForm.FormatToDecimal(newUnitPrice.ToString(), 2, false);

                            taxRate = Convert.ToDecimal(this.mainForm.grdTrans[this.mainForm.cTaxRate.Index, dgvr.Index].Value.ToString());
                            if (taxRate > 0)
                            {
                                // When prices are shown excluding tax, tax is added on top: at 15
                                // percent, 180 * 0.15 = 27. Otherwise the price already includes
                                // tax, and the tax share is 15 / 115 * 180, about 23.48.
                                if (this.mainForm.confShowExcl)
                                    this.mainForm.grdTrans[this.mainForm.cUnitTax.Index, dgvr.Index].Value = ((newUnitPrice * (taxRate / 100))).ToString();
                                else
                                    this.mainForm.grdTrans[this.mainForm.cUnitTax.Index, dgvr.Index].Value = (((taxRate / (100 + taxRate)) * newUnitPrice)).ToString();
                            }

                            // The row keeps the discount exactly as typed, not the rounded price
                            // difference.
                            this.mainForm.grdTrans[this.mainForm.cDiscount.Index, dgvr.Index].Value = this.txtDiscount.Text;

                            this.mainForm.CalcNewRowTotal(dgvr.Index);
                        }
                    }
                }

                this.mainForm.CalcTotalDue();
            }
        }

        /// <summary>
        /// Builds the popup from the three rule constants, each as wide as the button, and shows it
        /// over the button in the flyout colours.
        /// </summary>
        private void btnPriceOverrideRule_Click(object sender, EventArgs e)
        {
            this.mainForm.AddPopupButton(PriceOverrideDefault, "rule_normal", this.btnPriceOverrideRule.Width, false, true);
            this.mainForm.AddPopupButton(PriceOverrideDiscount, "rule_discount", this.btnPriceOverrideRule.Width, false, true);
            this.mainForm.AddPopupButton(PriceOverrideProfit, "rule_normal", this.btnPriceOverrideRule.Width, false, true);
            this.mainForm.ShowPopup(this.btnPriceOverrideRule, frmMain.menuLocation.OverCaller, frmMain.colorScheme.FlyOut, frmMain.menuOffset.Left, frmMain.menuWidth.CallerWidth);
        }

        /// <summary>
        /// Empty text falls back to the default rule, which raises this event once more with that
        /// text. The value box and its label appear only for the discount or profit rules, because
        /// the default rule takes no percentage.
        /// </summary>
        private void btnPriceOverrideRule_TextChanged(object sender, EventArgs e)
        {
            if (this.btnPriceOverrideRule.Text.Length == 0)
                this.btnPriceOverrideRule.Text = PriceOverrideDefault;

            if (this.btnPriceOverrideRule.Text == PriceOverrideDefault)
            {
                this.txtPriceOverrideValue.Visible = false;
                this.lblOverrideValue.Visible = false;
            }
            else
            {
                this.txtPriceOverrideValue.Visible = true;
                this.lblOverrideValue.Visible = true;
            }
        }

        /// <summary>
        /// Accepts digits, control keys, and at most one '.' and one '-' each, so the override
        /// value can be negative.
        /// </summary>
        private void txtPriceOverrideValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (this.txtPriceOverrideValue.Text.Contains(e.KeyChar))
                    e.Handled = true;
            }
            else if (e.KeyChar == '-')
            {
                if (this.txtPriceOverrideValue.Text.Contains(e.KeyChar))
                    e.Handled = true;
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The rule text is matched without regard to case. Text that matches none of the three
        /// leaves OverrideRule as it was, while Value is stored in every case.
        /// </summary>
        public void SetPriceOverrideRuleAndValue(string Rule, decimal Value)
        {
            if (string.Compare(Rule, PriceOverrideDefault, true) == 0)
                this.mainForm.OverrideRule = frmMain.overrideRules.normal;
            else if (string.Compare(Rule, PriceOverrideDiscount, true) == 0)
                this.mainForm.OverrideRule = frmMain.overrideRules.discount;
            else if (string.Compare(Rule, PriceOverrideProfit, true) == 0)
                this.mainForm.OverrideRule = frmMain.overrideRules.profit;

            this.mainForm.OverrideValue = Value;
        }

        /// <summary>
        /// Only runs for a client ID above zero. It reads that client's stored rule and value for
        /// the current company and applies them. When no row is found, the current override stays
        /// unchanged.
        /// </summary>
        public void GetAndSetClientPriceOverride()
        {
            if (this.mainForm.clientID_Invoice > 0)
            {
                this.mainForm.cmmMySql.CommandText = "SELECT PriceOverrideRule, PriceOverrideValue FROM clients WHERE CompanyID = " + this.mainForm.companyID + " AND ClientID = " + this.mainForm.clientID_Invoice;
                this.mainForm.drMySql = this.mainForm.cmmMySql.ExecuteReader();
                if (this.mainForm.drMySql.HasRows)
                {
                    this.mainForm.drMySql.Read();
                    this.SetPriceOverrideRuleAndValue(this.mainForm.drMySql.GetString("PriceOverrideRule"), this.mainForm.drMySql.GetDecimal("PriceOverrideValue"));
                }
                // The reader is closed in every path because the command and connection are shared
                // with the main form, and a MySQL connection cannot run another command while a
                // reader is open.
                this.mainForm.drMySql.Close();
            }
        }

        /// <summary>
        /// Sets the camera up once; ScannerInitialized keeps later calls from enumerating devices
        /// again. When no camera exists, only the message is set and both flags stay false, so the
        /// next call searches again.
        /// </summary>
        public void InitializeBarcodeScanner()
        {
            if (!this.ScannerInitialized)
            {
                // enumerate video devices
                AForge.Video.DirectShow.FilterInfoCollection videoDevices = new AForge.Video.DirectShow.FilterInfoCollection(AForge.Video.DirectShow.FilterCategory.VideoInputDevice);

                if (!(videoDevices == null) & !(videoDevices.Count == 0))
                {
                    // With more than one video device, the second one is used, with focus 1;
                    // otherwise the only device is used, with focus 0. Autofocus is requested in
                    // both cases.
                    if (videoDevices.Count > 1)
                    {
                        // create video source
                        this.videoSource = new AForge.Video.DirectShow.VideoCaptureDevice(videoDevices[1].MonikerString);

                        this.videoSource.SetCameraProperty(AForge.Video.DirectShow.CameraControlProperty.Focus, 1, AForge.Video.DirectShow.CameraControlFlags.Auto);
                    }
                    else
                    {
                        // create video source
                        this.videoSource = new AForge.Video.DirectShow.VideoCaptureDevice(videoDevices[0].MonikerString);

                        this.videoSource.SetCameraProperty(AForge.Video.DirectShow.CameraControlProperty.Focus, 0, AForge.Video.DirectShow.CameraControlFlags.Auto);
                    }

                    try
                    {
                        // Any error while reading the capabilities is ignored, so a camera that
                        // cannot report them is still used.
                        if (this.videoSource.VideoCapabilities.Length > 0)
                        {
                            // Find the highest resolution.
                            string highestSolution = "0;0";
                            // Keeps the widest frame in the form "width;index". For example,
                            // widths 640, 1280 and 800 give "640;0", then "1280;1", and 800 does
                            // not replace it because only a strictly greater width wins.
                            for (int i = 0; i < this.videoSource.VideoCapabilities.Length; i++)
                            {
                                if (this.videoSource.VideoCapabilities[i].FrameSize.Width > Convert.ToInt32(highestSolution.Split(';')[0]))
                                    highestSolution = this.videoSource.VideoCapabilities[i].FrameSize.Width.ToString() + ";" + i.ToString();
                            }
                        }
                    }
                    catch
                    {
                        // video capabilities could not be read
                    }

                    // Videosource_NewFrame is called when a new frame is received
                    this.videoSource.NewFrame += new AForge.Video.NewFrameEventHandler(this.videoSource_NewFrame);

                    // Set only after the frame handler is attached, so a repeated call can never
                    // attach a second handler.
                    this.ScannerInitialized = true;
                    this.scannerDeviceFound = true;
                }
                else
                {
                    this.lblFlyOutBarcodeMessage.Text = "No WebCam or Built-In Camera was found. \nInstall a camera then try again.";
                }
            }
        }

        /// <summary>
        /// Places and sizes the flyout only when it is hidden, so an open flyout keeps its
        /// position. When no camera was found, the page still shows, with the message set during
        /// initialization, and nothing is started.
        /// </summary>
        public void ShowBarcodeScannerScreen()
        {
            if (!this.Visible)
            {
                this.Top = this.Top;
                this.Left = this.mainForm.Width + this.Width;
                this.Height = this.mainForm.Height;
            }

            this.tabFlyOut.SelectedTab = this.pFlyOutBarcodeScanner;
            this.lblFlyOutHeading.Text = "Scan a Barcode";
            this.btnOK.Visible = false;

            this.Show();

            if (this.scannerDeviceFound)
            {
                this.videoSource.Start();
                this.tBarcode.Start();
            }
        }

        // NewFrame event handler, which is invoked on each new available video frame
        private void videoSource_NewFrame(object sender, AForge.Video.NewFrameEventArgs eventArgs)
        {
            // The frame is cloned because the handler runs on the capture thread, while the image
            // is used later on the UI thread through BeginInvoke.
            Bitmap frame = (Bitmap)eventArgs.Frame.Clone();
            this.picBarcode.BeginInvoke((MethodInvoker)delegate
            {
                // The replaced frame is disposed after the swap, so frames arriving many times a
                // second do not pile up bitmaps.
                Image oldFrame = this.picBarcode.BackgroundImage;
                this.picBarcode.BackgroundImage = frame;
                if (oldFrame != null)
                    oldFrame.Dispose();
            });
        }

        private void tBarcode_Tick(object sender, EventArgs e)
        {
            CaptureBarcode();
        }

        /// <summary>
        /// Copies what picBarcode currently shows into a bitmap of the same size and passes it to
        /// the barcode reader, so decoding sees the latest frame placed there by
        /// videoSource_NewFrame. A hit beeps at 2500 Hz for half a second. Any exception is shown
        /// in a red message box and does not stop the timer.
        /// </summary>
        private void CaptureBarcode()
        {
            using (Bitmap b = new Bitmap(this.picBarcode.Width, this.picBarcode.Height))
            {
                try
                {
                    this.picBarcode.DrawToBitmap(b, new Rectangle(0, 0, b.Width, b.Height));

                    ZXing.Result barcodeResult = reader.Decode(b);
                    if (barcodeResult != null)
                    {
                        Console.Beep(2500, 500);

                        // a scan outside the sales screen fills in the item details.
                        if (this.flyOutReason == Caller.BarcodeScanner_Sales)
                        {
                            // The camera keeps running here, so several items can be scanned one
                            // after another into the sale.
                            this.mainForm.FindItem(barcodeResult.Text, true);
                        }
                        else
                        {
                            txtItemCode.Text = barcodeResult.Text;
                            // The camera is released before the page changes, so the timer stops
                            // and does not decode the same code again.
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
                catch (Exception ex)
                {
                    this.mainForm.ShowMessage("Problem Reading Barcode", ex.Message, "&OK", string.Empty, true, false, false, frmMain.MessageColor.Red);
                }
            }
        }

        /// <summary>
        /// Does nothing when no camera was set up or it is not running. ScannerInitialized stays
        /// true, so the next scan reuses the same device and handler.
        /// </summary>
        public void ReleaseBarcodeScanner()
        {
            if (!(this.videoSource == null))
            {
                if (this.videoSource.IsRunning)
                {
                    this.videoSource.Stop();
                    this.tBarcode.Stop();
                    this.picBarcode.BackgroundImage = null;
                }
            }
        }

        /// <summary>
        /// Accepts digits, control keys, and at most one '.' and one '-' each, so a journal amount
        /// can be negative.
        /// </summary>
        private void txtJNLAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (this.txtJNLAmount.Text.Contains(e.KeyChar))
                    e.Handled = true;
            }
            else if (e.KeyChar == '-')
            {
                if (this.txtJNLAmount.Text.Contains(e.KeyChar))
                    e.Handled = true;
                else
                    e.Handled = false;
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Formats the amount to two decimals and previews the balance after posting. For example,
        /// a current total due of 1250.00 and an amount of -250 give 1000.00.
        /// </summary>
        private void txtJNLAmount_Leave(object sender, EventArgs e)
        {
            if (this.txtJNLAmount.Text.Length > 0)
            {
                this.txtJNLAmount.Text = this.mainForm.FormatToDecimal(this.txtJNLAmount.Text, 2, true);
                this.lblJNLTotDueAfter.Text = this.mainForm.FormatToDecimal(((Convert.ToDecimal(this.lblJNLCurrentTotDue.Text.Replace(" ", "")) + Convert.ToDecimal(this.txtJNLAmount.Text.Replace(" ", "")))).ToString(), 2, false);
            }
        }

        /// <summary>
        /// Resets the amount, note and both totals; txtJNLReason keeps its text.
        /// </summary>
        public void ClearJournalDetials()
        {
            this.txtJNLAmount.Text = string.Empty;
            this.txtJNLStatementNote.Text = string.Empty;
            this.lblJNLCurrentTotDue.Text = "0.00";
            this.lblJNLTotDueAfter.Text = "0.00";
        }

        /// <summary>
        /// Posts a journal for clientID_Journal. On success it returns "|" followed by the new
        /// journal ID; on failure it returns the error message, which has no leading "|".
        /// </summary>
        private string DoTrans_Journal()
        {
            // get new TransID
            this.mainForm.cmmMySql.CommandText = "SELECT IFNULL(MAX(TransID) + 1, 1) FROM debtor_journals WHERE CompanyID = " + this.mainForm.companyID;
            // Uses the next ID for this company, or 1 when the company has no journals yet.
            int journalTransID = Convert.ToInt32(this.mainForm.cmmMySql.ExecuteScalar());

            // create a blank record, this will be updated when the transaction is saved
            this.mainForm.cmmMySql.CommandText = "INSERT INTO debtor_journals SET CompanyID = " + this.mainForm.companyID + ", TransID = " + journalTransID;
            // This blank row is inserted before the transaction begins, so the ID stays taken even
            // when the later steps are rolled back.
            this.mainForm.cmmMySql.ExecuteNonQuery();

            // Makes the journal details and the client balance change succeed or fail together.
            MySql.Data.MySqlClient.MySqlTransaction myTrans = this.mainForm.cnnMySql.BeginTransaction();
            this.mainForm.cmmMySql.Connection = this.mainForm.cnnMySql;
            this.mainForm.cmmMySql.Transaction = myTrans;

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.AppendFormat("CompanyID = '{0}', ", this.mainForm.companyID);
                sql.AppendFormat("ClientID = '{0}', ", this.mainForm.clientID_Journal);
                sql.AppendFormat("Date = '{0}', ", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                sql.Append("ClientName = @ClientName, ");
                sql.Append("Amount = @Amount, ");
                sql.Append("Reason = @Reason, ");
                sql.Append("SalesRep = @SalesRep, ");
                sql.Append("StatementNote = @StatementNote");

                // An amount that cannot be parsed throws here, inside the try, so the transaction
                // is rolled back.
                decimal amount = Convert.ToDecimal(this.txtJNLAmount.Text.Replace(" ", ""));
                this.mainForm.cmmMySql.Parameters.Clear();
                this.mainForm.cmmMySql.Parameters.AddWithValue("@ClientName", mainForm.clientName_Journal ?? string.Empty);
                this.mainForm.cmmMySql.Parameters.AddWithValue("@Amount", amount);
                this.mainForm.cmmMySql.Parameters.AddWithValue("@Reason", this.txtJNLReason.Text);
                // The sales rep is recorded only in multi-user mode; otherwise it is empty.
                this.mainForm.cmmMySql.Parameters.AddWithValue("@SalesRep", this.mainForm.isMultiUser ? (this.mainForm.currentUserName ?? string.Empty) : string.Empty);
                this.mainForm.cmmMySql.Parameters.AddWithValue("@StatementNote", "JNL - " + this.txtJNLStatementNote.Text);

                // update new record with correct details
                this.mainForm.cmmMySql.CommandText = "UPDATE debtor_journals SET " + sql.ToString() + " WHERE TransID = " + journalTransID +
                    " AND CompanyID = " + this.mainForm.companyID;
                this.mainForm.cmmMySql.ExecuteNonQuery();

                // update client balance
                this.mainForm.cmmMySql.CommandText = "UPDATE clients SET TotalDue = TotalDue + @Amount" +
                    ", LastAccountTransDate = NOW(), LastJournalDate = NOW()  WHERE ClientID = " + this.mainForm.clientID_Journal +
                    " AND CompanyID = " + this.mainForm.companyID;
                this.mainForm.cmmMySql.ExecuteNonQuery();
                this.mainForm.cmmMySql.Parameters.Clear();

                myTrans.Commit();

                // Recorded only after the commit, so a failed journal never becomes the main
                // form's last transaction.
                this.mainForm.LastTransID = journalTransID;
                this.mainForm.lastTransClientID = this.mainForm.clientID_Journal;
                this.mainForm.LastTransType = frmMain.transType.jnl;

                return "|" + journalTransID.ToString();
            }
            catch (Exception ex)
            {
                // this it to make sure the trans does not create a record and end up with an ID but empty data
                try
                {
                    // After the rollback, the error text is written into ClientName of the
                    // reserved row, so the row does not remain blank.
                    myTrans.Rollback();
                    this.mainForm.cmmMySql.Parameters.Clear();
                    this.mainForm.cmmMySql.Parameters.AddWithValue("@ErrorMessage", ex.Message);
                    this.mainForm.cmmMySql.CommandText = "UPDATE debtor_journals SET ClientName = @ErrorMessage" +
                        " WHERE TransID = " + journalTransID + " AND CompanyID = " + this.mainForm.companyID;
                    this.mainForm.cmmMySql.ExecuteNonQuery();
                    this.mainForm.cmmMySql.Parameters.Clear();
                    return ex.Message;
                }
                catch (MySql.Data.MySqlClient.MySqlException msex)
                {
                    this.mainForm.cmmMySql.Parameters.Clear();
                    // If the rollback or that update fails with a MySQL error, the write is tried
                    // once more with single quotes replaced, and a second failure is ignored so
                    // the message can still be returned.
                    this.mainForm.cmmMySql.Parameters.AddWithValue("@ErrorMessage", msex.Message.Replace("'", "`"));
                    this.mainForm.cmmMySql.CommandText = "UPDATE debtor_journals SET ClientName = @ErrorMessage" +
                        " WHERE TransID = " + journalTransID + " AND CompanyID = " + this.mainForm.companyID;
                    try { this.mainForm.cmmMySql.ExecuteNonQuery(); } catch (MySql.Data.MySqlClient.MySqlException) { }
                    this.mainForm.cmmMySql.Parameters.Clear();
                    return msex.Message;
                }
            }
        }

        private void btnPrinterOverride_Printer_Click(object sender, EventArgs e)
        {
            // The main form fills a popup with the installed printers, tied to this button and
            // drawn in the flyout colours.
            this.mainForm.LoadAvailablePrinters(this.btnPrinterOverride_Printer, frmMain.colorScheme.FlyOut);
        }

        /// <summary>
        /// The main form shows the slip size choices as a popup tied to this button.
        /// </summary>
        private void btnPrinterOverride_Size_Click(object sender, EventArgs e)
        {
            this.mainForm.ShowSlipSizeOptions(this.btnPrinterOverride_Size, frmMain.colorScheme.FlyOut);
        }

        /// <summary>
        /// Blanks the printer and slip-size choices, exactly as the Reset button does, for use from
        /// outside this form.
        /// </summary>
        public void ResetPrinterOverride()
        {
            this.btnPrinterOverride_Printer.Text = string.Empty;
            this.btnPrinterOverride_Size.Text = string.Empty;
        }

        private void btnPrinterOverride_Reset_Click(object sender, EventArgs e)
        {
            this.btnPrinterOverride_Printer.Text = string.Empty;
            this.btnPrinterOverride_Size.Text = string.Empty;
        }
    }
}
