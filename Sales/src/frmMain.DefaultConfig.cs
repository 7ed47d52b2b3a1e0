/*
 * Loads the till's settings from MySQL into fields on the main sales form and opens the cash
 * drawer from those settings. LoadDefaultConfig reads the company's row from programs_config and
 * then calls LoadWorkstationConfig, whose matching workstation_config row overwrites the drawer
 * and PrintTo_ settings, so a per-computer row wins over the company row. Both loaders share the
 * form's cmmMySql command and drMySql reader, so each reader must be closed before the next query
 * runs. OpenCashDrawer later reads ConfDrawer_Type, ConfComPort, the eight ConfDrawerCode strings
 * and the PrintTo_ routing that these loaders fill. For a USB drawer it writes the codes to a
 * serial port; for an RJ11 drawer it sends them to a printer.
 */
using System;
using System.Data;
using System.Security.Cryptography;

using System.Windows.Forms;
using System.Drawing.Printing;
using System.Text;

using System.Net.Sockets;


using aforge = AForge;
using zxing = ZXing;
using regexEx = System.Text.RegularExpressions;
using MySql.Data.MySqlClient;
using System.IO.Ports;     // USB serialport support
using PrintingPackage;
using GraphicalPrintingPackage;
using MyControls;



namespace Program
{
    public partial class frmMain : Form
    {

