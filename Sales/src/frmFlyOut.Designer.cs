using AForge.Video;
using AForge.Video.DirectShow;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Windows.Forms;
using FastReport;
using com.google.zxing.client.result;
using com.google.zxing.common;
using com.google.zxing.qrcode;

namespace Program
{
    public partial class frmFlyOut : Form
    {
        /// <summary>
        /// Holds the timers and tooltip created with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TabControl tabFlyOut;
        private TabPage pFlyOutClientDetails;
        private TabPage pFlyOutItemDetails;
        /// <summary>
        /// Ticks every 10 ms. tHideFlyout uses the same interval, and tBarcode ticks every 1000 ms.
        /// </summary>
        private Timer t1;
        private TableLayoutPanel tlpItemDetails;
        private Label label17;
        private Label label1;
        private Label lblProductCode;
        private TextBox txtClientName;
        private Label label24;
        private TableLayoutPanel tlpFlayOut;
        private Label lblFlyOutHeading;
        private RadioButton optProduct;
        private Label lblQty;
        /// <summary>
        /// Has no handler of its own. Selecting it unchecks optProduct, whose CheckedChanged fires
        /// for both choices.
        /// </summary>
        private RadioButton optService;
        private Label label23;
        private TextBox txtClientBillingAddress;
        private TextBox txtClientEmail;
        private Label lblClientEmail;
        private Label lblClientContactNo;
        private TextBox txtClientContactNo;
        private Label lblCostPrice;
        private Label lblMup;
        private Label lblSellingPrice;
        /// <summary>
        /// Static, so shared by every instance of this form.
        /// </summary>
        public static string Header;
        public static string ConnectionString = "";
        private TabPage pFlyOutSlipNote;
        private TableLayoutPanel tlpSlipNote;
        private TextBox txtInvoiceSlipNote;
        private TextBox txtDescription;
        private TextBox txtQty;
        private TextBox txtCostPrice;
        private TextBox txtMup;
        private TextBox txtSellingPrice;
        /// <summary>
        /// No range is set, so the NumericUpDown default of 0 to 100 with no decimals applies. It
        /// starts hidden with the % label and the inclusive price fields.
        /// </summary>
        private NumericUpDown numVAT;
        private Label lblVATperc;
        private CheckBox chkTaxable;
        private Label lblSellingIncl;
        private TextBox txtSellingIncl;
        private Label lblClientPriceOverride;
        private Label lblOverrideValue;
        private Button btnPriceOverrideRule;
        private Label lblMaxDiscount;
        private TextBox txtMaxDiscount;
        private Label lblMaxDiscountPerc;
        private TableLayoutPanel tlpClientDetails;
        private TextBox txtClientNote;
        private Label lblClientNote;
        private Label lblClientArea;
        private Label lblClientCity;
        private Button btnClientArea;
        private Button btnClientCity;
        private TextBox txtPriceOverrideValue;
        private TextBox txtCreditLimit;
        private Label lblClientCreditLimit;
        private TableLayoutPanel tlpClientType;
        private RadioButton optWalkIn;
        /// <summary>
        /// Starts checked. It reacts to Click, while optWalkIn reacts to CheckedChanged, which also
        /// fires on unchecking.
        /// </summary>
        private RadioButton optRegular;
        private TabPage pFlyOutAddReceipt;
        private TableLayoutPanel tlpAddPayment;
        private TextBox txtReceiptStatementNote;
        private Label lblReceiptStatementNote;
        private Label lblPaymentMethod;
        private TextBox txtAmountPaid;
        private Label lblAmountPaid;
        private Label lblTotalDue_Label;
        private Button btnReceiptMethod;
        private CheckBox chkPaidInFull;
        /// <summary>
        /// Rows come only from code, since adding, deleting and editing by the user are off. The
        /// grid and its Date Paid column start hidden.
        /// </summary>
        private DataGridView grdPayments;
        private DataGridViewTextBoxColumn cPaymentsDatePaid;
        private DataGridViewTextBoxColumn cPaymentsPaymentMethod;
        private DataGridViewTextBoxColumn cPaymentsAmountPaid;
        private Button btnClearReceiptList;
        private Label lblSplitTotPaid_Label;
        private Label lblSplitTotPaid;
        private Label lblTotDue;
        private Button btnSplitReceipt;
        private Button btnScan;

        /// <summary>
        /// Field initializers run before the constructor, so this text is ready when
        /// InitializeComponent copies it to btnPriceOverrideRule. TextChanged is attached after
        /// that copy, so the default does not raise it.
        /// </summary>
        string PriceOverrideDefault = "Always use template Customer price";
        private TabPage pFlyOutPrintOptions;
        private TableLayoutPanel tlpPrintOptions;
        /// <summary>
        /// Print, preview, e-mail, PDF, edit, delete, export and override carry
        /// DialogResult.Cancel, so when the form is shown modally, a click closes it with Cancel
        /// after the Click handler runs.
        /// </summary>
        private Button btnPrint;
        private Button btnPrintPreview;
        private Button btnEmail;
        private Button btnSaveToPDF;
        private Label lblDivPrintOptions;
        private TabPage pFlyOutEmailOptions;
        private TableLayoutPanel tlpEmailOptions;
        private TextBox txtFlyOutEmailSubject;
        private Label label3;
        private TextBox txtFlyOutEmailMessage;
        private Label label4;
        private TextBox txtFlyOutEmailTo;
        private Label label2;
        private TextBox txtFlyOutEmailCC;
        private Label label5;
        private TabPage pFlyOutBarcodeScanner;
        private TableLayoutPanel tlpFlyOutBarcodeScanner;
        private PictureBox picBarcode;
        private Timer tBarcode;
        private Label lblItemExist;
        private ToolTip tt1;
        private Button btnEditTrans;
        private Button btnDelete;
        private Button btnExport;
        private Button btnOverridePrinter;
        private Label lblCustom1;
        private Label lblCustom2;
        private Label lblCustom3;
        private Label lblCustom4;
        private Label lblCustom5;
        private Label lblCustom6;
        private TextBox txtCustom1;
        private TextBox txtCustom2;
        private TextBox txtCustom3;
        private TextBox txtCustom4;
        private TextBox txtCustom5;
        private TextBox txtCustom6;
        private TabPage pFlyOutTransDetails;
        private TableLayoutPanel tlpFlyOutTransDetails;
        private Label label6;
        private Label label14;
        private Label label15;
        private Button btnPrinterOverride_Printer;
        private TabPage pFlyOutPrinterOverride;
        private TableLayoutPanel tlpFlyOutPrinterOverride;
        private Label label18;
        private Button btnPrinterOverride_Size;
        private Button btnPrinterOverride_Reset;
        private Label label13;
        private Label label11;
        private TextBox txtDeliveryAddress;
        private TabPage pFlyOutJournal;
        private TableLayoutPanel tlpFlyOutJournal;
        private Label label21;
        private Label label22;
        private Label label27;
        private Label lblJNLCurrentTotDue;
        private Label lblJNLTotDueAfter;
        private TextBox txtJNLAmount;
        private TextBox txtJNLStatementNote;
        private Label label28;
        private Label label29;
        private Label lblMupPerc;
        private TextBox txtJNLReason;
        private TextBox txtFlyOutStatementNote;
        private Label lblFlyOutStatementNote;
        private TabPage pFlyOutPassword;
        private TableLayoutPanel tlpFlyoutPassword;
        private Label lblPasswordError;
        private TextBox txtPassword;
        private TabPage pFlyoutTransConfirm;
        private TableLayoutPanel tlpTransConfirm;
        private Label lblTransTotal;
        private Button btnExport_CashInvoice;
        private TabPage pFlyoutExport;
        private TableLayoutPanel tlpExportTo;
        private Button btnExport_AccInvoice;
        private Button btnExport_Quotation;
        private Button btnExport_Proforma;
        private TabPage pDiscount;
        private TableLayoutPanel tlpDiscount;
        private Label label9;
        private TextBox txtDiscount;
        private Label label32;
        private Label label33;
        private Label label10;
        private Timer tHideFlyout;
        private Button btnClose;
        private Button btnOK;
        private TextBox txtItemCode;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblFlyOutBarcodeMessage;

