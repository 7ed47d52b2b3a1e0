/*
 * Opens a cash drawer in one of three ways, chosen by drawerType, and declares the state and
 * control fields of the main purchases form. For the USB and RJ11 types, eight configured codes
 * are turned into characters and sent as one string, either through a serial port or as raw data
 * to a slip printer. For USB_1 the native functions imported from usbcr.dll are called in a fixed
 * order: open, pulse, close. Exceptions raised on any of these paths are caught and shown through
 * ShowMessage. The other fields hold the current and previous transaction type and state, the
 * selected transaction and supplier IDs, and the form's tabs, grids, grid columns and timers.
 */
namespace Program {
    using System;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    using System.IO.Ports;
    using MySql.Data.MySqlClient;
    using FastReport;
    using FastReport.Barcode;

    using System.Timers;
    using System.Diagnostics.Eventing.Reader;

    using System.Net.Mail;
    using MyControls;

    using Ini;
    using System.Threading;
    using System.Runtime.InteropServices;

    using Microsoft.Win32;
    using System.Runtime.InteropServices;

    public partial class FrmMain : Form
    {
        #region DLL IMPORTS
        /// <summary>
        /// Native entry points in usbcr.dll. The library is loaded only when one of them is first
        /// called, so a missing file shows up as a DllNotFoundException at that call. The try block
        /// in OpenCashDrawer catches it there.
        /// </summary>
        [DllImport("usbcr.dll")]
        private static extern int OpenUSB();

        /// <summary>
        /// Takes an integer ID. OpenCashDrawer passes each value from 0 to 7 in turn, between
        /// OpenUSB and CloseUSB.
        /// </summary>
        [DllImport("usbcr.dll")]
        private static extern int DrawerOpen(int ID);

        /// <summary>
        /// Called after the pulses to end the session that OpenUSB began.
        /// </summary>
        [DllImport("usbcr.dll")]
        private static extern int CloseUSB();