        /// <summary>
        /// Builds an eight-character string from the configured kicker codes and sends it to the
        /// drawer by the route ConfDrawer_Type selects. For USB, the string goes straight to the
        /// serial port. For RJ11, it goes to the printer chosen for the current transaction type.
        /// For None, or any other type, nothing is sent. Any failure ends the method quietly: no
        /// message is shown and no result is returned, so callers cannot tell whether the drawer
        /// opened.
        /// </summary>
        public void OpenCashDrawer()
        {
            // Every exception from parsing codes, opening the port or printing is caught by the
            // empty handler at the end.
            try
            {
                // These starting values are replaced from ConfDrawerCode1..8 in both the USB and
                // RJ11 branches before anything is sent, so they are never written out as they
                // stand.
                int DrawerCode1 = 80;
                int DrawerCode2 = 80;
                int DrawerCode3 = 0;
                int DrawerCode4 = 121;
                int DrawerCode5 = 0;
                int DrawerCode6 = 0;
                int DrawerCode7 = 0;
                int DrawerCode8 = 0;

                // Character forms of the eight codes; the drawer string is these characters joined
                // in order 1 to 8.
                char DrawerCode_1 = '\0';
                char DrawerCode_2 = '\0';
                char DrawerCode_3 = '\0';
                char DrawerCode_4 = '\0';
                char DrawerCode_5 = '\0';
                char DrawerCode_6 = '\0';
                char DrawerCode_7 = '\0';
                char DrawerCode_8 = '\0';

                // ReceiptString carries the RJ11 code string; defaultPrinter and printString
                // decide which printer receives it.
                string ReceiptString = string.Empty;
                string defaultPrinter = string.Empty;
                string selectedPrinter = string.Empty;
                string printString = string.Empty;

                // This PrintDocument is only used to probe installed printers for the default one;
                // nothing is printed through it.
                PrintDocument pd = new PrintDocument();

                // USB drawers are driven as a serial device on the configured COM port.
                if (this.ConfDrawer_Type == frmMain.confDrawer_Type.USB)
                {
                    // The using block disposes the port when the write finishes, which also closes
                    // it, so the next call can open the same port again.
                    using (SerialPort usbDrawer = new SerialPort())
                    {
                        // Convert.ToInt32 on a string returns 0 for null and throws
                        // FormatException for text that is not a whole number. A bad code
                        // therefore sends the method to the empty catch, and the drawer stays
                        // shut.
                        DrawerCode1 = Convert.ToInt32(this.ConfDrawerCode1);
                        DrawerCode2 = Convert.ToInt32(this.ConfDrawerCode2);
                        DrawerCode3 = Convert.ToInt32(this.ConfDrawerCode3);
                        DrawerCode4 = Convert.ToInt32(this.ConfDrawerCode4);
                        DrawerCode5 = Convert.ToInt32(this.ConfDrawerCode5);
                        DrawerCode6 = Convert.ToInt32(this.ConfDrawerCode6);
                        DrawerCode7 = Convert.ToInt32(this.ConfDrawerCode7);
                        DrawerCode8 = Convert.ToInt32(this.ConfDrawerCode8);

                        // Each integer becomes the char with that numeric value; for example "121"
                        // becomes the character whose code is 121, and "0" becomes '\0', which
                        // stays in the string rather than ending it.
                        DrawerCode_1 = (char)DrawerCode1;
                        DrawerCode_2 = (char)DrawerCode2;
                        DrawerCode_3 = (char)DrawerCode3;
                        DrawerCode_4 = (char)DrawerCode4;
                        DrawerCode_5 = (char)DrawerCode5;
                        DrawerCode_6 = (char)DrawerCode6;
                        DrawerCode_7 = (char)DrawerCode7;
                        DrawerCode_8 = (char)DrawerCode8;

                        // ConfComPort holds only the number, so a stored value of "3" gives the
                        // port name "COM3". Baud rate, parity and the other settings keep
                        // SerialPort's defaults.
                        usbDrawer.PortName = "COM" + this.ConfComPort;
                        // Open throws if the port does not exist or is already in use; that
                        // exception is swallowed below, so the drawer simply does not open.
                        usbDrawer.Open();
                        // All eight characters are written in one call. The port's Encoding
                        // property turns them into bytes before sending.
                        usbDrawer.Write(DrawerCode_1.ToString() + DrawerCode_2.ToString() + DrawerCode_3.ToString() + DrawerCode_4.ToString() + DrawerCode_5.ToString() + DrawerCode_6.ToString() + DrawerCode_7.ToString() + DrawerCode_8.ToString());
                    }
                }
                else if (this.ConfDrawer_Type == frmMain.confDrawer_Type.RJ11)
                {
                    // The RJ11 branch parses the same eight configured codes the same way as the
                    // USB branch, with the same FormatException behaviour on non-numeric text.
                    DrawerCode1 = Convert.ToInt32(this.ConfDrawerCode1);
                    DrawerCode2 = Convert.ToInt32(this.ConfDrawerCode2);
                    DrawerCode3 = Convert.ToInt32(this.ConfDrawerCode3);
                    DrawerCode4 = Convert.ToInt32(this.ConfDrawerCode4);
                    DrawerCode5 = Convert.ToInt32(this.ConfDrawerCode5);
                    DrawerCode6 = Convert.ToInt32(this.ConfDrawerCode6);
                    DrawerCode7 = Convert.ToInt32(this.ConfDrawerCode7);
                    DrawerCode8 = Convert.ToInt32(this.ConfDrawerCode8);

                    DrawerCode_1 = (char)DrawerCode1;
                    DrawerCode_2 = (char)DrawerCode2;
                    DrawerCode_3 = (char)DrawerCode3;
                    DrawerCode_4 = (char)DrawerCode4;
                    DrawerCode_5 = (char)DrawerCode5;
                    DrawerCode_6 = (char)DrawerCode6;
                    DrawerCode_7 = (char)DrawerCode7;
                    DrawerCode_8 = (char)DrawerCode8;

                    // The eight characters joined in order form the payload handed to the printer,
                    // e.g. codes 80,80,0,121,0,0,0,0 give an eight-character string.
                    ReceiptString = DrawerCode_1.ToString() + DrawerCode_2.ToString() + DrawerCode_3.ToString() + DrawerCode_4.ToString() + DrawerCode_5.ToString() + DrawerCode_6.ToString() + DrawerCode_7.ToString() + DrawerCode_8.ToString();

                    // Walks every installed printer and records the one Windows marks as default.
                    // If none is marked, defaultPrinter stays empty. As a side effect, pd is left
                    // pointing at the last printer in the list.
                    foreach (String item in PrinterSettings.InstalledPrinters)
                    {
                        String printerName = item;

                        // IsDefaultPrinter reports on whatever PrinterName is currently set, so
                        // the name must be assigned before the check.
                        pd.PrinterSettings.PrinterName = printerName;

                        if (pd.PrinterSettings.IsDefaultPrinter)
                            defaultPrinter = pd.PrinterSettings.PrinterName;
                    }

                    // Chooses the printer routing for the transaction in progress. Only cash
                    // invoices, refunds, payouts and receipts have their own PrintTo_ setting
                    // here. Every other transaction type gets useDefaultPrinterString, which makes
                    // the check below pick the Windows default printer.
                    switch (this.CurrTransType)
                    {
                        case transType.cash_inv:                          
                            printString = this.PrintTo_CashInvoice;
                            break;
                        case transType.refund:
                            printString = this.PrintTo_Refund;
                            break;
                        case transType.payout:
                            printString = this.PrintTo_Payout;
                            break;
                        case transType.rcpt:
                            printString = this.PrintTo_Receipt;
                            break;
                        default:
                            // Setting the marker string itself means the comparison below always
                            // matches for unlisted types.
                            printString = useDefaultPrinterString;
                            break;
                    }

                    // The comparison ignores case and trims printString first, so a stored routing
                    // value that differs from useDefaultPrinterString only by case or surrounding
                    // spaces still selects the default printer. Any other value is passed on
                    // untrimmed as a printer name.
                    if (string.Compare(this.useDefaultPrinterString, printString.Trim(), true) == 0)
                        OpenRJ11CashDrawer.SendStringToPrinter(defaultPrinter, ReceiptString);
                    else
                        OpenRJ11CashDrawer.SendStringToPrinter(printString, ReceiptString);      
                }
            }
            catch (Exception)
            {
            }
        }


        /* === UTILITIES === */

