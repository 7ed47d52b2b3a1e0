/*
 * Declares the state of the main sales form, with no methods of its own: Win32 imports for
 * bringing a window forward, native imports from usbcr.dll, caption strings, the current and
 * previous transaction type and state, two selection ids, a MySQL data reader, a mail message
 * slot, and the fields for every control the form lays out. Because nothing here runs, these
 * fields fix only their starting values. Transaction type and state start as cash invoice and
 * create transaction, both selection ids start at 0, and the mail message starts null. Fields
 * marked public can be read and changed by any code that holds a reference to the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using MySql.Data.MySqlClient;
using System.Net.Mail;

namespace Program
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Binds to the Win32 SetForegroundWindow export. "User32" has no extension, and the
        /// Windows loader appends .dll when it resolves the name. The call returns false when
        /// Windows declines to change the foreground window, which it may do when the calling
        /// process is not already in the foreground. A call alone does not guarantee the window
        /// came forward.
        /// </summary>
        [DllImport("User32", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// Binds to Win32 ShowWindow, where nCmdShow is one of the Win32 SW_ show-state values. Its
        /// bool result reports whether the window was visible before the call, not whether the call
        /// worked. A false result after showing a hidden window is therefore the normal outcome and
        /// not an error.
        /// </summary>
        [DllImport("User32", EntryPoint = "ShowWindow")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        #region usb cash drawer

        //USB cash drawer ===
        [DllImport("usbcr.dll")]
        static extern int OpenUSB();
        /// <summary>
        /// With no EntryPoint given, each of the three usbcr.dll imports binds to an export of
        /// exactly its method name. The binding happens on the first call, not when the form loads.
        /// A missing DLL therefore shows up as DllNotFoundException, and a missing export as
        /// EntryPointNotFoundException, only at the line that makes the call. The ID argument is
        /// passed by value as a 32-bit int.
        /// </summary>
        [DllImport("usbcr.dll")]
        static extern int DrawerOpen(int ID);
        /// <summary>
        /// As with the other two usbcr.dll imports, SetLastError is left at its default of false.
        /// Marshal.GetLastWin32Error tells nothing about these calls, and the int each one returns
        /// is the only result the native side hands back. Having no access modifier, all three are
        /// private to FrmMain.
        /// </summary>
        [DllImport("usbcr.dll")]
        static extern int CloseUSB();

        #endregion

        /// <summary>
        /// Has no initializer, so it holds its type's default value until something assigns it.
        /// </summary>
        CustomRequiredFor customRequiredFor;

        #region constants


        /// <summary>
        /// As a const string, this text is copied into each place it is used at compile time.
        /// Editing it changes all of those uses at the next build.
        /// </summary>
        private const string useDefaultPrinterString = "Use Default Printer";

        AfterTrans afterTrans;
        /// <summary>
        /// Six price-override captions follow. The x in the discount and profit captions is literal
        /// text: nothing in these constants puts a number in its place.
        /// </summary>
        private const string PriceOverrideDefault = "Use normal selling prices";
        private const string PriceOverrideDiscount = "Give x% discount";
        private const string PriceOverrideProfit = "Make x% Profit";
        /// <summary>
        /// The three Price captions are identical apart from the digit 1, 2 or 3. A comparison that
        /// has to tell them apart must therefore include that digit.
        /// </summary>
        private const string PriceOverridePrice1 = "Use Price 1 from Items (Price Overrides)";
        private const string PriceOverridePrice2 = "Use Price 2 from Items (Price Overrides)";
        private const string PriceOverridePrice3 = "Use Price 3 from Items (Price Overrides)";
        /// <summary>
        /// Four client-filter captions. The two client-search radio buttons declared further down
        /// are named after pairs of these, Clients Owing with Walk-Ins and All Clients with
        /// Regulars.
        /// </summary>
        private const string strWalkIns = "Walk-Ins";
        private const string strRegulars = "Regulars";
        private const string strClientOwing = "Clients Owing";
        private const string strAllClients = "All Clients";
        #endregion

        /// <summary>
        /// A MySqlDataReader keeps its connection busy until it is closed. MySQL Connector allows
        /// only one open reader per connection, so any reader held in this field must be closed
        /// before another command runs on that same connection.
        /// </summary>
        MySql.Data.MySqlClient.MySqlDataReader drMySql;

        #region client globals

        //Clients ----------------------
        ClientState clientState;

        #endregion client globals

        /// <summary>
        /// Compile-time constant with the value "Sales".
        /// </summary>
        const string programName = "Sales";

        /// <summary>
        /// Two alternative captions for the total line, both ending in a colon. As constants they
        /// cannot be changed at run time, only at rebuild.
        /// </summary>
        const string TotDueLabel_TotalDue = "Total Due:";
        const string TotDueLabel_Change = "Change:";

        #region more global transaction vars

        /// <summary>
        /// Both selection ids start at 0. Until something assigns them, code that reads them sees
        /// 0, which is the value to test for before treating them as a real selection.
        /// </summary>
        int selTransID = 0;
        int selTransClientID = 0;

        /// <summary>
        /// Starts null, so anything that reads it must cope with null until a message is assigned.
        /// MailMessage is IDisposable, and disposing it also disposes its attachments and their
        /// streams.
        /// </summary>
        System.Net.Mail.MailMessage mailMessage = null;

        #endregion

        /// <summary>
        /// The current and previous transaction types both start as CashInvoice. Before the first
        /// change they are therefore equal, and a comparison between them reports no change.
        /// </summary>
        TransType transType = TransType.CashInvoice;
        TransType previousTransType = TransType.CashInvoice;
        /// <summary>
        /// Has no initializer, so it holds ScreenLayout's default value, zero for an enum or null
        /// for a class, until it is first assigned.
        /// </summary>
        ScreenLayout previousScreenLayout;
        /// <summary>
        /// Same pattern as the type pair above: current and previous state both start as
        /// CreateTransaction, so they match until the current state moves on.
        /// </summary>
        TransState transState = TransState.CreateTransaction;
        TransState previousTransState = TransState.CreateTransaction;

        #region controls

        /// <summary>
        /// Control fields. A control declared here appears on screen only once it has been created
        /// and added to a parent's Controls collection.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel TlpNavBar;
        private System.Windows.Forms.Button BtnNavBar_Previous;
        private System.Windows.Forms.Button BtnNavBar_Tools;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.TableLayoutPanel TlpMain;
        private System.Windows.Forms.TabPage TabPage_Welcome;
        private System.Windows.Forms.TableLayoutPanel tlpWelcome;
        private System.Windows.Forms.Label lblWelcome;
        private System.Windows.Forms.Label lblWelcomeMsg;
        private System.Windows.Forms.Button BtnTrans_ItemSearch;
        private System.Windows.Forms.TableLayoutPanel TlpItemSearch;
        private System.Windows.Forms.ImageList ImageList;
        private System.Windows.Forms.TableLayoutPanel tlpClientSearch;
        /// <summary>
        /// This field and the other public control fields can be reached and changed from outside
        /// FrmMain through any reference to the form. Renaming one, or making it private, breaks
        /// every such use.
        /// </summary>
        public System.Windows.Forms.Button BtnTrans_ClientSearch;
        public System.Windows.Forms.DataGridView GrdTrans;
        private System.Windows.Forms.Button BtnTrans_ItemAdd;
        /// <summary>
        /// A TabPage declared below becomes a page of this TabControl only after it is added to the
        /// TabPages collection. TabControl.SelectedTab then decides which page is showing.
        /// </summary>
        public System.Windows.Forms.TabControl TabControl;
        public System.Windows.Forms.TabPage TabPage_TransMain;
        public System.Windows.Forms.TabPage TabPage_ClientSearch;
        public System.Windows.Forms.TabPage TabPage_ItemSearch;
        public System.Windows.Forms.Label LblTrans_Total;
        public System.Windows.Forms.DataGridView grdClients;
        private System.Windows.Forms.TabPage TabPage_TransSearch;
        private System.Windows.Forms.TableLayoutPanel tlpTransSearch;
        public System.Windows.Forms.Button BtnNavBar_Next;
        public System.Windows.Forms.DataGridView GrdItemSearch;
        public System.Windows.Forms.TabPage TabPage_TransReturn;
        private System.Windows.Forms.TableLayoutPanel tlpTransRefundItemSelect;
        public System.Windows.Forms.DataGridView grdTransReturn;
        private System.Windows.Forms.TableLayoutPanel tlpTransReturnDetails;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblTransReturnTotalIncl;
        private System.Windows.Forms.Label lblTransReturnTotQty;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblTransReturnTotVat;
        private System.Windows.Forms.Label lblTransReturnTotalExcl;
        private System.Windows.Forms.Label lblTransReturnSummary;
        private System.Windows.Forms.Label lblTransReturnClientName;
        public System.Windows.Forms.Label lblTransSearchTotDue;
        private System.Windows.Forms.Button BtnTrans_Details;
        private System.Windows.Forms.Button BtnNavBar_Minimize;
        private System.Windows.Forms.TextBox txtStatementNote;
        private System.Windows.Forms.Label lblStatementNote;
        public System.Windows.Forms.Button BtnTrans_ClientAdd;
        public System.Windows.Forms.Button BtnNavBar_Add;
        public System.Windows.Forms.Button BtnNavBar_Edit;
        public System.Windows.Forms.Button BtnNavBar_Remove;
        /// <summary>
        /// One ToolTip component serves many controls, because SetToolTip attaches a separate text
        /// to each control it is given.
        /// </summary>
        private System.Windows.Forms.ToolTip ToolTip;
        public System.Windows.Forms.TabPage TabPage_TransPayout;
        private System.Windows.Forms.TableLayoutPanel tlpFlyOutPayOut;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label label8;
        /// <summary>
        /// A TextBox carries its content as a string and does no numeric checking. Any amount read
        /// from it must be parsed with empty and non-numeric text in mind; for example,
        /// decimal.TryParse returns false on "" and leaves the result at 0.
        /// </summary>
        public System.Windows.Forms.TextBox txtPayOutAmount;
        public System.Windows.Forms.Button btnPayOutPaymentMethod;
        public System.Windows.Forms.Button btnPayOutReason;
        public System.Windows.Forms.TextBox txtPayOutRelNo;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label9;
        public System.Windows.Forms.Button btnReturnMethod;
        private System.Windows.Forms.Label lblReturnMethod;
        public System.Windows.Forms.Label LblTotal_Label;
        public System.Windows.Forms.Label LblTotVAT_Label;
        public System.Windows.Forms.Label LblSubTotal_Label;
        public System.Windows.Forms.Label LblTrans_SubTotal;
        public System.Windows.Forms.Label LblTrans_TotalVat;
        public System.Windows.Forms.Button BtnTransSearchSelection;
        public System.Windows.Forms.TabPage TabPage_MainMenu;
        private System.Windows.Forms.TableLayoutPanel tlpTransChoose;
        private System.Windows.Forms.FlowLayoutPanel FlpMainMenu;
        public System.Windows.Forms.Label LblNavBar_Title;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label LblDividerRight;
        public System.Windows.Forms.Label LblDividerLeft;
        public MyControls.DelayTextBox txtClientSearch;
        public MyControls.DelayTextBox TxtItemSearch;
        public System.Windows.Forms.DataGridView GrdTransSearch;
        public System.Windows.Forms.Label LblTotalOwing;
        /// <summary>
        /// Fifteen return-grid columns, lines cTransReturnProductCode through
        /// cTransReturnIsOnPromotion. A DataGridView orders columns by their DisplayIndex, not by
        /// the order the fields are declared here.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransReturnProductCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransReturnDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransReturnQtySold;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransReturnQtyToReturn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransReturnUnitPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransReturnTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransReturnProductID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransReturnCostPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransReturnQtyAvailable;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransReturnTotalTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransReturnUnitTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransReturnIsProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransReturnTaxRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransReturnReason;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransReturnIsOnPromotion;
        /// <summary>
        /// A SplitContainer has two panels split by a movable splitter. Its SplitterDistance must
        /// stay within the container's size and the panels' minimum sizes, otherwise setting it
        /// throws.
        /// </summary>
        private System.Windows.Forms.SplitContainer SplitMain;
        private System.Windows.Forms.TableLayoutPanel TlpSidePanel;
        private System.Windows.Forms.PictureBox PicItem;
        private System.Windows.Forms.Label LblSidePanelItemDetails;
        private System.Windows.Forms.Label LblSidePanelNote;
        public System.Windows.Forms.Label lblSidePanelNoteLabel;
        public System.Windows.Forms.Label lblSidePanelItemDetailsLabel;
        private System.Windows.Forms.Label LblAltItemsLabel;
        public System.Windows.Forms.DataGridView GrdAltItems;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSidePanelItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSidePanelQtyAvailable;
        public System.Windows.Forms.Label label4;
        /// <summary>
        /// Like the other amount boxes, this one holds plain text. A value such as "15,5" parses
        /// differently depending on the current culture's decimal separator.
        /// </summary>
        public System.Windows.Forms.TextBox txtVatAmount;
        public System.Windows.Forms.Label lblTransactionsFor;
        public System.Windows.Forms.TabPage TabPage_Deposit;
        private System.Windows.Forms.TableLayoutPanel tlpDeposits;
        public System.Windows.Forms.Label label13;
        public System.Windows.Forms.Label label14;
        public System.Windows.Forms.Label label15;
        public System.Windows.Forms.Label label16;
        public System.Windows.Forms.Label label18;
        public System.Windows.Forms.TextBox txtDeposit_Note;
        public System.Windows.Forms.Label label12;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox txtDeposit_Amount;
        public System.Windows.Forms.Label label10;
        public System.Windows.Forms.Button btnDeposit_PaymentMethod;
        public System.Windows.Forms.TextBox txtDeposit_Email;
        public System.Windows.Forms.TextBox txtDeposit_Address;
        public System.Windows.Forms.TextBox txtDeposit_ContactNo;
        public System.Windows.Forms.TextBox txtDeposit_IDNo;
        public System.Windows.Forms.Button BtnDeposit_ChooseClient;
        /// <summary>
        /// Radio buttons with AutoCheck on clear each other only when they share the same parent
        /// container. Otherwise both can be checked at once.
        /// </summary>
        private System.Windows.Forms.RadioButton OptClientSearch_ClientsOwing_OrWalkins;
        private System.Windows.Forms.RadioButton OptClientSearch_AllClients_OrRegulars;
        private System.Windows.Forms.TabPage TabPage_RecurringTransTypeChoose;
        private System.Windows.Forms.TableLayoutPanel tlpRecurringTransChoose;
        public System.Windows.Forms.Button btnRecurringTransChoose_CashInvoice;
        public System.Windows.Forms.Button btnRecurringTransChoose_Account;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TabPage TabPage_UserLogin;
        private System.Windows.Forms.TableLayoutPanel TlpUserLogin;
        private System.Windows.Forms.Label lblUserLoginError;
        private System.Windows.Forms.FlowLayoutPanel flpUsers;
        private System.Windows.Forms.Label lblSelUserPassword;
        private System.Windows.Forms.Label lblSelUserMsg;
        private System.Windows.Forms.Label lblSelUserName;
        /// <summary>
        /// A TextBox shows its text in the clear unless PasswordChar or UseSystemPasswordChar is
        /// set on it.
        /// </summary>
        private System.Windows.Forms.TextBox txtUserLogin_Password;
        private System.Windows.Forms.TabPage TabPage_ClientDetails;
        private System.Windows.Forms.TabPage TabPage_ItemDetails;
        private System.Windows.Forms.TabPage TabPage_TransDetails;
        private System.Windows.Forms.TabPage TabPage_AddReceipt;
        private System.Windows.Forms.TabPage TabPage_Description;
        private System.Windows.Forms.TabPage TabPage_EmailTo;
        private System.Windows.Forms.TabPage TabPage_TransExport;
        private System.Windows.Forms.TabPage TabPage_TransJournal;
        private System.Windows.Forms.TabPage TabPage_Password;
        private System.Windows.Forms.TabPage TabPage_PrinterOverride;
        private System.Windows.Forms.TabPage TabPage_SelectedTransOptions;
        private System.Windows.Forms.TabPage TabPage_TransConfirm;
        private System.Windows.Forms.TabPage TabPage_Discount;
        private System.Windows.Forms.TableLayoutPanel tlpDiscount;
        public System.Windows.Forms.Label label20;
        /// <summary>
        /// Holds the discount as free text. An empty box parses to nothing, so whatever reads it
        /// must decide what empty means before using it.
        /// </summary>
        public System.Windows.Forms.TextBox txtDiscount;
        public System.Windows.Forms.Label label32;
        public System.Windows.Forms.Label label33;
        public System.Windows.Forms.Label label21;
        public System.Windows.Forms.TableLayoutPanel tlpAddPayment;
        public System.Windows.Forms.Label lblTotalDue_Label;
        public System.Windows.Forms.TextBox txtReceiptStatementNote;
        public System.Windows.Forms.Label lblReceiptStatementNote;
        /// <summary>
        /// A DataGridView whose cells hold values as object. Reading a payment amount back needs a
        /// conversion, and a null cell value must be handled before that conversion.
        /// </summary>
        public System.Windows.Forms.DataGridView GrdPayments;
        public System.Windows.Forms.Label lblTotDifference;
        public System.Windows.Forms.Label lblSplitTotPaid_Label;
        private System.Windows.Forms.TableLayoutPanel TlpClientDetails;
        public System.Windows.Forms.Label LblClientExist;
        public System.Windows.Forms.TextBox TxtClientName;
        private System.Windows.Forms.Label label23;
        public System.Windows.Forms.TextBox TxtClientBillingAddress;
        private System.Windows.Forms.Label label24;
        public System.Windows.Forms.TableLayoutPanel TlpClientType;
        public System.Windows.Forms.RadioButton OptWalkIn;
        public System.Windows.Forms.RadioButton OptRegular;
        private System.Windows.Forms.TableLayoutPanel tlpFlyOutDescription;
        public System.Windows.Forms.TextBox txtFlyOutDescription;
        private System.Windows.Forms.TableLayoutPanel tlpEmailOptions;
        public System.Windows.Forms.TextBox TxtEmailSubject;
        private System.Windows.Forms.Label label22;
        public System.Windows.Forms.TextBox TxtEmailMessage;
        private System.Windows.Forms.Label label25;
        public System.Windows.Forms.TextBox TxtEmailTo;
        private System.Windows.Forms.Label label26;
        public System.Windows.Forms.TextBox TxtEmailCC;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TableLayoutPanel tlpExportTo;
        public System.Windows.Forms.Button BtnExport_CashInvoice;
        public System.Windows.Forms.Button BtnExport_AccInvoice;
        public System.Windows.Forms.Button BtnExport_Quotation;
        public System.Windows.Forms.Button BtnExport_Proforma;
        public System.Windows.Forms.Button BtnExport_SalesOrder;
        private System.Windows.Forms.TableLayoutPanel TlpItemDetails;
        public System.Windows.Forms.Label LblProductCode;
        public System.Windows.Forms.Label LblSellingPrice;
        public System.Windows.Forms.Label LblSellingIncl;
        public System.Windows.Forms.TextBox TxtItemCode;
        public System.Windows.Forms.TextBox TxtSellingPrice;
        public System.Windows.Forms.TextBox TxtSellingIncl;
        public System.Windows.Forms.Label LblItemExist;
        public System.Windows.Forms.TextBox TxtCostPrice;
        public System.Windows.Forms.Label LblCostPrice;
        private System.Windows.Forms.TableLayoutPanel TlpItemType;
        public System.Windows.Forms.RadioButton OptProduct;
        public System.Windows.Forms.RadioButton OptService;
        public System.Windows.Forms.TextBox TxtMup;
        public System.Windows.Forms.TextBox TxtMaxDiscount;
        public System.Windows.Forms.Label LblMup;
        public System.Windows.Forms.Label LblMaxDiscount;
        public System.Windows.Forms.Label LblMupPerc;
        public System.Windows.Forms.Label LblMaxDiscountPerc;
        public System.Windows.Forms.TextBox TxtVAT;
        public System.Windows.Forms.Label LblVATperc;
        public System.Windows.Forms.Label LblTaxRate;
        private System.Windows.Forms.Label label28;
        public System.Windows.Forms.TextBox TxtDescription;
        public System.Windows.Forms.Label LblQty;
        public System.Windows.Forms.TextBox TxtQty;
        private System.Windows.Forms.TableLayoutPanel TlpFlyOutJournal;
        public System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        public System.Windows.Forms.Label label31;
        public System.Windows.Forms.Label LblJnlCurrentTotDue;
        public System.Windows.Forms.Label LblJnlTotDueAfter;
        public System.Windows.Forms.TextBox TxtJnlAmount;
        public System.Windows.Forms.TextBox TxtJnlStatementNote;
        public System.Windows.Forms.Label label34;
        public System.Windows.Forms.Label label35;
        public System.Windows.Forms.TextBox TxtJnlReason;
        public System.Windows.Forms.Label label36;
        public System.Windows.Forms.Button BtnJournalApplyTo;
        private System.Windows.Forms.TableLayoutPanel tlpFlyoutPassword;
        public System.Windows.Forms.Label lblPasswordError;
        /// <summary>
        /// The same plain-text display applies here as to the login password box: masking depends
        /// on PasswordChar or UseSystemPasswordChar being set.
        /// </summary>
        public System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TableLayoutPanel TlpFlyOutPrinterOverride;
        public System.Windows.Forms.Label label37;
        public System.Windows.Forms.Label label38;
        public System.Windows.Forms.Button BtnPrinterOverride_Printer;
        private System.Windows.Forms.Label label39;
        public System.Windows.Forms.Button BtnPrinterOverride_Size;
        public System.Windows.Forms.Button BtnPrinterOverride_Reset;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TableLayoutPanel tlpSelectedTransOptions;
        public System.Windows.Forms.Button BtnTransPrint;
        public System.Windows.Forms.Button BtnTransPreview;
        public System.Windows.Forms.Button BtnTransEmail;
        public System.Windows.Forms.Button BtnTransSaveToPDF;
        public System.Windows.Forms.Label lblDivPrintOptions;
        public System.Windows.Forms.Button BtnTransEdit;
        public System.Windows.Forms.Button BtnTransDelete;
        public System.Windows.Forms.Button BtnTransExport;
        public System.Windows.Forms.Button BtnTransOverridePrinter;
        public System.Windows.Forms.TextBox txtTransSlipNote;
        private System.Windows.Forms.TableLayoutPanel tlpTransConfirm;
        public System.Windows.Forms.Label LblTransConfirm_Total;
        private System.Windows.Forms.TableLayoutPanel tlpFlyOutTransDetails;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        public System.Windows.Forms.TextBox txtDeliveryAddress;
        /// <summary>
        /// Six numbered sets share one number from 1 to 6: lblCustomN, txtCustomN, btnCustomN and
        /// lblCustomN_. The transaction-search grid columns cTransSearchCustom1 to 6 carry the same
        /// numbers, so changing how many there are means changing every family together.
        /// </summary>
        public System.Windows.Forms.Label lblCustom1;
        public System.Windows.Forms.Label lblCustom2;
        public System.Windows.Forms.Label lblCustom3;
        public System.Windows.Forms.Label lblCustom4;
        public System.Windows.Forms.Label lblCustom5;
        public System.Windows.Forms.Label lblCustom6;
        public System.Windows.Forms.TextBox txtCustom1;
        public System.Windows.Forms.TextBox txtCustom2;
        public System.Windows.Forms.TextBox txtCustom3;
        public System.Windows.Forms.TextBox txtCustom4;
        public System.Windows.Forms.TextBox txtCustom5;
        public System.Windows.Forms.TextBox txtCustom6;
        public System.Windows.Forms.TextBox txtFlyOutStatementNote;
        public System.Windows.Forms.Label lblFlyOutStatementNote;
        public System.Windows.Forms.Button btnCustom1;
        public System.Windows.Forms.Button btnCustom2;
        public System.Windows.Forms.Button btnCustom3;
        public System.Windows.Forms.Button btnCustom4;
        public System.Windows.Forms.Button btnCustom5;
        public System.Windows.Forms.Button btnCustom6;
        public System.Windows.Forms.Label lblCustom1_;
        public System.Windows.Forms.Label lblCustom2_;
        public System.Windows.Forms.Label lblCustom3_;
        public System.Windows.Forms.Label lblCustom4_;
        public System.Windows.Forms.Label lblCustom5_;
        public System.Windows.Forms.Label lblCustom6_;
        /// <summary>
        /// DateTimePicker.Value is a DateTime that keeps a time of day even when the picker shows
        /// only the date. Comparisons against stored dates may need the time removed first, for
        /// example with .Date.
        /// </summary>
        public System.Windows.Forms.DateTimePicker dtpTransDate;
        public System.Windows.Forms.Label lblTransDate;
        private System.Windows.Forms.Label lblPasswordTitle;
        private System.Windows.Forms.Label lblDescriptionTitle;
        public System.Windows.Forms.Label LblTransConfirm_Title;
        public System.Windows.Forms.Label LblReceiptHeading;
        private System.Windows.Forms.Button BtnTotDue;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPaymentsDatePaid;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPaymentsPaymentMethod;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPaymentsAmountPaid;
        /// <summary>
        /// Declared with the MyControls.DelayTextBox type like the client and item search boxes,
        /// not as a plain WinForms TextBox.
        /// </summary>
        private MyControls.DelayTextBox TxtTransSearch;
        /// <summary>
        /// BackgroundWorker runs DoWork on a thread-pool thread, where controls must not be
        /// touched. ProgressChanged and RunWorkerCompleted are raised on the thread that started
        /// the worker, which is the place to update the UI. Calling RunWorkerAsync while the worker
        /// is busy throws InvalidOperationException.
        /// </summary>
        private System.ComponentModel.BackgroundWorker BackgroundWorker;
        private System.Windows.Forms.TableLayoutPanel TlpClientDetailsExt;
        private System.Windows.Forms.Label lblClientEmail;
        public System.Windows.Forms.TextBox TxtClientEmail;
        private System.Windows.Forms.Label LblClientIndustry;
        private System.Windows.Forms.Label lblClientContactNo;
        public System.Windows.Forms.Button BtnClientCity;
        public System.Windows.Forms.Button BtnClientIndustry;
        public System.Windows.Forms.TextBox TxtClientContactNo;
        private System.Windows.Forms.Label LblClientCity;
        private System.Windows.Forms.Label lblClientNote;
        public System.Windows.Forms.Button BtnClientArea;
        public System.Windows.Forms.TextBox TxtClientNote;
        private System.Windows.Forms.Label lblClientCreditLimit;
        private System.Windows.Forms.Label lblClientPriceOverride;
        public System.Windows.Forms.TextBox TxtCreditLimit;
        public System.Windows.Forms.Button BtnPriceOverrideRule;
        private System.Windows.Forms.Label LblClientArea;
        public System.Windows.Forms.Label lblOverrideValue;
        public System.Windows.Forms.TextBox TxtPriceOverrideValue;
        public System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label LblSelectedTransOptionsTitle;
        public System.Windows.Forms.Label LblJournalTitle;
        private System.Windows.Forms.Label LblExportToTitle;
        private System.Windows.Forms.Label LblTransEmailToTitle;
        /// <summary>
        /// Twenty-four item-search columns, cSearchItemCode through cSearchMinGP. Several of them
        /// match by name the thirty transaction-line columns declared later, for example
        /// cSearchCostPrice and cCostPrice. Values copied between the two sets line up by name
        /// only.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchSubDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchQtyAvailable;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchItemID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchSellingPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchSellingPriceIncl;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchCostPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchUnitTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchTaxRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchIsProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchMaxDiscount;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchIsNegativeItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchIsOnPromotion;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchPicName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchNote;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchItemDetails;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchChangePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchChangeDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchAddToDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchUOM;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchMinGP;
        private System.Windows.Forms.Label label44;
        public System.Windows.Forms.TextBox TxtClientNumber;
        /// <summary>
        /// Eighteen transaction-search columns, cTransSearchDate through cTransSearchCompanyID. One
        /// of them is a checkbox column, and the rest are text columns.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchDocNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchTransType;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchClientNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchClientName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchTotExcl;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchTotIncl;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchTotDue;
        /// <summary>
        /// A DataGridViewCheckBoxColumn cell commits a click only when the cell leaves edit mode or
        /// CommitEdit is called. Until then, reading the cell Value returns the old state.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn cTransSearchCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchSalesRep;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchCustom1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchCustom2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchCustom3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchCustom4;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchCustom5;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchCustom6;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchClientID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchCompanyID;
        /// <summary>
        /// Sixteen client columns, cClientNumber through cMainClientID. Their Value is object, so a
        /// null or DBNull cell must be checked before converting the amount columns such as credit
        /// limit or total due.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn cClientNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn cClientName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cClientBillingInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cClientEmail;
        private System.Windows.Forms.DataGridViewTextBoxColumn cClientID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cClientContactNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cClientPriceOverrideRule;
        private System.Windows.Forms.DataGridViewTextBoxColumn cClientPriceOverrideValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn cClientNote;
        private System.Windows.Forms.DataGridViewTextBoxColumn cClientArea;
        private System.Windows.Forms.DataGridViewTextBoxColumn cClientCity;
        private System.Windows.Forms.DataGridViewTextBoxColumn cClientIndustry;
        private System.Windows.Forms.DataGridViewTextBoxColumn cClientCreditLimit;
        private System.Windows.Forms.DataGridViewTextBoxColumn cClientTotalDue;
        private System.Windows.Forms.DataGridViewTextBoxColumn cClientDeliveryAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn cMainClientID;
        /// <summary>
        /// Thirty transaction-line columns, cItemCode through cMinGP. Because they are all text-box
        /// columns, numeric values in them are edited as text and need to be parsed when read back.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn cItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSubDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn cQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn cQtySold;
        private System.Windows.Forms.DataGridViewTextBoxColumn cQtyBO;
        private System.Windows.Forms.DataGridViewTextBoxColumn cGP;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDiscount;
        private System.Windows.Forms.DataGridViewTextBoxColumn cUnitPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn cProductID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCostPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn cQtyAvailable;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTotTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn cUnitTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn cIsProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTaxRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cMaxDiscount;
        private System.Windows.Forms.DataGridViewTextBoxColumn cOrigUnitPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn cIsOnPromotion;
        private System.Windows.Forms.DataGridViewTextBoxColumn cNote;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPicName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cItemDetails;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRelNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cChangePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn cChangeDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn cAddToDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn cWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn cUOM;
        private System.Windows.Forms.DataGridViewTextBoxColumn cMinGP;
        /// <summary>
        /// System.Windows.Forms.Timer raises Tick on the UI thread and only while Enabled is true.
        /// Tick handlers for these two timers can therefore update controls directly, and a long
        /// handler blocks the form while it runs.
        /// </summary>
        private System.Windows.Forms.Timer TimerNotifyWait;
        private System.Windows.Forms.Timer TimerNotifyHide;

        #endregion

        #region const conf

        /// <summary>
        /// Paired captions for hiding and showing linked items. As constants, the two strings
        /// cannot be swapped at run time.
        /// </summary>
        const string conf_LinkedItemsHide = "Hide linked items";
        const string conf_LinkedItemsShow = "Show linked items";

        /// <summary>
        /// Caption text with the value "Clients", held as a compile-time constant.
        /// </summary>
        const string btnTrans_ClientSearch_Label = "Clients";

        #endregion
    }
}