        /// <summary>
        /// The tab strip is shrunk to 2 by 1 pixels with flat buttons, so page headers are
        /// effectively hidden and each page works as one mode of the flyout. KeyPreview lets the
        /// form's key handlers see keys before the focused control, which the F9 tooltip on OK
        /// relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFlyOut));
            DataGridViewCellStyle alternatingRowStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle datePaidStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle paymentMethodStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle amountPaidStyle = new DataGridViewCellStyle();
            tabFlyOut = new TabControl();
            pFlyOutClientDetails = new TabPage();
            tlpClientDetails = new TableLayoutPanel();
            txtClientName = new TextBox();
            label23 = new Label();
            txtClientBillingAddress = new TextBox();
            txtClientEmail = new TextBox();
            lblClientEmail = new Label();
            lblClientContactNo = new Label();
            txtClientContactNo = new TextBox();
            lblClientPriceOverride = new Label();
            lblOverrideValue = new Label();
            btnPriceOverrideRule = new Button();
            txtClientNote = new TextBox();
            lblClientNote = new Label();
            lblClientArea = new Label();
            lblClientCity = new Label();
            btnClientArea = new Button();
            btnClientCity = new Button();
            txtPriceOverrideValue = new TextBox();
            txtCreditLimit = new TextBox();
            lblClientCreditLimit = new Label();
            label24 = new Label();
            tlpClientType = new TableLayoutPanel();
            optWalkIn = new RadioButton();
            optRegular = new RadioButton();
            pFlyOutItemDetails = new TabPage();
            tlpItemDetails = new TableLayoutPanel();
            lblProductCode = new Label();
            label17 = new Label();
            lblMup = new Label();
            lblSellingPrice = new Label();
            lblSellingIncl = new Label();
            numVAT = new NumericUpDown();
            lblVATperc = new Label();
            btnScan = new Button();
            lblQty = new Label();
            txtItemCode = new TextBox();
            txtQty = new TextBox();
            txtDescription = new TextBox();
            lblMupPerc = new Label();
            txtMup = new TextBox();
            txtSellingPrice = new TextBox();
            txtSellingIncl = new TextBox();
            lblItemExist = new Label();
            chkTaxable = new CheckBox();
            lblMaxDiscountPerc = new Label();
            txtMaxDiscount = new TextBox();
            txtCostPrice = new TextBox();
            lblCostPrice = new Label();
            lblMaxDiscount = new Label();
            tableLayoutPanel1 = new TableLayoutPanel();
            optProduct = new RadioButton();
            optService = new RadioButton();
            pFlyOutSlipNote = new TabPage();
            tlpSlipNote = new TableLayoutPanel();
            txtInvoiceSlipNote = new TextBox();
            pFlyOutAddReceipt = new TabPage();
            tlpAddPayment = new TableLayoutPanel();
            lblTotalDue_Label = new Label();
            txtReceiptStatementNote = new TextBox();
            lblReceiptStatementNote = new Label();
            lblPaymentMethod = new Label();
            txtAmountPaid = new TextBox();
            lblAmountPaid = new Label();
            btnReceiptMethod = new Button();
            chkPaidInFull = new CheckBox();
            btnClearReceiptList = new Button();
            grdPayments = new DataGridView();
            cPaymentsDatePaid = new DataGridViewTextBoxColumn();
            cPaymentsPaymentMethod = new DataGridViewTextBoxColumn();
            cPaymentsAmountPaid = new DataGridViewTextBoxColumn();
            lblSplitTotPaid_Label = new Label();
            lblSplitTotPaid = new Label();
            lblTotDue = new Label();
            btnSplitReceipt = new Button();
            pFlyOutPrintOptions = new TabPage();
            tlpPrintOptions = new TableLayoutPanel();
            btnPrint = new Button();
            btnPrintPreview = new Button();
            btnEmail = new Button();
            btnSaveToPDF = new Button();
            lblDivPrintOptions = new Label();
            btnEditTrans = new Button();
            btnDelete = new Button();
            btnExport = new Button();
            btnOverridePrinter = new Button();
            pFlyOutEmailOptions = new TabPage();
            tlpEmailOptions = new TableLayoutPanel();
            txtFlyOutEmailSubject = new TextBox();
            label3 = new Label();
            txtFlyOutEmailMessage = new TextBox();
            label4 = new Label();
            txtFlyOutEmailTo = new TextBox();
            label2 = new Label();
            txtFlyOutEmailCC = new TextBox();
            label5 = new Label();
            pFlyOutBarcodeScanner = new TabPage();
            tlpFlyOutBarcodeScanner = new TableLayoutPanel();
            picBarcode = new PictureBox();
            lblFlyOutBarcodeMessage = new Label();
            pFlyOutTransDetails = new TabPage();
            tlpFlyOutTransDetails = new TableLayoutPanel();
            label13 = new Label();
            label11 = new Label();
            txtDeliveryAddress = new TextBox();
            lblCustom1 = new Label();
            lblCustom2 = new Label();
            lblCustom3 = new Label();
            lblCustom4 = new Label();
            lblCustom5 = new Label();
            lblCustom6 = new Label();
            txtCustom1 = new TextBox();
            txtCustom2 = new TextBox();
            txtCustom3 = new TextBox();
            txtCustom4 = new TextBox();
            txtCustom5 = new TextBox();
            txtCustom6 = new TextBox();
            txtFlyOutStatementNote = new TextBox();
            lblFlyOutStatementNote = new Label();
            pFlyOutPrinterOverride = new TabPage();
            tlpFlyOutPrinterOverride = new TableLayoutPanel();
            label15 = new Label();
            label18 = new Label();
            btnPrinterOverride_Printer = new Button();
            label14 = new Label();
            btnPrinterOverride_Size = new Button();
            btnPrinterOverride_Reset = new Button();
            label6 = new Label();
            pFlyOutJournal = new TabPage();
            tlpFlyOutJournal = new TableLayoutPanel();
            label21 = new Label();
            label22 = new Label();
            label27 = new Label();
            lblJNLCurrentTotDue = new Label();
            lblJNLTotDueAfter = new Label();
            txtJNLAmount = new TextBox();
            txtJNLStatementNote = new TextBox();
            label28 = new Label();
            label29 = new Label();
            txtJNLReason = new TextBox();
            pFlyOutPassword = new TabPage();
            tlpFlyoutPassword = new TableLayoutPanel();
            lblPasswordError = new Label();
            txtPassword = new TextBox();
            pFlyoutTransConfirm = new TabPage();
            tlpTransConfirm = new TableLayoutPanel();
            lblTransTotal = new Label();
            pFlyoutExport = new TabPage();
            tlpExportTo = new TableLayoutPanel();
            btnExport_CashInvoice = new Button();
            btnExport_AccInvoice = new Button();
            btnExport_Quotation = new Button();
            btnExport_Proforma = new Button();
            pDiscount = new TabPage();
            tlpDiscount = new TableLayoutPanel();
            label9 = new Label();
            txtDiscount = new TextBox();
            label32 = new Label();
            label33 = new Label();
            label10 = new Label();
            t1 = new Timer(this.components);
            label1 = new Label();
            tlpFlayOut = new TableLayoutPanel();
            btnClose = new Button();
            btnOK = new Button();
            lblFlyOutHeading = new Label();
            tBarcode = new Timer(this.components);
            tt1 = new ToolTip(this.components);
            tHideFlyout = new Timer(this.components);
            tabFlyOut.SuspendLayout();
            pFlyOutClientDetails.SuspendLayout();
            tlpClientDetails.SuspendLayout();
            tlpClientType.SuspendLayout();
            pFlyOutItemDetails.SuspendLayout();
            tlpItemDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numVAT).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            pFlyOutSlipNote.SuspendLayout();
            tlpSlipNote.SuspendLayout();
            pFlyOutAddReceipt.SuspendLayout();
            tlpAddPayment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdPayments).BeginInit();
            pFlyOutPrintOptions.SuspendLayout();
            tlpPrintOptions.SuspendLayout();
            pFlyOutEmailOptions.SuspendLayout();
            tlpEmailOptions.SuspendLayout();
            pFlyOutBarcodeScanner.SuspendLayout();
            tlpFlyOutBarcodeScanner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picBarcode).BeginInit();
            pFlyOutTransDetails.SuspendLayout();
            tlpFlyOutTransDetails.SuspendLayout();
            pFlyOutPrinterOverride.SuspendLayout();
            tlpFlyOutPrinterOverride.SuspendLayout();
            pFlyOutJournal.SuspendLayout();
            tlpFlyOutJournal.SuspendLayout();
            pFlyOutPassword.SuspendLayout();
            tlpFlyoutPassword.SuspendLayout();
            pFlyoutTransConfirm.SuspendLayout();
            tlpTransConfirm.SuspendLayout();
            pFlyoutExport.SuspendLayout();
            tlpExportTo.SuspendLayout();
            pDiscount.SuspendLayout();
            tlpDiscount.SuspendLayout();
            tlpFlayOut.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabFlyOut
            // 
            tabFlyOut.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabFlyOut.Appearance = TabAppearance.FlatButtons;
            tabFlyOut.Controls.Add(pFlyOutClientDetails);
            tabFlyOut.Controls.Add(pFlyOutItemDetails);
            tabFlyOut.Controls.Add(pFlyOutSlipNote);
            tabFlyOut.Controls.Add(pFlyOutAddReceipt);
            tabFlyOut.Controls.Add(pFlyOutPrintOptions);
            tabFlyOut.Controls.Add(pFlyOutEmailOptions);
            tabFlyOut.Controls.Add(pFlyOutBarcodeScanner);
            tabFlyOut.Controls.Add(pFlyOutTransDetails);
            tabFlyOut.Controls.Add(pFlyOutPrinterOverride);
            tabFlyOut.Controls.Add(pFlyOutJournal);
            tabFlyOut.Controls.Add(pFlyOutPassword);
            tabFlyOut.Controls.Add(pFlyoutTransConfirm);
            tabFlyOut.Controls.Add(pFlyoutExport);
            tabFlyOut.Controls.Add(pDiscount);
            tabFlyOut.ItemSize = new Size(2, 1);
            tabFlyOut.Location = new Point(-5, 104);
            tabFlyOut.Name = "tabFlyOut";
            tabFlyOut.SelectedIndex = 0;
            tabFlyOut.Size = new Size(493, 504);
            tabFlyOut.TabIndex = 0;
            tabFlyOut.TabStop = false;
            // 
            // pFlyOutClientDetails
            // 
            pFlyOutClientDetails.BackColor = Color.FromArgb(1, 65, 81);
            pFlyOutClientDetails.Controls.Add(tlpClientDetails);
            pFlyOutClientDetails.Location = new Point(4, 5);
            pFlyOutClientDetails.Name = "pFlyOutClientDetails";
            pFlyOutClientDetails.Padding = new Padding(3);
            pFlyOutClientDetails.Size = new Size(485, 495);
            pFlyOutClientDetails.TabIndex = 1;
            // 
            // tlpClientDetails
            // 
            tlpClientDetails.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tlpClientDetails.AutoScroll = true;
            tlpClientDetails.ColumnCount = 4;
            tlpClientDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            tlpClientDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tlpClientDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65F));
            tlpClientDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            tlpClientDetails.Controls.Add(txtClientName, 2, 2);
            tlpClientDetails.Controls.Add(label23, 1, 2);
            tlpClientDetails.Controls.Add(txtClientBillingAddress, 2, 3);
            tlpClientDetails.Controls.Add(txtClientEmail, 2, 4);
            tlpClientDetails.Controls.Add(lblClientEmail, 1, 4);
            tlpClientDetails.Controls.Add(lblClientContactNo, 1, 5);
            tlpClientDetails.Controls.Add(txtClientContactNo, 2, 5);
            tlpClientDetails.Controls.Add(lblClientPriceOverride, 1, 7);
            tlpClientDetails.Controls.Add(lblOverrideValue, 1, 8);
            tlpClientDetails.Controls.Add(btnPriceOverrideRule, 2, 7);
            tlpClientDetails.Controls.Add(txtClientNote, 2, 6);
            tlpClientDetails.Controls.Add(lblClientNote, 1, 6);
            tlpClientDetails.Controls.Add(lblClientArea, 1, 9);
            tlpClientDetails.Controls.Add(lblClientCity, 1, 10);
            tlpClientDetails.Controls.Add(btnClientArea, 2, 9);
            tlpClientDetails.Controls.Add(btnClientCity, 2, 10);
            tlpClientDetails.Controls.Add(txtPriceOverrideValue, 2, 8);
            tlpClientDetails.Controls.Add(txtCreditLimit, 2, 11);
            tlpClientDetails.Controls.Add(lblClientCreditLimit, 1, 11);
            tlpClientDetails.Controls.Add(label24, 1, 3);
            tlpClientDetails.Controls.Add(tlpClientType, 1, 1);
            tlpClientDetails.Location = new Point(0, 0);
            tlpClientDetails.Name = "tlpClientDetails";
            tlpClientDetails.RowCount = 13;
            tlpClientDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpClientDetails.RowStyles.Add(new RowStyle());
            tlpClientDetails.RowStyles.Add(new RowStyle());
            tlpClientDetails.RowStyles.Add(new RowStyle());
            tlpClientDetails.RowStyles.Add(new RowStyle());
            tlpClientDetails.RowStyles.Add(new RowStyle());
            tlpClientDetails.RowStyles.Add(new RowStyle());
            tlpClientDetails.RowStyles.Add(new RowStyle());
            tlpClientDetails.RowStyles.Add(new RowStyle());
            tlpClientDetails.RowStyles.Add(new RowStyle());
            tlpClientDetails.RowStyles.Add(new RowStyle());
            tlpClientDetails.RowStyles.Add(new RowStyle());
            tlpClientDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            tlpClientDetails.Size = new Size(479, 480);
            tlpClientDetails.TabIndex = 2;
            // 
            // txtClientName
            // 
            txtClientName.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtClientName.BackColor = Color.WhiteSmoke;
            txtClientName.BorderStyle = BorderStyle.FixedSingle;
            txtClientName.Font = new Font("Segoe UI", 11F);
            txtClientName.Location = new Point(145, 99);
            txtClientName.Name = "txtClientName";
            txtClientName.Size = new Size(305, 27);
            txtClientName.TabIndex = 0;
            // 
            // label23
            // 
            label23.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            label23.AutoSize = true;
            label23.Font = new Font("Segoe UI", 11F);
            label23.ForeColor = Color.Gainsboro;
            label23.Location = new Point(26, 99);
            label23.Margin = new Padding(3);
            label23.Name = "label23";
            label23.Size = new Size(49, 27);
            label23.TabIndex = 22;
            label23.Text = "Name";
            label23.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtClientBillingAddress
            // 
            txtClientBillingAddress.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtClientBillingAddress.BackColor = Color.WhiteSmoke;
            txtClientBillingAddress.BorderStyle = BorderStyle.FixedSingle;
            txtClientBillingAddress.Font = new Font("Segoe UI", 11F);
            txtClientBillingAddress.Location = new Point(145, 132);
            txtClientBillingAddress.Multiline = true;
            txtClientBillingAddress.Name = "txtClientBillingAddress";
            txtClientBillingAddress.Size = new Size(305, 71);
            txtClientBillingAddress.TabIndex = 1;
            // 
            // txtClientEmail
            // 
            txtClientEmail.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtClientEmail.BackColor = Color.WhiteSmoke;
            txtClientEmail.BorderStyle = BorderStyle.FixedSingle;
            txtClientEmail.Font = new Font("Segoe UI", 11F);
            txtClientEmail.Location = new Point(145, 209);
            txtClientEmail.Name = "txtClientEmail";
            txtClientEmail.Size = new Size(305, 27);
            txtClientEmail.TabIndex = 2;
            // 
            // lblClientEmail
            // 
            lblClientEmail.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblClientEmail.AutoSize = true;
            lblClientEmail.Font = new Font("Segoe UI", 11F);
            lblClientEmail.ForeColor = Color.Gainsboro;
            lblClientEmail.Location = new Point(26, 209);
            lblClientEmail.Margin = new Padding(3);
            lblClientEmail.Name = "lblClientEmail";
            lblClientEmail.Size = new Size(52, 27);
            lblClientEmail.TabIndex = 26;
            lblClientEmail.Text = "E-mail";
            lblClientEmail.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblClientContactNo
            // 
            lblClientContactNo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblClientContactNo.AutoSize = true;
            lblClientContactNo.Font = new Font("Segoe UI", 11F);
            lblClientContactNo.ForeColor = Color.Gainsboro;
            lblClientContactNo.Location = new Point(26, 242);
            lblClientContactNo.Margin = new Padding(3);
            lblClientContactNo.Name = "lblClientContactNo";
            lblClientContactNo.Size = new Size(73, 27);
            lblClientContactNo.TabIndex = 27;
            lblClientContactNo.Text = "Contact #";
            lblClientContactNo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtClientContactNo
            // 
            txtClientContactNo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            txtClientContactNo.BackColor = Color.WhiteSmoke;
            txtClientContactNo.BorderStyle = BorderStyle.FixedSingle;
            txtClientContactNo.Font = new Font("Segoe UI", 11F);
            txtClientContactNo.Location = new Point(145, 242);
            txtClientContactNo.Name = "txtClientContactNo";
            txtClientContactNo.Size = new Size(192, 27);
            txtClientContactNo.TabIndex = 3;
            // 
            // lblClientPriceOverride
            // 
            lblClientPriceOverride.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblClientPriceOverride.AutoSize = true;
            lblClientPriceOverride.Font = new Font("Segoe UI", 11F);
            lblClientPriceOverride.ForeColor = Color.Gainsboro;
            lblClientPriceOverride.Location = new Point(26, 361);
            lblClientPriceOverride.Margin = new Padding(3);
            lblClientPriceOverride.Name = "lblClientPriceOverride";
            lblClientPriceOverride.Size = new Size(104, 45);
            lblClientPriceOverride.TabIndex = 29;
            lblClientPriceOverride.Text = "Price override option";
            lblClientPriceOverride.TextAlign = ContentAlignment.MiddleLeft;
            tt1.SetToolTip(lblClientPriceOverride, "Specify if the client's prices should be the normal\r\nselling prices. Or should the be charged at a better\r\nrate than the normal selling price.");
            // 
            // lblOverrideValue
            // 
            lblOverrideValue.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblOverrideValue.AutoSize = true;
            lblOverrideValue.Font = new Font("Segoe UI", 11F);
            lblOverrideValue.ForeColor = Color.Gainsboro;
            lblOverrideValue.Location = new Point(26, 412);
            lblOverrideValue.Margin = new Padding(3);
            lblOverrideValue.Name = "lblOverrideValue";
            lblOverrideValue.Size = new Size(105, 27);
            lblOverrideValue.TabIndex = 30;
            lblOverrideValue.Text = "Override value";
            lblOverrideValue.TextAlign = ContentAlignment.MiddleLeft;
            tt1.SetToolTip(lblOverrideValue, resources.GetString("lblOverrideValue.ToolTip"));
            // 
            // btnPriceOverrideRule
            // 
            btnPriceOverrideRule.AutoSize = true;
            btnPriceOverrideRule.BackColor = Color.FromArgb(1, 65, 81);
            btnPriceOverrideRule.FlatAppearance.BorderColor = Color.Silver;
            btnPriceOverrideRule.FlatAppearance.BorderSize = 2;
            btnPriceOverrideRule.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
            btnPriceOverrideRule.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
            btnPriceOverrideRule.FlatStyle = FlatStyle.Flat;
            btnPriceOverrideRule.Font = new Font("Segoe UI", 11F);
            btnPriceOverrideRule.ForeColor = Color.White;
            btnPriceOverrideRule.Image = (Image)resources.GetObject("btnPriceOverrideRule.Image");
            btnPriceOverrideRule.ImageAlign = ContentAlignment.MiddleRight;
            btnPriceOverrideRule.Location = new Point(145, 361);
            btnPriceOverrideRule.Name = "btnPriceOverrideRule";
            btnPriceOverrideRule.Size = new Size(258, 45);
            btnPriceOverrideRule.TabIndex = 5;
            btnPriceOverrideRule.Text = PriceOverrideDefault;
            btnPriceOverrideRule.TextAlign = ContentAlignment.MiddleLeft;
            btnPriceOverrideRule.TextImageRelation = TextImageRelation.TextBeforeImage;
            btnPriceOverrideRule.UseVisualStyleBackColor = false;
            btnPriceOverrideRule.TextChanged += new EventHandler(btnPriceOverrideRule_TextChanged);
            btnPriceOverrideRule.Click += new EventHandler(btnPriceOverrideRule_Click);
            // 
            // txtClientNote
            // 
            txtClientNote.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtClientNote.BackColor = Color.WhiteSmoke;
            txtClientNote.BorderStyle = BorderStyle.FixedSingle;
            txtClientNote.Font = new Font("Segoe UI", 11F);
            txtClientNote.Location = new Point(145, 275);
            txtClientNote.Multiline = true;
            txtClientNote.Name = "txtClientNote";
            txtClientNote.Size = new Size(305, 80);
            txtClientNote.TabIndex = 4;
            // 
            // lblClientNote
            // 
            lblClientNote.AutoSize = true;
            lblClientNote.Font = new Font("Segoe UI", 11F);
            lblClientNote.ForeColor = Color.Gainsboro;
            lblClientNote.Location = new Point(26, 277);
            lblClientNote.Margin = new Padding(3, 5, 3, 3);
            lblClientNote.Name = "lblClientNote";
            lblClientNote.Size = new Size(42, 20);
            lblClientNote.TabIndex = 52;
            lblClientNote.Text = "Note";
            lblClientNote.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblClientArea
            // 
            lblClientArea.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblClientArea.AutoSize = true;
            lblClientArea.Font = new Font("Segoe UI", 11F);
            lblClientArea.ForeColor = Color.Gainsboro;
            lblClientArea.Location = new Point(26, 445);
            lblClientArea.Margin = new Padding(3);
            lblClientArea.Name = "lblClientArea";
            lblClientArea.Size = new Size(40, 45);
            lblClientArea.TabIndex = 53;
            lblClientArea.Text = "Area";
            lblClientArea.TextAlign = ContentAlignment.MiddleLeft;
            tt1.SetToolTip(lblClientArea, "The Area can indicate the State or Province where the \r\nclient is located.");
            // 
            // lblClientCity
            // 
            lblClientCity.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblClientCity.AutoSize = true;
            lblClientCity.Font = new Font("Segoe UI", 11F);
            lblClientCity.ForeColor = Color.Gainsboro;
            lblClientCity.Location = new Point(26, 496);
            lblClientCity.Margin = new Padding(3);
            lblClientCity.Name = "lblClientCity";
            lblClientCity.Size = new Size(34, 45);
            lblClientCity.TabIndex = 54;
            lblClientCity.Text = "City";
            lblClientCity.TextAlign = ContentAlignment.MiddleLeft;
            tt1.SetToolTip(lblClientCity, "The City or Town where the client stays in.");
            // 
            // btnClientArea
            // 
            btnClientArea.AutoSize = true;
            btnClientArea.BackColor = Color.FromArgb(1, 65, 81);
            btnClientArea.FlatAppearance.BorderColor = Color.Silver;
            btnClientArea.FlatAppearance.BorderSize = 2;
            btnClientArea.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
            btnClientArea.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
            btnClientArea.FlatStyle = FlatStyle.Flat;
            btnClientArea.Font = new Font("Segoe UI", 11F);
            btnClientArea.ForeColor = Color.White;
            btnClientArea.Image = (Image)resources.GetObject("btnClientArea.Image");
            btnClientArea.ImageAlign = ContentAlignment.MiddleRight;
            btnClientArea.Location = new Point(145, 445);
            btnClientArea.Name = "btnClientArea";
            btnClientArea.Size = new Size(258, 45);
            btnClientArea.TabIndex = 7;
            btnClientArea.TextAlign = ContentAlignment.MiddleLeft;
            btnClientArea.TextImageRelation = TextImageRelation.TextBeforeImage;
            btnClientArea.UseVisualStyleBackColor = false;
            btnClientArea.Click += new EventHandler(btnClientArea_Click);
            // 
            // btnClientCity
            // 
            btnClientCity.AutoSize = true;
            btnClientCity.BackColor = Color.FromArgb(1, 65, 81);
            btnClientCity.FlatAppearance.BorderColor = Color.Silver;
            btnClientCity.FlatAppearance.BorderSize = 2;
            btnClientCity.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
            btnClientCity.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
            btnClientCity.FlatStyle = FlatStyle.Flat;
            btnClientCity.Font = new Font("Segoe UI", 11F);
            btnClientCity.ForeColor = Color.White;
            btnClientCity.Image = (Image)resources.GetObject("btnClientCity.Image");
            btnClientCity.ImageAlign = ContentAlignment.MiddleRight;
            btnClientCity.Location = new Point(145, 496);
            btnClientCity.Name = "btnClientCity";
            btnClientCity.Size = new Size(258, 45);
            btnClientCity.TabIndex = 8;
            btnClientCity.TextAlign = ContentAlignment.MiddleLeft;
            btnClientCity.TextImageRelation = TextImageRelation.TextBeforeImage;
            btnClientCity.UseVisualStyleBackColor = false;
            btnClientCity.Click += new EventHandler(btnClientCity_Click);
            // 
            // txtPriceOverrideValue
            // 
            txtPriceOverrideValue.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            txtPriceOverrideValue.BackColor = Color.WhiteSmoke;
            txtPriceOverrideValue.BorderStyle = BorderStyle.FixedSingle;
            txtPriceOverrideValue.Font = new Font("Segoe UI", 11F);
            txtPriceOverrideValue.Location = new Point(145, 412);
            txtPriceOverrideValue.Name = "txtPriceOverrideValue";
            txtPriceOverrideValue.Size = new Size(99, 27);
            txtPriceOverrideValue.TabIndex = 6;
            txtPriceOverrideValue.TextAlign = HorizontalAlignment.Right;
            txtPriceOverrideValue.KeyPress += new KeyPressEventHandler(txtPriceOverrideValue_KeyPress);
            // 
            // txtCreditLimit
            // 
            txtCreditLimit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            txtCreditLimit.BackColor = Color.WhiteSmoke;
            txtCreditLimit.BorderStyle = BorderStyle.FixedSingle;
            txtCreditLimit.Font = new Font("Segoe UI", 11F);
            txtCreditLimit.Location = new Point(145, 547);
            txtCreditLimit.Name = "txtCreditLimit";
            txtCreditLimit.Size = new Size(192, 27);
            txtCreditLimit.TabIndex = 9;
            txtCreditLimit.TextAlign = HorizontalAlignment.Right;
            txtCreditLimit.KeyPress += new KeyPressEventHandler(txtCreditLimit_KeyPress);
            txtCreditLimit.Leave += new EventHandler(txtCreditLimit_Leave);
            // 
            // lblClientCreditLimit
            // 
            lblClientCreditLimit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblClientCreditLimit.AutoSize = true;
            lblClientCreditLimit.Font = new Font("Segoe UI", 11F);
            lblClientCreditLimit.ForeColor = Color.Gainsboro;
            lblClientCreditLimit.Location = new Point(26, 547);
            lblClientCreditLimit.Margin = new Padding(3);
            lblClientCreditLimit.Name = "lblClientCreditLimit";
            lblClientCreditLimit.Size = new Size(86, 27);
            lblClientCreditLimit.TabIndex = 59;
            lblClientCreditLimit.Text = "Credit Limit";
            lblClientCreditLimit.TextAlign = ContentAlignment.MiddleLeft;
            tt1.SetToolTip(lblClientCreditLimit, "The City or Town where the client stays in.");
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Font = new Font("Segoe UI", 11F);
            label24.ForeColor = Color.Gainsboro;
            label24.Location = new Point(26, 134);
            label24.Margin = new Padding(3, 5, 3, 3);
            label24.Name = "label24";
            label24.Size = new Size(108, 20);
            label24.TabIndex = 25;
            label24.Text = "Billing Address";
            label24.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tlpClientType
            // 
            tlpClientType.ColumnCount = 2;
            tlpClientDetails.SetColumnSpan(tlpClientType, 2);
            tlpClientType.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpClientType.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpClientType.Controls.Add(optWalkIn, 1, 0);
            tlpClientType.Controls.Add(optRegular, 0, 0);
            tlpClientType.Location = new Point(26, 23);
            tlpClientType.Name = "tlpClientType";
            tlpClientType.RowCount = 1;
            tlpClientType.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tlpClientType.Size = new Size(424, 70);
            tlpClientType.TabIndex = 61;
            // 
            // optWalkIn
            // 
            optWalkIn.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            optWalkIn.Appearance = Appearance.Button;
            optWalkIn.BackColor = Color.FromArgb(10, 75, 91);
            optWalkIn.FlatAppearance.BorderColor = Color.Silver;
            optWalkIn.FlatAppearance.BorderSize = 2;
            optWalkIn.FlatAppearance.CheckedBackColor = Color.FromArgb(235, 135, 65);
            optWalkIn.FlatAppearance.MouseDownBackColor = Color.FromArgb(235, 135, 65);
            optWalkIn.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 160, 144);
            optWalkIn.FlatStyle = FlatStyle.Flat;
            optWalkIn.Font = new Font("Segoe UI", 11F);
            optWalkIn.ForeColor = Color.White;
            optWalkIn.Location = new Point(217, 12);
            optWalkIn.Margin = new Padding(5, 3, 3, 3);
            optWalkIn.Name = "optWalkIn";
            optWalkIn.Size = new Size(204, 45);
            optWalkIn.TabIndex = 1;
            optWalkIn.Text = "Walk-in";
            optWalkIn.TextAlign = ContentAlignment.MiddleCenter;
            optWalkIn.UseVisualStyleBackColor = false;
            optWalkIn.CheckedChanged += new EventHandler(optWalkIn_CheckedChanged);
            // 
            // optRegular
            // 
            optRegular.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            optRegular.Appearance = Appearance.Button;
            optRegular.BackColor = Color.FromArgb(10, 75, 91);
            optRegular.Checked = true;
            optRegular.FlatAppearance.BorderColor = Color.Silver;
            optRegular.FlatAppearance.BorderSize = 2;
            optRegular.FlatAppearance.CheckedBackColor = Color.FromArgb(235, 135, 65);
            optRegular.FlatAppearance.MouseDownBackColor = Color.FromArgb(235, 135, 65);
            optRegular.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 160, 144);
            optRegular.FlatStyle = FlatStyle.Flat;
            optRegular.Font = new Font("Segoe UI", 11F);
            optRegular.ForeColor = Color.White;
            optRegular.Location = new Point(3, 12);
            optRegular.Margin = new Padding(3, 3, 5, 3);
            optRegular.Name = "optRegular";
            optRegular.Size = new Size(204, 45);
            optRegular.TabIndex = 0;
            optRegular.TabStop = true;
            optRegular.Text = "Regular";
            optRegular.TextAlign = ContentAlignment.MiddleCenter;
            optRegular.UseVisualStyleBackColor = false;
            optRegular.Click += new EventHandler(optRegular_Click);
            // 
            // pFlyOutItemDetails
            // 
            pFlyOutItemDetails.BackColor = Color.FromArgb(1, 65, 81);
            pFlyOutItemDetails.Controls.Add(tlpItemDetails);
            pFlyOutItemDetails.Location = new Point(4, 5);
            pFlyOutItemDetails.Name = "pFlyOutItemDetails";
            pFlyOutItemDetails.Size = new Size(485, 495);
            pFlyOutItemDetails.TabIndex = 2;
            pFlyOutItemDetails.Text = "tabPage1";
            // 
            // tlpItemDetails
            // 
            tlpItemDetails.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tlpItemDetails.AutoScroll = true;
            tlpItemDetails.ColumnCount = 6;
            tlpItemDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.359299F));
            tlpItemDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25.4372F));
            tlpItemDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 28.52147F));
            tlpItemDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.71859F));
            tlpItemDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20.60414F));
            tlpItemDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.3593F));
            tlpItemDetails.Controls.Add(lblProductCode, 1, 2);
            tlpItemDetails.Controls.Add(label17, 1, 5);
            tlpItemDetails.Controls.Add(lblMup, 1, 8);
            tlpItemDetails.Controls.Add(lblSellingPrice, 1, 9);
            tlpItemDetails.Controls.Add(lblSellingIncl, 1, 11);
            tlpItemDetails.Controls.Add(numVAT, 3, 10);
            tlpItemDetails.Controls.Add(lblVATperc, 4, 10);
            tlpItemDetails.Controls.Add(btnScan, 4, 2);
            tlpItemDetails.Controls.Add(lblQty, 1, 4);
            tlpItemDetails.Controls.Add(txtItemCode, 2, 2);
            tlpItemDetails.Controls.Add(txtQty, 2, 4);
            tlpItemDetails.Controls.Add(txtDescription, 2, 5);
            tlpItemDetails.Controls.Add(lblMupPerc, 3, 8);
            tlpItemDetails.Controls.Add(txtMup, 2, 8);
            tlpItemDetails.Controls.Add(txtSellingPrice, 2, 9);
            tlpItemDetails.Controls.Add(txtSellingIncl, 2, 11);
            tlpItemDetails.Controls.Add(lblItemExist, 2, 3);
            tlpItemDetails.Controls.Add(chkTaxable, 2, 10);
            tlpItemDetails.Controls.Add(lblMaxDiscountPerc, 3, 7);
            tlpItemDetails.Controls.Add(txtMaxDiscount, 2, 7);
            tlpItemDetails.Controls.Add(txtCostPrice, 2, 6);
            tlpItemDetails.Controls.Add(lblCostPrice, 1, 6);
            tlpItemDetails.Controls.Add(lblMaxDiscount, 1, 7);
            tlpItemDetails.Controls.Add(tableLayoutPanel1, 1, 1);
            tlpItemDetails.Location = new Point(0, 0);
            tlpItemDetails.Name = "tlpItemDetails";
            tlpItemDetails.RowCount = 14;
            tlpItemDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tlpItemDetails.RowStyles.Add(new RowStyle());
            tlpItemDetails.RowStyles.Add(new RowStyle());
            tlpItemDetails.RowStyles.Add(new RowStyle());
            tlpItemDetails.RowStyles.Add(new RowStyle());
            tlpItemDetails.RowStyles.Add(new RowStyle());
            tlpItemDetails.RowStyles.Add(new RowStyle());
            tlpItemDetails.RowStyles.Add(new RowStyle());
            tlpItemDetails.RowStyles.Add(new RowStyle());
            tlpItemDetails.RowStyles.Add(new RowStyle());
            tlpItemDetails.RowStyles.Add(new RowStyle());
            tlpItemDetails.RowStyles.Add(new RowStyle());
            tlpItemDetails.RowStyles.Add(new RowStyle());
            tlpItemDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tlpItemDetails.Size = new Size(466, 488);
            tlpItemDetails.TabIndex = 1;
            // 
            // lblProductCode
            // 
            lblProductCode.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblProductCode.AutoSize = true;
            lblProductCode.Font = new Font("Segoe UI", 11F);
            lblProductCode.ForeColor = Color.Gainsboro;
            lblProductCode.Location = new Point(32, 86);
            lblProductCode.Margin = new Padding(3);
            lblProductCode.Name = "lblProductCode";
            lblProductCode.Size = new Size(78, 45);
            lblProductCode.TabIndex = 11;
            lblProductCode.Text = "Item Code";
            lblProductCode.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            label17.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            label17.AutoSize = true;
            label17.Font = new Font("Segoe UI", 11F);
            label17.ForeColor = Color.Gainsboro;
            label17.Location = new Point(32, 225);
            label17.Margin = new Padding(3, 10, 3, 3);
            label17.Name = "label17";
            label17.Size = new Size(85, 57);
            label17.TabIndex = 23;
            label17.Text = "Description";
            // 
            // lblMup
            // 
            lblMup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblMup.AutoSize = true;
            lblMup.Font = new Font("Segoe UI", 11F);
            lblMup.ForeColor = Color.Gainsboro;
            lblMup.Location = new Point(32, 354);
            lblMup.Margin = new Padding(3);
            lblMup.Name = "lblMup";
            lblMup.Size = new Size(65, 27);
            lblMup.TabIndex = 29;
            lblMup.Text = "Mark Up";
            lblMup.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblSellingPrice
            // 
            lblSellingPrice.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblSellingPrice.AutoSize = true;
            lblSellingPrice.Font = new Font("Segoe UI", 12F);
            lblSellingPrice.ForeColor = Color.Gainsboro;
            lblSellingPrice.Location = new Point(32, 387);
            lblSellingPrice.Margin = new Padding(3);
            lblSellingPrice.Name = "lblSellingPrice";
            lblSellingPrice.Size = new Size(95, 32);
            lblSellingPrice.TabIndex = 30;
            lblSellingPrice.Text = "Selling Price";
            lblSellingPrice.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblSellingIncl
            // 
            lblSellingIncl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblSellingIncl.AutoSize = true;
            lblSellingIncl.Font = new Font("Segoe UI", 12F);
            lblSellingIncl.ForeColor = Color.Gainsboro;
            lblSellingIncl.Location = new Point(32, 476);
            lblSellingIncl.Margin = new Padding(3);
            lblSellingIncl.Name = "lblSellingIncl";
            lblSellingIncl.Size = new Size(95, 32);
            lblSellingIncl.TabIndex = 32;
            lblSellingIncl.Text = "Selling Price";
            lblSellingIncl.TextAlign = ContentAlignment.MiddleLeft;
            lblSellingIncl.Visible = false;
            // 
            // numVAT
            // 
            numVAT.Anchor = AnchorStyles.Left;
            numVAT.AutoSize = true;
            numVAT.BackColor = Color.WhiteSmoke;
            numVAT.BorderStyle = BorderStyle.FixedSingle;
            numVAT.Font = new Font("Segoe UI", 11F);
            numVAT.Location = new Point(282, 435);
            numVAT.Margin = new Padding(3, 6, 3, 3);
            numVAT.Name = "numVAT";
            numVAT.Size = new Size(49, 27);
            numVAT.TabIndex = 9;
            numVAT.TextAlign = HorizontalAlignment.Right;
            numVAT.Visible = false;
            numVAT.ValueChanged += new EventHandler(numVAT_ValueChanged);
            // 
            // lblVATperc
            // 
            lblVATperc.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblVATperc.AutoSize = true;
            lblVATperc.Font = new Font("Segoe UI", 11F);
            lblVATperc.ForeColor = Color.Gainsboro;
            lblVATperc.Location = new Point(341, 425);
            lblVATperc.Margin = new Padding(3);
            lblVATperc.Name = "lblVATperc";
            lblVATperc.Size = new Size(52, 45);
            lblVATperc.TabIndex = 37;
            lblVATperc.Text = "% VAT";
            lblVATperc.TextAlign = ContentAlignment.MiddleLeft;
            lblVATperc.Visible = false;
            // 
            // btnScan
            // 
            btnScan.Anchor = AnchorStyles.None;
            btnScan.BackColor = Color.FromArgb(10, 75, 91);
            btnScan.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnScan.FlatAppearance.BorderSize = 0;
            btnScan.FlatAppearance.MouseDownBackColor = Color.FromArgb(235, 135, 65);
            btnScan.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 160, 144);
            btnScan.FlatStyle = FlatStyle.Flat;
            btnScan.Font = new Font("Segoe UI", 11F);
            btnScan.ForeColor = Color.White;
            btnScan.Image = Sales.Properties.Resources.Webcam;
            btnScan.Location = new Point(340, 86);
            btnScan.Margin = new Padding(0, 3, 3, 3);
            btnScan.Name = "btnScan";
            btnScan.Size = new Size(88, 45);
            btnScan.TabIndex = 1;
            btnScan.TextAlign = ContentAlignment.MiddleLeft;
            btnScan.UseVisualStyleBackColor = false;
            btnScan.Click += new EventHandler(btnScan_Click);
            // 
            // lblQty
            // 
            lblQty.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblQty.AutoSize = true;
            lblQty.Font = new Font("Segoe UI", 11F);
            lblQty.ForeColor = Color.Gainsboro;
            lblQty.Location = new Point(32, 185);
            lblQty.Margin = new Padding(3);
            lblQty.Name = "lblQty";
            lblQty.Size = new Size(112, 27);
            lblQty.TabIndex = 39;
            lblQty.Text = "Qty Available";
            lblQty.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtItemCode
            // 
            txtItemCode.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtItemCode.BackColor = Color.WhiteSmoke;
            txtItemCode.BorderStyle = BorderStyle.FixedSingle;
            tlpItemDetails.SetColumnSpan(txtItemCode, 2);
            txtItemCode.Font = new Font("Segoe UI", 11F);
            txtItemCode.Location = new Point(150, 95);
            txtItemCode.MaxLength = 19;
            txtItemCode.Name = "txtItemCode";
            txtItemCode.Size = new Size(185, 27);
            txtItemCode.TabIndex = 0;
            txtItemCode.Leave += new EventHandler(txtProductCode_Leave);
            // 
            // txtQty
            // 
            txtQty.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtQty.BackColor = Color.WhiteSmoke;
            txtQty.BorderStyle = BorderStyle.FixedSingle;
            txtQty.Font = new Font("Segoe UI", 11F);
            txtQty.Location = new Point(150, 185);
            txtQty.Name = "txtQty";
            txtQty.Size = new Size(126, 27);
            txtQty.TabIndex = 2;
            txtQty.Text = "0";
            txtQty.TextAlign = HorizontalAlignment.Right;
            txtQty.Enter += new EventHandler(txtQty_Enter);
            txtQty.KeyPress += new KeyPressEventHandler(txtQty_KeyPress);
            txtQty.Leave += new EventHandler(txtQty_Leave);
            // 
            // txtDescription
            // 
            txtDescription.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtDescription.BackColor = Color.WhiteSmoke;
            txtDescription.BorderStyle = BorderStyle.FixedSingle;
            tlpItemDetails.SetColumnSpan(txtDescription, 3);
            txtDescription.Font = new Font("Segoe UI", 11F);
            txtDescription.Location = new Point(150, 218);
            txtDescription.Margin = new Padding(3, 3, 3, 10);
            txtDescription.Multiline = true;
            txtDescription.Name = "txtDescription";
            txtDescription.Size = new Size(281, 57);
            txtDescription.TabIndex = 3;
            // 
            // lblMupPerc
            // 
            lblMupPerc.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblMupPerc.AutoSize = true;
            lblMupPerc.Font = new Font("Segoe UI", 11F);
            lblMupPerc.ForeColor = Color.Gainsboro;
            lblMupPerc.Location = new Point(282, 354);
            lblMupPerc.Margin = new Padding(3);
            lblMupPerc.Name = "lblMupPerc";
            lblMupPerc.Size = new Size(21, 27);
            lblMupPerc.TabIndex = 35;
            lblMupPerc.Text = "%";
            lblMupPerc.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtMup
            // 
            txtMup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtMup.BackColor = Color.WhiteSmoke;
            txtMup.BorderStyle = BorderStyle.FixedSingle;
            txtMup.Font = new Font("Segoe UI", 11F);
            txtMup.Location = new Point(150, 354);
            txtMup.Name = "txtMup";
            txtMup.Size = new Size(126, 27);
            txtMup.TabIndex = 6;
            txtMup.Text = "0.00";
            txtMup.TextAlign = HorizontalAlignment.Right;
            txtMup.Enter += new EventHandler(txtMup_Enter);
            txtMup.KeyPress += new KeyPressEventHandler(txtMup_KeyPress);
            txtMup.Leave += new EventHandler(txtMup_Leave);
            // 
            // txtSellingPrice
            // 
            txtSellingPrice.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtSellingPrice.BackColor = Color.WhiteSmoke;
            txtSellingPrice.BorderStyle = BorderStyle.FixedSingle;
            txtSellingPrice.Font = new Font("Segoe UI", 14F);
            txtSellingPrice.Location = new Point(150, 387);
            txtSellingPrice.Name = "txtSellingPrice";
            txtSellingPrice.Size = new Size(126, 32);
            txtSellingPrice.TabIndex = 7;
            txtSellingPrice.Text = "0.00";
            txtSellingPrice.TextAlign = HorizontalAlignment.Right;
            txtSellingPrice.Enter += new EventHandler(txtSellingPrice_Enter);
            txtSellingPrice.KeyPress += new KeyPressEventHandler(txtSellingPrice_KeyPress);
            txtSellingPrice.Leave += new EventHandler(txtSellingPrice_Leave);
            // 
            // txtSellingIncl
            // 
            txtSellingIncl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtSellingIncl.BackColor = Color.WhiteSmoke;
            txtSellingIncl.BorderStyle = BorderStyle.FixedSingle;
            txtSellingIncl.Font = new Font("Segoe UI", 14F);
            txtSellingIncl.Location = new Point(150, 476);
            txtSellingIncl.Name = "txtSellingIncl";
            txtSellingIncl.Size = new Size(126, 32);
            txtSellingIncl.TabIndex = 10;
            txtSellingIncl.Text = "0.00";
            txtSellingIncl.TextAlign = HorizontalAlignment.Right;
            txtSellingIncl.Visible = false;
            txtSellingIncl.Enter += new EventHandler(txtSellingIncl_Enter);
            txtSellingIncl.KeyPress += new KeyPressEventHandler(txtSellingIncl_KeyPress);
            txtSellingIncl.Leave += new EventHandler(txtSellingIncl_Leave);
            // 
            // lblItemExist
            // 
            lblItemExist.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblItemExist.AutoSize = true;
            tlpItemDetails.SetColumnSpan(lblItemExist, 4);
            lblItemExist.Font = new Font("Segoe UI", 12F);
            lblItemExist.ForeColor = Color.FromArgb(235, 205, 6);
            lblItemExist.Location = new Point(150, 137);
            lblItemExist.Margin = new Padding(3);
            lblItemExist.Name = "lblItemExist";
            lblItemExist.Size = new Size(290, 42);
            lblItemExist.TabIndex = 41;
            lblItemExist.Text = "The code already exist. Provide a unique code";
            lblItemExist.TextAlign = ContentAlignment.MiddleLeft;
            lblItemExist.Visible = false;
            // 
            // chkTaxable
            // 
            chkTaxable.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            chkTaxable.Appearance = Appearance.Button;
            chkTaxable.BackColor = Color.FromArgb(10, 75, 91);
            chkTaxable.FlatAppearance.BorderColor = Color.Silver;
            chkTaxable.FlatAppearance.BorderSize = 2;
            chkTaxable.FlatAppearance.CheckedBackColor = Color.FromArgb(235, 135, 65);
            chkTaxable.FlatAppearance.MouseDownBackColor = Color.FromArgb(235, 135, 65);
            chkTaxable.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 160, 144);
            chkTaxable.FlatStyle = FlatStyle.Flat;
            chkTaxable.Font = new Font("Segoe UI", 11F);
            chkTaxable.ForeColor = Color.White;
            chkTaxable.Location = new Point(150, 425);
            chkTaxable.Name = "chkTaxable";
            chkTaxable.Size = new Size(126, 45);
            chkTaxable.TabIndex = 8;
            chkTaxable.Text = "Taxable";
            chkTaxable.TextAlign = ContentAlignment.MiddleCenter;
            chkTaxable.UseVisualStyleBackColor = false;
            chkTaxable.CheckedChanged += new EventHandler(chkTaxable_CheckedChanged);
            // 
            // lblMaxDiscountPerc
            // 
            lblMaxDiscountPerc.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblMaxDiscountPerc.AutoSize = true;
            lblMaxDiscountPerc.Font = new Font("Segoe UI", 11F);
            lblMaxDiscountPerc.ForeColor = Color.Gainsboro;
            lblMaxDiscountPerc.Location = new Point(282, 321);
            lblMaxDiscountPerc.Margin = new Padding(3);
            lblMaxDiscountPerc.Name = "lblMaxDiscountPerc";
            lblMaxDiscountPerc.Size = new Size(21, 27);
            lblMaxDiscountPerc.TabIndex = 44;
            lblMaxDiscountPerc.Text = "%";
            lblMaxDiscountPerc.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtMaxDiscount
            // 
            txtMaxDiscount.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtMaxDiscount.BackColor = Color.WhiteSmoke;
            txtMaxDiscount.BorderStyle = BorderStyle.FixedSingle;
            txtMaxDiscount.Font = new Font("Segoe UI", 11F);
            txtMaxDiscount.Location = new Point(150, 321);
            txtMaxDiscount.Name = "txtMaxDiscount";
            txtMaxDiscount.Size = new Size(126, 27);
            txtMaxDiscount.TabIndex = 5;
            txtMaxDiscount.Text = "0.00";
            txtMaxDiscount.TextAlign = HorizontalAlignment.Right;
            txtMaxDiscount.Enter += new EventHandler(txtMaxDiscount_Enter);
            txtMaxDiscount.KeyPress += new KeyPressEventHandler(txtMaxDiscount_KeyPress);
            txtMaxDiscount.Leave += new EventHandler(txtMaxDiscount_Leave);
            // 
            // txtCostPrice
            // 
            txtCostPrice.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtCostPrice.BackColor = Color.WhiteSmoke;
            txtCostPrice.BorderStyle = BorderStyle.FixedSingle;
            txtCostPrice.Font = new Font("Segoe UI", 11F);
            txtCostPrice.Location = new Point(150, 288);
            txtCostPrice.Name = "txtCostPrice";
            txtCostPrice.Size = new Size(126, 27);
            txtCostPrice.TabIndex = 4;
            txtCostPrice.Text = "0.00";
            txtCostPrice.TextAlign = HorizontalAlignment.Right;
            txtCostPrice.Enter += new EventHandler(txtCostPrice_Enter);
            txtCostPrice.KeyPress += new KeyPressEventHandler(txtCostPrice_KeyPress);
            txtCostPrice.Leave += new EventHandler(txtCostPrice_Leave);
            // 
            // lblCostPrice
            // 
            lblCostPrice.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblCostPrice.AutoSize = true;
            lblCostPrice.Font = new Font("Segoe UI", 11F);
            lblCostPrice.ForeColor = Color.Gainsboro;
            lblCostPrice.Location = new Point(32, 288);
            lblCostPrice.Margin = new Padding(3);
            lblCostPrice.Name = "lblCostPrice";
            lblCostPrice.Size = new Size(74, 27);
            lblCostPrice.TabIndex = 28;
            lblCostPrice.Text = "Cost Price";
            lblCostPrice.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblMaxDiscount
            // 
            lblMaxDiscount.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblMaxDiscount.AutoSize = true;
            lblMaxDiscount.Font = new Font("Segoe UI", 11F);
            lblMaxDiscount.ForeColor = Color.Gainsboro;
            lblMaxDiscount.Location = new Point(32, 321);
            lblMaxDiscount.Margin = new Padding(3);
            lblMaxDiscount.Name = "lblMaxDiscount";
            lblMaxDiscount.Size = new Size(102, 27);
            lblMaxDiscount.TabIndex = 42;
            lblMaxDiscount.Text = "Max. Discount";
            lblMaxDiscount.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel1.ColumnCount = 2;
            tlpItemDetails.SetColumnSpan(tableLayoutPanel1, 4);
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(optProduct, 0, 0);
            tableLayoutPanel1.Controls.Add(optService, 1, 0);
            tableLayoutPanel1.Location = new Point(32, 13);
            tableLayoutPanel1.Margin = new Padding(3, 3, 3, 10);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new Size(399, 60);
            tableLayoutPanel1.TabIndex = 46;
            // 
            // optProduct
            // 
            optProduct.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            optProduct.Appearance = Appearance.Button;
            optProduct.BackColor = Color.FromArgb(10, 75, 91);
            optProduct.Checked = true;
            optProduct.FlatAppearance.BorderColor = Color.Silver;
            optProduct.FlatAppearance.BorderSize = 2;
            optProduct.FlatAppearance.CheckedBackColor = Color.FromArgb(235, 135, 65);
            optProduct.FlatAppearance.MouseDownBackColor = Color.FromArgb(235, 135, 65);
            optProduct.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 160, 144);
            optProduct.FlatStyle = FlatStyle.Flat;
            optProduct.Font = new Font("Segoe UI", 11F);
            optProduct.ForeColor = Color.White;
            optProduct.Location = new Point(3, 7);
            optProduct.Margin = new Padding(3, 3, 5, 3);
            optProduct.Name = "optProduct";
            optProduct.Size = new Size(191, 45);
            optProduct.TabIndex = 0;
            optProduct.TabStop = true;
            optProduct.Text = " Product ";
            optProduct.TextAlign = ContentAlignment.MiddleCenter;
            optProduct.UseVisualStyleBackColor = false;
            optProduct.CheckedChanged += new EventHandler(optProduct_CheckedChanged);
            // 
            // optService
            // 
            optService.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            optService.Appearance = Appearance.Button;
            optService.BackColor = Color.FromArgb(10, 75, 91);
            optService.FlatAppearance.BorderColor = Color.Silver;
            optService.FlatAppearance.BorderSize = 2;
            optService.FlatAppearance.CheckedBackColor = Color.FromArgb(235, 135, 65);
            optService.FlatAppearance.MouseDownBackColor = Color.FromArgb(235, 135, 65);
            optService.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 160, 144);
            optService.FlatStyle = FlatStyle.Flat;
            optService.Font = new Font("Segoe UI", 11F);
            optService.ForeColor = Color.White;
            optService.Location = new Point(204, 7);
            optService.Margin = new Padding(5, 3, 3, 3);
            optService.Name = "optService";
            optService.Size = new Size(192, 45);
            optService.TabIndex = 1;
            optService.Text = "  Service  ";
            optService.TextAlign = ContentAlignment.MiddleCenter;
            optService.UseVisualStyleBackColor = false;
            // 
            // pFlyOutSlipNote
            // 
            pFlyOutSlipNote.BackColor = Color.FromArgb(1, 65, 81);
            pFlyOutSlipNote.Controls.Add(tlpSlipNote);
            pFlyOutSlipNote.Location = new Point(4, 5);
            pFlyOutSlipNote.Name = "pFlyOutSlipNote";
            pFlyOutSlipNote.Padding = new Padding(3);
            pFlyOutSlipNote.Size = new Size(485, 495);
            pFlyOutSlipNote.TabIndex = 0;
            // 
            // tlpSlipNote
            // 
            tlpSlipNote.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tlpSlipNote.ColumnCount = 3;
            tlpSlipNote.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpSlipNote.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 328F));
            tlpSlipNote.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpSlipNote.Controls.Add(txtInvoiceSlipNote, 1, 1);
            tlpSlipNote.Location = new Point(8, 8);
            tlpSlipNote.Name = "tlpSlipNote";
            tlpSlipNote.RowCount = 3;
            tlpSlipNote.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpSlipNote.RowStyles.Add(new RowStyle());
            tlpSlipNote.RowStyles.Add(new RowStyle());
            tlpSlipNote.Size = new Size(464, 472);
            tlpSlipNote.TabIndex = 0;
            // 
            // txtInvoiceSlipNote
            // 
            txtInvoiceSlipNote.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtInvoiceSlipNote.BackColor = Color.WhiteSmoke;
            txtInvoiceSlipNote.BorderStyle = BorderStyle.FixedSingle;
            txtInvoiceSlipNote.Font = new Font("Segoe UI", 11F);
            txtInvoiceSlipNote.ForeColor = Color.Black;
            txtInvoiceSlipNote.Location = new Point(71, 23);
            txtInvoiceSlipNote.Multiline = true;
            txtInvoiceSlipNote.Name = "txtInvoiceSlipNote";
            txtInvoiceSlipNote.Size = new Size(322, 135);
            txtInvoiceSlipNote.TabIndex = 1;
            // 
            // pFlyOutAddReceipt
            // 
            pFlyOutAddReceipt.BackColor = Color.FromArgb(1, 65, 81);
            pFlyOutAddReceipt.Controls.Add(tlpAddPayment);
            pFlyOutAddReceipt.Location = new Point(4, 5);
            pFlyOutAddReceipt.Name = "pFlyOutAddReceipt";
            pFlyOutAddReceipt.Size = new Size(485, 495);
            pFlyOutAddReceipt.TabIndex = 3;
            pFlyOutAddReceipt.Text = "tabPage1";
            // 
            // tlpAddPayment
            // 
            tlpAddPayment.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tlpAddPayment.AutoScroll = true;
            tlpAddPayment.ColumnCount = 5;
            tlpAddPayment.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5.102041F));
            tlpAddPayment.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30.61225F));
            tlpAddPayment.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30.61225F));
            tlpAddPayment.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30.61225F));
            tlpAddPayment.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.061224F));
            tlpAddPayment.Controls.Add(lblTotalDue_Label, 1, 1);
            tlpAddPayment.Controls.Add(txtReceiptStatementNote, 2, 5);
            tlpAddPayment.Controls.Add(lblReceiptStatementNote, 1, 5);
            tlpAddPayment.Controls.Add(lblPaymentMethod, 1, 4);
            tlpAddPayment.Controls.Add(txtAmountPaid, 2, 3);
            tlpAddPayment.Controls.Add(lblAmountPaid, 1, 3);
            tlpAddPayment.Controls.Add(btnReceiptMethod, 2, 4);
            tlpAddPayment.Controls.Add(chkPaidInFull, 3, 3);
            tlpAddPayment.Controls.Add(btnClearReceiptList, 3, 6);
            tlpAddPayment.Controls.Add(grdPayments, 1, 7);
            tlpAddPayment.Controls.Add(lblSplitTotPaid_Label, 2, 9);
            tlpAddPayment.Controls.Add(lblSplitTotPaid, 3, 9);
            tlpAddPayment.Controls.Add(lblTotDue, 2, 1);
            tlpAddPayment.Controls.Add(btnSplitReceipt, 1, 6);
            tlpAddPayment.Location = new Point(0, 0);
            tlpAddPayment.Name = "tlpAddPayment";
            tlpAddPayment.RowCount = 11;
            tlpAddPayment.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpAddPayment.RowStyles.Add(new RowStyle());
            tlpAddPayment.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tlpAddPayment.RowStyles.Add(new RowStyle());
            tlpAddPayment.RowStyles.Add(new RowStyle());
            tlpAddPayment.RowStyles.Add(new RowStyle());
            tlpAddPayment.RowStyles.Add(new RowStyle());
            tlpAddPayment.RowStyles.Add(new RowStyle());
            tlpAddPayment.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            tlpAddPayment.RowStyles.Add(new RowStyle());
            tlpAddPayment.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            tlpAddPayment.Size = new Size(466, 480);
            tlpAddPayment.TabIndex = 1;
            // 
            // lblTotalDue_Label
            // 
            lblTotalDue_Label.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblTotalDue_Label.AutoSize = true;
            lblTotalDue_Label.Font = new Font("Segoe UI Semilight", 20F);
            lblTotalDue_Label.ForeColor = Color.WhiteSmoke;
            lblTotalDue_Label.Location = new Point(26, 20);
            lblTotalDue_Label.Name = "lblTotalDue_Label";
            lblTotalDue_Label.Size = new Size(136, 37);
            lblTotalDue_Label.TabIndex = 7;
            lblTotalDue_Label.Text = "Total Due";
            lblTotalDue_Label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtReceiptStatementNote
            // 
            txtReceiptStatementNote.Anchor = AnchorStyles.Left;
            txtReceiptStatementNote.BackColor = Color.WhiteSmoke;
            txtReceiptStatementNote.BorderStyle = BorderStyle.FixedSingle;
            tlpAddPayment.SetColumnSpan(txtReceiptStatementNote, 2);
            txtReceiptStatementNote.Font = new Font("Segoe UI", 11F);
            txtReceiptStatementNote.Location = new Point(168, 192);
            txtReceiptStatementNote.Name = "txtReceiptStatementNote";
            txtReceiptStatementNote.Size = new Size(275, 27);
            txtReceiptStatementNote.TabIndex = 3;
            txtReceiptStatementNote.Visible = false;
            // 
            // lblReceiptStatementNote
            // 
            lblReceiptStatementNote.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblReceiptStatementNote.AutoSize = true;
            lblReceiptStatementNote.Font = new Font("Segoe UI", 11F);
            lblReceiptStatementNote.ForeColor = Color.Gainsboro;
            lblReceiptStatementNote.Location = new Point(26, 192);
            lblReceiptStatementNote.Margin = new Padding(3);
            lblReceiptStatementNote.Name = "lblReceiptStatementNote";
            lblReceiptStatementNote.Size = new Size(136, 27);
            lblReceiptStatementNote.TabIndex = 39;
            lblReceiptStatementNote.Text = "Statement Note";
            lblReceiptStatementNote.TextAlign = ContentAlignment.MiddleLeft;
            lblReceiptStatementNote.Visible = false;
            // 
            // lblPaymentMethod
            // 
            lblPaymentMethod.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblPaymentMethod.AutoSize = true;
            lblPaymentMethod.Font = new Font("Segoe UI", 11F);
            lblPaymentMethod.ForeColor = Color.Gainsboro;
            lblPaymentMethod.Location = new Point(26, 141);
            lblPaymentMethod.Margin = new Padding(3);
            lblPaymentMethod.Name = "lblPaymentMethod";
            lblPaymentMethod.Size = new Size(136, 45);
            lblPaymentMethod.TabIndex = 2;
            lblPaymentMethod.Text = "Payment Method";
            lblPaymentMethod.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtAmountPaid
            // 
            txtAmountPaid.Anchor = AnchorStyles.None;
            txtAmountPaid.BackColor = Color.WhiteSmoke;
            txtAmountPaid.BorderStyle = BorderStyle.FixedSingle;
            txtAmountPaid.Font = new Font("Segoe UI", 11F);
            txtAmountPaid.Location = new Point(168, 97);
            txtAmountPaid.Name = "txtAmountPaid";
            txtAmountPaid.Size = new Size(136, 27);
            txtAmountPaid.TabIndex = 0;
            txtAmountPaid.TextAlign = HorizontalAlignment.Right;
            txtAmountPaid.Enter += new EventHandler(txtAmountPaid_Enter);
            txtAmountPaid.KeyPress += new KeyPressEventHandler(txtAmountPaid_KeyPress);
            txtAmountPaid.Leave += new EventHandler(txtAmountPaid_Leave);
            // 
            // lblAmountPaid
            // 
            lblAmountPaid.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblAmountPaid.AutoSize = true;
            lblAmountPaid.Font = new Font("Segoe UI", 11F);
            lblAmountPaid.ForeColor = Color.Gainsboro;
            lblAmountPaid.Location = new Point(26, 100);
            lblAmountPaid.Name = "lblAmountPaid";
            lblAmountPaid.Size = new Size(136, 20);
            lblAmountPaid.TabIndex = 1;
            lblAmountPaid.Text = "Amount Received";
            lblAmountPaid.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnReceiptMethod
            // 
            btnReceiptMethod.AutoSize = true;
            btnReceiptMethod.BackColor = Color.FromArgb(1, 65, 81);
            tlpAddPayment.SetColumnSpan(btnReceiptMethod, 2);
            btnReceiptMethod.FlatAppearance.BorderColor = Color.Silver;
            btnReceiptMethod.FlatAppearance.BorderSize = 2;
            btnReceiptMethod.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
            btnReceiptMethod.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
            btnReceiptMethod.FlatStyle = FlatStyle.Flat;
            btnReceiptMethod.Font = new Font("Segoe UI", 11F);
            btnReceiptMethod.ForeColor = Color.White;
            btnReceiptMethod.Image = Sales.Properties.Resources.Down;
            btnReceiptMethod.ImageAlign = ContentAlignment.MiddleRight;
            btnReceiptMethod.Location = new Point(168, 141);
            btnReceiptMethod.Name = "btnReceiptMethod";
            btnReceiptMethod.Size = new Size(278, 45);
            btnReceiptMethod.TabIndex = 2;
            btnReceiptMethod.TextAlign = ContentAlignment.MiddleLeft;
            btnReceiptMethod.TextImageRelation = TextImageRelation.TextBeforeImage;
            btnReceiptMethod.UseVisualStyleBackColor = false;
            btnReceiptMethod.Click += new EventHandler(btnPaymentMethod_Click);
            // 
            // chkPaidInFull
            // 
            chkPaidInFull.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            chkPaidInFull.Appearance = Appearance.Button;
            chkPaidInFull.BackColor = Color.FromArgb(10, 75, 91);
            chkPaidInFull.FlatAppearance.BorderColor = Color.Silver;
            chkPaidInFull.FlatAppearance.BorderSize = 0;
            chkPaidInFull.FlatAppearance.CheckedBackColor = Color.FromArgb(235, 135, 65);
            chkPaidInFull.FlatAppearance.MouseDownBackColor = Color.FromArgb(235, 135, 65);
            chkPaidInFull.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 160, 144);
            chkPaidInFull.FlatStyle = FlatStyle.Flat;
            chkPaidInFull.Font = new Font("Segoe UI", 11F);
            chkPaidInFull.ForeColor = Color.White;
            chkPaidInFull.Location = new Point(310, 88);
            chkPaidInFull.Margin = new Padding(3, 5, 3, 5);
            chkPaidInFull.Name = "chkPaidInFull";
            chkPaidInFull.Size = new Size(136, 45);
            chkPaidInFull.TabIndex = 1;
            chkPaidInFull.Text = "Paid in Full";
            chkPaidInFull.TextAlign = ContentAlignment.MiddleCenter;
            chkPaidInFull.UseVisualStyleBackColor = false;
            chkPaidInFull.CheckedChanged += new EventHandler(chkPaidInFull_CheckedChanged);
            // 
            // btnClearReceiptList
            // 
            btnClearReceiptList.Anchor = AnchorStyles.Right;
            btnClearReceiptList.BackColor = Color.FromArgb(10, 75, 91);
            btnClearReceiptList.FlatAppearance.BorderColor = Color.Silver;
            btnClearReceiptList.FlatAppearance.BorderSize = 0;
            btnClearReceiptList.FlatAppearance.MouseDownBackColor = Color.FromArgb(235, 135, 65);
            btnClearReceiptList.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 160, 144);
            btnClearReceiptList.FlatStyle = FlatStyle.Flat;
            btnClearReceiptList.Font = new Font("Segoe UI", 11F);
            btnClearReceiptList.ForeColor = Color.White;
            btnClearReceiptList.ImageAlign = ContentAlignment.MiddleRight;
            btnClearReceiptList.Location = new Point(310, 242);
            btnClearReceiptList.Margin = new Padding(3, 20, 3, 5);
            btnClearReceiptList.Name = "btnClearReceiptList";
            btnClearReceiptList.Size = new Size(136, 45);
            btnClearReceiptList.TabIndex = 41;
            btnClearReceiptList.Text = "Clear list";
            btnClearReceiptList.UseVisualStyleBackColor = false;
            btnClearReceiptList.Visible = false;
            btnClearReceiptList.Click += new EventHandler(btnClearReceiptList_Click);
            // 
            // grdPayments
            // 
            grdPayments.AllowUserToAddRows = false;
            grdPayments.AllowUserToDeleteRows = false;
            alternatingRowStyle.BackColor = Color.FromArgb(0, 94, 94);
            alternatingRowStyle.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            alternatingRowStyle.ForeColor = Color.White;
            alternatingRowStyle.SelectionBackColor = Color.FromArgb(255, 119, 40);
            alternatingRowStyle.SelectionForeColor = Color.White;
            grdPayments.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            grdPayments.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdPayments.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            grdPayments.BackgroundColor = Color.FromArgb(12, 147, 158);
            grdPayments.BorderStyle = BorderStyle.Fixed3D;
            grdPayments.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeaderStyle.BackColor = Color.FromArgb(0, 94, 94);
            columnHeaderStyle.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            columnHeaderStyle.ForeColor = Color.WhiteSmoke;
            columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = DataGridViewTriState.True;
            grdPayments.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            grdPayments.ColumnHeadersHeight = 40;
            grdPayments.Columns.AddRange(new DataGridViewColumn[] {
            cPaymentsDatePaid,
            cPaymentsPaymentMethod,
            cPaymentsAmountPaid});
            tlpAddPayment.SetColumnSpan(grdPayments, 3);
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = Color.DimGray;
            defaultCellStyle.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = Color.WhiteSmoke;
            defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            grdPayments.DefaultCellStyle = defaultCellStyle;
            grdPayments.EnableHeadersVisualStyles = false;
            grdPayments.GridColor = Color.FromArgb(0, 133, 133);
            grdPayments.Location = new Point(26, 295);
            grdPayments.MultiSelect = false;
            grdPayments.Name = "grdPayments";
            grdPayments.ReadOnly = true;
            grdPayments.RowHeadersVisible = false;
            rowStyle.BackColor = Color.FromArgb(0, 114, 114);
            rowStyle.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rowStyle.ForeColor = Color.White;
            rowStyle.SelectionBackColor = Color.FromArgb(255, 119, 40);
            rowStyle.SelectionForeColor = Color.White;
            grdPayments.RowsDefaultCellStyle = rowStyle;
            grdPayments.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdPayments.ShowEditingIcon = false;
            grdPayments.Size = new Size(420, 125);
            grdPayments.StandardTab = true;
            grdPayments.TabIndex = 42;
            grdPayments.TabStop = false;
            grdPayments.Visible = false;
            // 
            // cPaymentsDatePaid
            // 
            cPaymentsDatePaid.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            datePaidStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            datePaidStyle.WrapMode = DataGridViewTriState.False;
            cPaymentsDatePaid.DefaultCellStyle = datePaidStyle;
            cPaymentsDatePaid.FillWeight = 43.14721F;
            cPaymentsDatePaid.HeaderText = "Date Paid";
            cPaymentsDatePaid.Name = "cPaymentsDatePaid";
            cPaymentsDatePaid.ReadOnly = true;
            cPaymentsDatePaid.Visible = false;
            // 
            // cPaymentsPaymentMethod
            // 
            cPaymentsPaymentMethod.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            paymentMethodStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            paymentMethodStyle.WrapMode = DataGridViewTriState.True;
            cPaymentsPaymentMethod.DefaultCellStyle = paymentMethodStyle;
            cPaymentsPaymentMethod.FillWeight = 1104.568F;
            cPaymentsPaymentMethod.HeaderText = "Payment Method";
            cPaymentsPaymentMethod.Name = "cPaymentsPaymentMethod";
            cPaymentsPaymentMethod.ReadOnly = true;
            // 
            // cPaymentsAmountPaid
            // 
            cPaymentsAmountPaid.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            amountPaidStyle.Alignment = DataGridViewContentAlignment.TopRight;
            cPaymentsAmountPaid.DefaultCellStyle = amountPaidStyle;
            cPaymentsAmountPaid.FillWeight = 552.2842F;
            cPaymentsAmountPaid.HeaderText = "Amount Paid";
            cPaymentsAmountPaid.Name = "cPaymentsAmountPaid";
            cPaymentsAmountPaid.ReadOnly = true;
            // 
            // lblSplitTotPaid_Label
            // 
            lblSplitTotPaid_Label.Anchor = AnchorStyles.Left;
            lblSplitTotPaid_Label.AutoSize = true;
            lblSplitTotPaid_Label.Font = new Font("Segoe UI", 11F);
            lblSplitTotPaid_Label.ForeColor = Color.Gainsboro;
            lblSplitTotPaid_Label.Location = new Point(168, 433);
            lblSplitTotPaid_Label.Name = "lblSplitTotPaid_Label";
            lblSplitTotPaid_Label.Size = new Size(80, 20);
            lblSplitTotPaid_Label.TabIndex = 51;
            lblSplitTotPaid_Label.Text = " Total Paid";
            lblSplitTotPaid_Label.TextAlign = ContentAlignment.MiddleLeft;
            lblSplitTotPaid_Label.Visible = false;
            // 
            // lblSplitTotPaid
            // 
            lblSplitTotPaid.Anchor = AnchorStyles.Right;
            lblSplitTotPaid.AutoSize = true;
            lblSplitTotPaid.Font = new Font("Segoe UI", 11F);
            lblSplitTotPaid.ForeColor = Color.White;
            lblSplitTotPaid.Location = new Point(410, 431);
            lblSplitTotPaid.Margin = new Padding(3, 0, 3, 5);
            lblSplitTotPaid.Name = "lblSplitTotPaid";
            lblSplitTotPaid.Size = new Size(36, 20);
            lblSplitTotPaid.TabIndex = 52;
            lblSplitTotPaid.Text = "0.00";
            lblSplitTotPaid.TextAlign = ContentAlignment.MiddleLeft;
            lblSplitTotPaid.Visible = false;
            // 
            // lblTotDue
            // 
            lblTotDue.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblTotDue.AutoSize = true;
            tlpAddPayment.SetColumnSpan(lblTotDue, 2);
            lblTotDue.Font = new Font("Segoe UI Semilight", 20F);
            lblTotDue.ForeColor = Color.White;
            lblTotDue.Location = new Point(168, 20);
            lblTotDue.Name = "lblTotDue";
            lblTotDue.Size = new Size(278, 37);
            lblTotDue.TabIndex = 54;
            lblTotDue.Text = "0.00";
            lblTotDue.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnSplitReceipt
            // 
            btnSplitReceipt.Anchor = AnchorStyles.Left;
            btnSplitReceipt.BackColor = Color.FromArgb(10, 75, 91);
            btnSplitReceipt.FlatAppearance.BorderColor = Color.Silver;
            btnSplitReceipt.FlatAppearance.BorderSize = 0;
            btnSplitReceipt.FlatAppearance.MouseDownBackColor = Color.FromArgb(235, 135, 65);
            btnSplitReceipt.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 160, 144);
            btnSplitReceipt.FlatStyle = FlatStyle.Flat;
            btnSplitReceipt.Font = new Font("Segoe UI", 11F);
            btnSplitReceipt.ForeColor = Color.White;
            btnSplitReceipt.ImageAlign = ContentAlignment.MiddleRight;
            btnSplitReceipt.Location = new Point(26, 242);
            btnSplitReceipt.Margin = new Padding(3, 20, 3, 5);
            btnSplitReceipt.Name = "btnSplitReceipt";
            btnSplitReceipt.Size = new Size(136, 45);
            btnSplitReceipt.TabIndex = 55;
            btnSplitReceipt.Text = "Split Receipt";
            btnSplitReceipt.UseVisualStyleBackColor = false;
            btnSplitReceipt.Click += new EventHandler(btnSplitReceipt_Click);
            // 
            // pFlyOutPrintOptions
            // 
            pFlyOutPrintOptions.BackColor = Color.FromArgb(1, 65, 81);
            pFlyOutPrintOptions.Controls.Add(tlpPrintOptions);
            pFlyOutPrintOptions.Location = new Point(4, 5);
            pFlyOutPrintOptions.Name = "pFlyOutPrintOptions";
            pFlyOutPrintOptions.Size = new Size(485, 495);
            pFlyOutPrintOptions.TabIndex = 5;
            pFlyOutPrintOptions.Text = "PrintOptions";
            // 
            // tlpPrintOptions
            // 
            tlpPrintOptions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tlpPrintOptions.AutoScroll = true;
            tlpPrintOptions.ColumnCount = 3;
            tlpPrintOptions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpPrintOptions.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 306F));
            tlpPrintOptions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpPrintOptions.Controls.Add(btnPrint, 1, 1);
            tlpPrintOptions.Controls.Add(btnPrintPreview, 1, 2);
            tlpPrintOptions.Controls.Add(btnEmail, 1, 3);
            tlpPrintOptions.Controls.Add(btnSaveToPDF, 1, 4);
            tlpPrintOptions.Controls.Add(lblDivPrintOptions, 1, 5);
            tlpPrintOptions.Controls.Add(btnEditTrans, 1, 6);
            tlpPrintOptions.Controls.Add(btnDelete, 1, 7);
            tlpPrintOptions.Controls.Add(btnExport, 1, 8);
            tlpPrintOptions.Controls.Add(btnOverridePrinter, 1, 9);
            tlpPrintOptions.Location = new Point(0, 0);
            tlpPrintOptions.Name = "tlpPrintOptions";
            tlpPrintOptions.RowCount = 11;
            tlpPrintOptions.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpPrintOptions.RowStyles.Add(new RowStyle());
            tlpPrintOptions.RowStyles.Add(new RowStyle());
            tlpPrintOptions.RowStyles.Add(new RowStyle());
            tlpPrintOptions.RowStyles.Add(new RowStyle());
            tlpPrintOptions.RowStyles.Add(new RowStyle());
            tlpPrintOptions.RowStyles.Add(new RowStyle());
            tlpPrintOptions.RowStyles.Add(new RowStyle());
            tlpPrintOptions.RowStyles.Add(new RowStyle());
            tlpPrintOptions.RowStyles.Add(new RowStyle());
            tlpPrintOptions.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpPrintOptions.Size = new Size(480, 448);
            tlpPrintOptions.TabIndex = 0;
            // 
            // btnPrint
            // 
            btnPrint.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnPrint.BackColor = Color.FromArgb(10, 75, 91);
            btnPrint.DialogResult = DialogResult.Cancel;
            btnPrint.FlatAppearance.BorderSize = 0;
            btnPrint.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
            btnPrint.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
            btnPrint.FlatStyle = FlatStyle.Flat;
            btnPrint.Font = new Font("Segoe UI", 11F);
            btnPrint.ForeColor = Color.White;
            btnPrint.Image = Sales.Properties.Resources.Print;
            btnPrint.ImageAlign = ContentAlignment.MiddleLeft;
            btnPrint.Location = new Point(90, 23);
            btnPrint.Name = "btnPrint";
            btnPrint.Padding = new Padding(3);
            btnPrint.Size = new Size(300, 45);
            btnPrint.TabIndex = 5;
            btnPrint.Text = "Print";
            btnPrint.UseVisualStyleBackColor = false;
            btnPrint.Click += new EventHandler(btnPrint_Click);
            // 
            // btnPrintPreview
            // 
            btnPrintPreview.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnPrintPreview.BackColor = Color.FromArgb(10, 75, 91);
            btnPrintPreview.DialogResult = DialogResult.Cancel;
            btnPrintPreview.FlatAppearance.BorderSize = 0;
            btnPrintPreview.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
            btnPrintPreview.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
            btnPrintPreview.FlatStyle = FlatStyle.Flat;
            btnPrintPreview.Font = new Font("Segoe UI", 11F);
            btnPrintPreview.ForeColor = Color.White;
            btnPrintPreview.Image = Sales.Properties.Resources.Preview;
            btnPrintPreview.ImageAlign = ContentAlignment.MiddleLeft;
            btnPrintPreview.Location = new Point(90, 74);
            btnPrintPreview.Name = "btnPrintPreview";
            btnPrintPreview.Padding = new Padding(3);
            btnPrintPreview.Size = new Size(300, 45);
            btnPrintPreview.TabIndex = 6;
            btnPrintPreview.Text = "Preview";
            btnPrintPreview.UseVisualStyleBackColor = false;
            btnPrintPreview.Click += new EventHandler(btnPrintPreview_Click);
            // 
            // btnEmail
            // 
            btnEmail.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnEmail.BackColor = Color.FromArgb(10, 75, 91);
            btnEmail.DialogResult = DialogResult.Cancel;
            btnEmail.FlatAppearance.BorderSize = 0;
            btnEmail.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
            btnEmail.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
            btnEmail.FlatStyle = FlatStyle.Flat;
            btnEmail.Font = new Font("Segoe UI", 11F);
            btnEmail.ForeColor = Color.White;
            btnEmail.Image = Sales.Properties.Resources.Email;
            btnEmail.ImageAlign = ContentAlignment.MiddleLeft;
            btnEmail.Location = new Point(90, 125);
            btnEmail.Name = "btnEmail";
            btnEmail.Padding = new Padding(3);
            btnEmail.Size = new Size(300, 45);
            btnEmail.TabIndex = 7;
            btnEmail.Text = "E-mail";
            btnEmail.UseVisualStyleBackColor = false;
            btnEmail.Click += new EventHandler(btnEmail_Click);
            // 
            // btnSaveToPDF
            // 
            btnSaveToPDF.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnSaveToPDF.BackColor = Color.FromArgb(10, 75, 91);
            btnSaveToPDF.DialogResult = DialogResult.Cancel;
            btnSaveToPDF.FlatAppearance.BorderSize = 0;
            btnSaveToPDF.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
            btnSaveToPDF.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
            btnSaveToPDF.FlatStyle = FlatStyle.Flat;
            btnSaveToPDF.Font = new Font("Segoe UI", 11F);
            btnSaveToPDF.ForeColor = Color.White;
            btnSaveToPDF.Image = Sales.Properties.Resources.PDF;
            btnSaveToPDF.ImageAlign = ContentAlignment.MiddleLeft;
            btnSaveToPDF.Location = new Point(90, 176);
            btnSaveToPDF.Name = "btnSaveToPDF";
            btnSaveToPDF.Padding = new Padding(3);
            btnSaveToPDF.Size = new Size(300, 45);
            btnSaveToPDF.TabIndex = 8;
            btnSaveToPDF.Text = "Save to PDF";
            btnSaveToPDF.UseVisualStyleBackColor = false;
            btnSaveToPDF.Click += new EventHandler(btnSaveToPDF_Click);
            // 
            // lblDivPrintOptions
            // 
            lblDivPrintOptions.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblDivPrintOptions.BackColor = Color.FromArgb(235, 135, 65);
            lblDivPrintOptions.Location = new Point(90, 234);
            lblDivPrintOptions.Margin = new Padding(3, 10, 3, 10);
            lblDivPrintOptions.Name = "lblDivPrintOptions";
            lblDivPrintOptions.Size = new Size(300, 2);
            lblDivPrintOptions.TabIndex = 14;
            // 
            // btnEditTrans
            // 
            btnEditTrans.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnEditTrans.BackColor = Color.FromArgb(10, 75, 91);
            btnEditTrans.DialogResult = DialogResult.Cancel;
            btnEditTrans.FlatAppearance.BorderSize = 0;
            btnEditTrans.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
            btnEditTrans.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
            btnEditTrans.FlatStyle = FlatStyle.Flat;
            btnEditTrans.Font = new Font("Segoe UI", 11F);
            btnEditTrans.ForeColor = Color.White;
            btnEditTrans.Image = Sales.Properties.Resources.Edit;
            btnEditTrans.ImageAlign = ContentAlignment.MiddleLeft;
            btnEditTrans.Location = new Point(90, 249);
            btnEditTrans.Name = "btnEditTrans";
            btnEditTrans.Padding = new Padding(3);
            btnEditTrans.Size = new Size(300, 45);
            btnEditTrans.TabIndex = 13;
            btnEditTrans.Text = "Edit";
            btnEditTrans.UseVisualStyleBackColor = false;
            btnEditTrans.Click += new EventHandler(btnEditTrans_Click);
            // 
            // btnDelete
            // 
            btnDelete.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnDelete.BackColor = Color.FromArgb(10, 75, 91);
            btnDelete.DialogResult = DialogResult.Cancel;
            btnDelete.FlatAppearance.BorderSize = 0;
            btnDelete.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
            btnDelete.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
            btnDelete.FlatStyle = FlatStyle.Flat;
            btnDelete.Font = new Font("Segoe UI", 11F);
            btnDelete.ForeColor = Color.White;
            btnDelete.Image = Sales.Properties.Resources.Delete;
            btnDelete.ImageAlign = ContentAlignment.MiddleLeft;
            btnDelete.Location = new Point(90, 300);
            btnDelete.Name = "btnDelete";
            btnDelete.Padding = new Padding(3);
            btnDelete.Size = new Size(300, 45);
            btnDelete.TabIndex = 15;
            btnDelete.Text = "Delete";
            btnDelete.UseVisualStyleBackColor = false;
            btnDelete.Click += new EventHandler(btnDelete_Click);
            // 
            // btnExport
            // 
            btnExport.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnExport.BackColor = Color.FromArgb(10, 75, 91);
            btnExport.DialogResult = DialogResult.Cancel;
            btnExport.FlatAppearance.BorderSize = 0;
            btnExport.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
            btnExport.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
            btnExport.FlatStyle = FlatStyle.Flat;
            btnExport.Font = new Font("Segoe UI", 11F);
            btnExport.ForeColor = Color.White;
            btnExport.Image = (Image)resources.GetObject("btnExport.Image");
            btnExport.ImageAlign = ContentAlignment.MiddleLeft;
            btnExport.Location = new Point(90, 351);
            btnExport.Name = "btnExport";
            btnExport.Padding = new Padding(3);
            btnExport.Size = new Size(300, 45);
            btnExport.TabIndex = 16;
            btnExport.Text = "Export To";
            btnExport.UseVisualStyleBackColor = false;
            btnExport.Click += new EventHandler(btnExport_Click);
            // 
            // btnOverridePrinter
            // 
            btnOverridePrinter.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnOverridePrinter.BackColor = Color.FromArgb(10, 75, 91);
            btnOverridePrinter.DialogResult = DialogResult.Cancel;
            btnOverridePrinter.FlatAppearance.BorderSize = 0;
            btnOverridePrinter.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
            btnOverridePrinter.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
            btnOverridePrinter.FlatStyle = FlatStyle.Flat;
            btnOverridePrinter.Font = new Font("Segoe UI", 11F);
            btnOverridePrinter.ForeColor = Color.White;
            btnOverridePrinter.Image = Sales.Properties.Resources.Printer_override1;
            btnOverridePrinter.ImageAlign = ContentAlignment.MiddleLeft;
            btnOverridePrinter.Location = new Point(90, 402);
            btnOverridePrinter.Name = "btnOverridePrinter";
            btnOverridePrinter.Padding = new Padding(13, 3, 3, 3);
            btnOverridePrinter.Size = new Size(300, 45);
            btnOverridePrinter.TabIndex = 17;
            btnOverridePrinter.Text = "Override printer ";
            btnOverridePrinter.UseVisualStyleBackColor = false;
            btnOverridePrinter.Click += new EventHandler(btnOverridePrinter_Click);
            // 
            // pFlyOutEmailOptions
            // 
            pFlyOutEmailOptions.BackColor = Color.FromArgb(1, 65, 81);
            pFlyOutEmailOptions.Controls.Add(tlpEmailOptions);
            pFlyOutEmailOptions.Location = new Point(4, 5);
            pFlyOutEmailOptions.Name = "pFlyOutEmailOptions";
            pFlyOutEmailOptions.Size = new Size(485, 495);
            pFlyOutEmailOptions.TabIndex = 6;
            pFlyOutEmailOptions.Text = "EmailOptions";
            // 
            // tlpEmailOptions
            // 
            tlpEmailOptions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tlpEmailOptions.AutoScroll = true;
            tlpEmailOptions.ColumnCount = 6;
            tlpEmailOptions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpEmailOptions.ColumnStyles.Add(new ColumnStyle());
            tlpEmailOptions.ColumnStyles.Add(new ColumnStyle());
            tlpEmailOptions.ColumnStyles.Add(new ColumnStyle());
            tlpEmailOptions.ColumnStyles.Add(new ColumnStyle());
            tlpEmailOptions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpEmailOptions.Controls.Add(txtFlyOutEmailSubject, 3, 3);
            tlpEmailOptions.Controls.Add(label3, 2, 3);
            tlpEmailOptions.Controls.Add(txtFlyOutEmailMessage, 3, 4);
            tlpEmailOptions.Controls.Add(label4, 2, 4);
            tlpEmailOptions.Controls.Add(txtFlyOutEmailTo, 3, 1);
            tlpEmailOptions.Controls.Add(label2, 2, 1);
            tlpEmailOptions.Controls.Add(txtFlyOutEmailCC, 3, 2);
            tlpEmailOptions.Controls.Add(label5, 2, 2);
            tlpEmailOptions.Location = new Point(2, 7);
            tlpEmailOptions.Name = "tlpEmailOptions";
            tlpEmailOptions.RowCount = 6;
            tlpEmailOptions.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpEmailOptions.RowStyles.Add(new RowStyle());
            tlpEmailOptions.RowStyles.Add(new RowStyle());
            tlpEmailOptions.RowStyles.Add(new RowStyle());
            tlpEmailOptions.RowStyles.Add(new RowStyle());
            tlpEmailOptions.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            tlpEmailOptions.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpEmailOptions.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpEmailOptions.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpEmailOptions.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpEmailOptions.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpEmailOptions.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpEmailOptions.Size = new Size(480, 480);
            tlpEmailOptions.TabIndex = 3;
            // 
            // txtFlyOutEmailSubject
            // 
            txtFlyOutEmailSubject.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtFlyOutEmailSubject.BackColor = Color.WhiteSmoke;
            txtFlyOutEmailSubject.BorderStyle = BorderStyle.FixedSingle;
            txtFlyOutEmailSubject.Font = new Font("Segoe UI", 14F);
            txtFlyOutEmailSubject.Location = new Point(129, 89);
            txtFlyOutEmailSubject.Multiline = true;
            txtFlyOutEmailSubject.Name = "txtFlyOutEmailSubject";
            txtFlyOutEmailSubject.Size = new Size(295, 80);
            txtFlyOutEmailSubject.TabIndex = 2;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Segoe UI", 11F);
            label3.ForeColor = Color.Gainsboro;
            label3.Location = new Point(56, 89);
            label3.Margin = new Padding(3);
            label3.Name = "label3";
            label3.Size = new Size(58, 20);
            label3.TabIndex = 25;
            label3.Text = "Subject";
            label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtFlyOutEmailMessage
            // 
            txtFlyOutEmailMessage.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtFlyOutEmailMessage.BackColor = Color.WhiteSmoke;
            txtFlyOutEmailMessage.BorderStyle = BorderStyle.FixedSingle;
            txtFlyOutEmailMessage.Font = new Font("Segoe UI", 11F);
            txtFlyOutEmailMessage.Location = new Point(129, 175);
            txtFlyOutEmailMessage.Multiline = true;
            txtFlyOutEmailMessage.Name = "txtFlyOutEmailMessage";
            txtFlyOutEmailMessage.Size = new Size(295, 183);
            txtFlyOutEmailMessage.TabIndex = 3;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Segoe UI", 11F);
            label4.ForeColor = Color.Gainsboro;
            label4.Location = new Point(56, 175);
            label4.Margin = new Padding(3);
            label4.Name = "label4";
            label4.Size = new Size(67, 20);
            label4.TabIndex = 26;
            label4.Text = "Message";
            label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtFlyOutEmailTo
            // 
            txtFlyOutEmailTo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtFlyOutEmailTo.BackColor = Color.WhiteSmoke;
            txtFlyOutEmailTo.BorderStyle = BorderStyle.FixedSingle;
            txtFlyOutEmailTo.Font = new Font("Segoe UI", 11F);
            txtFlyOutEmailTo.Location = new Point(129, 23);
            txtFlyOutEmailTo.Name = "txtFlyOutEmailTo";
            txtFlyOutEmailTo.Size = new Size(295, 27);
            txtFlyOutEmailTo.TabIndex = 0;
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            label2.AutoSize = true;
            label2.Font = new Font("Segoe UI", 11F);
            label2.ForeColor = Color.Gainsboro;
            label2.Location = new Point(56, 23);
            label2.Margin = new Padding(3);
            label2.Name = "label2";
            label2.Size = new Size(26, 27);
            label2.TabIndex = 22;
            label2.Text = "To";
            label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtFlyOutEmailCC
            // 
            txtFlyOutEmailCC.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtFlyOutEmailCC.BackColor = Color.WhiteSmoke;
            txtFlyOutEmailCC.BorderStyle = BorderStyle.FixedSingle;
            txtFlyOutEmailCC.Font = new Font("Segoe UI", 11F);
            txtFlyOutEmailCC.Location = new Point(129, 56);
            txtFlyOutEmailCC.Name = "txtFlyOutEmailCC";
            txtFlyOutEmailCC.Size = new Size(295, 27);
            txtFlyOutEmailCC.TabIndex = 1;
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            label5.AutoSize = true;
            label5.Font = new Font("Segoe UI", 11F);
            label5.ForeColor = Color.Gainsboro;
            label5.Location = new Point(56, 56);
            label5.Margin = new Padding(3);
            label5.Name = "label5";
            label5.Size = new Size(27, 27);
            label5.TabIndex = 27;
            label5.Text = "CC";
            label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pFlyOutBarcodeScanner
            // 
            pFlyOutBarcodeScanner.BackColor = Color.FromArgb(1, 65, 81);
            pFlyOutBarcodeScanner.Controls.Add(tlpFlyOutBarcodeScanner);
            pFlyOutBarcodeScanner.Location = new Point(4, 5);
            pFlyOutBarcodeScanner.Name = "pFlyOutBarcodeScanner";
            pFlyOutBarcodeScanner.Size = new Size(485, 495);
            pFlyOutBarcodeScanner.TabIndex = 11;
            pFlyOutBarcodeScanner.Text = "Scanner";
            // 
            // tlpFlyOutBarcodeScanner
            // 
            tlpFlyOutBarcodeScanner.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tlpFlyOutBarcodeScanner.AutoSize = true;
            tlpFlyOutBarcodeScanner.ColumnCount = 3;
            tlpFlyOutBarcodeScanner.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpFlyOutBarcodeScanner.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 335F));
            tlpFlyOutBarcodeScanner.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpFlyOutBarcodeScanner.Controls.Add(picBarcode, 1, 1);
            tlpFlyOutBarcodeScanner.Controls.Add(lblFlyOutBarcodeMessage, 1, 2);
            tlpFlyOutBarcodeScanner.Location = new Point(0, 0);
            tlpFlyOutBarcodeScanner.Name = "tlpFlyOutBarcodeScanner";
            tlpFlyOutBarcodeScanner.RowCount = 5;
            tlpFlyOutBarcodeScanner.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpFlyOutBarcodeScanner.RowStyles.Add(new RowStyle(SizeType.Absolute, 186F));
            tlpFlyOutBarcodeScanner.RowStyles.Add(new RowStyle(SizeType.Absolute, 105F));
            tlpFlyOutBarcodeScanner.RowStyles.Add(new RowStyle(SizeType.Absolute, 123F));
            tlpFlyOutBarcodeScanner.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpFlyOutBarcodeScanner.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpFlyOutBarcodeScanner.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpFlyOutBarcodeScanner.Size = new Size(480, 464);
            tlpFlyOutBarcodeScanner.TabIndex = 1;
            // 
            // picBarcode
            // 
            picBarcode.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            picBarcode.BackgroundImageLayout = ImageLayout.None;
            picBarcode.Location = new Point(75, 23);
            picBarcode.Name = "picBarcode";
            picBarcode.Size = new Size(329, 180);
            picBarcode.TabIndex = 0;
            picBarcode.TabStop = false;
            // 
            // lblFlyOutBarcodeMessage
            // 
            lblFlyOutBarcodeMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblFlyOutBarcodeMessage.AutoSize = true;
            lblFlyOutBarcodeMessage.Font = new Font("Segoe UI", 11F);
            lblFlyOutBarcodeMessage.ForeColor = Color.Gainsboro;
            lblFlyOutBarcodeMessage.Location = new Point(75, 209);
            lblFlyOutBarcodeMessage.Margin = new Padding(3);
            lblFlyOutBarcodeMessage.Name = "lblFlyOutBarcodeMessage";
            lblFlyOutBarcodeMessage.Size = new Size(329, 99);
            lblFlyOutBarcodeMessage.TabIndex = 13;
            lblFlyOutBarcodeMessage.Text = "Hold the item 5 to 10cm away from \r\nthe webcam or built-in camera, and keep it \r\nsteady until it scans the item.";
            lblFlyOutBarcodeMessage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pFlyOutTransDetails
            // 
            pFlyOutTransDetails.BackColor = Color.FromArgb(1, 65, 81);
            pFlyOutTransDetails.Controls.Add(tlpFlyOutTransDetails);
            pFlyOutTransDetails.Location = new Point(4, 5);
            pFlyOutTransDetails.Name = "pFlyOutTransDetails";
            pFlyOutTransDetails.Size = new Size(485, 495);
            pFlyOutTransDetails.TabIndex = 12;
            pFlyOutTransDetails.Text = "Trans Info";
            // 
            // tlpFlyOutTransDetails
            // 
            tlpFlyOutTransDetails.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tlpFlyOutTransDetails.AutoScroll = true;
            tlpFlyOutTransDetails.ColumnCount = 4;
            tlpFlyOutTransDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpFlyOutTransDetails.ColumnStyles.Add(new ColumnStyle());
            tlpFlyOutTransDetails.ColumnStyles.Add(new ColumnStyle());
            tlpFlyOutTransDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpFlyOutTransDetails.Controls.Add(label13, 0, 0);
            tlpFlyOutTransDetails.Controls.Add(label11, 1, 1);
            tlpFlyOutTransDetails.Controls.Add(txtDeliveryAddress, 2, 1);
            tlpFlyOutTransDetails.Controls.Add(lblCustom1, 1, 3);
            tlpFlyOutTransDetails.Controls.Add(lblCustom2, 1, 4);
            tlpFlyOutTransDetails.Controls.Add(lblCustom3, 1, 5);
            tlpFlyOutTransDetails.Controls.Add(lblCustom4, 1, 6);
            tlpFlyOutTransDetails.Controls.Add(lblCustom5, 1, 7);
            tlpFlyOutTransDetails.Controls.Add(lblCustom6, 1, 8);
            tlpFlyOutTransDetails.Controls.Add(txtCustom1, 2, 3);
            tlpFlyOutTransDetails.Controls.Add(txtCustom2, 2, 4);
            tlpFlyOutTransDetails.Controls.Add(txtCustom3, 2, 5);
            tlpFlyOutTransDetails.Controls.Add(txtCustom4, 2, 6);
            tlpFlyOutTransDetails.Controls.Add(txtCustom5, 2, 7);
            tlpFlyOutTransDetails.Controls.Add(txtCustom6, 2, 8);
            tlpFlyOutTransDetails.Controls.Add(txtFlyOutStatementNote, 2, 10);
            tlpFlyOutTransDetails.Controls.Add(lblFlyOutStatementNote, 1, 10);
            tlpFlyOutTransDetails.Location = new Point(0, 0);
            tlpFlyOutTransDetails.Name = "tlpFlyOutTransDetails";
            tlpFlyOutTransDetails.RowCount = 12;
            tlpFlyOutTransDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpFlyOutTransDetails.RowStyles.Add(new RowStyle());
            tlpFlyOutTransDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpFlyOutTransDetails.RowStyles.Add(new RowStyle());
            tlpFlyOutTransDetails.RowStyles.Add(new RowStyle());
            tlpFlyOutTransDetails.RowStyles.Add(new RowStyle());
            tlpFlyOutTransDetails.RowStyles.Add(new RowStyle());
            tlpFlyOutTransDetails.RowStyles.Add(new RowStyle());
            tlpFlyOutTransDetails.RowStyles.Add(new RowStyle());
            tlpFlyOutTransDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpFlyOutTransDetails.RowStyles.Add(new RowStyle());
            tlpFlyOutTransDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpFlyOutTransDetails.Size = new Size(480, 480);
            tlpFlyOutTransDetails.TabIndex = 3;
            // 
            // label13
            // 
            label13.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            label13.AutoSize = true;
            label13.Font = new Font("Segoe UI", 11F);
            label13.ForeColor = Color.White;
            label13.Location = new Point(3, 3);
            label13.Margin = new Padding(3);
            label13.Name = "label13";
            label13.Padding = new Padding(0, 10, 0, 0);
            label13.Size = new Size(20, 14);
            label13.TabIndex = 46;
            label13.Text = "Delivery \r\nAddress:";
            // 
            // label11
            // 
            label11.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            label11.AutoSize = true;
            label11.Font = new Font("Segoe UI", 11F);
            label11.ForeColor = Color.Gainsboro;
            label11.Location = new Point(29, 23);
            label11.Margin = new Padding(3);
            label11.Name = "label11";
            label11.Padding = new Padding(0, 5, 0, 0);
            label11.Size = new Size(67, 85);
            label11.TabIndex = 47;
            label11.Text = "Delivery \r\nAddress";
            // 
            // txtDeliveryAddress
            // 
            txtDeliveryAddress.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            txtDeliveryAddress.BackColor = Color.WhiteSmoke;
            txtDeliveryAddress.BorderStyle = BorderStyle.FixedSingle;
            txtDeliveryAddress.Font = new Font("Segoe UI", 11F);
            txtDeliveryAddress.Location = new Point(149, 23);
            txtDeliveryAddress.Margin = new Padding(3, 3, 3, 10);
            txtDeliveryAddress.Multiline = true;
            txtDeliveryAddress.Name = "txtDeliveryAddress";
            txtDeliveryAddress.Size = new Size(261, 78);
            txtDeliveryAddress.TabIndex = 0;
            // 
            // lblCustom1
            // 
            lblCustom1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblCustom1.AutoSize = true;
            lblCustom1.Font = new Font("Segoe UI", 11F);
            lblCustom1.ForeColor = Color.Gainsboro;
            lblCustom1.Location = new Point(29, 134);
            lblCustom1.Margin = new Padding(3);
            lblCustom1.Name = "lblCustom1";
            lblCustom1.Size = new Size(71, 27);
            lblCustom1.TabIndex = 49;
            lblCustom1.Text = "Custom 1";
            lblCustom1.TextAlign = ContentAlignment.MiddleLeft;
            lblCustom1.Visible = false;
            // 
            // lblCustom2
            // 
            lblCustom2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblCustom2.AutoSize = true;
            lblCustom2.Font = new Font("Segoe UI", 11F);
            lblCustom2.ForeColor = Color.Gainsboro;
            lblCustom2.Location = new Point(29, 167);
            lblCustom2.Margin = new Padding(3);
            lblCustom2.Name = "lblCustom2";
            lblCustom2.Size = new Size(71, 27);
            lblCustom2.TabIndex = 50;
            lblCustom2.Text = "Custom 2";
            lblCustom2.TextAlign = ContentAlignment.MiddleLeft;
            lblCustom2.Visible = false;
            // 
            // lblCustom3
            // 
            lblCustom3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblCustom3.AutoSize = true;
            lblCustom3.Font = new Font("Segoe UI", 11F);
            lblCustom3.ForeColor = Color.Gainsboro;
            lblCustom3.Location = new Point(29, 200);
            lblCustom3.Margin = new Padding(3);
            lblCustom3.Name = "lblCustom3";
            lblCustom3.Size = new Size(71, 27);
            lblCustom3.TabIndex = 51;
            lblCustom3.Text = "Custom 3";
            lblCustom3.TextAlign = ContentAlignment.MiddleLeft;
            lblCustom3.Visible = false;
            // 
            // lblCustom4
            // 
            lblCustom4.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblCustom4.AutoSize = true;
            lblCustom4.Font = new Font("Segoe UI", 11F);
            lblCustom4.ForeColor = Color.Gainsboro;
            lblCustom4.Location = new Point(29, 233);
            lblCustom4.Margin = new Padding(3);
            lblCustom4.Name = "lblCustom4";
            lblCustom4.Size = new Size(71, 27);
            lblCustom4.TabIndex = 52;
            lblCustom4.Text = "Custom 4";
            lblCustom4.TextAlign = ContentAlignment.MiddleLeft;
            lblCustom4.Visible = false;
            // 
            // lblCustom5
            // 
            lblCustom5.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblCustom5.AutoSize = true;
            lblCustom5.Font = new Font("Segoe UI", 11F);
            lblCustom5.ForeColor = Color.Gainsboro;
            lblCustom5.Location = new Point(29, 266);
            lblCustom5.Margin = new Padding(3);
            lblCustom5.Name = "lblCustom5";
            lblCustom5.Size = new Size(71, 27);
            lblCustom5.TabIndex = 53;
            lblCustom5.Text = "Custom 5";
            lblCustom5.TextAlign = ContentAlignment.MiddleLeft;
            lblCustom5.Visible = false;
            // 
            // lblCustom6
            // 
            lblCustom6.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblCustom6.AutoSize = true;
            lblCustom6.Font = new Font("Segoe UI", 11F);
            lblCustom6.ForeColor = Color.Gainsboro;
            lblCustom6.Location = new Point(29, 299);
            lblCustom6.Margin = new Padding(3);
            lblCustom6.Name = "lblCustom6";
            lblCustom6.Size = new Size(71, 27);
            lblCustom6.TabIndex = 54;
            lblCustom6.Text = "Custom 6";
            lblCustom6.TextAlign = ContentAlignment.MiddleLeft;
            lblCustom6.Visible = false;
            // 
            // txtCustom1
            // 
            txtCustom1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            txtCustom1.BackColor = Color.WhiteSmoke;
            txtCustom1.BorderStyle = BorderStyle.FixedSingle;
            txtCustom1.Font = new Font("Segoe UI", 11F);
            txtCustom1.Location = new Point(149, 134);
            txtCustom1.Name = "txtCustom1";
            txtCustom1.Size = new Size(199, 27);
            txtCustom1.TabIndex = 1;
            txtCustom1.Visible = false;
            // 
            // txtCustom2
            // 
            txtCustom2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            txtCustom2.BackColor = Color.WhiteSmoke;
            txtCustom2.BorderStyle = BorderStyle.FixedSingle;
            txtCustom2.Font = new Font("Segoe UI", 11F);
            txtCustom2.Location = new Point(149, 167);
            txtCustom2.Name = "txtCustom2";
            txtCustom2.Size = new Size(199, 27);
            txtCustom2.TabIndex = 2;
            txtCustom2.Visible = false;
            // 
            // txtCustom3
            // 
            txtCustom3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            txtCustom3.BackColor = Color.WhiteSmoke;
            txtCustom3.BorderStyle = BorderStyle.FixedSingle;
            txtCustom3.Font = new Font("Segoe UI", 11F);
            txtCustom3.Location = new Point(149, 200);
            txtCustom3.Name = "txtCustom3";
            txtCustom3.Size = new Size(199, 27);
            txtCustom3.TabIndex = 3;
            txtCustom3.Visible = false;
            // 
            // txtCustom4
            // 
            txtCustom4.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            txtCustom4.BackColor = Color.WhiteSmoke;
            txtCustom4.BorderStyle = BorderStyle.FixedSingle;
            txtCustom4.Font = new Font("Segoe UI", 11F);
            txtCustom4.Location = new Point(149, 233);
            txtCustom4.Name = "txtCustom4";
            txtCustom4.Size = new Size(199, 27);
            txtCustom4.TabIndex = 4;
            txtCustom4.Visible = false;
            // 
            // txtCustom5
            // 
            txtCustom5.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            txtCustom5.BackColor = Color.WhiteSmoke;
            txtCustom5.BorderStyle = BorderStyle.FixedSingle;
            txtCustom5.Font = new Font("Segoe UI", 11F);
            txtCustom5.Location = new Point(149, 266);
            txtCustom5.Name = "txtCustom5";
            txtCustom5.Size = new Size(199, 27);
            txtCustom5.TabIndex = 5;
            txtCustom5.Visible = false;
            // 
            // txtCustom6
            // 
            txtCustom6.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            txtCustom6.BackColor = Color.WhiteSmoke;
            txtCustom6.BorderStyle = BorderStyle.FixedSingle;
            txtCustom6.Font = new Font("Segoe UI", 11F);
            txtCustom6.Location = new Point(149, 299);
            txtCustom6.Name = "txtCustom6";
            txtCustom6.Size = new Size(199, 27);
            txtCustom6.TabIndex = 6;
            txtCustom6.Visible = false;
            // 
            // txtFlyOutStatementNote
            // 
            txtFlyOutStatementNote.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            txtFlyOutStatementNote.BackColor = Color.WhiteSmoke;
            txtFlyOutStatementNote.BorderStyle = BorderStyle.FixedSingle;
            txtFlyOutStatementNote.Font = new Font("Segoe UI", 11F);
            txtFlyOutStatementNote.Location = new Point(149, 352);
            txtFlyOutStatementNote.Name = "txtFlyOutStatementNote";
            txtFlyOutStatementNote.Size = new Size(302, 27);
            txtFlyOutStatementNote.TabIndex = 7;
            // 
            // lblFlyOutStatementNote
            // 
            lblFlyOutStatementNote.AutoSize = true;
            lblFlyOutStatementNote.Font = new Font("Segoe UI", 11F);
            lblFlyOutStatementNote.ForeColor = Color.Gainsboro;
            lblFlyOutStatementNote.Location = new Point(29, 352);
            lblFlyOutStatementNote.Margin = new Padding(3);
            lblFlyOutStatementNote.Name = "lblFlyOutStatementNote";
            lblFlyOutStatementNote.Size = new Size(114, 20);
            lblFlyOutStatementNote.TabIndex = 62;
            lblFlyOutStatementNote.Text = "Statement Note";
            lblFlyOutStatementNote.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pFlyOutPrinterOverride
            // 
            pFlyOutPrinterOverride.BackColor = Color.FromArgb(1, 65, 81);
            pFlyOutPrinterOverride.Controls.Add(tlpFlyOutPrinterOverride);
            pFlyOutPrinterOverride.Location = new Point(4, 5);
            pFlyOutPrinterOverride.Name = "pFlyOutPrinterOverride";
            pFlyOutPrinterOverride.Size = new Size(485, 495);
            pFlyOutPrinterOverride.TabIndex = 13;
            pFlyOutPrinterOverride.Text = "Printer Override";
            // 
            // tlpFlyOutPrinterOverride
            // 
            tlpFlyOutPrinterOverride.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tlpFlyOutPrinterOverride.AutoSize = true;
            tlpFlyOutPrinterOverride.ColumnCount = 4;
            tlpFlyOutPrinterOverride.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            tlpFlyOutPrinterOverride.ColumnStyles.Add(new ColumnStyle());
            tlpFlyOutPrinterOverride.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 90F));
            tlpFlyOutPrinterOverride.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            tlpFlyOutPrinterOverride.Controls.Add(label15, 1, 1);
            tlpFlyOutPrinterOverride.Controls.Add(label18, 1, 2);
            tlpFlyOutPrinterOverride.Controls.Add(btnPrinterOverride_Printer, 2, 1);
            tlpFlyOutPrinterOverride.Controls.Add(label14, 0, 4);
            tlpFlyOutPrinterOverride.Controls.Add(btnPrinterOverride_Size, 2, 2);
            tlpFlyOutPrinterOverride.Controls.Add(btnPrinterOverride_Reset, 2, 3);
            tlpFlyOutPrinterOverride.Controls.Add(label6, 2, 4);
            tlpFlyOutPrinterOverride.Location = new Point(0, 0);
            tlpFlyOutPrinterOverride.Name = "tlpFlyOutPrinterOverride";
            tlpFlyOutPrinterOverride.RowCount = 6;
            tlpFlyOutPrinterOverride.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tlpFlyOutPrinterOverride.RowStyles.Add(new RowStyle());
            tlpFlyOutPrinterOverride.RowStyles.Add(new RowStyle());
            tlpFlyOutPrinterOverride.RowStyles.Add(new RowStyle());
            tlpFlyOutPrinterOverride.RowStyles.Add(new RowStyle());
            tlpFlyOutPrinterOverride.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpFlyOutPrinterOverride.Size = new Size(480, 456);
            tlpFlyOutPrinterOverride.TabIndex = 1;
            // 
            // label15
            // 
            label15.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            label15.AutoSize = true;
            label15.Font = new Font("Segoe UI", 11F);
            label15.ForeColor = Color.Gainsboro;
            label15.Location = new Point(22, 43);
            label15.Margin = new Padding(3, 3, 10, 3);
            label15.Name = "label15";
            label15.Size = new Size(60, 45);
            label15.TabIndex = 13;
            label15.Text = "Print To";
            label15.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            label18.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            label18.AutoSize = true;
            label18.Font = new Font("Segoe UI", 11F);
            label18.ForeColor = Color.Gainsboro;
            label18.Location = new Point(22, 94);
            label18.Margin = new Padding(3, 3, 10, 3);
            label18.Name = "label18";
            label18.Size = new Size(73, 45);
            label18.TabIndex = 15;
            label18.Text = "Page Size";
            label18.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnPrinterOverride_Printer
            // 
            btnPrinterOverride_Printer.AutoSize = true;
            btnPrinterOverride_Printer.BackColor = Color.FromArgb(1, 65, 81);
            btnPrinterOverride_Printer.FlatAppearance.BorderColor = Color.Silver;
            btnPrinterOverride_Printer.FlatAppearance.BorderSize = 2;
            btnPrinterOverride_Printer.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
            btnPrinterOverride_Printer.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
            btnPrinterOverride_Printer.FlatStyle = FlatStyle.Flat;
            btnPrinterOverride_Printer.Font = new Font("Segoe UI", 11F);
            btnPrinterOverride_Printer.ForeColor = Color.White;
            btnPrinterOverride_Printer.Image = (Image)resources.GetObject("btnPrinterOverride_Printer.Image");
            btnPrinterOverride_Printer.ImageAlign = ContentAlignment.MiddleRight;
            btnPrinterOverride_Printer.Location = new Point(108, 43);
            btnPrinterOverride_Printer.Name = "btnPrinterOverride_Printer";
            btnPrinterOverride_Printer.Size = new Size(282, 45);
            btnPrinterOverride_Printer.TabIndex = 0;
            btnPrinterOverride_Printer.TextAlign = ContentAlignment.MiddleLeft;
            btnPrinterOverride_Printer.TextImageRelation = TextImageRelation.TextBeforeImage;
            btnPrinterOverride_Printer.UseVisualStyleBackColor = false;
            btnPrinterOverride_Printer.Click += new EventHandler(btnPrinterOverride_Printer_Click);
            // 
            // label14
            // 
            label14.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label14.AutoSize = true;
            label14.Font = new Font("Segoe UI", 9F);
            label14.ForeColor = Color.Silver;
            label14.Location = new Point(3, 210);
            label14.Margin = new Padding(3, 10, 3, 5);
            label14.Name = "label14";
            label14.Size = new Size(13, 135);
            label14.TabIndex = 47;
            // 
            // btnPrinterOverride_Size
            // 
            btnPrinterOverride_Size.AutoSize = true;
            btnPrinterOverride_Size.BackColor = Color.FromArgb(1, 65, 81);
            btnPrinterOverride_Size.FlatAppearance.BorderColor = Color.Silver;
            btnPrinterOverride_Size.FlatAppearance.BorderSize = 2;
            btnPrinterOverride_Size.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
            btnPrinterOverride_Size.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
            btnPrinterOverride_Size.FlatStyle = FlatStyle.Flat;
            btnPrinterOverride_Size.Font = new Font("Segoe UI", 11F);
            btnPrinterOverride_Size.ForeColor = Color.White;
            btnPrinterOverride_Size.Image = (Image)resources.GetObject("btnPrinterOverride_Size.Image");
            btnPrinterOverride_Size.ImageAlign = ContentAlignment.MiddleRight;
            btnPrinterOverride_Size.Location = new Point(108, 94);
            btnPrinterOverride_Size.Name = "btnPrinterOverride_Size";
            btnPrinterOverride_Size.Size = new Size(140, 45);
            btnPrinterOverride_Size.TabIndex = 1;
            btnPrinterOverride_Size.TextAlign = ContentAlignment.MiddleLeft;
            btnPrinterOverride_Size.TextImageRelation = TextImageRelation.TextBeforeImage;
            btnPrinterOverride_Size.UseVisualStyleBackColor = false;
            btnPrinterOverride_Size.Click += new EventHandler(btnPrinterOverride_Size_Click);
            // 
            // btnPrinterOverride_Reset
            // 
            btnPrinterOverride_Reset.BackColor = Color.FromArgb(10, 75, 91);
            btnPrinterOverride_Reset.FlatAppearance.BorderColor = Color.Silver;
            btnPrinterOverride_Reset.FlatAppearance.BorderSize = 0;
            btnPrinterOverride_Reset.FlatAppearance.MouseDownBackColor = Color.FromArgb(235, 135, 65);
            btnPrinterOverride_Reset.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 160, 144);
            btnPrinterOverride_Reset.FlatStyle = FlatStyle.Flat;
            btnPrinterOverride_Reset.Font = new Font("Segoe UI", 11F);
            btnPrinterOverride_Reset.ForeColor = Color.White;
            btnPrinterOverride_Reset.Location = new Point(108, 152);
            btnPrinterOverride_Reset.Margin = new Padding(3, 10, 3, 3);
            btnPrinterOverride_Reset.Name = "btnPrinterOverride_Reset";
            btnPrinterOverride_Reset.Size = new Size(140, 45);
            btnPrinterOverride_Reset.TabIndex = 48;
            btnPrinterOverride_Reset.Text = "Reset";
            btnPrinterOverride_Reset.UseVisualStyleBackColor = false;
            btnPrinterOverride_Reset.Click += new EventHandler(btnPrinterOverride_Reset_Click);
            // 
            // label6
            // 
            label6.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label6.AutoSize = true;
            label6.Font = new Font("Segoe UI", 9F);
            label6.ForeColor = Color.Silver;
            label6.Location = new Point(108, 210);
            label6.Margin = new Padding(3, 10, 3, 5);
            label6.Name = "label6";
            label6.Size = new Size(348, 135);
            label6.TabIndex = 49;
            label6.Text = resources.GetString("label6.Text");
            // 
            // pFlyOutJournal
            // 
            pFlyOutJournal.BackColor = Color.FromArgb(1, 65, 81);
            pFlyOutJournal.Controls.Add(tlpFlyOutJournal);
            pFlyOutJournal.Location = new Point(4, 5);
            pFlyOutJournal.Name = "pFlyOutJournal";
            pFlyOutJournal.Size = new Size(485, 495);
            pFlyOutJournal.TabIndex = 14;
            pFlyOutJournal.Text = "Journals";
            // 
            // tlpFlyOutJournal
            // 
            tlpFlyOutJournal.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tlpFlyOutJournal.ColumnCount = 5;
            tlpFlyOutJournal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 43.58974F));
            tlpFlyOutJournal.ColumnStyles.Add(new ColumnStyle());
            tlpFlyOutJournal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 155F));
            tlpFlyOutJournal.ColumnStyles.Add(new ColumnStyle());
            tlpFlyOutJournal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 56.41026F));
            tlpFlyOutJournal.Controls.Add(label21, 1, 1);
            tlpFlyOutJournal.Controls.Add(label22, 1, 2);
            tlpFlyOutJournal.Controls.Add(label27, 1, 3);
            tlpFlyOutJournal.Controls.Add(lblJNLCurrentTotDue, 3, 5);
            tlpFlyOutJournal.Controls.Add(lblJNLTotDueAfter, 3, 6);
            tlpFlyOutJournal.Controls.Add(txtJNLAmount, 2, 1);
            tlpFlyOutJournal.Controls.Add(txtJNLStatementNote, 2, 3);
            tlpFlyOutJournal.Controls.Add(label28, 2, 5);
            tlpFlyOutJournal.Controls.Add(label29, 2, 6);
            tlpFlyOutJournal.Controls.Add(txtJNLReason, 2, 2);
            tlpFlyOutJournal.Location = new Point(0, 0);
            tlpFlyOutJournal.Name = "tlpFlyOutJournal";
            tlpFlyOutJournal.RowCount = 11;
            tlpFlyOutJournal.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpFlyOutJournal.RowStyles.Add(new RowStyle());
            tlpFlyOutJournal.RowStyles.Add(new RowStyle());
            tlpFlyOutJournal.RowStyles.Add(new RowStyle());
            tlpFlyOutJournal.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tlpFlyOutJournal.RowStyles.Add(new RowStyle());
            tlpFlyOutJournal.RowStyles.Add(new RowStyle());
            tlpFlyOutJournal.RowStyles.Add(new RowStyle(SizeType.Absolute, 37F));
            tlpFlyOutJournal.RowStyles.Add(new RowStyle(SizeType.Absolute, 41F));
            tlpFlyOutJournal.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tlpFlyOutJournal.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            tlpFlyOutJournal.Size = new Size(480, 480);
            tlpFlyOutJournal.TabIndex = 3;
            // 
            // label21
            // 
            label21.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label21.AutoSize = true;
            label21.Font = new Font("Segoe UI", 11F);
            label21.ForeColor = Color.Gainsboro;
            label21.Location = new Point(38, 23);
            label21.Margin = new Padding(3);
            label21.Name = "label21";
            label21.Size = new Size(114, 29);
            label21.TabIndex = 1;
            label21.Text = "Amount";
            label21.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label22
            // 
            label22.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label22.AutoSize = true;
            label22.Font = new Font("Segoe UI", 11F);
            label22.ForeColor = Color.Gainsboro;
            label22.Location = new Point(38, 58);
            label22.Margin = new Padding(3);
            label22.Name = "label22";
            label22.Size = new Size(114, 34);
            label22.TabIndex = 2;
            label22.Text = "Reason";
            label22.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label27
            // 
            label27.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label27.AutoSize = true;
            label27.Font = new Font("Segoe UI", 11F);
            label27.ForeColor = Color.Gainsboro;
            label27.Location = new Point(38, 98);
            label27.Margin = new Padding(3);
            label27.Name = "label27";
            label27.Size = new Size(114, 34);
            label27.TabIndex = 36;
            label27.Text = "Statement Note";
            label27.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblJNLCurrentTotDue
            // 
            lblJNLCurrentTotDue.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblJNLCurrentTotDue.AutoSize = true;
            lblJNLCurrentTotDue.Font = new Font("Segoe UI", 11F);
            lblJNLCurrentTotDue.ForeColor = Color.White;
            lblJNLCurrentTotDue.Location = new Point(313, 164);
            lblJNLCurrentTotDue.Margin = new Padding(3);
            lblJNLCurrentTotDue.Name = "lblJNLCurrentTotDue";
            lblJNLCurrentTotDue.Size = new Size(118, 20);
            lblJNLCurrentTotDue.TabIndex = 40;
            lblJNLCurrentTotDue.Text = "0.00";
            lblJNLCurrentTotDue.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblJNLTotDueAfter
            // 
            lblJNLTotDueAfter.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblJNLTotDueAfter.AutoSize = true;
            lblJNLTotDueAfter.Font = new Font("Segoe UI", 11F);
            lblJNLTotDueAfter.ForeColor = Color.White;
            lblJNLTotDueAfter.Location = new Point(313, 190);
            lblJNLTotDueAfter.Margin = new Padding(3);
            lblJNLTotDueAfter.Name = "lblJNLTotDueAfter";
            lblJNLTotDueAfter.Size = new Size(118, 20);
            lblJNLTotDueAfter.TabIndex = 41;
            lblJNLTotDueAfter.Text = "0.00";
            lblJNLTotDueAfter.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtJNLAmount
            // 
            txtJNLAmount.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            txtJNLAmount.BackColor = Color.WhiteSmoke;
            txtJNLAmount.BorderStyle = BorderStyle.FixedSingle;
            tlpFlyOutJournal.SetColumnSpan(txtJNLAmount, 2);
            txtJNLAmount.Font = new Font("Segoe UI", 11F);
            txtJNLAmount.Location = new Point(158, 23);
            txtJNLAmount.Margin = new Padding(3, 3, 3, 5);
            txtJNLAmount.Name = "txtJNLAmount";
            txtJNLAmount.Size = new Size(196, 27);
            txtJNLAmount.TabIndex = 0;
            txtJNLAmount.TextAlign = HorizontalAlignment.Right;
            txtJNLAmount.KeyPress += new KeyPressEventHandler(txtJNLAmount_KeyPress);
            txtJNLAmount.Leave += new EventHandler(txtJNLAmount_Leave);
            // 
            // txtJNLStatementNote
            // 
            txtJNLStatementNote.Anchor = AnchorStyles.Left;
            txtJNLStatementNote.BackColor = Color.WhiteSmoke;
            txtJNLStatementNote.BorderStyle = BorderStyle.FixedSingle;
            tlpFlyOutJournal.SetColumnSpan(txtJNLStatementNote, 2);
            txtJNLStatementNote.Font = new Font("Segoe UI", 11F);
            txtJNLStatementNote.Location = new Point(158, 98);
            txtJNLStatementNote.Margin = new Padding(3, 3, 3, 10);
            txtJNLStatementNote.Name = "txtJNLStatementNote";
            txtJNLStatementNote.Size = new Size(273, 27);
            txtJNLStatementNote.TabIndex = 2;
            // 
            // label28
            // 
            label28.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label28.AutoSize = true;
            label28.Font = new Font("Segoe UI", 11F);
            label28.ForeColor = Color.Gainsboro;
            label28.Location = new Point(158, 164);
            label28.Margin = new Padding(3);
            label28.Name = "label28";
            label28.Size = new Size(149, 20);
            label28.TabIndex = 38;
            label28.Text = "Current Total Due";
            label28.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label29
            // 
            label29.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label29.AutoSize = true;
            label29.Font = new Font("Segoe UI", 11F);
            label29.ForeColor = Color.Gainsboro;
            label29.Location = new Point(158, 190);
            label29.Margin = new Padding(3);
            label29.Name = "label29";
            label29.Size = new Size(149, 20);
            label29.TabIndex = 39;
            label29.Text = "Total Due after JNL";
            label29.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtJNLReason
            // 
            txtJNLReason.Anchor = AnchorStyles.Left;
            txtJNLReason.BackColor = Color.WhiteSmoke;
            txtJNLReason.BorderStyle = BorderStyle.FixedSingle;
            tlpFlyOutJournal.SetColumnSpan(txtJNLReason, 2);
            txtJNLReason.Font = new Font("Segoe UI", 11F);
            txtJNLReason.Location = new Point(158, 58);
            txtJNLReason.Margin = new Padding(3, 3, 3, 10);
            txtJNLReason.Name = "txtJNLReason";
            txtJNLReason.Size = new Size(273, 27);
            txtJNLReason.TabIndex = 1;
            // 
            // pFlyOutPassword
            // 
            pFlyOutPassword.BackColor = Color.FromArgb(1, 65, 81);
            pFlyOutPassword.Controls.Add(tlpFlyoutPassword);
            pFlyOutPassword.Location = new Point(4, 5);
            pFlyOutPassword.Name = "pFlyOutPassword";
            pFlyOutPassword.Size = new Size(485, 495);
            pFlyOutPassword.TabIndex = 17;
            pFlyOutPassword.Text = "tabPage1";
            // 
            // tlpFlyoutPassword
            // 
            tlpFlyoutPassword.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tlpFlyoutPassword.ColumnCount = 3;
            tlpFlyoutPassword.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpFlyoutPassword.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 328F));
            tlpFlyoutPassword.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpFlyoutPassword.Controls.Add(lblPasswordError, 1, 2);
            tlpFlyoutPassword.Controls.Add(txtPassword, 1, 1);
            tlpFlyoutPassword.Location = new Point(0, 0);
            tlpFlyoutPassword.Name = "tlpFlyoutPassword";
            tlpFlyoutPassword.RowCount = 3;
            tlpFlyoutPassword.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpFlyoutPassword.RowStyles.Add(new RowStyle());
            tlpFlyoutPassword.RowStyles.Add(new RowStyle());
            tlpFlyoutPassword.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpFlyoutPassword.Size = new Size(464, 472);
            tlpFlyoutPassword.TabIndex = 1;
            // 
            // lblPasswordError
            // 
            lblPasswordError.AutoSize = true;
            lblPasswordError.Font = new Font("Segoe UI", 11.25F);
            lblPasswordError.ForeColor = Color.FromArgb(255, 119, 40);
            lblPasswordError.Location = new Point(71, 53);
            lblPasswordError.Name = "lblPasswordError";
            lblPasswordError.Size = new Size(112, 20);
            lblPasswordError.TabIndex = 50;
            lblPasswordError.Text = "Error Message...";
            lblPasswordError.Visible = false;
            // 
            // txtPassword
            // 
            txtPassword.Anchor = AnchorStyles.Left;
            txtPassword.BorderStyle = BorderStyle.FixedSingle;
            txtPassword.Font = new Font("Segoe UI", 11F);
            txtPassword.Location = new Point(71, 23);
            txtPassword.Name = "txtPassword";
            txtPassword.Size = new Size(244, 27);
            txtPassword.TabIndex = 49;
            txtPassword.UseSystemPasswordChar = true;
            // 
            // pFlyoutTransConfirm
            // 
            pFlyoutTransConfirm.BackColor = Color.FromArgb(1, 65, 81);
            pFlyoutTransConfirm.Controls.Add(tlpTransConfirm);
            pFlyoutTransConfirm.Location = new Point(4, 5);
            pFlyoutTransConfirm.Name = "pFlyoutTransConfirm";
            pFlyoutTransConfirm.Size = new Size(485, 495);
            pFlyoutTransConfirm.TabIndex = 18;
            pFlyoutTransConfirm.Text = "tabPage1";
            // 
            // tlpTransConfirm
            // 
            tlpTransConfirm.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tlpTransConfirm.AutoScroll = true;
            tlpTransConfirm.ColumnCount = 3;
            tlpTransConfirm.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tlpTransConfirm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpTransConfirm.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tlpTransConfirm.Controls.Add(lblTransTotal, 1, 1);
            tlpTransConfirm.Location = new Point(0, 0);
            tlpTransConfirm.Name = "tlpTransConfirm";
            tlpTransConfirm.RowCount = 3;
            tlpTransConfirm.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpTransConfirm.RowStyles.Add(new RowStyle());
            tlpTransConfirm.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpTransConfirm.Size = new Size(466, 480);
            tlpTransConfirm.TabIndex = 3;
            // 
            // lblTransTotal
            // 
            lblTransTotal.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblTransTotal.AutoSize = true;
            lblTransTotal.Font = new Font("Segoe UI Semilight", 20F);
            lblTransTotal.ForeColor = Color.White;
            lblTransTotal.Location = new Point(23, 23);
            lblTransTotal.Margin = new Padding(3);
            lblTransTotal.Name = "lblTransTotal";
            lblTransTotal.Size = new Size(420, 37);
            lblTransTotal.TabIndex = 42;
            lblTransTotal.Text = "Amount due";
            lblTransTotal.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pFlyoutExport
            // 
            pFlyoutExport.BackColor = Color.FromArgb(1, 65, 81);
            pFlyoutExport.Controls.Add(tlpExportTo);
            pFlyoutExport.Location = new Point(4, 5);
            pFlyoutExport.Name = "pFlyoutExport";
            pFlyoutExport.Size = new Size(485, 495);
            pFlyoutExport.TabIndex = 19;
            pFlyoutExport.Text = "tabPage1";
            // 
            // tlpExportTo
            // 
            tlpExportTo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tlpExportTo.ColumnCount = 3;
            tlpExportTo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpExportTo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 306F));
            tlpExportTo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpExportTo.Controls.Add(btnExport_CashInvoice, 1, 1);
            tlpExportTo.Controls.Add(btnExport_AccInvoice, 1, 2);
            tlpExportTo.Controls.Add(btnExport_Quotation, 1, 3);
            tlpExportTo.Controls.Add(btnExport_Proforma, 1, 4);
            tlpExportTo.Location = new Point(0, 0);
            tlpExportTo.Name = "tlpExportTo";
            tlpExportTo.RowCount = 6;
            tlpExportTo.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpExportTo.RowStyles.Add(new RowStyle());
            tlpExportTo.RowStyles.Add(new RowStyle());
            tlpExportTo.RowStyles.Add(new RowStyle());
            tlpExportTo.RowStyles.Add(new RowStyle());
            tlpExportTo.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpExportTo.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpExportTo.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpExportTo.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpExportTo.Size = new Size(480, 448);
            tlpExportTo.TabIndex = 1;
            // 
            // btnExport_CashInvoice
            // 
            btnExport_CashInvoice.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnExport_CashInvoice.AutoSize = true;
            btnExport_CashInvoice.BackColor = Color.FromArgb(10, 75, 91);
            btnExport_CashInvoice.DialogResult = DialogResult.Cancel;
            btnExport_CashInvoice.FlatAppearance.BorderSize = 0;
            btnExport_CashInvoice.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
            btnExport_CashInvoice.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
            btnExport_CashInvoice.FlatStyle = FlatStyle.Flat;
            btnExport_CashInvoice.Font = new Font("Segoe UI", 11F);
            btnExport_CashInvoice.ForeColor = Color.White;
            btnExport_CashInvoice.ImageAlign = ContentAlignment.MiddleLeft;
            btnExport_CashInvoice.Location = new Point(90, 25);
            btnExport_CashInvoice.Margin = new Padding(3, 5, 3, 5);
            btnExport_CashInvoice.Name = "btnExport_CashInvoice";
            btnExport_CashInvoice.Padding = new Padding(3);
            btnExport_CashInvoice.Size = new Size(300, 45);
            btnExport_CashInvoice.TabIndex = 5;
            btnExport_CashInvoice.Text = "Cash Invoice";
            btnExport_CashInvoice.UseVisualStyleBackColor = false;
            btnExport_CashInvoice.Click += new EventHandler(btnExport_CashInvoice_Click);
            // 
            // btnExport_AccInvoice
            // 
            btnExport_AccInvoice.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnExport_AccInvoice.AutoSize = true;
            btnExport_AccInvoice.BackColor = Color.FromArgb(10, 75, 91);
            btnExport_AccInvoice.DialogResult = DialogResult.Cancel;
            btnExport_AccInvoice.FlatAppearance.BorderSize = 0;
            btnExport_AccInvoice.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
            btnExport_AccInvoice.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
            btnExport_AccInvoice.FlatStyle = FlatStyle.Flat;
            btnExport_AccInvoice.Font = new Font("Segoe UI", 11F);
            btnExport_AccInvoice.ForeColor = Color.White;
            btnExport_AccInvoice.ImageAlign = ContentAlignment.MiddleLeft;
            btnExport_AccInvoice.Location = new Point(90, 80);
            btnExport_AccInvoice.Margin = new Padding(3, 5, 3, 5);
            btnExport_AccInvoice.Name = "btnExport_AccInvoice";
            btnExport_AccInvoice.Padding = new Padding(3);
            btnExport_AccInvoice.Size = new Size(300, 45);
            btnExport_AccInvoice.TabIndex = 6;
            btnExport_AccInvoice.Text = "Account Invoice";
            btnExport_AccInvoice.UseVisualStyleBackColor = false;
            btnExport_AccInvoice.Click += new EventHandler(btnExport_AccInvoice_Click);
            // 
            // btnExport_Quotation
            // 
            btnExport_Quotation.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnExport_Quotation.AutoSize = true;
            btnExport_Quotation.BackColor = Color.FromArgb(10, 75, 91);
            btnExport_Quotation.DialogResult = DialogResult.Cancel;
            btnExport_Quotation.FlatAppearance.BorderSize = 0;
            btnExport_Quotation.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
            btnExport_Quotation.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
            btnExport_Quotation.FlatStyle = FlatStyle.Flat;
            btnExport_Quotation.Font = new Font("Segoe UI", 11F);
            btnExport_Quotation.ForeColor = Color.White;
            btnExport_Quotation.ImageAlign = ContentAlignment.MiddleLeft;
            btnExport_Quotation.Location = new Point(90, 135);
            btnExport_Quotation.Margin = new Padding(3, 5, 3, 5);
            btnExport_Quotation.Name = "btnExport_Quotation";
            btnExport_Quotation.Padding = new Padding(3);
            btnExport_Quotation.Size = new Size(300, 45);
            btnExport_Quotation.TabIndex = 7;
            btnExport_Quotation.Text = "Quotation";
            btnExport_Quotation.UseVisualStyleBackColor = false;
            btnExport_Quotation.Click += new EventHandler(btnExport_Quotation_Click);
            // 
            // btnExport_Proforma
            // 
            btnExport_Proforma.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnExport_Proforma.AutoSize = true;
            btnExport_Proforma.BackColor = Color.FromArgb(10, 75, 91);
            btnExport_Proforma.DialogResult = DialogResult.Cancel;
            btnExport_Proforma.FlatAppearance.BorderSize = 0;
            btnExport_Proforma.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
            btnExport_Proforma.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
            btnExport_Proforma.FlatStyle = FlatStyle.Flat;
            btnExport_Proforma.Font = new Font("Segoe UI", 11F);
            btnExport_Proforma.ForeColor = Color.White;
            btnExport_Proforma.ImageAlign = ContentAlignment.MiddleLeft;
            btnExport_Proforma.Location = new Point(90, 190);
            btnExport_Proforma.Margin = new Padding(3, 5, 3, 5);
            btnExport_Proforma.Name = "btnExport_Proforma";
            btnExport_Proforma.Padding = new Padding(3);
            btnExport_Proforma.Size = new Size(300, 45);
            btnExport_Proforma.TabIndex = 8;
            btnExport_Proforma.Text = "Proforma Invoice";
            btnExport_Proforma.UseVisualStyleBackColor = false;
            btnExport_Proforma.Click += new EventHandler(btnExport_Proforma_Click);
            // 
            // pDiscount
            // 
            pDiscount.BackColor = Color.FromArgb(1, 65, 81);
            pDiscount.Controls.Add(tlpDiscount);
            pDiscount.Font = new Font("Segoe UI", 11F);
            pDiscount.Location = new Point(4, 5);
            pDiscount.Name = "pDiscount";
            pDiscount.Size = new Size(485, 495);
            pDiscount.TabIndex = 20;
            pDiscount.Text = "Discount";
            // 
            // tlpDiscount
            // 
            tlpDiscount.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tlpDiscount.ColumnCount = 4;
            tlpDiscount.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tlpDiscount.ColumnStyles.Add(new ColumnStyle());
            tlpDiscount.ColumnStyles.Add(new ColumnStyle());
            tlpDiscount.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 66.66666F));
            tlpDiscount.Controls.Add(label9, 1, 1);
            tlpDiscount.Controls.Add(txtDiscount, 2, 1);
            tlpDiscount.Controls.Add(label32, 1, 3);
            tlpDiscount.Controls.Add(label33, 1, 4);
            tlpDiscount.Controls.Add(label10, 3, 1);
            tlpDiscount.Location = new Point(0, 0);
            tlpDiscount.Name = "tlpDiscount";
            tlpDiscount.RowCount = 6;
            tlpDiscount.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpDiscount.RowStyles.Add(new RowStyle());
            tlpDiscount.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tlpDiscount.RowStyles.Add(new RowStyle());
            tlpDiscount.RowStyles.Add(new RowStyle());
            tlpDiscount.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            tlpDiscount.Size = new Size(480, 480);
            tlpDiscount.TabIndex = 4;
            // 
            // label9
            // 
            label9.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label9.AutoSize = true;
            label9.Font = new Font("Segoe UI", 11F);
            label9.ForeColor = Color.Gainsboro;
            label9.Location = new Point(114, 23);
            label9.Margin = new Padding(3, 3, 10, 3);
            label9.Name = "label9";
            label9.Size = new Size(67, 29);
            label9.TabIndex = 1;
            label9.Text = "Discount";
            label9.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtDiscount
            // 
            txtDiscount.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            txtDiscount.BackColor = Color.WhiteSmoke;
            txtDiscount.BorderStyle = BorderStyle.FixedSingle;
            txtDiscount.Font = new Font("Segoe UI", 11F);
            txtDiscount.Location = new Point(194, 23);
            txtDiscount.Margin = new Padding(3, 3, 3, 5);
            txtDiscount.Name = "txtDiscount";
            txtDiscount.Size = new Size(59, 27);
            txtDiscount.TabIndex = 0;
            txtDiscount.TextAlign = HorizontalAlignment.Right;
            txtDiscount.Enter += new EventHandler(txtDiscount_Enter);
            txtDiscount.KeyPress += new KeyPressEventHandler(txtDiscount_KeyPress);
            txtDiscount.Leave += new EventHandler(txtDiscount_Leave);
            // 
            // label32
            // 
            label32.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label32.AutoSize = true;
            label32.Font = new Font("Segoe UI", 9F);
            label32.ForeColor = Color.Gainsboro;
            label32.Location = new Point(114, 84);
            label32.Margin = new Padding(3);
            label32.Name = "label32";
            label32.Size = new Size(74, 15);
            label32.TabIndex = 38;
            label32.Text = "Note:";
            label32.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label33
            // 
            label33.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label33.AutoSize = true;
            tlpDiscount.SetColumnSpan(label33, 3);
            label33.Font = new Font("Segoe UI", 9F);
            label33.ForeColor = Color.Gainsboro;
            label33.Location = new Point(114, 105);
            label33.Margin = new Padding(3);
            label33.Name = "label33";
            label33.Size = new Size(363, 75);
            label33.TabIndex = 39;
            label33.Text = resources.GetString("label33.Text");
            label33.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            label10.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label10.AutoSize = true;
            label10.Font = new Font("Segoe UI", 11F);
            label10.ForeColor = Color.Gainsboro;
            label10.Location = new Point(259, 23);
            label10.Margin = new Padding(3);
            label10.Name = "label10";
            label10.Size = new Size(218, 29);
            label10.TabIndex = 40;
            label10.Text = "%";
            label10.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // t1
            // 
            t1.Interval = 10;
            t1.Tick += new EventHandler(t1_Tick);
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label1.BackColor = Color.FromArgb(1, 65, 81);
            label1.Location = new Point(-8, 101);
            label1.Name = "label1";
            label1.Size = new Size(496, 8);
            label1.TabIndex = 3;
            // 
            // tlpFlayOut
            // 
            tlpFlayOut.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tlpFlayOut.ColumnCount = 3;
            tlpFlayOut.ColumnStyles.Add(new ColumnStyle());
            tlpFlayOut.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpFlayOut.ColumnStyles.Add(new ColumnStyle());
            tlpFlayOut.Controls.Add(btnClose, 0, 0);
            tlpFlayOut.Controls.Add(btnOK, 2, 0);
            tlpFlayOut.Controls.Add(lblFlyOutHeading, 1, 0);
            tlpFlayOut.Location = new Point(26, 0);
            tlpFlayOut.Name = "tlpFlayOut";
            tlpFlayOut.RowCount = 1;
            tlpFlayOut.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpFlayOut.Size = new Size(454, 100);
            tlpFlayOut.TabIndex = 4;
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.None;
            btnClose.AutoSize = true;
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
            btnClose.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Font = new Font("Segoe UI", 9F);
            btnClose.ForeColor = Color.White;
            btnClose.Image = Sales.Properties.Resources.Close;
            btnClose.ImageAlign = ContentAlignment.TopCenter;
            btnClose.Location = new Point(15, 7);
            btnClose.Margin = new Padding(15, 3, 3, 3);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(54, 85);
            btnClose.TabIndex = 7;
            btnClose.Text = "Close";
            btnClose.TextAlign = ContentAlignment.BottomCenter;
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Visible = false;
            btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.None;
            btnOK.AutoSize = true;
            btnOK.FlatAppearance.BorderSize = 0;
            btnOK.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 130, 135);
            btnOK.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 130, 135);
            btnOK.FlatStyle = FlatStyle.Flat;
            btnOK.Font = new Font("Segoe UI", 9F);
            btnOK.ForeColor = Color.White;
            btnOK.Image = Sales.Properties.Resources.OK;
            btnOK.ImageAlign = ContentAlignment.TopCenter;
            btnOK.Location = new Point(385, 7);
            btnOK.Margin = new Padding(3, 3, 15, 3);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(54, 85);
            btnOK.TabIndex = 5;
            btnOK.Text = "OK";
            btnOK.TextAlign = ContentAlignment.BottomCenter;
            tt1.SetToolTip(btnOK, " F9 ");
            btnOK.UseVisualStyleBackColor = false;
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // lblFlyOutHeading
            // 
            lblFlyOutHeading.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblFlyOutHeading.AutoSize = true;
            lblFlyOutHeading.BackColor = Color.FromArgb(1, 65, 81);
            lblFlyOutHeading.Font = new Font("Segoe UI Semilight", 20F);
            lblFlyOutHeading.ForeColor = Color.White;
            lblFlyOutHeading.Location = new Point(75, 0);
            lblFlyOutHeading.Name = "lblFlyOutHeading";
            lblFlyOutHeading.Size = new Size(304, 100);
            lblFlyOutHeading.TabIndex = 6;
            lblFlyOutHeading.Text = "Header";
            lblFlyOutHeading.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tBarcode
            // 
            tBarcode.Interval = 1000;
            tBarcode.Tick += new EventHandler(tBarcode_Tick);
            // 
            // tHideFlyout
            // 
            tHideFlyout.Interval = 10;
            tHideFlyout.Tick += new EventHandler(tHideFlyout_Tick);
            // 
            // frmFlyOut
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(1, 65, 81);
            this.ClientSize = new Size(480, 601);
            this.Controls.Add(tlpFlayOut);
            this.Controls.Add(label1);
            this.Controls.Add(tabFlyOut);
            this.DoubleBuffered = true;
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "frmFlyOut";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "frmFlyOut";
            this.Activated += new EventHandler(frmFlyOut_Activated);
            this.FormClosed += new FormClosedEventHandler(frmFlyOut_FormClosed);
            this.KeyDown += new KeyEventHandler(frmFlyOut_KeyDown);
            this.KeyPress += new KeyPressEventHandler(frmFlyOut_KeyPress);
            tabFlyOut.ResumeLayout(false);
            pFlyOutClientDetails.ResumeLayout(false);
            tlpClientDetails.ResumeLayout(false);
            tlpClientDetails.PerformLayout();
            tlpClientType.ResumeLayout(false);
            pFlyOutItemDetails.ResumeLayout(false);
            tlpItemDetails.ResumeLayout(false);
            tlpItemDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numVAT).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            pFlyOutSlipNote.ResumeLayout(false);
            tlpSlipNote.ResumeLayout(false);
            tlpSlipNote.PerformLayout();
            pFlyOutAddReceipt.ResumeLayout(false);
            tlpAddPayment.ResumeLayout(false);
            tlpAddPayment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)grdPayments).EndInit();
            pFlyOutPrintOptions.ResumeLayout(false);
            tlpPrintOptions.ResumeLayout(false);
            pFlyOutEmailOptions.ResumeLayout(false);
            tlpEmailOptions.ResumeLayout(false);
            tlpEmailOptions.PerformLayout();
            pFlyOutBarcodeScanner.ResumeLayout(false);
            pFlyOutBarcodeScanner.PerformLayout();
            tlpFlyOutBarcodeScanner.ResumeLayout(false);
            tlpFlyOutBarcodeScanner.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picBarcode).EndInit();
            pFlyOutTransDetails.ResumeLayout(false);
            tlpFlyOutTransDetails.ResumeLayout(false);
            tlpFlyOutTransDetails.PerformLayout();
            pFlyOutPrinterOverride.ResumeLayout(false);
            pFlyOutPrinterOverride.PerformLayout();
            tlpFlyOutPrinterOverride.ResumeLayout(false);
            tlpFlyOutPrinterOverride.PerformLayout();
            pFlyOutJournal.ResumeLayout(false);
            tlpFlyOutJournal.ResumeLayout(false);
            tlpFlyOutJournal.PerformLayout();
            pFlyOutPassword.ResumeLayout(false);
            tlpFlyoutPassword.ResumeLayout(false);
            tlpFlyoutPassword.PerformLayout();
            pFlyoutTransConfirm.ResumeLayout(false);
            tlpTransConfirm.ResumeLayout(false);
            tlpTransConfirm.PerformLayout();
            pFlyoutExport.ResumeLayout(false);
            tlpExportTo.ResumeLayout(false);
            tlpExportTo.PerformLayout();
            pDiscount.ResumeLayout(false);
            tlpDiscount.ResumeLayout(false);
            tlpDiscount.PerformLayout();
            tlpFlayOut.ResumeLayout(false);
            tlpFlayOut.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