        private void LoadDefaultConfig()
        {
            // cmmMySql is shared by every query on this form, so parameters left from an earlier
            // command are cleared before @CompanyID is added again.
            cmmMySql.Parameters.Clear();
            // Company-wide settings: one row per CompanyID is expected, and only the first row
            // returned is read.
            cmmMySql.CommandText = "SELECT * FROM programs_config WHERE CompanyID = @CompanyID";
            cmmMySql.Parameters.AddWithValue("@CompanyID", companyID);
            // ExecuteReader puts the open reader into the shared drMySql field; it must be closed
            // before this connection can run the next command.
            drMySql = cmmMySql.ExecuteReader();
            // The parameters were already used by ExecuteReader, so clearing them here leaves the
            // shared command empty for the next caller.
            cmmMySql.Parameters.Clear();
            // With no row for this company, every field below keeps whatever value it held before
            // this call, including form defaults.
            if (drMySql.HasRows)
            {
                // Only the first row is read, and all of the reads below come from this same row.
                drMySql.Read();
                // Enum.TryParse matches member names regardless of case. If the text does not
                // match, the out field is set to the enum's zero value, so an unknown setting does
                // not keep the earlier value.
                Enum.TryParse(drMySql.GetString("SellingUnderCostOption"), true, out UnderCostOptions);
                Enum.TryParse(drMySql.GetString("SellingOverQtyOption"), true, out OverQtyOptions);
                Enum.TryParse(drMySql.GetString("DefaultInvoiceType"), true, out defaultInvType);
                Enum.TryParse(drMySql.GetString("AfterAddingItemToGridDo"), true, out afterAddingItemToGrid);

                // Only the integer 1 turns on excl. pricing. Any other value leaves confShowExcl
                // as it was rather than setting it to false.
                if (drMySql.GetInt16("InvShowRetailPriceExcl") == 1)
                    this.confShowExcl = true;

                // The invoice slip note is both stored and shown straight away in lblTransSlipNote
                // on the sales screen.
                this.confSlipNote = drMySql.GetString("InvSlipNote");
                this.confQuotationSlipNote = drMySql.GetString("QuotationSlipNote");
                this.lblTransSlipNote.Text = this.confSlipNote;
                this.priceOverridePassword = drMySql.GetString("PriceOverridePassword");
                this.priceEmbeddedPrefix = drMySql.GetString("PriceEmbeddedPrefix");
                // The payment method list is kept as the raw column text.
                this.confPaymentMethods = drMySql.GetString("PaymentMethods");

                // The six custom labels are copied onto Rightflyout's label controls after
                // LoadWorkstationConfig returns.
                this.confCustomLabel1 = drMySql.GetString("InvCustomLabel1");
                this.confCustomLabel2 = drMySql.GetString("InvCustomLabel2");
                this.confCustomLabel3 = drMySql.GetString("InvCustomLabel3");
                this.confCustomLabel4 = drMySql.GetString("InvCustomLabel4");
                this.confCustomLabel5 = drMySql.GetString("InvCustomLabel5");
                this.confCustomLabel6 = drMySql.GetString("InvCustomLabel6");

                this.confPayOutReasons = drMySql.GetString("PayOutReasons");

                // Email settings are kept as strings, including the SMTP port, so any numeric
                // conversion happens wherever they are used.
                this.confEmailAddress = drMySql.GetString("EmailAddress");
                this.confEmailUserName = drMySql.GetString("EmailUserName");
                this.confEmailPassword = drMySql.GetString("EmailPassword");
                this.confEmailSMTPAddress = drMySql.GetString("EmailSMTPAddress");
                this.confEmailSMTPPort = drMySql.GetString("EmailSMTPPort");

                // Copy counts are stored as strings, one per document type.
                Copies_CashInvoice = drMySql.GetString("Copies_CashInvoice");
                Copies_Refund = drMySql.GetString("Copies_Refund");
                Copies_Payout = drMySql.GetString("Copies_Payout");
                Copies_AccInvoice = drMySql.GetString("Copies_AccInvoice");
                Copies_CreditNote = drMySql.GetString("Copies_CreditNote");
                Copies_Receipt = drMySql.GetString("Copies_Receipt");
                Copies_Journal = drMySql.GetString("Copies_Journal");
                Copies_Quotation = drMySql.GetString("Copies_Quotation");
                Copies_ProformaInvoice = drMySql.GetString("Copies_ProformaInvoice");
                Copies_IBT = drMySql.GetString("Copies_IBT");
                Copies_IBTreturn = drMySql.GetString("Copies_IBTreturn");

                // Slip sizes are stored per document type as strings.
                SlipSize_CashInvoice = drMySql.GetString("SlipSize_CashInvoice");
                SlipSize_Refund = drMySql.GetString("SlipSize_Refund");
                SlipSize_Payout = drMySql.GetString("SlipSize_Payout");
                SlipSize_AccInvoice = drMySql.GetString("SlipSize_AccInvoice");
                SlipSize_CreditNote = drMySql.GetString("SlipSize_CreditNote");
                SlipSize_Receipt = drMySql.GetString("SlipSize_Receipt");
                SlipSize_Journal = drMySql.GetString("SlipSize_Journal");
                SlipSize_Quotation = drMySql.GetString("SlipSize_Quotation");
                SlipSize_ProformaInvoice = drMySql.GetString("SlipSize_ProformaInvoice");
                SlipSize_IBT = drMySql.GetString("SlipSize_IBT");
                SlipSize_IBTreturn = drMySql.GetString("SlipSize_IBTreturn");

                // Printer routing per document type. OpenCashDrawer compares these with
                // useDefaultPrinterString, and a matching workstation_config row replaces all
                // eleven of them in LoadWorkstationConfig.
                PrintTo_CashInvoice = drMySql.GetString("PrintTo_CashInvoice");
                PrintTo_Refund = drMySql.GetString("PrintTo_Refund");
                PrintTo_Payout = drMySql.GetString("PrintTo_Payout");
                PrintTo_AccInvoice = drMySql.GetString("PrintTo_AccInvoice");
                PrintTo_CreditNote = drMySql.GetString("PrintTo_CreditNote");
                PrintTo_Receipt = drMySql.GetString("PrintTo_Receipt");
                PrintTo_Journal = drMySql.GetString("PrintTo_Journal");
                PrintTo_Quotation = drMySql.GetString("PrintTo_Quotation");
                PrintTo_ProformaInvoice = drMySql.GetString("PrintTo_ProformaInvoice");
                PrintTo_IBT = drMySql.GetString("PrintTo_IBT");
                PrintTo_IBTreturn = drMySql.GetString("PrintTo_IBTreturn");

                // Reused for each document type's first after-transaction action text.
                string strAfterTransDo1;

                #region PROCESS COMMAND 1 READINGS
                // Each block matches the stored text against four AfterTransDo_ strings, ignoring
                // case. Text that matches none of them leaves that document's action unchanged,
                // unlike the Enum.TryParse reads above, which reset to the zero value.
                strAfterTransDo1 = drMySql.GetString("AfterTransDo1_CashInvoice");
                if (string.Compare(strAfterTransDo1, AfterTransDo_Nothing, true) == 0)
                    AfterTransDo1_CashInvoice = afterTransDo.Do_Nothing;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_Print, true) == 0)
                    AfterTransDo1_CashInvoice = afterTransDo.Print;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_Email, true) == 0)
                    AfterTransDo1_CashInvoice = afterTransDo.Email;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_SavePDF, true) == 0)
                    AfterTransDo1_CashInvoice = afterTransDo.SaveAsPDF;

                // Refunds follow the same four-way match for their first action.
                strAfterTransDo1 = drMySql.GetString("AfterTransDo1_Refund");
                if (string.Compare(strAfterTransDo1, AfterTransDo_Nothing, true) == 0)
                    AfterTransDo1_Refund = afterTransDo.Do_Nothing;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_Print, true) == 0)
                    AfterTransDo1_Refund = afterTransDo.Print;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_Email, true) == 0)
                    AfterTransDo1_Refund = afterTransDo.Email;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_SavePDF, true) == 0)
                    AfterTransDo1_Refund = afterTransDo.SaveAsPDF;

                strAfterTransDo1 = drMySql.GetString("AfterTransDo1_Payout");
                if (string.Compare(strAfterTransDo1, AfterTransDo_Nothing, true) == 0)
                    AfterTransDo1_Payout = afterTransDo.Do_Nothing;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_Print, true) == 0)
                    AfterTransDo1_Payout = afterTransDo.Print;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_Email, true) == 0)
                    AfterTransDo1_Payout = afterTransDo.Email;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_SavePDF, true) == 0)
                    AfterTransDo1_Payout = afterTransDo.SaveAsPDF;

                strAfterTransDo1 = drMySql.GetString("AfterTransDo1_AccInvoice");
                if (string.Compare(strAfterTransDo1, AfterTransDo_Nothing, true) == 0)
                    AfterTransDo1_AccInvoice = afterTransDo.Do_Nothing;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_Print, true) == 0)
                    AfterTransDo1_AccInvoice = afterTransDo.Print;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_Email, true) == 0)
                    AfterTransDo1_AccInvoice = afterTransDo.Email;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_SavePDF, true) == 0)
                    AfterTransDo1_AccInvoice = afterTransDo.SaveAsPDF;

                strAfterTransDo1 = drMySql.GetString("AfterTransDo1_CreditNote");
                if (string.Compare(strAfterTransDo1, AfterTransDo_Nothing, true) == 0)
                    AfterTransDo1_CreditNote = afterTransDo.Do_Nothing;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_Print, true) == 0)
                    AfterTransDo1_CreditNote = afterTransDo.Print;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_Email, true) == 0)
                    AfterTransDo1_CreditNote = afterTransDo.Email;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_SavePDF, true) == 0)
                    AfterTransDo1_CreditNote = afterTransDo.SaveAsPDF;

                strAfterTransDo1 = drMySql.GetString("AfterTransDo1_Receipt");
                if (string.Compare(strAfterTransDo1, AfterTransDo_Nothing, true) == 0)
                    AfterTransDo1_Receipt = afterTransDo.Do_Nothing;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_Print, true) == 0)
                    AfterTransDo1_Receipt = afterTransDo.Print;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_Email, true) == 0)
                    AfterTransDo1_Receipt = afterTransDo.Email;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_SavePDF, true) == 0)
                    AfterTransDo1_Receipt = afterTransDo.SaveAsPDF;

                strAfterTransDo1 = drMySql.GetString("AfterTransDo1_Journal");
                if (string.Compare(strAfterTransDo1, AfterTransDo_Nothing, true) == 0)
                    AfterTransDo1_Journal = afterTransDo.Do_Nothing;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_Print, true) == 0)
                    AfterTransDo1_Journal = afterTransDo.Print;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_Email, true) == 0)
                    AfterTransDo1_Journal = afterTransDo.Email;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_SavePDF, true) == 0)
                    AfterTransDo1_Journal = afterTransDo.SaveAsPDF;

                strAfterTransDo1 = drMySql.GetString("AfterTransDo1_Quotation");
                if (string.Compare(strAfterTransDo1, AfterTransDo_Nothing, true) == 0)
                    AfterTransDo1_Quotation = afterTransDo.Do_Nothing;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_Print, true) == 0)
                    AfterTransDo1_Quotation = afterTransDo.Print;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_Email, true) == 0)
                    AfterTransDo1_Quotation = afterTransDo.Email;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_SavePDF, true) == 0)
                    AfterTransDo1_Quotation = afterTransDo.SaveAsPDF;

                strAfterTransDo1 = drMySql.GetString("AfterTransDo1_ProformaInvoice");
                if (string.Compare(strAfterTransDo1, AfterTransDo_Nothing, true) == 0)
                    AfterTransDo1_ProformaInvoice = afterTransDo.Do_Nothing;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_Print, true) == 0)
                    AfterTransDo1_ProformaInvoice = afterTransDo.Print;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_Email, true) == 0)
                    AfterTransDo1_ProformaInvoice = afterTransDo.Email;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_SavePDF, true) == 0)
                    AfterTransDo1_ProformaInvoice = afterTransDo.SaveAsPDF;

                // Inter-branch transfer documents and their returns each get their own first
                // action, with the same matching.
                strAfterTransDo1 = drMySql.GetString("AfterTransDo1_IBT");
                if (string.Compare(strAfterTransDo1, AfterTransDo_Nothing, true) == 0)
                    AfterTransDo1_IBT = afterTransDo.Do_Nothing;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_Print, true) == 0)
                    AfterTransDo1_IBT = afterTransDo.Print;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_Email, true) == 0)
                    AfterTransDo1_IBT = afterTransDo.Email;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_SavePDF, true) == 0)
                    AfterTransDo1_IBT = afterTransDo.SaveAsPDF;

                strAfterTransDo1 = drMySql.GetString("AfterTransDo1_IBTreturn");
                if (string.Compare(strAfterTransDo1, AfterTransDo_Nothing, true) == 0)
                    AfterTransDo1_IBTreturn = afterTransDo.Do_Nothing;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_Print, true) == 0)
                    AfterTransDo1_IBTreturn = afterTransDo.Print;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_Email, true) == 0)
                    AfterTransDo1_IBTreturn = afterTransDo.Email;
                else if (string.Compare(strAfterTransDo1, AfterTransDo_SavePDF, true) == 0)
                    AfterTransDo1_IBTreturn = afterTransDo.SaveAsPDF;
                #endregion

                // Reused for each document type's second action; the mapping mirrors the
                // first-action region for every document type.
                string strAfterTransDo2;

                #region PROCESS COMMAND 2 READINGS
                // The second action for cash invoices is read separately, so one document can, for
                // example, print and then email.
                strAfterTransDo2 = drMySql.GetString("AfterTransDo2_CashInvoice");
                if (string.Compare(strAfterTransDo2, AfterTransDo_Nothing, true) == 0)
                    AfterTransDo2_CashInvoice = afterTransDo.Do_Nothing;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_Print, true) == 0)
                    AfterTransDo2_CashInvoice = afterTransDo.Print;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_Email, true) == 0)
                    AfterTransDo2_CashInvoice = afterTransDo.Email;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_SavePDF, true) == 0)
                    AfterTransDo2_CashInvoice = afterTransDo.SaveAsPDF;

                strAfterTransDo2 = drMySql.GetString("AfterTransDo2_Refund");
                if (string.Compare(strAfterTransDo2, AfterTransDo_Nothing, true) == 0)
                    AfterTransDo2_Refund = afterTransDo.Do_Nothing;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_Print, true) == 0)
                    AfterTransDo2_Refund = afterTransDo.Print;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_Email, true) == 0)
                    AfterTransDo2_Refund = afterTransDo.Email;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_SavePDF, true) == 0)
                    AfterTransDo2_Refund = afterTransDo.SaveAsPDF;

                strAfterTransDo2 = drMySql.GetString("AfterTransDo2_Payout");
                if (string.Compare(strAfterTransDo2, AfterTransDo_Nothing, true) == 0)
                    AfterTransDo2_Payout = afterTransDo.Do_Nothing;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_Print, true) == 0)
                    AfterTransDo2_Payout = afterTransDo.Print;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_Email, true) == 0)
                    AfterTransDo2_Payout = afterTransDo.Email;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_SavePDF, true) == 0)
                    AfterTransDo2_Payout = afterTransDo.SaveAsPDF;

                strAfterTransDo2 = drMySql.GetString("AfterTransDo2_AccInvoice");
                if (string.Compare(strAfterTransDo2, AfterTransDo_Nothing, true) == 0)
                    AfterTransDo2_AccInvoice = afterTransDo.Do_Nothing;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_Print, true) == 0)
                    AfterTransDo2_AccInvoice = afterTransDo.Print;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_Email, true) == 0)
                    AfterTransDo2_AccInvoice = afterTransDo.Email;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_SavePDF, true) == 0)
                    AfterTransDo2_AccInvoice = afterTransDo.SaveAsPDF;

                strAfterTransDo2 = drMySql.GetString("AfterTransDo2_CreditNote");
                if (string.Compare(strAfterTransDo2, AfterTransDo_Nothing, true) == 0)
                    AfterTransDo2_CreditNote = afterTransDo.Do_Nothing;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_Print, true) == 0)
                    AfterTransDo2_CreditNote = afterTransDo.Print;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_Email, true) == 0)
                    AfterTransDo2_CreditNote = afterTransDo.Email;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_SavePDF, true) == 0)
                    AfterTransDo2_CreditNote = afterTransDo.SaveAsPDF;

                strAfterTransDo2 = drMySql.GetString("AfterTransDo2_Receipt");
                if (string.Compare(strAfterTransDo2, AfterTransDo_Nothing, true) == 0)
                    AfterTransDo2_Receipt = afterTransDo.Do_Nothing;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_Print, true) == 0)
                    AfterTransDo2_Receipt = afterTransDo.Print;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_Email, true) == 0)
                    AfterTransDo2_Receipt = afterTransDo.Email;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_SavePDF, true) == 0)
                    AfterTransDo2_Receipt = afterTransDo.SaveAsPDF;

                strAfterTransDo2 = drMySql.GetString("AfterTransDo2_Journal");
                if (string.Compare(strAfterTransDo2, AfterTransDo_Nothing, true) == 0)
                    AfterTransDo2_Journal = afterTransDo.Do_Nothing;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_Print, true) == 0)
                    AfterTransDo2_Journal = afterTransDo.Print;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_Email, true) == 0)
                    AfterTransDo2_Journal = afterTransDo.Email;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_SavePDF, true) == 0)
                    AfterTransDo2_Journal = afterTransDo.SaveAsPDF;

                strAfterTransDo2 = drMySql.GetString("AfterTransDo2_Quotation");
                if (string.Compare(strAfterTransDo2, AfterTransDo_Nothing, true) == 0)
                    AfterTransDo2_Quotation = afterTransDo.Do_Nothing;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_Print, true) == 0)
                    AfterTransDo2_Quotation = afterTransDo.Print;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_Email, true) == 0)
                    AfterTransDo2_Quotation = afterTransDo.Email;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_SavePDF, true) == 0)
                    AfterTransDo2_Quotation = afterTransDo.SaveAsPDF;

                strAfterTransDo2 = drMySql.GetString("AfterTransDo2_ProformaInvoice");
                if (string.Compare(strAfterTransDo2, AfterTransDo_Nothing, true) == 0)
                    AfterTransDo2_ProformaInvoice = afterTransDo.Do_Nothing;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_Print, true) == 0)
                    AfterTransDo2_ProformaInvoice = afterTransDo.Print;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_Email, true) == 0)
                    AfterTransDo2_ProformaInvoice = afterTransDo.Email;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_SavePDF, true) == 0)
                    AfterTransDo2_ProformaInvoice = afterTransDo.SaveAsPDF;

                strAfterTransDo2 = drMySql.GetString("AfterTransDo2_IBT");
                if (string.Compare(strAfterTransDo2, AfterTransDo_Nothing, true) == 0)
                    AfterTransDo2_IBT = afterTransDo.Do_Nothing;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_Print, true) == 0)
                    AfterTransDo2_IBT = afterTransDo.Print;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_Email, true) == 0)
                    AfterTransDo2_IBT = afterTransDo.Email;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_SavePDF, true) == 0)
                    AfterTransDo2_IBT = afterTransDo.SaveAsPDF;

                // This is the last of the second-action reads; an unmatched string keeps the
                // earlier value here too.
                strAfterTransDo2 = drMySql.GetString("AfterTransDo2_IBTreturn");
                if (string.Compare(strAfterTransDo2, AfterTransDo_Nothing, true) == 0)
                    AfterTransDo2_IBTreturn = afterTransDo.Do_Nothing;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_Print, true) == 0)
                    AfterTransDo2_IBTreturn = afterTransDo.Print;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_Email, true) == 0)
                    AfterTransDo2_IBTreturn = afterTransDo.Email;
                else if (string.Compare(strAfterTransDo2, AfterTransDo_SavePDF, true) == 0)
                    AfterTransDo2_IBTreturn = afterTransDo.SaveAsPDF;
                #endregion


                // GetInt32 throws if the column cannot be read as an integer; LoadDefaultConfig
                // has no try block of its own, so the exception goes to the caller.
                this.QtyDecimalValue = drMySql.GetInt32("QtyDecimalValue");
                this.RoundToValue = drMySql.GetInt32("RoundToValue");
                this.QuotationDefaultName = drMySql.GetString("QuotationDefaultName");
                this.ProformaDefaultName = drMySql.GetString("ProformaDefaultName");

                string isCashDrawerType;

                // The drawer type text is written to the console before it is matched, which makes
                // a mistyped value visible.
                isCashDrawerType = drMySql.GetString("CashDrawerType");
                // LOG
                Console.WriteLine("LoadDefaultConfig - Cash drawer type:" + isCashDrawerType);
                // "none", "usb" and "rj11" are matched ignoring case; any other text leaves
                // ConfDrawer_Type as it was. LoadWorkstationConfig may overwrite the result
                // moments later.
                if (string.Compare(isCashDrawerType, "none", true) == 0)
                    this.ConfDrawer_Type = frmMain.confDrawer_Type.None;
                else if (string.Compare(isCashDrawerType, "usb", true) == 0)
                    this.ConfDrawer_Type = frmMain.confDrawer_Type.USB;
                else if (string.Compare(isCashDrawerType, "rj11", true) == 0)
                    this.ConfDrawer_Type = frmMain.confDrawer_Type.RJ11;

                // Only the port number is stored here; OpenCashDrawer prefixes "COM" to it when
                // the port is opened.
                this.ConfComPort = drMySql.GetString("CashDrawerComPort");
                // The kicker codes are kept as decimal text and only turned into characters when
                // OpenCashDrawer runs, so a bad value shows up only when the drawer is opened.
                this.ConfDrawerCode1 = drMySql.GetString("CashDrawerKickerCode1");
                this.ConfDrawerCode2 = drMySql.GetString("CashDrawerKickerCode2");
                this.ConfDrawerCode3 = drMySql.GetString("CashDrawerKickerCode3");
                this.ConfDrawerCode4 = drMySql.GetString("CashDrawerKickerCode4");
                this.ConfDrawerCode5 = drMySql.GetString("CashDrawerKickerCode5");
                this.ConfDrawerCode6 = drMySql.GetString("CashDrawerKickerCode6");
                this.ConfDrawerCode7 = drMySql.GetString("CashDrawerKickerCode7");
                this.ConfDrawerCode8 = drMySql.GetString("CashDrawerKickerCode8");
                // The company-level drawer slip printer is replaced by Drawer_Slipprinter when a
                // workstation row exists.
                this.ConfDrawerSlipPrinter = drMySql.GetString("CashDrawerSlipPrinter");

                string isConfig;

                // SALES DISCOUNTS
                isConfig = drMySql.GetString("AllowSalesDiscount");
                // The discount flags are logged with their raw text before they are checked.
                Console.WriteLine("LoadDefaultConfig - Discount options - AllowDiscount - " +isConfig);
                // Only the exact string "1" enables discounts. Anything else, including "true",
                // leaves AllowDiscount unchanged rather than clearing it.
                if (isConfig == "1")
                    this.AllowDiscount = true;

                // The same exact "1" rule decides whether discounts show on sales documents.
                isConfig = drMySql.GetString("ShowDiscountOnSalesDocument");
                Console.WriteLine("LoadDefaultConfig - Discount options - ShowDiscountOnDocument - " + isConfig);
                if (isConfig == "1")
                    this.ShowDiscountOnDocuments = true;

                // SALES SIDE PANELS
                isConfig = drMySql.GetString("ShowSalesSidePanelPicture");
                // Each enabled side panel shows its own controls and also expands splitMain's
                // first panel. If no panel is enabled, the panel's collapsed state is left as it
                // was.
                if (isConfig == "1")
                {
                    this.picItem.Visible = true;
                    this.ShowSidePanelPicture = true;
                    // Any one enabled panel is enough to uncollapse the side area; later panels
                    // set the same value again with no further effect.
                    this.splitMain.Panel1Collapsed = false;
                }

                // The note panel shows both the note and its caption label.
                isConfig = drMySql.GetString("ShowSalesSidePanelNote");
                if (isConfig == "1")
                {
                    this.lblNote.Visible = true;
                    this.lblNoteLabel.Visible = true;
                    this.ShowSidePanelNote = true;
                    this.splitMain.Panel1Collapsed = false;
                }

                // The item details panel follows the same pattern: controls shown, flag set, side
                // area expanded.
                isConfig = drMySql.GetString("ShowSalesSidePanelItemDetails");
                if (isConfig == "1")
                {
                    this.lblItemDetails.Visible = true;
                    this.lblItemDetailsLabel.Visible = true;
                    this.ShowSidePanelItemDetails = true;
                    this.splitMain.Panel1Collapsed = false;
                }

                // The alternative items grid and its label are shown together with the panel flag.
                isConfig = drMySql.GetString("ShowSalesSidePanelAltItems");
                if (isConfig == "1")
                {
                    this.lblAltItemsLabel.Visible = true;
                    this.grdAltItems.Visible = true;
                    this.showSidePanelAltItems = true;
                    this.splitMain.Panel1Collapsed = false;
                }
            }
            // The reader has to be closed here because LoadWorkstationConfig reuses the same
            // command and reader field for its own query.
            drMySql.Close();

            // The workstation settings are loaded after the company settings so that a matching
            // computer's drawer and printer settings replace the company ones.
            LoadWorkstationConfig();

            // The custom labels are applied after the workstation load, using the company values
            // read above.
            Rightflyout.lblCustom1.Text = confCustomLabel1;
            Rightflyout.lblCustom2.Text = confCustomLabel2;
            Rightflyout.lblCustom3.Text = confCustomLabel3;
            Rightflyout.lblCustom4.Text = confCustomLabel4;
            Rightflyout.lblCustom5.Text = confCustomLabel5;
            Rightflyout.lblCustom6.Text = confCustomLabel6;

            // The shared command is cleared again before the VAT query so no workstation
            // parameters remain on it.
            cmmMySql.Parameters.Clear();
            // Reads the company's VAT number and rate to decide how prices are labelled in the
            // sales grid.
            cmmMySql.CommandText = "SELECT VatNo, VATrate FROM companies WHERE ID = @CompanyID";    // Find out if vat registered & VAT rate
            cmmMySql.Parameters.AddWithValue("@CompanyID", companyID);
            drMySql = cmmMySql.ExecuteReader();
            cmmMySql.Parameters.Clear();
            // If the company row is missing, isVatRegistered and vatRate keep their earlier
            // values.
            if (drMySql.HasRows)
            {
                drMySql.Read();
                // Any VAT number of at least one character counts as registered; an empty string
                // means not registered.
                if (drMySql.GetString("VatNo").Length > 0)
                    Rightflyout.isVatRegistered = true;
                else
                    Rightflyout.isVatRegistered = false;

                // The rate is read as a decimal and stored on Rightflyout alongside the
                // registration flag.
                Rightflyout.vatRate = drMySql.GetDecimal("VATrate");
            }
            // The reader is closed again so the shared connection is free for the next query on
            // the form.
            drMySql.Close();


            // Column captions depend on both settings: a VAT-registered company with confShowExcl
            // true sees "Price Excl." and "Total Excl."; registered without it sees the Incl.
            // captions; unregistered sees plain "Unit Price" and "Total".
            if (Rightflyout.isVatRegistered)
            {
                if (confShowExcl)
                {
                    cUnitPrice.HeaderText = "Price Excl.";
                    cTotal.HeaderText = "Total Excl.";
                }
                else
                {
                    cUnitPrice.HeaderText = "Price Incl.";
                    cTotal.HeaderText = "Total Incl.";
                }
            }
            else
            {
                // An unregistered company gets neutral captions whatever confShowExcl holds.
                cUnitPrice.HeaderText = "Unit Price";
                cTotal.HeaderText = "Total";
            }
        }


        /// <summary>
        /// Replaces the drawer settings and all eleven PrintTo_ routings with the row for this
        /// computer, matched by company and by either computer name or IP address. With no matching
        /// row, the values from LoadDefaultConfig stay. Errors are reported in a message box
        /// instead of being thrown to the caller.
        /// </summary>
        private void LoadWorkstationConfig()
        {
            try
            {
                // Parameters are cleared first because the shared command still belongs to the
                // rest of the form.
                cmmMySql.Parameters.Clear();
                // The OR lets a row match on either the machine name or its current IP address. If
                // several rows match, only the first one the server returns is used.
                cmmMySql.CommandText = "SELECT * FROM workstation_config WHERE CompanyID = @CompanyID AND (ComputerName = @ComputerName OR ComputerIP = @ComputerIP)";
                cmmMySql.Parameters.AddWithValue("@CompanyID", companyID);
                // GetComputerName and GetCurrentIP supply the two keys; their values are bound as
                // parameters, not joined into the SQL text.
                cmmMySql.Parameters.AddWithValue("@ComputerName", GetComputerName());
                cmmMySql.Parameters.AddWithValue("@ComputerIP", GetCurrentIP());
                drMySql = cmmMySql.ExecuteReader();
                cmmMySql.Parameters.Clear();
                // With no matching workstation, nothing below runs and the company-level settings
                // remain in effect.
                if (drMySql.HasRows)
                {
                    drMySql.Read();

                    // The drawer type is logged to the console and then matched the same way as
                    // the company setting. Unknown text keeps the value LoadDefaultConfig set.
                    string strDrawerType = drMySql.GetString("Drawer_Type");
                    Console.WriteLine("Cash drawer type:" + strDrawerType);

                    if (string.Compare(strDrawerType, "none", true) == 0)
                        this.ConfDrawer_Type = frmMain.confDrawer_Type.None;
                    else if (string.Compare(strDrawerType, "usb", true) == 0)
                        this.ConfDrawer_Type = frmMain.confDrawer_Type.USB;
                    else if (string.Compare(strDrawerType, "rj11", true) == 0)
                        this.ConfDrawer_Type = frmMain.confDrawer_Type.RJ11;

                    // These per-workstation columns use different names from the company table
                    // (Drawer_Comport, Drawer_Kickercode1..8) but fill the same fields that
                    // OpenCashDrawer reads.
                    this.ConfComPort = drMySql.GetString("Drawer_Comport");
                    this.ConfDrawerCode1 = drMySql.GetString("Drawer_Kickercode1");
                    this.ConfDrawerCode2 = drMySql.GetString("Drawer_Kickercode2");
                    this.ConfDrawerCode3 = drMySql.GetString("Drawer_Kickercode3");
                    this.ConfDrawerCode4 = drMySql.GetString("Drawer_Kickercode4");
                    this.ConfDrawerCode5 = drMySql.GetString("Drawer_Kickercode5");
                    this.ConfDrawerCode6 = drMySql.GetString("Drawer_Kickercode6");
                    this.ConfDrawerCode7 = drMySql.GetString("Drawer_Kickercode7");
                    this.ConfDrawerCode8 = drMySql.GetString("Drawer_Kickercode8");
                    this.ConfDrawerSlipPrinter = drMySql.GetString("Drawer_Slipprinter");

                    // The workstation's printer routing replaces every company-level PrintTo_
                    // value, so OpenCashDrawer's RJ11 branch uses this computer's printers.
                    PrintTo_CashInvoice = drMySql.GetString("PrintTo_CashInvoice");
                    PrintTo_Refund = drMySql.GetString("PrintTo_Refund");
                    PrintTo_Payout = drMySql.GetString("PrintTo_Payout");
                    PrintTo_AccInvoice = drMySql.GetString("PrintTo_AccInvoice");
                    PrintTo_CreditNote = drMySql.GetString("PrintTo_CreditNote");
                    PrintTo_Receipt = drMySql.GetString("PrintTo_Receipt");
                    PrintTo_Journal = drMySql.GetString("PrintTo_Journal");
                    PrintTo_Quotation = drMySql.GetString("PrintTo_Quotation");
                    PrintTo_ProformaInvoice = drMySql.GetString("PrintTo_ProformaInvoice");
                    PrintTo_IBT = drMySql.GetString("PrintTo_IBT");
                    PrintTo_IBTreturn = drMySql.GetString("PrintTo_IBTreturn");
                }
                    // The reader is closed whether or not a row matched, before the method returns
                    // to LoadDefaultConfig, which then runs the VAT query on the same command.
                    drMySql.Close();
            }
            catch (Exception ex)
            {
                // The cursor is reset in case a caller set a wait cursor before loading.
                this.Cursor = Cursors.Default;
                // The reader may still be open if a column read failed. Closing it lets the shared
                // connection run the next command, since MySqlConnection allows only one open
                // reader at a time.
                if (drMySql != null && !drMySql.IsClosed)
                    drMySql.Close();
                // Shows the failure to the user with the exception text and a single OK button,
                // then returns normally so LoadDefaultConfig can carry on.
                ShowMessage("Problem loading workstation configuration", ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Blue);
            }
        }

    }
}
