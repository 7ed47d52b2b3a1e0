/*
 * Loads purchase settings and carries out small workstation tasks such as sending the cash drawer
 * kick codes and filling selection popups. LoadDefaultConfig reads the company's programs_config
 * row, then the per-workstation hardware XML through LoadFromXML, whose print targets override the
 * row's, then the company's VAT details. Between queries it closes the shared drMySql reader
 * before reusing cmmMySql. OpenCashDrawer uses the drawer fields that LoadFromXML fills. Each
 * popup helper queues entries with AddPopupButton and finishes with one ShowPopup call anchored on
 * the calling control.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using System.Xml;

namespace Program
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Builds an eight-character kick string from the configured drawer codes. Each code is
        /// parsed as a decimal integer and cast to the char with that code point. The string goes
        /// straight to a serial port or through the slip printer, depending on CashDrawerType; for
        /// any other drawer type nothing is sent.
        /// </summary>
        public void OpenCashDrawer()
        {
            // Every exception is swallowed without a message, from a non-numeric code to a missing
            // or busy port, so a drawer that fails to open leaves no trace on screen.
            try
            {
                // The port keeps SerialPort defaults for baud rate, parity and framing; only the
                // port name is set below.
                SerialPort cashDrawerPort = new SerialPort();
                int code1; int code2; int code3; int code4; int code5; int code6; int code7; int code8;
                char c1; char c2; char c3; char c4; char c5; char c6; char c7; char c8;

                // This branch reaches the drawer through a serial COM port, as it writes to a
                // SerialPort.
                if (CashDrawerType == drawerType.USB)
                {
                    // Convert.ToInt32 on a string turns null into 0 and throws FormatException on
                    // text such as "27a", which the catch below absorbs; "27" becomes 27.
                    code1 = Convert.ToInt32(ConfDrawerCode1);
                    code2 = Convert.ToInt32(ConfDrawerCode2);
                    code3 = Convert.ToInt32(ConfDrawerCode3);
                    code4 = Convert.ToInt32(ConfDrawerCode4);
                    code5 = Convert.ToInt32(ConfDrawerCode5);
                    code6 = Convert.ToInt32(ConfDrawerCode6);
                    code7 = Convert.ToInt32(ConfDrawerCode7);
                    code8 = Convert.ToInt32(ConfDrawerCode8);
                    // The cast keeps the integer's value as a UTF-16 code unit, so a code of 7
                    // becomes char 7, not the digit '7'.
                    c1 = (char)code1; c2 = (char)code2; c3 = (char)code3; c4 = (char)code4; c5 = (char)code5; c6 = (char)code6; c7 = (char)code7; c8 = (char)code8;

                    // ConfComPort holds only the port number, so "3" gives the port name COM3.
                    cashDrawerPort.PortName = "COM" + ConfComPort;
                    // Open throws if the named port does not exist or another program holds it,
                    // and the catch ends the call silently.
                    cashDrawerPort.Open();
                    // SerialPort.Write(string) encodes through the port's Encoding, which defaults
                    // to ASCII and is not changed here. Codes above 127 therefore go out as '?',
                    // so configured codes must stay within 0–127 to reach the drawer unchanged.
                    cashDrawerPort.Write(c1.ToString() + c2.ToString() + c3.ToString() + c4.ToString() + c5.ToString() + c6.ToString() + c7.ToString() + c8.ToString());
                    // Closing right after the write frees the port again; it is opened fresh each
                    // time the drawer is kicked.
                    cashDrawerPort.Close();
                }
                else if (CashDrawerType == drawerType.RJ11)
                {
                    // This is the same parse and cast as the USB branch, so both branches must
                    // change together if the code format changes.
                    code1 = Convert.ToInt32(ConfDrawerCode1);
                    code2 = Convert.ToInt32(ConfDrawerCode2);
                    code3 = Convert.ToInt32(ConfDrawerCode3);
                    code4 = Convert.ToInt32(ConfDrawerCode4);
                    code5 = Convert.ToInt32(ConfDrawerCode5);
                    code6 = Convert.ToInt32(ConfDrawerCode6);
                    code7 = Convert.ToInt32(ConfDrawerCode7);
                    code8 = Convert.ToInt32(ConfDrawerCode8);
                    c1 = (char)code1; c2 = (char)code2; c3 = (char)code3; c4 = (char)code4; c5 = (char)code5; c6 = (char)code6; c7 = (char)code7; c8 = (char)code8;
                    // Joining eight one-character strings gives an eight-character string in code
                    // order 1 to 8.
                    String kickString = c1.ToString() + c2.ToString() + c3.ToString() + c4.ToString() + c5.ToString() + c6.ToString() + c7.ToString() + c8.ToString();

                    // The kick string is handed to the printer named by ConfDrawerSlipPrinter
                    // rather than written to a COM port.
                    OpenRJ11CashDrawer.SendStringToPrinter(ConfDrawerSlipPrinter, kickString);
                }
            }
            catch (Exception)
            {
                // no message
            }
        }

        /// <summary>
        /// Loads company settings from programs_config, then the workstation hardware file. It then
        /// lays out the six custom fields on Rightflyout and reads the company's VAT status.
        /// Settings found in neither the row nor the file keep whatever value their fields already
        /// held, since nothing here resets them first.
        /// </summary>
        private void LoadDefaultConfig()
        {
            // Payment Methods & Other Settings
            cmmMySql.CommandText = "SELECT * FROM programs_config WHERE CompanyID = @CompanyID";
            // cmmMySql is shared, so its parameters are cleared first; a leftover @CompanyID from
            // an earlier query would otherwise clash with the one added next.
            cmmMySql.Parameters.Clear();
            cmmMySql.Parameters.AddWithValue("@CompanyID", companyID);
            // drMySql is a shared field and must be closed before cmmMySql runs its next query;
            // the Close after this block does that.
            drMySql = cmmMySql.ExecuteReader();
            string settingText;

            // When the company has no row, every setting in this block keeps its previous value
            // and execution goes straight to the reader Close.
            if (drMySql.HasRows)
            {
                // Only the first matching row is read; any further rows for the same CompanyID are
                // ignored.
                drMySql.Read();

                // Enum.TryParse matches names case-insensitively. If the text matches no member,
                // the out field is set to the enum's default value rather than left as it was,
                // unlike the text-matched settings further down.
                Enum.TryParse<DefaultPurchaseType>(drMySql.GetString("DefaultPurchaseType"), true, out defaultPurchaseType);
                Enum.TryParse<AfterAddingItemToGrid>(drMySql.GetString("AfterAddingItemToGridDo_Purchases"), true, out afterAddingItemToGrid);

                // The slip note label takes confSlipNote as it stands on entry; this row does not
                // fill that field.
                lblTransSlipNote.Text = confSlipNote;
                // Kept as raw text with one method per line; LoadPaymentMethods and
                // GetFirstPaymentMethod split it each time they run.
                confPaymentMethods = drMySql.GetString("PaymentMethods");
                confCustomLabel1 = drMySql.GetString("PurchaseCustomLabel1");
                confCustomLabel2 = drMySql.GetString("PurchaseCustomLabel2");
                confCustomLabel3 = drMySql.GetString("PurchaseCustomLabel3");
                confCustomLabel4 = drMySql.GetString("PurchaseCustomLabel4");
                confCustomLabel5 = drMySql.GetString("PurchaseCustomLabel5");
                confCustomLabel6 = drMySql.GetString("PurchaseCustomLabel6");
                confCustomValue1 = drMySql.GetString("PurchaseCustomValue1");
                confCustomValue2 = drMySql.GetString("PurchaseCustomValue2");
                confCustomValue3 = drMySql.GetString("PurchaseCustomValue3");
                confCustomValue4 = drMySql.GetString("PurchaseCustomValue4");
                confCustomValue5 = drMySql.GetString("PurchaseCustomValue5");
                confCustomValue6 = drMySql.GetString("PurchaseCustomValue6");
                // Splitting on Environment.NewLine (CRLF on Windows) with empty entries removed
                // turns "Red\r\nBlue\r\n" into two lines, "Red" and "Blue". Text broken only by
                // bare LF is not split and counts as one line. The line count decides below
                // whether a field gets a button or a text box.
                confCustomValue1_lines = confCustomValue1.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                confCustomValue2_lines = confCustomValue2.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                confCustomValue3_lines = confCustomValue3.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                confCustomValue4_lines = confCustomValue4.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                confCustomValue5_lines = confCustomValue5.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                confCustomValue6_lines = confCustomValue6.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                // Email account and SMTP settings are copied as text, including the port, which is
                // not converted to a number here.
                confEmailAddress = drMySql.GetString("EmailAddress");
                confEmailUserName = drMySql.GetString("EmailUserName");
                confEmailPassword = drMySql.GetString("EmailPassword");
                confEmailSMTPAddress = drMySql.GetString("EmailSMTPAddress");
                confEmailSMTPPort = drMySql.GetString("EmailSMTPPort");


                // Print copies, slip sizes and print targets are kept as text for each document
                // type. The PrintTo_ values set here can be replaced by the workstation XML file
                // read later in this method.
                Copies_CashPurchase = drMySql.GetString("Copies_CashPurchase");
                Copies_CashPurchase_Return = drMySql.GetString("Copies_CashPurchaseReturn");
                Copies_AccPurchase = drMySql.GetString("Copies_AccPurchase");
                Copies_DebitNote = drMySql.GetString("Copies_DebitNote");
                Copies_Payment = drMySql.GetString("Copies_Payment");
                Copies_Journal = drMySql.GetString("Copies_CreditorJournal");
                Copies_PurchaseOrder = drMySql.GetString("Copies_PurchaseOrder");

                SlipSize_CashPurchase = drMySql.GetString("SlipSize_CashPurchase");
                SlipSize_CashPurchase_Return = drMySql.GetString("SlipSize_CashPurchaseReturn");
                SlipSize_AccPurchase = drMySql.GetString("SlipSize_AccPurchase");
                SlipSize_DebitNote = drMySql.GetString("SlipSize_DebitNote");
                SlipSize_Payment = drMySql.GetString("SlipSize_Payment");
                SlipSize_Journal = drMySql.GetString("SlipSize_CreditorJournal");
                SlipSize_PurchaseOrder = drMySql.GetString("SlipSize_PurchaseOrder");

                PrintTo_CashPurchase = drMySql.GetString("PrintTo_CashPurchase");
                PrintTo_CashPurchase_Return = drMySql.GetString("PrintTo_CashPurchaseReturn");
                PrintTo_AccPurchase = drMySql.GetString("PrintTo_AccPurchase");
                PrintTo_DebitNote = drMySql.GetString("PrintTo_DebitNote");
                PrintTo_Payment = drMySql.GetString("PrintTo_Payment");
                PrintTo_Journal = drMySql.GetString("PrintTo_CreditorJournal");
                PrintTo_PurchaseOrder = drMySql.GetString("PrintTo_PurchaseOrder");

                // Each after-transaction setting is matched case-insensitively against the four
                // AfterTransDo_ text constants, so the Print constant written in upper case still
                // selects afterTransDo.Print. Text matching none of them, or an empty column,
                // leaves the field unchanged.
                settingText = drMySql.GetString("AfterTransDo1_CashPurchase");
                if (string.Compare(settingText, AfterTransDo_Nothing, true) == 0) AfterTransDo1_CashPurchase = afterTransDo.Do_Nothing;
                else if (string.Compare(settingText, AfterTransDo_Print, true) == 0) AfterTransDo1_CashPurchase = afterTransDo.Print;
                else if (string.Compare(settingText, AfterTransDo_Email, true) == 0) AfterTransDo1_CashPurchase = afterTransDo.Email;
                else if (string.Compare(settingText, AfterTransDo_SavePDF, true) == 0) AfterTransDo1_CashPurchase = afterTransDo.SaveAsPDF;

                settingText = drMySql.GetString("AfterTransDo1_CashPurchaseReturn");
                if (string.Compare(settingText, AfterTransDo_Nothing, true) == 0) AfterTransDo1_CashPurchase_Return = afterTransDo.Do_Nothing;
                else if (string.Compare(settingText, AfterTransDo_Print, true) == 0) AfterTransDo1_CashPurchase_Return = afterTransDo.Print;
                else if (string.Compare(settingText, AfterTransDo_Email, true) == 0) AfterTransDo1_CashPurchase_Return = afterTransDo.Email;
                else if (string.Compare(settingText, AfterTransDo_SavePDF, true) == 0) AfterTransDo1_CashPurchase_Return = afterTransDo.SaveAsPDF;

                settingText = drMySql.GetString("AfterTransDo1_AccPurchase");
                if (string.Compare(settingText, AfterTransDo_Nothing, true) == 0) AfterTransDo1_AccPurchase = afterTransDo.Do_Nothing;
                else if (string.Compare(settingText, AfterTransDo_Print, true) == 0) AfterTransDo1_AccPurchase = afterTransDo.Print;
                else if (string.Compare(settingText, AfterTransDo_Email, true) == 0) AfterTransDo1_AccPurchase = afterTransDo.Email;
                else if (string.Compare(settingText, AfterTransDo_SavePDF, true) == 0) AfterTransDo1_AccPurchase = afterTransDo.SaveAsPDF;

                settingText = drMySql.GetString("AfterTransDo1_DebitNote");
                if (string.Compare(settingText, AfterTransDo_Nothing, true) == 0) AfterTransDo1_DebitNote = afterTransDo.Do_Nothing;
                else if (string.Compare(settingText, AfterTransDo_Print, true) == 0) AfterTransDo1_DebitNote = afterTransDo.Print;
                else if (string.Compare(settingText, AfterTransDo_Email, true) == 0) AfterTransDo1_DebitNote = afterTransDo.Email;
                else if (string.Compare(settingText, AfterTransDo_SavePDF, true) == 0) AfterTransDo1_DebitNote = afterTransDo.SaveAsPDF;

                settingText = drMySql.GetString("AfterTransDo1_Payment");
                if (string.Compare(settingText, AfterTransDo_Nothing, true) == 0) AfterTransDo1_Payment = afterTransDo.Do_Nothing;
                else if (string.Compare(settingText, AfterTransDo_Print, true) == 0) AfterTransDo1_Payment = afterTransDo.Print;
                else if (string.Compare(settingText, AfterTransDo_Email, true) == 0) AfterTransDo1_Payment = afterTransDo.Email;
                else if (string.Compare(settingText, AfterTransDo_SavePDF, true) == 0) AfterTransDo1_Payment = afterTransDo.SaveAsPDF;

                settingText = drMySql.GetString("AfterTransDo1_CreditorJournal");
                if (string.Compare(settingText, AfterTransDo_Nothing, true) == 0) AfterTransDo1_Journal = afterTransDo.Do_Nothing;
                else if (string.Compare(settingText, AfterTransDo_Print, true) == 0) AfterTransDo1_Journal = afterTransDo.Print;
                else if (string.Compare(settingText, AfterTransDo_Email, true) == 0) AfterTransDo1_Journal = afterTransDo.Email;
                else if (string.Compare(settingText, AfterTransDo_SavePDF, true) == 0) AfterTransDo1_Journal = afterTransDo.SaveAsPDF;

                settingText = drMySql.GetString("AfterTransDo1_PurchaseOrder");
                if (string.Compare(settingText, AfterTransDo_Nothing, true) == 0) AfterTransDo1_PurchaseOrder = afterTransDo.Do_Nothing;
                else if (string.Compare(settingText, AfterTransDo_Print, true) == 0) AfterTransDo1_PurchaseOrder = afterTransDo.Print;
                else if (string.Compare(settingText, AfterTransDo_Email, true) == 0) AfterTransDo1_PurchaseOrder = afterTransDo.Email;
                else if (string.Compare(settingText, AfterTransDo_SavePDF, true) == 0) AfterTransDo1_PurchaseOrder = afterTransDo.SaveAsPDF;

                // The second action for each document type is matched the same way, so every
                // document type carries two separately decided action settings.
                settingText = drMySql.GetString("AfterTransDo2_CashPurchase");
                if (string.Compare(settingText, AfterTransDo_Nothing, true) == 0) AfterTransDo2_CashPurchase = afterTransDo.Do_Nothing;
                else if (string.Compare(settingText, AfterTransDo_Print, true) == 0) AfterTransDo2_CashPurchase = afterTransDo.Print;
                else if (string.Compare(settingText, AfterTransDo_Email, true) == 0) AfterTransDo2_CashPurchase = afterTransDo.Email;
                else if (string.Compare(settingText, AfterTransDo_SavePDF, true) == 0) AfterTransDo2_CashPurchase = afterTransDo.SaveAsPDF;

                settingText = drMySql.GetString("AfterTransDo2_CashPurchaseReturn");
                if (string.Compare(settingText, AfterTransDo_Nothing, true) == 0) AfterTransDo2_CashPurchase_Return = afterTransDo.Do_Nothing;
                else if (string.Compare(settingText, AfterTransDo_Print, true) == 0) AfterTransDo2_CashPurchase_Return = afterTransDo.Print;
                else if (string.Compare(settingText, AfterTransDo_Email, true) == 0) AfterTransDo2_CashPurchase_Return = afterTransDo.Email;
                else if (string.Compare(settingText, AfterTransDo_SavePDF, true) == 0) AfterTransDo2_CashPurchase_Return = afterTransDo.SaveAsPDF;

                settingText = drMySql.GetString("AfterTransDo2_AccPurchase");
                if (string.Compare(settingText, AfterTransDo_Nothing, true) == 0) AfterTransDo2_AccPurchase = afterTransDo.Do_Nothing;
                else if (string.Compare(settingText, AfterTransDo_Print, true) == 0) AfterTransDo2_AccPurchase = afterTransDo.Print;
                else if (string.Compare(settingText, AfterTransDo_Email, true) == 0) AfterTransDo2_AccPurchase = afterTransDo.Email;
                else if (string.Compare(settingText, AfterTransDo_SavePDF, true) == 0) AfterTransDo2_AccPurchase = afterTransDo.SaveAsPDF;

                settingText = drMySql.GetString("AfterTransDo2_DebitNote");
                if (string.Compare(settingText, AfterTransDo_Nothing, true) == 0) AfterTransDo2_DebitNote = afterTransDo.Do_Nothing;
                else if (string.Compare(settingText, AfterTransDo_Print, true) == 0) AfterTransDo2_DebitNote = afterTransDo.Print;
                else if (string.Compare(settingText, AfterTransDo_Email, true) == 0) AfterTransDo2_DebitNote = afterTransDo.Email;
                else if (string.Compare(settingText, AfterTransDo_SavePDF, true) == 0) AfterTransDo2_DebitNote = afterTransDo.SaveAsPDF;

                settingText = drMySql.GetString("AfterTransDo2_Payment");
                if (string.Compare(settingText, AfterTransDo_Nothing, true) == 0) AfterTransDo2_Payment = afterTransDo.Do_Nothing;
                else if (string.Compare(settingText, AfterTransDo_Print, true) == 0) AfterTransDo2_Payment = afterTransDo.Print;
                else if (string.Compare(settingText, AfterTransDo_Email, true) == 0) AfterTransDo2_Payment = afterTransDo.Email;
                else if (string.Compare(settingText, AfterTransDo_SavePDF, true) == 0) AfterTransDo2_Payment = afterTransDo.SaveAsPDF;

                settingText = drMySql.GetString("AfterTransDo2_CreditorJournal");
                if (string.Compare(settingText, AfterTransDo_Nothing, true) == 0) AfterTransDo2_Journal = afterTransDo.Do_Nothing;
                else if (string.Compare(settingText, AfterTransDo_Print, true) == 0) AfterTransDo2_Journal = afterTransDo.Print;
                else if (string.Compare(settingText, AfterTransDo_Email, true) == 0) AfterTransDo2_Journal = afterTransDo.Email;
                else if (string.Compare(settingText, AfterTransDo_SavePDF, true) == 0) AfterTransDo2_Journal = afterTransDo.SaveAsPDF;

                settingText = drMySql.GetString("AfterTransDo2_PurchaseOrder");
                if (string.Compare(settingText, AfterTransDo_Nothing, true) == 0) AfterTransDo2_PurchaseOrder = afterTransDo.Do_Nothing;
                else if (string.Compare(settingText, AfterTransDo_Print, true) == 0) AfterTransDo2_PurchaseOrder = afterTransDo.Print;
                else if (string.Compare(settingText, AfterTransDo_Email, true) == 0) AfterTransDo2_PurchaseOrder = afterTransDo.Email;
                else if (string.Compare(settingText, AfterTransDo_SavePDF, true) == 0) AfterTransDo2_PurchaseOrder = afterTransDo.SaveAsPDF;

                // GetInt32 reads the quantity decimal count as an integer column.
                QtyDecimalValue = drMySql.GetInt32("QtyDecimalValue");

                // These three flags are only ever set to true here. "1" turns a flag on, while "0"
                // or any other text leaves it as it was, so a flag set by an earlier load stays
                // set.
                settingText = drMySql.GetString("AllowPurchaseDiscount");
                if (settingText == "1") AllowDiscount = true;

                settingText = drMySql.GetString("ShowDiscountOnPurchaseDocument");
                if (settingText == "1") ShowDiscountOnDocuments = true;

                // AllowSalesDiscount is read from this purchases config row too, beside the
                // purchase discount flags.
                settingText = drMySql.GetString("AllowSalesDiscount");
                if (settingText == "1") AllowSalesDiscount = true;
            }

            // Closed whether or not a row was found, before the VAT query further down reuses
            // cmmMySql.
            drMySql.Close();

            //============= Load Hardware Settings from Workstation File
            string wsFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), companyID + "_WS_HardwareSettings.xml");
            // For example, companyID 7 gives a file named 7_WS_HardwareSettings.xml under the
            // common application data folder, one file per company on this machine.
            if (File.Exists(wsFileName))
            {
                // Loading after the database row lets the file's PrintTo_ entries override the
                // company-wide print targets on this workstation only. A missing file leaves the
                // database values and drawer settings as they were.
                LoadFromXML(wsFileName);
            }
            //============= Load Hardware Settings from Workstation File

            if (confCustomLabel1.Length > 0)
            {
                // Each of the six custom fields follows the same rule. An empty label leaves its
                // controls untouched. A value with two or more lines shows the button captioned
                // with the first line, beside lblCustomN_. A one-line or empty value shows the
                // text box beside lblCustomN. These blocks only set Visible to true. They read the
                // label and value even when no config row was found, so those fields must already
                // hold strings on entry.
                Rightflyout.lblCustom1.Text = confCustomLabel1;
                Rightflyout.lblCustom1_.Text = confCustomLabel1;

                if (confCustomValue1.Length > 0)
                {
                    // "Small\r\nLarge" splits into two lines, so the button shows "Small"; "Small"
                    // alone is one line and goes into the text box.
                    if (confCustomValue1_lines.Length > 1)      // 2 or more lines
                    {
                        Rightflyout.btnCustom1.Text = confCustomValue1_lines[0].ToString();
                        Rightflyout.lblCustom1_.Visible = true;
                        Rightflyout.btnCustom1.Visible = true;
                    }
                    else
                    {
                        // The whole value goes into the text box, not lines[0]. A value such as
                        // "\r\n\r\n", non-empty but with zero lines after splitting, lands here
                        // and fills the box with bare line breaks.
                        Rightflyout.txtCustom1.Text = confCustomValue1;
                        Rightflyout.lblCustom1.Visible = true;
                        Rightflyout.txtCustom1.Visible = true;
                    }
                }
                else
                {
                    // With a label but no value, an empty text box is shown under the label.
                    Rightflyout.lblCustom1.Visible = true;
                    Rightflyout.txtCustom1.Visible = true;
                }
            }
            // Fields 2 to 6 repeat the field 1 rule with their own controls, so a change to the
            // layout rule must be made in all six blocks.
            if (confCustomLabel2.Length > 0)
            {
                Rightflyout.lblCustom2.Text = confCustomLabel2;
                Rightflyout.lblCustom2_.Text = confCustomLabel2;

                if (confCustomValue2.Length > 0)
                {
                    if (confCustomValue2_lines.Length > 1)      // 2 or more lines
                    {
                        Rightflyout.btnCustom2.Text = confCustomValue2_lines[0].ToString();
                        Rightflyout.lblCustom2_.Visible = true;
                        Rightflyout.btnCustom2.Visible = true;
                    }
                    else
                    {
                        Rightflyout.txtCustom2.Text = confCustomValue2;
                        Rightflyout.lblCustom2.Visible = true;
                        Rightflyout.txtCustom2.Visible = true;
                    }
                }
                else
                {
                    Rightflyout.lblCustom2.Visible = true;
                    Rightflyout.txtCustom2.Visible = true;
                }
            }
            if (confCustomLabel3.Length > 0)
            {
                Rightflyout.lblCustom3.Text = confCustomLabel3;
                Rightflyout.lblCustom3_.Text = confCustomLabel3;

                if (confCustomValue3.Length > 0)
                {
                    if (confCustomValue3_lines.Length > 1)      // 2 or more lines
                    {
                        Rightflyout.btnCustom3.Text = confCustomValue3_lines[0].ToString();
                        Rightflyout.lblCustom3_.Visible = true;
                        Rightflyout.btnCustom3.Visible = true;
                    }
                    else
                    {
                        Rightflyout.txtCustom3.Text = confCustomValue3;
                        Rightflyout.lblCustom3.Visible = true;
                        Rightflyout.txtCustom3.Visible = true;
                    }
                }
                else
                {
                    Rightflyout.lblCustom3.Visible = true;
                    Rightflyout.txtCustom3.Visible = true;
                }
            }
            if (confCustomLabel4.Length > 0)
            {
                Rightflyout.lblCustom4.Text = confCustomLabel4;
                Rightflyout.lblCustom4_.Text = confCustomLabel4;

                if (confCustomValue4.Length > 0)
                {
                    if (confCustomValue4_lines.Length > 1)      // 2 or more lines
                    {
                        Rightflyout.btnCustom4.Text = confCustomValue4_lines[0].ToString();
                        Rightflyout.lblCustom4_.Visible = true;
                        Rightflyout.btnCustom4.Visible = true;
                    }
                    else
                    {
                        Rightflyout.txtCustom4.Text = confCustomValue4;
                        Rightflyout.lblCustom4.Visible = true;
                        Rightflyout.txtCustom4.Visible = true;
                    }
                }
                else
                {
                    Rightflyout.lblCustom4.Visible = true;
                    Rightflyout.txtCustom4.Visible = true;
                }
            }
            if (confCustomLabel5.Length > 0)
            {
                Rightflyout.lblCustom5.Text = confCustomLabel5;
                Rightflyout.lblCustom5_.Text = confCustomLabel5;

                if (confCustomValue5.Length > 0)
                {
                    if (confCustomValue5_lines.Length > 1)      // 2 or more lines
                    {
                        Rightflyout.btnCustom5.Text = confCustomValue5_lines[0].ToString();
                        Rightflyout.lblCustom5_.Visible = true;
                        Rightflyout.btnCustom5.Visible = true;
                    }
                    else
                    {
                        Rightflyout.txtCustom5.Text = confCustomValue5;
                        Rightflyout.lblCustom5.Visible = true;
                        Rightflyout.txtCustom5.Visible = true;
                    }
                }
                else
                {
                    Rightflyout.lblCustom5.Visible = true;
                    Rightflyout.txtCustom5.Visible = true;
                }
            }
            if (confCustomLabel6.Length > 0)
            {
                Rightflyout.lblCustom6.Text = confCustomLabel6;
                Rightflyout.lblCustom6_.Text = confCustomLabel6;

                if (confCustomValue6.Length > 0)
                {
                    if (confCustomValue6_lines.Length > 1)      // 2 or more lines
                    {
                        Rightflyout.btnCustom6.Text = confCustomValue6_lines[0].ToString();
                        Rightflyout.lblCustom6_.Visible = true;
                        Rightflyout.btnCustom6.Visible = true;
                    }
                    else
                    {
                        Rightflyout.txtCustom6.Text = confCustomValue6;
                        Rightflyout.lblCustom6.Visible = true;
                        Rightflyout.txtCustom6.Visible = true;
                    }
                }
                else
                {
                    Rightflyout.lblCustom6.Visible = true;
                    Rightflyout.txtCustom6.Visible = true;
                }
            }

            // COMPANY DETAILS
            cmmMySql.CommandText = "SELECT VatNo, VATrate FROM companies WHERE ID = @CompanyID";
            // Reuses the shared command to fetch the company's VAT number and rate, keyed by
            // companies.ID.
            cmmMySql.Parameters.Clear();
            cmmMySql.Parameters.AddWithValue("@CompanyID", companyID);
            drMySql = cmmMySql.ExecuteReader();
            // When the company row is missing, isVatRegistered and vatRate on Rightflyout keep
            // their earlier values.
            if (drMySql.HasRows)
            {
                drMySql.Read();

                // Any non-empty VatNo, even a single space, marks the company as VAT registered.
                if (drMySql.GetString("VatNo").Length > 0) Rightflyout.isVatRegistered = true;
                else Rightflyout.isVatRegistered = false;

                // The rate is passed on exactly as stored; it is not scaled here.
                Rightflyout.vatRate = drMySql.GetDecimal("VATrate");
            }
            drMySql.Close();

            // These three controls follow AllowDiscount. That flag is never cleared in this
            // method, so once it has been true they stay visible.
            Rightflyout.lblMaxDiscount.Visible = AllowDiscount;
            Rightflyout.txtMaxDiscount.Visible = AllowDiscount;
            Rightflyout.lblMaxDiscountPerc.Visible = AllowDiscount;
        }

        /// <summary>
        /// Walks the workstation XML file element by element and copies the text of each recognised
        /// element into the matching drawer or print-target field. Element names compare
        /// case-insensitively, unknown elements are skipped, and a repeated element overwrites the
        /// earlier value, so the last one in the file wins. The journal and purchase-order targets
        /// come from elements named CreditorJournal and PurchaseOrder, without the PrintTo_ prefix
        /// the others use.
        /// </summary>
        private void LoadFromXML(String fileName)
        {
            try
            {
                using (XmlTextReader reader = new XmlTextReader(fileName))
                {
                    // A null resolver stops the reader from fetching external DTDs or entities
                    // that the file refers to.
                    reader.XmlResolver = null;
                    // If an error stops the loop part-way, fields already read keep their new
                    // values and the rest keep their old ones.
                    while (reader.Read())
                    {
                         // only detect start elements
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            // TILL SETTINGS
                            if (String.Compare(reader.Name, "drawer_type", true) == 0)
                            {
                                // ReadString returns the element's text content:
                                // <drawer_type>RJ11</drawer_type> gives "RJ11", which the
                                // case-insensitive compare below maps to drawerType.RJ11.
                                String drawerTypeText = reader.ReadString();

                                // Text other than none, usb or rj11 leaves CashDrawerType
                                // unchanged.
                                if (String.Compare(drawerTypeText, "none", true) == 0) CashDrawerType = drawerType.None;
                                else if (String.Compare(drawerTypeText, "usb", true) == 0) CashDrawerType = drawerType.USB;
                                else if (String.Compare(drawerTypeText, "rj11", true) == 0) CashDrawerType = drawerType.RJ11;
                            }
                            else if (String.Compare(reader.Name, "drawer_comport", true) == 0) ConfComPort = reader.ReadString();
                            else if (String.Compare(reader.Name, "drawer_kickercode1", true) == 0) ConfDrawerCode1 = reader.ReadString();
                            else if (String.Compare(reader.Name, "drawer_kickercode2", true) == 0) ConfDrawerCode2 = reader.ReadString();
                            else if (String.Compare(reader.Name, "drawer_kickercode3", true) == 0) ConfDrawerCode3 = reader.ReadString();
                            else if (String.Compare(reader.Name, "drawer_kickercode4", true) == 0) ConfDrawerCode4 = reader.ReadString();
                            else if (String.Compare(reader.Name, "drawer_kickercode5", true) == 0) ConfDrawerCode5 = reader.ReadString();
                            else if (String.Compare(reader.Name, "drawer_kickercode6", true) == 0) ConfDrawerCode6 = reader.ReadString();
                            else if (String.Compare(reader.Name, "drawer_kickercode7", true) == 0) ConfDrawerCode7 = reader.ReadString();
                            else if (String.Compare(reader.Name, "drawer_kickercode8", true) == 0) ConfDrawerCode8 = reader.ReadString();
                            else if (String.Compare(reader.Name, "drawer_slipprinter", true) == 0) ConfDrawerSlipPrinter = reader.ReadString();
                            else if (String.Compare(reader.Name, "PrintTo_CashPurchase", true) == 0) PrintTo_CashPurchase = reader.ReadString();
                            else if (String.Compare(reader.Name, "PrintTo_CashPurchaseReturn", true) == 0) PrintTo_CashPurchase_Return = reader.ReadString();
                            else if (String.Compare(reader.Name, "PrintTo_AccPurchase", true) == 0) PrintTo_AccPurchase = reader.ReadString();
                            else if (String.Compare(reader.Name, "PrintTo_DebitNote", true) == 0) PrintTo_DebitNote = reader.ReadString();
                            else if (String.Compare(reader.Name, "PrintTo_Payment", true) == 0) PrintTo_Payment = reader.ReadString();
                            else if (String.Compare(reader.Name, "CreditorJournal", true) == 0) PrintTo_Journal = reader.ReadString();
                            else if (String.Compare(reader.Name, "PurchaseOrder", true) == 0) PrintTo_PurchaseOrder = reader.ReadString();
                        }
                    }
                    reader.Close();
                }
            }

            catch (Exception ex)
            {
                // The cursor is reset first so that no wait cursor remains while the message is
                // shown.
                Cursor = Cursors.Default;
                // Errors from a malformed file or a file that cannot be opened end up here. The
                // message shows the exception text, and settings already loaded are kept.
                ShowMessage("Problem opening workstation config. file", ex.Message, "&OK", String.Empty, true, false, false, MessageColor.Blue);
            }
        }

        /// <summary>
        /// Fills a popup with a default-printer entry followed by every installed printer, in the
        /// order the system lists them. Each entry is padded with two leading spaces, and the popup
        /// opens over CallingControl at its width.
        /// </summary>
        public void LoadAvailablePrinters(Control CallingControl, colorScheme ColorScheme)
        {
            // "Use Default Printer" is always the first entry, ahead of the installed printers.
            AddPopupButton("  Use Default Printer", string.Empty, CallingControl.Width, false, true);

            String strPrinterName;
            // With no printers installed, the popup holds the default-printer entry alone.
            for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
            {
                strPrinterName = PrinterSettings.InstalledPrinters[i];
                AddPopupButton("  " + strPrinterName , string.Empty, CallingControl.Width, false, true);
            }
            ShowPopup(CallingControl, menuLocation.OverCaller, ColorScheme, menuOffset.Left, menuWidth.CallerWidth);
        }

        /// <summary>
        /// Shows one popup entry per line of confPaymentMethods, always with the FlyOut colour
        /// scheme; "Cash\r\nCard" gives "  Cash" and "  Card".
        /// </summary>
        public void LoadPaymentMethods(Control Caller)
        {
            // Split the same way as the custom values, so blank lines are dropped and only CRLF
            // separates methods.
            String[] paymentMethods = confPaymentMethods.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            if (paymentMethods.Length > 0)
            {
                foreach (String pm in paymentMethods)
                {
                    AddPopupButton("  " + pm, string.Empty, Caller.Width, false, true);
                }
            }
            else AddPopupButton("  Cash", string.Empty, Caller.Width, false, true); // nothing defined yet, then add cash by default

            ShowPopup(Caller, menuLocation.OverCaller, colorScheme.FlyOut, menuOffset.Left, menuWidth.CallerWidth);
        }

        /// <summary>
        /// Puts the first configured payment method into Caller.Text. When none are configured, the
        /// text is left as it was, unlike LoadPaymentMethods, which offers Cash in that case.
        /// </summary>
        public void GetFirstPaymentMethod(Control Caller)
        {
            String[] paymentMethods = confPaymentMethods.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            if (paymentMethods.Length > 0) Caller.Text = paymentMethods[0].ToString();
        }

        /// <summary>
        /// Offers three fixed slip sizes, A4, A5 and Slip, in that order, each padded with two
        /// spaces like the other popups.
        /// </summary>
        public void ShowSlipSizeOptions(Control Caller, colorScheme ColorScheme)
        {
            AddPopupButton("  A4", string.Empty, Caller.Width, false, true);
            AddPopupButton("  A5", string.Empty, Caller.Width, false, true);
            AddPopupButton("  Slip", string.Empty, Caller.Width, false, true);
            ShowPopup(Caller, menuLocation.OverCaller, ColorScheme, menuOffset.Left, menuWidth.CallerWidth);
        }
        /// <summary>
        /// Resolves this machine's host name and returns the first IPv4 address in its address
        /// list.
        /// </summary>
        public string GetCurrentIP()
        {
            try
            {
                IPHostEntry host;
                // The "?" start value is never returned, since the next lines always overwrite it.
                // FirstOrDefault yields null when the host has no IPv4 address, so callers can
                // receive null as well as an address or an empty string.
                string localIP = "?";
                host = Dns.GetHostEntry(Dns.GetHostName());
                // "InterNetwork" is the AddressFamily name for IPv4, so IPv6 entries are skipped.
                // Order follows AddressList, so with several adapters the first IPv4 address
                // listed wins.
                localIP = host.AddressList.Where(addr => addr.AddressFamily.ToString() == "InterNetwork").Select(addr => addr.ToString()).FirstOrDefault();
                return localIP;
            }
            catch (Exception ex)
            {
                // A failed lookup shows the exception text in a message box and returns an empty
                // string instead of an address.
                MessageBox.Show(ex.Message);
                return string.Empty;
            }
        }
        /// <summary>
        /// Returns the NetBIOS name of this computer, or an empty string after showing the error if
        /// reading it throws.
        /// </summary>
        public string GetComputerName()
        {
            try
            {
                return Environment.MachineName;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return string.Empty;
            }
        }
    }
}