        /// <summary>
        /// Win32 call that brings the window with the given handle to the foreground and returns
        /// whether it succeeded.
        /// </summary>
        [DllImport("User32")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Win32 call that changes a window's show state. nCmdShow takes one of the Win32 SW_
        /// command values.
        /// </summary>
        [DllImport("User32")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        #endregion

        /// <summary>
        /// Sentinel setting value. When confDrawerSlipPrinter matches it, ignoring case and
        /// surrounding spaces, the drawer string goes to the Windows default printer instead of to
        /// a named printer.
        /// </summary>
        private const string useDefaultPrinterString = "Use Default Printer";
        private AfterTrans afterTrans;

        /// <summary>
        /// Caption text for the supplier search button.
        /// </summary>
        private const string btnSupplierSearch_Label = "Suppliers";

        private SupplierState supplierState;

        private const string programName            = "Purchases";
        /// <summary>
        /// Two alternative caption texts for a total label; the text shown is picked elsewhere on
        /// the form.
        /// </summary>
        private const string TotDueLabel_TotalDue   = "Total Due:";
        private const string TotDueLabel_Change     = "Change:";

        /// <summary>
        /// Both IDs start at 0 when the form is created.
        /// </summary>
        int selTransID = 0;
        int selTransSupplierID = 0;

        System.Net.Mail.MailMessage mailMessage;

        /// <summary>
        /// Sends the open signal to the cash drawer over the connection that drawerType selects. If
        /// drawerType matches none of USB, RJ11 or USB_1, nothing is sent and no message appears.
        /// Every step runs inside one try block. A bad code, a missing port or printer, or a
        /// missing native library is therefore reported to the user as a red message instead of
        /// reaching the caller.
        /// </summary>
        private void OpenCashDrawer()
        {
            try
            {
                // The two string-based branches below build the same eight-character string the
                // same way. Only its destination differs: a COM port here, a printer in the RJ11
                // branch.
                if (drawerType == DrawerType.USB)
                {
                    // The using block disposes the port at its end, which closes it even if Write
                    // throws. Apart from PortName, the port keeps the SerialPort defaults of 9600
                    // baud, 8 data bits, no parity and one stop bit.
                    using (SerialPort com_port = new SerialPort())
                    {
                        // Each configured code is parsed as a decimal integer. A value that is not
                        // a number raises FormatException before the port is opened, so nothing is
                        // written.
                        int n1 = Convert.ToInt32(confDrawerCode1);
                        int n2 = Convert.ToInt32(confDrawerCode2);
                        int n3 = Convert.ToInt32(confDrawerCode3);
                        int n4 = Convert.ToInt32(confDrawerCode4);
                        int n5 = Convert.ToInt32(confDrawerCode5);
                        int n6 = Convert.ToInt32(confDrawerCode6);
                        int n7 = Convert.ToInt32(confDrawerCode7);
                        int n8 = Convert.ToInt32(confDrawerCode8);

                        // Each integer is cast to the character with that code, so a setting of 65
                        // becomes 'A'. The characters keep the order of code 1 through code 8.
                        Char c1 = (Char)n1;
                        Char c2 = (Char)n2;
                        Char c3 = (Char)n3;
                        Char c4 = (Char)n4;
                        Char c5 = (Char)n5;
                        Char c6 = (Char)n6;
                        Char c7 = (Char)n7;
                        Char c8 = (Char)n8;

                        // confComPort holds only the port number, so a value of 3 gives the port
                        // name COM3.
                        com_port.PortName = "COM" + confComPort;
                        // Open throws if the named port does not exist or is already in use. In
                        // that case the write is skipped and control goes to the catch.
                        com_port.Open();
                        // All eight characters go out in a single write, in the same order as the
                        // settings.
                        com_port.Write(c1.ToString() + c2.ToString() + c3.ToString() + c4.ToString() +
                                        c5.ToString() + c6.ToString() + c7.ToString() + c8.ToString());
                    }
                }
                else if (drawerType == DrawerType.RJ11)
                {
                    // Same parsing and character conversion as the USB branch. A non-numeric code
                    // also throws here, before any printer is looked up.
                    int n1 = Convert.ToInt32(confDrawerCode1);
                    int n2 = Convert.ToInt32(confDrawerCode2);
                    int n3 = Convert.ToInt32(confDrawerCode3);
                    int n4 = Convert.ToInt32(confDrawerCode4);
                    int n5 = Convert.ToInt32(confDrawerCode5);
                    int n6 = Convert.ToInt32(confDrawerCode6);
                    int n7 = Convert.ToInt32(confDrawerCode7);
                    int n8 = Convert.ToInt32(confDrawerCode8);

                    Char c1 = (Char)n1;
                    Char c2 = (Char)n2;
                    Char c3 = (Char)n3;
                    Char c4 = (Char)n4;
                    Char c5 = (Char)n5;
                    Char c6 = (Char)n6;
                    Char c7 = (Char)n7;
                    Char c8 = (Char)n8;

                    // Each char.ToString yields one character, so the string is always exactly
                    // eight characters long, one per configured code.
                    string kickString = c1.ToString() + c2.ToString() + c3.ToString() + c4.ToString() + c5.ToString() + c6.ToString() + c7.ToString() + c8.ToString();


                    // Stays empty if no installed printer reports itself as the default.
                    string defaultPrinter = string.Empty;
                    // selectedPrinter is used only in the comparison below. The named-printer path
                    // reads confDrawerSlipPrinter directly.
                    string selectedPrinter = confDrawerSlipPrinter;

                    // This PrintDocument is used only to query printer settings; nothing is
                    // printed through it.
                    PrintDocument pd = new PrintDocument();

                    // Setting PrinterName to each installed printer in turn lets IsDefaultPrinter
                    // test that printer. If more than one reported true, the last one checked
                    // would be kept.
                    foreach (String printer in PrinterSettings.InstalledPrinters)
                    {
                        pd.PrinterSettings.PrinterName = printer;
                        if (pd.PrinterSettings.IsDefaultPrinter)
                            defaultPrinter = pd.PrinterSettings.PrinterName;
                    }

                    // The setting is trimmed and compared case-insensitively, so " use default
                    // printer " also selects the default. Any other value is passed on as a
                    // printer name, without trimming. A null setting throws on Trim and is
                    // reported by the catch.
                    if (String.Compare(useDefaultPrinterString, selectedPrinter.Trim(), true) == 0)
                        OpenRJ11CashDrawer.SendStringToPrinter(defaultPrinter, kickString);
                    else
                        OpenRJ11CashDrawer.SendStringToPrinter(confDrawerSlipPrinter, kickString);

                }
                else if (drawerType == DrawerType.USB_1)
                {
                    OpenUSB();                            //Call OpenUSB to establish communication between USB and PC
                    // A pulse goes to each ID from 0 through 7, eight calls in all. No return
                    // value is read, so a call for one ID does not prevent the calls for the
                    // others.
                    for (int i = 0; i < 8; i++)
                        DrawerOpen(i);       //Send the drawer pulse signal to CashDrawer Connector
                    CloseUSB();                           //Close communication port between USB and PC
                }
            }
            catch (Exception e)
            { ShowMessage("Problem opening cash drawer", e.Message, "OK", string.Empty, true, false, false, MessageColor.Red); }
        }

        /// <summary>
        /// Current and previous transaction type are held side by side. The same pairing is used
        /// for transaction state below.
        /// </summary>
        private TransType transType;
        private TransType previousTransType;

        /// <summary>
        /// Holds a screen layout value; it has no matching current-layout field among these
        /// declarations.
        /// </summary>
        private ScreenLayout previousScreenLayout;

        /// <summary>
        /// Current transaction state, paired with previousTransState on the next line.
        /// </summary>
        private TransState transState;
        private TransState previousTransState;

        /// <summary>
        /// The form's controls are held as fields from here on. The public ones can be read and
        /// changed by code outside this class.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel TlpNavBar;
        private System.Windows.Forms.Button BtnNavBar_Previous;
        private System.Windows.Forms.Button BtnNavBar_Tools;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.TabPage TabPage_Welcome;
        private System.Windows.Forms.TableLayoutPanel tlpWelcome;
        private System.Windows.Forms.Label lblWelcome;
        private System.Windows.Forms.Label lblWelcomeMsg;
        private System.Windows.Forms.Button BtnTrans_ItemSearch;
        private System.Windows.Forms.TableLayoutPanel tlpItemSearch;
        private System.Windows.Forms.ImageList ImageList;
        private System.Windows.Forms.TableLayoutPanel TlpSupplierSearch;
        public System.Windows.Forms.Button BtnTrans_SupplierSearch;
        public System.Windows.Forms.DataGridView GrdTrans;
        private System.Windows.Forms.Button BtnTrans_ItemAdd;
        /// <summary>
        /// The TabPage fields that follow are separate pages that can be placed in a TabControl.
        /// </summary>
        public System.Windows.Forms.TabControl TabControl;
        public System.Windows.Forms.TabPage TabPage_TransMain;
        public System.Windows.Forms.TabPage TabPage_SupplierSearch;
        public System.Windows.Forms.TabPage TabPage_ItemSearch;
        public System.Windows.Forms.Label LblTrans_Total;
        public System.Windows.Forms.DataGridView GrdSuppliers;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TabPage TabPage_TransSearch;
        private System.Windows.Forms.TableLayoutPanel tlpTransSearch;
        private System.Windows.Forms.Button BtnTransSearchSelection;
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
        private System.Windows.Forms.Label lblTransReturnSupplierName;
        public System.Windows.Forms.Label LblTransSearchTotDue;
        private System.Windows.Forms.Button BtnTrans_Details;
        private System.Windows.Forms.Button BtnNavBar_Minimize;
        private System.Windows.Forms.Label lblInvoiceNo;
        private System.Windows.Forms.TextBox txtStatementNote;
        private System.Windows.Forms.Label lblStatementNote;
        public System.Windows.Forms.Button Btn_SupplierAdd;
        public System.Windows.Forms.Button BtnNavBar_Add;
        public System.Windows.Forms.Button BtnNavBar_Edit;
        public System.Windows.Forms.Button BtnNavBar_Remove;
        public System.Windows.Forms.Label lblInvoiceDate;
        private System.Windows.Forms.DateTimePicker DtpTrans_InvoiceDate;
        private System.Windows.Forms.ToolTip ToolTip;
        public System.Windows.Forms.TabPage TabPage_MainMenu;
        private System.Windows.Forms.TableLayoutPanel tlpTransChoose;
        private System.Windows.Forms.FlowLayoutPanel FlpMainMenu;
        public System.Windows.Forms.Label LblNavBar_Title;
        public System.Windows.Forms.Label LblDividerRight;
        public System.Windows.Forms.Label LblDividerLeft;
        /// <summary>
        /// The three search boxes are declared as MyControls.DelayTextBox rather than as plain
        /// TextBox.
        /// </summary>
        private MyControls.DelayTextBox TxtTransSearch;
        public MyControls.DelayTextBox TxtSupplierSearch;
        public MyControls.DelayTextBox TxtItemSearch;
        public System.Windows.Forms.DataGridView GrdTransSearch;
        public System.Windows.Forms.Label lblTotalOwing;
        private System.Windows.Forms.SplitContainer splitMain;
        private System.Windows.Forms.TableLayoutPanel tlpSidePanel;
        private System.Windows.Forms.PictureBox picItem;
        private System.Windows.Forms.Label lblItemDetails;
        private System.Windows.Forms.Label lblNote;
        public System.Windows.Forms.Label lblNoteLabel;
        public System.Windows.Forms.Label lblItemDetailsLabel;
        private System.Windows.Forms.Label lblAltItemsLabel;
        public System.Windows.Forms.DataGridView grdAltItems;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSidePanelItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSidePanelQtyAvailable;
        public System.Windows.Forms.Label LblTransactionsFor;
        public System.Windows.Forms.Label LblTotVAT_Label;
        public System.Windows.Forms.Label LblSubTotal_Label;
        public System.Windows.Forms.Label LblTotal_Label;
        public System.Windows.Forms.Label LblTrans_SubTotal;
        public System.Windows.Forms.Label LblTrans_TotalVat;
        public System.Windows.Forms.TabPage TabPage_Claims;
        private System.Windows.Forms.TableLayoutPanel tlpDeposits;
        private System.Windows.Forms.Button BtnClaim_ChooseSupplier;
        private System.Windows.Forms.Button BtnClaim_ChooseItem;
        public System.Windows.Forms.Label lblClaim_SupplierName;
        public System.Windows.Forms.Label lblClaim_ItemDetails;
        public System.Windows.Forms.TextBox TxtClaim_Qty;
        public System.Windows.Forms.Label label16;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox TxtClaim_RefNo;
        public System.Windows.Forms.Button BtnClaim_Status;
        public System.Windows.Forms.Label lblClaim_RefNo;
        public System.Windows.Forms.Label lblClaim_Status;
        public System.Windows.Forms.TextBox TxtClaim_Note;
        public System.Windows.Forms.TextBox TxtTrans_InvoiceNo;
        private System.Windows.Forms.TabPage TabPage_SupplierDetails;
        private System.Windows.Forms.TabPage TabPage_ItemDetails;
        private System.Windows.Forms.TabPage TabPage_Description;
        private System.Windows.Forms.TabPage TabPage_EmailTo;
        private System.Windows.Forms.TabPage TabPage_TransExport;
        private System.Windows.Forms.TabPage TabPage_AddPayment;
        public System.Windows.Forms.TableLayoutPanel tlpAddPayment;
        public System.Windows.Forms.TextBox txtPaymentStatementNote;
        public System.Windows.Forms.Label lblPaymentStatementNote;
        public System.Windows.Forms.DataGridView GrdPayments;
        public System.Windows.Forms.DataGridViewTextBoxColumn cPaymentsDatePaid;
        public System.Windows.Forms.DataGridViewTextBoxColumn cPaymentsPaymentMethod;
        public System.Windows.Forms.DataGridViewTextBoxColumn cPaymentsAmountPaid;
        public System.Windows.Forms.Label lblSplitTotPaid_Label;
        public System.Windows.Forms.Label lblTotDifference;
        public System.Windows.Forms.Label lblTotalDue_Label;
        private System.Windows.Forms.Button BtnTotDue;
        public System.Windows.Forms.Label LblPaymentHeading;
        private System.Windows.Forms.TableLayoutPanel tlpEmailOptions;
        public System.Windows.Forms.TextBox txtFlyOutEmailSubject;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtFlyOutEmailMessage;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox txtEmailTo;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox txtFlyOutEmailCC;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TableLayoutPanel TlpItemDetails;
        public System.Windows.Forms.Label LblItemCode;
        public System.Windows.Forms.Label LblSellingPrice;
        public System.Windows.Forms.Label LblSellingIncl;
        public System.Windows.Forms.TextBox TxtItemCode;
        public System.Windows.Forms.TextBox TxtSellingPrice;
        public System.Windows.Forms.TextBox TxtSellingIncl;
        public System.Windows.Forms.Label LblItemExist;
        public System.Windows.Forms.TextBox TxtCostPrice;
        public System.Windows.Forms.Label LblCostPrice;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public System.Windows.Forms.RadioButton OptProduct;
        public System.Windows.Forms.RadioButton OptService;
        public System.Windows.Forms.Label LblMaxDiscountPerc;
        public System.Windows.Forms.Label LblMupPerc;
        public System.Windows.Forms.TextBox TxtMaxDiscount;
        public System.Windows.Forms.TextBox TxtMup;
        public System.Windows.Forms.Label LblMup;
        public System.Windows.Forms.Label LblMaxDiscount;
        public System.Windows.Forms.TextBox TxtVAT;
        public System.Windows.Forms.Label LblVATperc;
        public System.Windows.Forms.Label LblTaxRate;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox TxtDescription;
        public System.Windows.Forms.TextBox TxtQty;
        public System.Windows.Forms.Label LblQty;
        private System.Windows.Forms.TabPage TabPage_TransDetails;
        private System.Windows.Forms.TableLayoutPanel TlpTransDetails;
        private System.Windows.Forms.Label label20;
        public System.Windows.Forms.Label lblDeliveryAddress;
        public System.Windows.Forms.TextBox txtDeliveryAddress;
        /// <summary>
        /// The custom fields come in six numbered sets, each with a label, a text box, a button and
        /// a second label whose name ends in an underscore. A change to one set usually has a
        /// counterpart in the other five.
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
        public System.Windows.Forms.TextBox txtInvoiceSlipNote;
        public System.Windows.Forms.Label label23;
        private System.Windows.Forms.TableLayoutPanel TlpSupplierDetails;
        public System.Windows.Forms.TextBox TxtSupplierName;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox TxtSupplierAddress;
        private System.Windows.Forms.Label label24;
        public System.Windows.Forms.TextBox TxtSupplierEmail;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        public System.Windows.Forms.TextBox TxtSupplierContactNo;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.RadioButton OptTaxExclusive;
        public System.Windows.Forms.RadioButton OptTaxInclusive;
        public System.Windows.Forms.RadioButton OptNoTax;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox TxtSupplierNote;
        private System.Windows.Forms.Label label31;
        public System.Windows.Forms.Label LblSupplierExist;
        /// <summary>
        /// The column fields are grouped by name prefix: cTransReturn, cTransSearch, cSupplier,
        /// cSearch and an unprefixed set.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransReturnItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransReturnDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransReturnQtySold;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransReturnQtyToReturn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransReturnUnitPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransReturnTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransReturnItemID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransReturnCostPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransReturnQtyAvailable;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransReturnTotalTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransReturnUnitTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransReturnIsProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransReturnTaxRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransReturnReason;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchDocNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchTransType;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchSupplierName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchTotExcl;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchTotIncl;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchTotDue;
        /// <summary>
        /// The only check box column among all the column fields; every other column field is a
        /// text box column.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn cTransSearchCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchCustom1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchCustom2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchCustom3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchCustom4;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchCustom5;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchCustom6;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchSupplierID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchCompanyID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchInvoiceNo;
        private System.Windows.Forms.Label LblTransEmailToTitle;
        public System.Windows.Forms.TextBox TxtSupplierNumber;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.RadioButton OptSupplierSearch_SuppliersOwing;
        private System.Windows.Forms.RadioButton OptSupplierSearch_AllSuppliers;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSupplierNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSupplierName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSupplierBillingInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSupplierEmail;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSupplierID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSupplierContactNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSupplierTaxOnInvoice;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSupplierNote;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSupplierTotalDue;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSupplierDeliveryAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchQtyAvailable;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchUnitPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchUnitTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchTaxRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchIsProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchItemID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchMaxDiscount;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchIsNegativeItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchPicName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchNote;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchItemDetails;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchChangePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchChangeDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchAddToDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchSellingPriceExcl;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSearchSellingPriceIncl;
        private System.Windows.Forms.DataGridViewTextBoxColumn cItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn cQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn cQtyPurchased;
        private System.Windows.Forms.DataGridViewTextBoxColumn cQtyBO;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDiscount;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTaxRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cUnitPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn cMargin;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSellingPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn cItemID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cQtyAvailable;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTotTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn cUnitTax;
        private System.Windows.Forms.DataGridViewTextBoxColumn cIsProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn cMaxDiscount;
        private System.Windows.Forms.DataGridViewTextBoxColumn cOrigUnitPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn cNote;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPicName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cItemDetails;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRelNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cChangePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn cChangeDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn cAddToDescription;
        private System.Windows.Forms.TabPage TabPage_AltCodes;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        public System.Windows.Forms.DataGridView GrdAltSupplierCodes;
        private System.Windows.Forms.DataGridViewTextBoxColumn cAltSupplierCode;
        /// <summary>
        /// Qualified as System.Windows.Forms.Timer because System.Timers and System.Threading are
        /// also imported. Each of those namespaces has its own Timer type, so the short name would
        /// be ambiguous. A Forms timer raises Tick on the UI thread, so its handlers can update
        /// controls directly.
        /// </summary>
        private System.Windows.Forms.Timer tNotifyWait;
        private System.Windows.Forms.Timer tNotifyHide;
    }
}
