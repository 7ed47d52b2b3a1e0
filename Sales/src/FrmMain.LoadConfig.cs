/*
 * Loads the connection, company, workstation and sales settings that the sales form runs on, and
 * applies them to its controls. OpenNavigatorConfFromXML searches upward from the executable's
 * folder for configuration.xml. It records that folder, reads the database connection and last
 * company from the file, and OpenSessionXML can then override those values from Session.xml in the
 * same folder. LoadDefaultConfig reads one row per company from several config tables and the
 * companies table through the shared cmmMySql command and drMySql reader. Each reader is closed
 * before the command is reused. Workstation settings are read after the general ones, so a
 * matching workstation row wins for the cash drawer and print targets.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Net;
using System.Net.Mail;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Runtime.ConstrainedExecution;
using System.Data.Common;

namespace Program
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Reads at most the first row of each query, and a table with no row for the company
        /// leaves every field it would set at its previous value. The order matters: custom values
        /// must be loaded before ApplyCustomFields runs, workstation values must come after
        /// general_config so they replace it, and the VAT flag must be known before the grid
        /// headers are chosen.
        /// </summary>
        private void LoadDefaultConfig()
        {
            cmmMySql.CommandText = string.Format("SELECT * FROM sales_config WHERE CompanyID = {0}", companyID);
            Console.WriteLine(cmmMySql.CommandText);
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows == true)
            {
                drMySql.Read();

                // Names are matched ignoring case; when the text matches no member, TryParse still
                // writes the enum's default (zero) value into the field, so an unknown value
                // resets the option rather than keeping the earlier one.
                Enum.TryParse(drMySql.GetString("SellingUnderCostOption"), true, out underCostOptions);
                Enum.TryParse(drMySql.GetString("SellingOverQtyOption"), true, out overQtyOptions);
                Enum.TryParse(drMySql.GetString("DefaultInvoiceType"), true, out defaultInvoiceType);
                Enum.TryParse(drMySql.GetString("AfterAddingItemToGridDo"), true, out afterAddingItemToGrid);
                confShowExcl = drMySql.GetBoolean("InvShowRetailPriceExcl");
                priceOverridePassword = drMySql.GetString("PriceOverridePassword");
                itemCodeLength = drMySql.GetInt32("ItemCodeLength");
                priceEmbeddedPrefix = drMySql.GetString("PriceEmbeddedPrefix");
                confPayOutReasons = drMySql.GetString("PayOutReasons");
                confCustomLabel1 = drMySql.GetString("CustomLabel1");
                confCustomLabel2 = drMySql.GetString("CustomLabel2");
                confCustomLabel3 = drMySql.GetString("CustomLabel3");
                confCustomLabel4 = drMySql.GetString("CustomLabel4");
                confCustomLabel5 = drMySql.GetString("CustomLabel5");
                confCustomLabel6 = drMySql.GetString("CustomLabel6");
                confCustomValue1 = drMySql.GetString("CustomValue1");
                confCustomValue2 = drMySql.GetString("CustomValue2");
                confCustomValue3 = drMySql.GetString("CustomValue3");
                confCustomValue4 = drMySql.GetString("CustomValue4");
                confCustomValue5 = drMySql.GetString("CustomValue5");
                confCustomValue6 = drMySql.GetString("CustomValue6");
                // Split(',') does not trim, so "Cash, Card" yields "Cash" and " Card", and an
                // empty column yields a list holding one empty string rather than an empty list.
                ListCustom1RequiredFor = drMySql.GetString("CustomRequired1").Split(',').ToList();
                ListCustom2RequiredFor = drMySql.GetString("CustomRequired2").Split(',').ToList();
                ListCustom3RequiredFor = drMySql.GetString("CustomRequired3").Split(',').ToList();
                ListCustom4RequiredFor = drMySql.GetString("CustomRequired4").Split(',').ToList();
                ListCustom5RequiredFor = drMySql.GetString("CustomRequired5").Split(',').ToList();
                ListCustom6RequiredFor = drMySql.GetString("CustomRequired6").Split(',').ToList();
                // Only the exact Environment.NewLine sequence (CR LF on Windows) splits, so
                // "Red\r\nBlue" gives two lines but text stored with bare LF stays a single line;
                // an empty value gives one empty line.
                confCustomValue1_lines = confCustomValue1.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                confCustomValue2_lines = confCustomValue2.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                confCustomValue3_lines = confCustomValue3.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                confCustomValue4_lines = confCustomValue4.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                confCustomValue5_lines = confCustomValue5.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                confCustomValue6_lines = confCustomValue6.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                // Copy counts are kept exactly as the text read from the column, not converted to
                // numbers here.
                copies_CashInvoice = drMySql.GetString("Copies_CashInvoice");
                copies_Refund = drMySql.GetString("Copies_Refund");
                copies_Payout = drMySql.GetString("Copies_Payout");
                copies_AccInvoice = drMySql.GetString("Copies_AccInvoice");
                copies_CreditNote = drMySql.GetString("Copies_CreditNote");
                copies_Receipt = drMySql.GetString("Copies_Receipt");
                copies_Journal = drMySql.GetString("Copies_Journal");
                copies_Quotation = drMySql.GetString("Copies_Quotation");
                copies_ProformaInvoice = drMySql.GetString("Copies_ProformaInvoice");
                copies_IBT = drMySql.GetString("Copies_IBT");
                copies_IBTreturn = drMySql.GetString("Copies_IBTreturn");
                copies_SalesOrder = drMySql.GetString("Copies_SalesOrder");
                copies_PickingSlip = drMySql.GetString("Copies_PickingSlip");
                Console.WriteLine("Cash Invoice Slip Size: " + slipSize_CashInvoice);
                slipSize_CashInvoice = drMySql.GetString("SlipSize_CashInvoice");
                slipSize_Refund = drMySql.GetString("SlipSize_Refund");
                slipSize_Payout = drMySql.GetString("SlipSize_Payout");
                slipSize_AccInvoice = drMySql.GetString("SlipSize_AccInvoice");
                slipSize_CreditNote = drMySql.GetString("SlipSize_CreditNote");
                slipSize_Receipt = drMySql.GetString("SlipSize_Receipt");
                slipSize_Journal = drMySql.GetString("SlipSize_Journal");
                slipSize_Quotation = drMySql.GetString("SlipSize_Quotation");
                slipSize_ProformaInvoice = drMySql.GetString("SlipSize_ProformaInvoice");
                slipSize_IBT = drMySql.GetString("SlipSize_IBT");
                slipSize_IBTreturn = drMySql.GetString("SlipSize_IBTreturn");
                slipSize_SalesOrder = drMySql.GetString("SlipSize_SalesOrder");
                slipSize_PickingSlip = drMySql.GetString("SlipSize_PickingSlip");
                // Forward slashes become backslashes, so "//host/printer" turns into
                // "\\host\printer". Every printTo value set here can be replaced by
                // LoadWorkstationConfig when that workstation has its own row.
                printTo_CashInvoice = drMySql.GetString("PrintTo_CashInvoice").Replace("/", @"\");
                printTo_Refund = drMySql.GetString("PrintTo_Refund").Replace("/", @"\");
                printTo_Payout = drMySql.GetString("PrintTo_Payout").Replace("/", @"\");
                printTo_AccInvoice = drMySql.GetString("PrintTo_AccInvoice").Replace("/", @"\");
                printTo_CreditNote = drMySql.GetString("PrintTo_CreditNote").Replace("/", @"\");
                printTo_Receipt = drMySql.GetString("PrintTo_Receipt").Replace("/", @"\");
                printTo_Journal = drMySql.GetString("PrintTo_Journal").Replace("/", @"\");
                printTo_Quotation = drMySql.GetString("PrintTo_Quotation").Replace("/", @"\");
                Console.WriteLine(printTo_Quotation);
                printTo_ProformaInvoice = drMySql.GetString("PrintTo_ProformaInvoice").Replace("/", @"\");
                printTo_IBT = drMySql.GetString("PrintTo_IBT").Replace("/", @"\");
                printTo_IBTreturn = drMySql.GetString("PrintTo_IBTreturn").Replace("/", @"\");
                printTo_SalesOrder = drMySql.GetString("PrintTo_SalesOrder").Replace("/", @"\");
                printTo_PickingSlip = drMySql.GetString("PrintTo_PickingSlip").Replace("/", @"\");
                // Same splitting rules as the custom-required lists: no trimming, and an empty
                // column gives a single empty entry.
                ListAfterTransDoCashSale = drMySql.GetString("AfterTransDo_CashInvoice").Split(',').ToList();
                ListAfterTransDoCashSaleReturn = drMySql.GetString("AfterTransDo_Refund").Split(',').ToList();
                ListAfterTransDoPayout = drMySql.GetString("AfterTransDo_Payout").Split(',').ToList();
                ListAfterTransDoCreditSale = drMySql.GetString("AfterTransDo_AccInvoice").Split(',').ToList();
                ListAfterTransDoCreditNote = drMySql.GetString("AfterTransDo_CreditNote").Split(',').ToList();
                ListAfterTransDoDebtorPayment = drMySql.GetString("AfterTransDo_Receipt").Split(',').ToList();
                ListAfterTransDoDebtorJournal = drMySql.GetString("AfterTransDo_Journal").Split(',').ToList();
                ListAfterTransDoQuotation = drMySql.GetString("AfterTransDo_Quotation").Split(',').ToList();
                ListAfterTransDoProformaInvoice = drMySql.GetString("AfterTransDo_ProformaInvoice").Split(',').ToList();
                ListAfterTransDoIBT = drMySql.GetString("AfterTransDo_IBT").Split(',').ToList();
                ListAfterTransDoIBTReturn = drMySql.GetString("AfterTransDo_IBTreturn").Split(',').ToList();
                ListAfterTransDoSalesOrder = drMySql.GetString("AfterTransDo_SalesOrder").Split(',').ToList();
                roundToValue = drMySql.GetInt32("RoundToValue");
                quotationDefaultName = drMySql.GetString("QuotationDefaultName");
                proformaDefaultName = drMySql.GetString("ProformaDefaultName");
                allowDiscount = drMySql.GetBoolean("AllowDiscount");
                showDiscountOnDocuments = drMySql.GetBoolean("ShowDiscountOnDocument");
                // The side panel starts collapsed and is opened by any one of the four flags
                // below, so it stays collapsed only when all four are false. Controls are only
                // ever made visible here, never hidden again.
                SplitMain.Panel1Collapsed = true;
                if (drMySql.GetBoolean("ShowSidePanelPicture") == true)
                {
                    PicItem.Visible = true;
                    ShowSidePanelPicture = true;
                    SplitMain.Panel1Collapsed = false;
                }
                if (drMySql.GetBoolean("ShowSidePanelNote") == true)
                {
                    LblSidePanelNote.Visible = true;
                    lblSidePanelNoteLabel.Visible = true;
                    ShowSidePanelNote = true;
                    SplitMain.Panel1Collapsed = false;
                }
                if (drMySql.GetBoolean("ShowSidePanelItemDetails") == true)
                {
                    LblSidePanelItemDetails.Visible = true;
                    lblSidePanelItemDetailsLabel.Visible = true;
                    ShowSidePanelItemDetails = true;
                    SplitMain.Panel1Collapsed = false;
                }
                if (drMySql.GetBoolean("ShowSidePanelAltItems") == true)
                {
                    LblAltItemsLabel.Visible = true;
                    GrdAltItems.Visible = true;
                    showSidePanelAltItems = true;
                    SplitMain.Panel1Collapsed = false;
                }
                // These columns are read as text and only the exact value "1" gives true; "true",
                // " 1" or an empty value all give false.
                ShowTransDetailsFirstOnOK = (drMySql.GetString("ShowTransDetailsFirstOnOK") == "1") ? true : false;
                ExportQuoteToSalesOrderOnly = (drMySql.GetString("ExportQuoteToSalesOrderOnly") == "1") ? true : false;
                ExportSalesOrderToInvoiceOnly = (drMySql.GetString("ExportSalesOrderToInvoiceOnly") == "1") ? true : false;
            }
            drMySql.Close();
            cmmMySql.CommandText = string.Format("SELECT * FROM general_config WHERE CompanyID = {0}", companyID);
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows == true)
            {
                drMySql.Read();
                confEmailAddress = drMySql.GetString("EmailAddress");
                confEmailUserName = drMySql.GetString("EmailUserName");
                confEmailPassword = drMySql.GetString("EmailPassword");
                confEmailSMTPAddress = drMySql.GetString("EmailSMTPAddress");
                confEmailSMTPPort = drMySql.GetString("EmailSMTPPort");

                // Only "none", "usb", "usb_1" and "rj11" are recognised, ignoring case; any other
                // text leaves drawerType as it was.
                string _drawerType = drMySql.GetString("CashDrawerType");
                Console.WriteLine("LoadDefaultConfig - Cash drawer type:" + drawerType);
                if (string.Compare(_drawerType, "none", true) == 0) drawerType = DrawerType.None;
                else if (string.Compare(_drawerType, "usb", true) == 0) drawerType = DrawerType.USB;
                else if (string.Compare(_drawerType, "usb_1", true) == 0) drawerType = DrawerType.USB_1;
                else if (string.Compare(_drawerType, "rj11", true) == 0) drawerType = DrawerType.RJ11;
                confComPort = drMySql.GetString("CashDrawerComPort");
                confDrawerCode1 = drMySql.GetString("CashDrawerKickerCode1");
                confDrawerCode2 = drMySql.GetString("CashDrawerKickerCode2");
                confDrawerCode3 = drMySql.GetString("CashDrawerKickerCode3");
                confDrawerCode4 = drMySql.GetString("CashDrawerKickerCode4");
                confDrawerCode5 = drMySql.GetString("CashDrawerKickerCode5");
                confDrawerCode6 = drMySql.GetString("CashDrawerKickerCode6");
                confDrawerCode7 = drMySql.GetString("CashDrawerKickerCode7");
                confDrawerCode8 = drMySql.GetString("CashDrawerKickerCode8");
                confDrawerSlipPrinter = drMySql.GetString("CashDrawerSlipPrinter");

                // The column is compared against the conf_LinkedItemsHide and conf_LinkedItemsShow
                // values ignoring case; text matching neither leaves linkedItemsOptions unchanged.
                if (string.Compare(drMySql.GetString("LinkedItemsOptions"), conf_LinkedItemsHide, true) == 0)
                    linkedItemsOptions = LinkedItemsOptions.Hide;
                else if (string.Compare(drMySql.GetString("LinkedItemsOptions"), conf_LinkedItemsShow, true) == 0)
                    linkedItemsOptions = LinkedItemsOptions.Show;

                // Builds a format of as many '#' as QtyDecimalValue, so 3 gives "###" and 0 gives
                // an empty string; a negative value makes the string constructor throw
                // ArgumentOutOfRangeException.
                strFormat = new string('#', drMySql.GetInt32("QtyDecimalValue"));
                confPaymentMethods = drMySql.GetString("PaymentMethods");
            }
            drMySql.Close();
            cmmMySql.CommandText = string.Format("SELECT * FROM items_config WHERE CompanyID = {0}", companyID);
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows == true)
            {
                drMySql.Read();

                // WorkWithUOM is compared as text against "1", while WorkWithGpPerItem is read as
                // a 16-bit integer and compared against 1.
                WorkWithUOM = (drMySql.GetString("WorkWithUOM") == "1") ? true : false;
                workWithMinGP = (drMySql.GetInt16("WorkWithGpPerItem") == 1) ? true : false;
                cGP.Visible = (workWithMinGP);//only show the GP column if it is used.
            }
            drMySql.Close();
            cmmMySql.CommandText = string.Format("SELECT * FROM clients_config WHERE CompanyID = {0}", companyID);
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows == true)
            {
                drMySql.Read();
                LblClientArea.Text = drMySql.GetString("AreaDefaultName");
                LblClientCity.Text = drMySql.GetString("CityDefaultName");
                LblClientIndustry.Text = drMySql.GetString("IndustryDefaultName");
            }
            drMySql.Close();
            // Runs after general_config so a workstation row matched by machine name or IP
            // overrides the drawer settings and print targets loaded above; ApplyCustomFields
            // follows once the custom labels and values are in place.
            LoadWorkstationConfig();
            ApplyCustomFields();
            cmmMySql.CommandText = @"SELECT VatNo, VATrate FROM companies WHERE ID = " + companyID;
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows == true)
            {
                drMySql.Read();
                // A company counts as VAT registered when its VAT number is non-empty; if the
                // company row is missing, isVatRegistered and vatRate keep their previous values.
                if ((drMySql.GetString("VatNo")).Length > 0)
                    isVatRegistered = true;
                else
                    isVatRegistered = false;
                vatRate = drMySql.GetDecimal("VATrate");
            }
            drMySql.Close();

            // Registered with confShowExcl true gives "Price Excl."/"Total Excl.", registered with
            // it false gives the "Incl." headers, and not registered gives plain "Unit
            // Price"/"Total". LblSellingPrice is only relabelled when registered.
            if (isVatRegistered)
            {
                LblSellingPrice.Text = "Selling Excl.";
                LblSellingIncl.Text = "Selling Incl.";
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
                cUnitPrice.HeaderText = "Unit Price";
                cTotal.HeaderText = "Total";
            }

            // The inclusive-price and VAT controls are shown or hidden together, following the VAT
            // flag.
            LblSellingIncl.Visible = isVatRegistered;
            TxtSellingIncl.Visible = isVatRegistered;
            LblVATperc.Visible = isVatRegistered;
            TxtVAT.Visible = isVatRegistered;//is seen if the company is registered for vat
            LblTaxRate.Visible = isVatRegistered;
        }

        /// <summary>
        /// Resolves the machine's own host name and returns the first InterNetwork (IPv4) address
        /// as text. FirstOrDefault returns null when there is none. Any exception is shown in a
        /// message box and gives an empty string, so callers can receive an address, null or "".
        /// </summary>
        private string GetCurrentIP()
        {
            try
            {
                var host = Dns.GetHostEntry(Dns.GetHostName());
                string curIP = host.AddressList.Where(addr => addr.AddressFamily.ToString() == "InterNetwork").Select(addr => addr.ToString()).FirstOrDefault();

                return curIP;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns Environment.MachineName; if reading it throws, the message is shown and an empty
        /// string is returned.
        /// </summary>
        private string GetComputerName()
        {
            try
            {
                string curComputerName = Environment.MachineName;

                return curComputerName;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Compares only the lengths of the command line, with quotes stripped and trimmed, and the
        /// unescaped assembly location. A launch with nothing after the program path gives equal
        /// lengths and true, while any extra argument lengthens the command line and gives false;
        /// the characters themselves are never compared.
        /// </summary>
        private bool IsServer()
        {
            string exePath = Environment.CommandLine.ToString().Replace("\"", "").Trim();
            // CodeBase is a file URI, so its path uses forward slashes and percent escapes; the
            // slashes are swapped for backslashes here to match the command line's form.
            string exePathInDirectory = new Uri(Assembly.GetExecutingAssembly().CodeBase).AbsolutePath.Replace("/", @"\");
            // Every escape, such as "%20", is decoded, so the path matches the command line in length.
            exePathInDirectory = Uri.UnescapeDataString(exePathInDirectory).Trim();

            if (exePath.Length == exePathInDirectory.Length)
                return true;
            else
                return false;

        }

        /// <summary>
        /// Does nothing unless isMultiUser is set. It matches the workstation by company and either
        /// machine name or IP, and currentUserName keeps its previous value when no row is found.
        /// Parameters are cleared before and after, so they do not carry into the next query on the
        /// shared command.
        /// </summary>
        private void GetCurrentLoggedInUser()
        {
            if (isMultiUser)
            {
                cmmMySql.CommandText = "SELECT LastUserName FROM workstation_state WHERE CompanyID = @CompanyID AND (ComputerName = @ComputerName OR ComputerIP = @ComputerIP)";
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@CompanyID", companyID);
                cmmMySql.Parameters.AddWithValue("@ComputerName", GetComputerName());
                cmmMySql.Parameters.AddWithValue("@ComputerIP", GetCurrentIP());

                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows == true)
                {
                    drMySql.Read();
                    currentUserName = drMySql.GetString("LastUserName");
                }
                drMySql.Close();
                cmmMySql.Parameters.Clear();
            }

        }

        /// <summary>
        /// Each pass moves to the parent of the current path and lets FindFile search that folder,
        /// stopping once mainConfPath is non-empty or after 100 passes. At a drive root GetParent
        /// returns null, so the same root folder is searched again until the limit. The loop test
        /// reads mainConfPath.Length, so the field must hold a string, not null, before this runs.
        /// </summary>
        private void OpenNavigatorConfFromXML()
        {
            string _executingDirectory;
            _executingDirectory = AppDomain.CurrentDomain.BaseDirectory;

            string targetFileName;
            targetFileName = _executingDirectory;

            int countFolders = 0;

            do
            {
                countFolders++;

                if (System.IO.Directory.GetParent(targetFileName) != null)
                    targetFileName = System.IO.Directory.GetParent(targetFileName).ToString();

                FindFile(targetFileName);

                if (countFolders == 100)//assume conf file is not available
                {
                    break;
                }

            } while (mainConfPath.Length == 0);

            if (mainConfPath.Length > 0)
            {
                using (XmlTextReader r = new XmlTextReader(mainConfPath))
                {
                    // Prohibiting DTDs and clearing the resolver stops the reader from processing
                    // document type declarations or fetching any external resource while parsing.
                    r.DtdProcessing = DtdProcessing.Prohibit;
                    r.XmlResolver = null;
                    while (r.Read())
                    {
                        if (r.NodeType == XmlNodeType.Element)
                        {
                            // Element names are matched ignoring case and ReadString takes the
                            // element's text. An element that appears twice leaves the later value
                            // in place, and unknown elements are skipped.
                            if (string.Compare(r.Name, "ip", true) == 0)
                                serverName = r.ReadString();
                            else if (string.Compare(r.Name, "user_name", true) == 0)
                                userName = r.ReadString();
                            else if (string.Compare(r.Name, "database_name", true) == 0)
                                databaseName = r.ReadString();
                            else if (string.Compare(r.Name, "port_name", true) == 0)
                                portName = r.ReadString();
                            else if (string.Compare(r.Name, "password", true) == 0)
                            {
                                // The password is stored encrypted and is only passed to Decrypt
                                // when non-empty, so an empty element leaves passWord empty.
                                passWord = r.ReadString();
                                if (passWord.Length > 0)
                                    passWord = EncryptDecrypt.Decrypt(passWord);
                            }
                            else if (string.Compare(r.Name, "ip_address", true) == 0)
                                serverIPFromConfig = r.ReadString();
                            else if (string.Compare(r.Name, "lastCompanyID", true) == 0)
                                companyID = Convert.ToInt32(r.ReadString());
                            else if (string.Compare(r.Name, "lastCompanyName", true) == 0)
                                companyName = r.ReadString();
                            else if (string.Compare(r.Name, "scheme", true) == 0)
                            {
                                string _scheme = r.ReadString();
                                LoadScheme(_scheme);
                            }

                        }
                    }

                    r.Close();
                }
            }
            else
            {
                // The connection-status timer is paused while the message is shown and restarted
                // afterwards, then Application.Exit closes the application because no connection
                // settings were found.
                tConnectionStatus.Stop();
                ShowMessage(@"Configuration file missing", @"Run the initial configuration of the main PPOS program first.", string.Empty, string.Empty, false, false, true, MessageColor.Red);
                tConnectionStatus.Start();
                Application.Exit();
            }

        }

        /// <summary>
        /// Checks only the files directly in searchFolder, not its subfolders, comparing names
        /// ignoring case. On a match it sets mainConfPath and records the containing folder as
        /// pposInstallationPath, which OpenSessionXML later uses. With no match both fields are
        /// left untouched, and an exception from GetFiles, such as for a folder that cannot be
        /// read, passes up to the caller.
        /// </summary>
        private void FindFile(string searchFolder)
        {

            string[] files = System.IO.Directory.GetFiles(searchFolder);
            foreach (string file in files)
            {
                if (String.Compare(System.IO.Path.GetFileName(file), "configuration.xml", true) == 0)
                {
                    mainConfPath = file;
                    pposInstallationPath = System.IO.Directory.GetParent(file).ToString();
                }
            }
        }

        private void OpenSessionXML()
        {
            try
            {
                // Session.xml is looked for beside configuration.xml, so pposInstallationPath must
                // already be set by FindFile; when the file is absent nothing changes and no
                // message is shown.
                string _targetFile = pposInstallationPath + @"\" + "Session.xml";
                if (System.IO.File.Exists(_targetFile))
                {

                    using (XmlTextReader r = new XmlTextReader(_targetFile))
                    {
                        r.DtdProcessing = DtdProcessing.Prohibit;
                        r.XmlResolver = null;
                        while (r.Read())
                        {
                            if (r.NodeType == XmlNodeType.Element)
                            {
                                // Unlike configuration.xml, the session file's "ip" sets both
                                // serverName and serverIPFromConfig, and the company uses
                                // company_number, company_name and company_scheme. Values read
                                // here replace those loaded from configuration.xml.
                                if (string.Compare(r.Name, "ip", true) == 0)
                                {
                                    serverName = r.ReadString();
                                    serverIPFromConfig = serverName;
                                }
                                else if (string.Compare(r.Name, "user_name", true) == 0)
                                    userName = r.ReadString();
                                else if (string.Compare(r.Name, "password", true) == 0)
                                {
                                    passWord = r.ReadString();
                                    if (passWord.Length > 0)
                                        passWord = EncryptDecrypt.Decrypt(passWord);
                                }
                                else if (string.Compare(r.Name, "database_name", true) == 0)
                                    databaseName = r.ReadString();
                                else if (string.Compare(r.Name, "port_name", true) == 0)
                                    portName = r.ReadString();
                                else if (string.Compare(r.Name, "company_number", true) == 0)
                                    companyID = Convert.ToInt32(r.ReadString());
                                else if (string.Compare(r.Name, "company_name", true) == 0)
                                    companyName = r.ReadString();
                                else if (string.Compare(r.Name, "company_scheme", true) == 0)
                                    LoadScheme(r.ReadString());
                            }
                        }

                        r.Close();
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure, including a non-numeric company_number, is reported here after the
                // cursor is reset; values already read before the failure stay in their fields.
                this.Cursor = Cursors.Default;
                ShowMessage("Problem opening session file", ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
            }

        }

        /// <summary>
        /// Maps a scheme name, ignoring case, to its colour setter; an unknown or empty name
        /// applies no scheme and leaves the current colours as they are.
        /// </summary>
        private void LoadScheme(string scheme)
        {
            if (string.Compare(scheme, "default", true) == 0)
                SetScheme_Default();
            else if (string.Compare(scheme, "blue", true) == 0)
                SetScheme_Blue();
            else if (string.Compare(scheme, "brown", true) == 0)
                SetScheme_Brown();
            else if (string.Compare(scheme, "green", true) == 0)
                SetScheme_Green();
            else if (string.Compare(scheme, "red", true) == 0)
                SetScheme_Red();
            else if (string.Compare(scheme, "pink", true) == 0)
                SetScheme_Pink();
            else if (string.Compare(scheme, "bonsai", true) == 0)
                SetScheme_Bonsai();
            else if (string.Compare(scheme, "black", true) == 0)
                SetScheme_Black();
        }

        private void LoadWorkstationConfig()
        {
            // Uses parameters, unlike the formatted queries in LoadDefaultConfig, and matches a
            // row by company plus either machine name or IP. When several rows match, only the
            // first one read is used.
            cmmMySql.CommandText = "SELECT * FROM workstation_config WHERE CompanyID = @CompanyID AND (ComputerName = @ComputerName OR ComputerIP = @ComputerIP)";
            cmmMySql.Parameters.Clear();
            cmmMySql.Parameters.AddWithValue("@CompanyID", companyID);
            cmmMySql.Parameters.AddWithValue("@ComputerName", GetComputerName());
            cmmMySql.Parameters.AddWithValue("@ComputerIP", GetCurrentIP());

            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows == true)
            {
                drMySql.Read();
                // The columns here are named differently from general_config (DrawerType,
                // Drawer_Comport, Drawer_Kickercode1..8), and unrecognised drawer text again
                // leaves drawerType unchanged.
                string _drawerType = drMySql.GetString("DrawerType");
                Console.WriteLine("Cash drawer type:" + drawerType);
                if (string.Compare(_drawerType, "none", true) == 0) drawerType = DrawerType.None;
                else if (string.Compare(_drawerType, "usb", true) == 0) drawerType = DrawerType.USB;
                else if (string.Compare(_drawerType, "usb_1", true) == 0) drawerType = DrawerType.USB_1;
                else if (string.Compare(_drawerType, "rj11", true) == 0) drawerType = DrawerType.RJ11;
                confComPort = drMySql.GetString("Drawer_Comport");
                confDrawerCode1 = drMySql.GetString("Drawer_Kickercode1");
                confDrawerCode2 = drMySql.GetString("Drawer_Kickercode2");
                confDrawerCode3 = drMySql.GetString("Drawer_Kickercode3");
                confDrawerCode4 = drMySql.GetString("Drawer_Kickercode4");
                confDrawerCode5 = drMySql.GetString("Drawer_Kickercode5");
                confDrawerCode6 = drMySql.GetString("Drawer_Kickercode6");
                confDrawerCode7 = drMySql.GetString("Drawer_Kickercode7");
                confDrawerCode8 = drMySql.GetString("Drawer_Kickercode8");
                confDrawerSlipPrinter = drMySql.GetString("Drawer_Slipprinter");

                // These overwrite the printTo values from sales_config with the same
                // slash-to-backslash conversion; without a workstation row, the sales_config
                // values remain.
                printTo_CashInvoice = drMySql.GetString("PrintTo_CashInvoice").Replace("/", @"\");
                printTo_Refund = drMySql.GetString("PrintTo_Refund").Replace("/", @"\");
                printTo_Payout = drMySql.GetString("PrintTo_Payout").Replace("/", @"\");
                printTo_AccInvoice = drMySql.GetString("PrintTo_AccInvoice").Replace("/", @"\");
                printTo_CreditNote = drMySql.GetString("PrintTo_CreditNote").Replace("/", @"\");
                printTo_Receipt = drMySql.GetString("PrintTo_Receipt").Replace("/", @"\");
                printTo_Journal = drMySql.GetString("PrintTo_Journal").Replace("/", @"\");
                printTo_Quotation = drMySql.GetString("PrintTo_Quotation").Replace("/", @"\");
                printTo_ProformaInvoice = drMySql.GetString("PrintTo_ProformaInvoice").Replace("/", @"\");
                printTo_IBT = drMySql.GetString("PrintTo_IBT").Replace("/", @"\");
                printTo_IBTreturn = drMySql.GetString("PrintTo_IBTreturn").Replace("/", @"\");
                printTo_SalesOrder = drMySql.GetString("PrintTo_SalesOrder").Replace("/", @"\");
                printTo_PickingSlip = drMySql.GetString("PrintTo_PickingSlip").Replace("/", @"\");
            }
            drMySql.Close();
            // Clearing here matters because LoadDefaultConfig goes on to set only CommandText for
            // its next query on the same command.
            cmmMySql.Parameters.Clear();

        }

        /// <summary>
        /// Switches the form to the transaction search screen, listing the transactions due for the
        /// client selected in grdClients. grdClients must have a current cell, since its row
        /// supplies the client name; without one, CurrentCell is null and the title line throws.
        /// The grid is cleared and DoEvents lets the new layout paint before
        /// BuildSearchReceiptsQuery runs with empty search text.
        /// </summary>
        private void GetTransactionsDue()
        {
            PrepareSearchScreen();
            BtnTransSearchSelection.FlatAppearance.BorderSize = 2;
            BtnTransSearchSelection.Text = "Show All";
            BtnTransSearchSelection.TextAlign = ContentAlignment.MiddleLeft;
            lblTransactionsFor.Text = @"Transactions due for:  " + grdClients[cClientName.Index, grdClients.CurrentCell.RowIndex].Value.ToString();
            lblTransactionsFor.Visible = true;
            TxtTransSearch.Visible = false;
            cTransSearchTotDue.Visible = true;
            cTransSearchCheck.Visible = true;
            lblTransSearchTotDue.Visible = true;
            // The header checkbox and the due total are reset so that no earlier selection carries
            // over into the new list.
            HeaderCheckBox.Checked = false;
            lblTransSearchTotDue.Text = "0.00";
            PrepareScreenLayout(ScreenLayout.TransSearch);
            GrdTransSearch.Rows.Clear();
            GrdTransSearch.Focus();
            Application.DoEvents();
            BuildSearchReceiptsQuery(string.Empty);
        }

    }
}
