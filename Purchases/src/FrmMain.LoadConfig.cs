/*
 * Loads the purchases screen's settings for the current company from several MySQL tables, then
 * sets up the UI and handles saving account purchases and purchase orders. Every query runs
 * through the shared cmmMySql command and the drMySql reader, so each reader is closed before the
 * next ExecuteReader. Parameters are cleared before and after the parameterised queries so they do
 * not carry over to later ones. LoadDefaultConfig fills the custom-value line arrays that
 * VoidTransaction reads, so it has to run first. The OK handlers save the transaction, reset the
 * screen, go back to the right screen, print, and then reset the printer override, in that order.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Reflection;
using FastReport;
using System.Drawing.Text;
using MyControls;
using MySql.Data.MySqlClient;
using Microsoft.Win32;

namespace Program
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Runs four queries in turn: purchases_config, general_config, sales_config and companies,
        /// with the workstation config loaded in between. Only the first row of each result is
        /// read. When a table has no row for companyID, the fields it would set keep whatever
        /// values they already had.
        /// </summary>
        private void LoadDefaultConfig()
        {
            // Load companies own config. values
            cmmMySql.CommandText = string.Format("SELECT * FROM purchases_config WHERE CompanyID = {0}", companyID);

            // The query text is built with string.Format from companyID. HasRows guards the single
            // Read below.
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                // initiate variables
                drMySql.Read();

                // Enum.TryParse is case-insensitive here. On a value that does not parse, it
                // writes default(T), the enum member with value 0, into the field.
                Enum.TryParse(drMySql.GetString("DefaultPurchaseType"), true, out defaultPurchaseType);
                Enum.TryParse(drMySql.GetString("AfterAddingItemToGridDo"), true, out afterAddingItemToGrid);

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

                // Splits on Environment.NewLine with StringSplitOptions.None, so empty entries are
                // kept. For example, "Cash\r\nCard" gives ["Cash","Card"] and "Cash" gives
                // ["Cash"]. An empty value gives [""], and "Cash\r\n" gives ["Cash",""], which has
                // length 2. VoidTransaction treats a length above 1 as a pick list.
                confCustomValue1_lines = confCustomValue1.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                confCustomValue2_lines = confCustomValue2.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                confCustomValue3_lines = confCustomValue3.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                confCustomValue4_lines = confCustomValue4.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                confCustomValue5_lines = confCustomValue5.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                confCustomValue6_lines = confCustomValue6.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

                // Copy counts and slip sizes are stored exactly as text. Nothing here parses or
                // range-checks them.
                copies_CashPurchase = drMySql.GetString("Copies_CashPurchase");
                copies_CashPurchase_Return = drMySql.GetString("Copies_CashPurchaseReturn");
                copies_AccPurchase = drMySql.GetString("Copies_AccPurchase");
                copies_DebitNote = drMySql.GetString("Copies_DebitNote");
                copies_Payment = drMySql.GetString("Copies_Payment");
                copies_Journal = drMySql.GetString("Copies_CreditorJournal");
                copies_PurchaseOrder = drMySql.GetString("Copies_PurchaseOrder");

                slipSize_CashPurchase = drMySql.GetString("SlipSize_CashPurchase");
                slipSize_CashPurchase_Return = drMySql.GetString("SlipSize_CashPurchaseReturn");
                slipSize_AccPurchase = drMySql.GetString("SlipSize_AccPurchase");
                slipSize_DebitNote = drMySql.GetString("SlipSize_DebitNote");
                slipSize_Payment = drMySql.GetString("SlipSize_Payment");
                slipSize_Journal = drMySql.GetString("SlipSize_CreditorJournal");
                slipSize_PurchaseOrder = drMySql.GetString("SlipSize_PurchaseOrder");

                // Forward slashes become backslashes, so a value such as "//srv/prn" is stored as
                // the UNC form "\\srv\prn". LoadWorkstationConfig can later overwrite these seven
                // fields.
                printTo_CashPurchase = drMySql.GetString("PrintTo_CashPurchase").Replace("/", "\\");
                printTo_CashPurchase_Return = drMySql.GetString("PrintTo_CashPurchaseReturn").Replace("/", "\\");
                printTo_AccPurchase = drMySql.GetString("PrintTo_AccPurchase").Replace("/", "\\");
                printTo_DebitNote = drMySql.GetString("PrintTo_DebitNote").Replace("/", "\\");
                printTo_Payment = drMySql.GetString("PrintTo_Payment").Replace("/", "\\");
                printTo_Journal = drMySql.GetString("PrintTo_CreditorJournal").Replace("/", "\\");
                printTo_PurchaseOrder = drMySql.GetString("PrintTo_PurchaseOrder").Replace("/", "\\");

                // A comma split with no trimming: "Print, Email" yields "Print" and " Email", with
                // a leading space. An empty column yields a list holding one empty string.
                ListAfterTransDoCashPurchase = drMySql.GetString("AfterTransDo_CashPurchase").Split(',').ToList();
                ListAfterTransDoCashPurchaseReturn = drMySql.GetString("AfterTransDo_CashPurchaseReturn").Split(',').ToList();
                ListAfterTransDoCreditPurchase = drMySql.GetString("AfterTransDo_AccPurchase").Split(',').ToList();
                ListAfterTransDoDebitNote = drMySql.GetString("AfterTransDo_DebitNote").Split(',').ToList();
                ListAfterTransDoCreditorPayment = drMySql.GetString("AfterTransDo_Payment").Split(',').ToList();
                ListAfterTransDoCreditorJournal = drMySql.GetString("AfterTransDo_CreditorJournal").Split(',').ToList();
                ListAfterTransDoPurchaseOrder = drMySql.GetString("AfterTransDo_PurchaseOrder").Split(',').ToList();

                // Only the exact text "1" turns a flag on. Any other value, such as "0", "true" or
                // an empty string, gives false.
                AllowDiscount = drMySql.GetString("AllowDiscount") == "1" ? true : false;
                ShowDiscountOnDocuments = drMySql.GetString("ShowDiscountOnDocument") == "1" ? true : false;

                // Initially, don't show the picture side-panel
                splitMain.Panel1Collapsed = true;

                // Now get all the necessary config. that is microbusiness related
                if (drMySql.GetString("ShowSidePanelPicture") == "1")
                {
                    // Each enabled section shows its controls and expands the side panel. The
                    // panel stays collapsed only when none of the four flags is "1". A flag that
                    // is not "1" does not hide controls or clear a field that was set before.
                    picItem.Visible = true;
                    ShowSidePanelPicture = true;
                    splitMain.Panel1Collapsed = false;
                }

                if (drMySql.GetString("ShowSidePanelNote") == "1")
                {
                    lblNote.Visible = true;
                    lblNoteLabel.Visible = true;
                    ShowSidePanelNote = true;
                    splitMain.Panel1Collapsed = false;
                }

                if (drMySql.GetString("ShowSidePanelItemDetails") == "1")
                {
                    lblItemDetails.Visible = true;
                    lblItemDetailsLabel.Visible = true;
                    ShowSidePanelItemDetails = true;
                    splitMain.Panel1Collapsed = false;
                }

                if (drMySql.GetString("ShowSidePanelAltItems") == "1")
                {
                    lblAltItemsLabel.Visible = true;
                    grdAltItems.Visible = true;
                    showSidePanelAltItems = true;
                    splitMain.Panel1Collapsed = false;
                }

                // These three flags are read with GetBoolean, unlike the "1" string checks above.
                UpdateSellingPricesAfterPurchase = (drMySql.GetBoolean("UpdateSellingPricesAfterPurchase") ? true : false);
                ProcessLinkedItems = (drMySql.GetBoolean("ProcessLinkedItems") ? true : false);
                UseFirstAltCodeForPurchaseOrder = (drMySql.GetBoolean("UseFirstAltCodeForPurchaseOrder") ? true : false);
            }

            // Closed before the shared command runs its next query.
            drMySql.Close();


            // check if 'email address' was set
            cmmMySql.CommandText = string.Format("SELECT * FROM general_config WHERE CompanyID = {0}", companyID);

            // Reads email settings, the quantity format and the payment methods from
            // general_config.
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                drMySql.Read();
                confEmailAddress = drMySql.GetString("EmailAddress");
                confEmailUserName = drMySql.GetString("EmailUserName");
                confEmailPassword = drMySql.GetString("EmailPassword");
                confEmailSMTPAddress = drMySql.GetString("EmailSMTPAddress");
                confEmailSMTPPort = drMySql.GetString("EmailSMTPPort");
                // Builds a string of '#' characters whose length is QtyDecimalValue: 3 gives "###"
                // and 0 gives "". A negative value makes the string constructor throw
                // ArgumentOutOfRangeException.
                strFormat = new string('#', drMySql.GetInt32("QtyDecimalValue"));
                confPaymentMethods = drMySql.GetString("PaymentMethods");

            }
            drMySql.Close();

            cmmMySql.CommandText = string.Format("SELECT * FROM sales_config WHERE CompanyID = {0}", companyID);

            // Pulls the sales-side discount flag and the retail price display setting from
            // sales_config.
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                drMySql.Read();
                AllowSalesDiscount = drMySql.GetString("AllowDiscount") == "1" ? true : false;
                ShowRetailPriceExcl = drMySql.GetString("InvShowRetailPriceExcl") == "1" ? true : false;
            }
            drMySql.Close();


            // check if workstation-related config was set
            LoadWorkstationConfig();
            // Runs after the workstation config and after the custom labels and values above are
            // set.
            ApplyCustomFields();

            // check if we are registered for VAT
            cmmMySql.CommandText = "SELECT VatNo, VATrate FROM companies WHERE ID = " + companyID;
            // This query concatenates companyID into the text instead of using string.Format.
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                drMySql.Read();
                vatRate = drMySql.GetDecimal("VATrate");

                // The company counts as VAT registered when VatNo is non-empty. If companies has
                // no row, vatRate and isVatRegistered keep their earlier values.
                if (drMySql.GetString("VatNo").Length > 0)
                    isVatRegistered = true;
                else
                    isVatRegistered = false;
            }
            drMySql.Close();

            // the client is registered for VAT
            if (isVatRegistered == true)
            {
                // Change field label for selling price when we are registered for VAT
                LblSellingPrice.Text = "Selling Excl.";
                // Labels are only renamed in the VAT case. Otherwise LblSellingPrice keeps its
                // existing text.
                LblSellingIncl.Text = "Selling Incl.";
            }

            // client is NOT registered for VAT, hide all prices incl. VAT
            LblSellingIncl.Visible = isVatRegistered;
            TxtSellingIncl.Visible = isVatRegistered;


            // Visibility follows the flags exactly, so the VAT controls hide when not registered
            // and the discount controls hide when AllowDiscount is false.
            LblVATperc.Visible = isVatRegistered;
            TxtVAT.Visible = isVatRegistered;
            LblTaxRate.Visible = isVatRegistered;
            LblMaxDiscount.Visible = AllowDiscount;
            TxtMaxDiscount.Visible = AllowDiscount;
            LblMaxDiscountPerc.Visible = AllowDiscount;


        }

        /// <summary>
        /// Finds this machine's row in workstation_config by computer name or IPv4 address. If
        /// several rows match, only the first returned is used. Any exception is caught: the reader
        /// is closed if open, the cursor is reset and a message is shown, and the settings read
        /// earlier are kept.
        /// </summary>
        private void LoadWorkstationConfig()
        {
            try
            {
                // companyID is formatted into the text, while the name and IP are passed as
                // parameters.
                cmmMySql.CommandText = string.Format("SELECT * FROM workstation_config WHERE CompanyID = {0} AND (ComputerName = @ComputerName OR ComputerIP = @ComputerIP)", companyID);
                cmmMySql.Parameters.Clear();
                // GetComputerName and GetCurrentIP return an empty string after their own error
                // message. GetCurrentIP can also return null when no IPv4 address exists.
                cmmMySql.Parameters.AddWithValue("@ComputerName", GetComputerName());
                cmmMySql.Parameters.AddWithValue("@ComputerIP", GetCurrentIP());

                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows == true)
                {
                    drMySql.Read();

                    string drawerType_str = drMySql.GetString("DrawerType");

                    Console.WriteLine("Cash drawer type:" + drawerType);

                    // Case-insensitive match on "none", "usb" or "rj11". Any other text leaves
                    // drawerType unchanged.
                    if (String.Compare(drawerType_str, "none", true) == 0)
                        drawerType = DrawerType.None;

                    else if (String.Compare(drawerType_str, "usb", true) == 0)
                        drawerType = DrawerType.USB;

                    else if (String.Compare(drawerType_str, "rj11", true) == 0)
                        drawerType = DrawerType.RJ11;

                    // The COM port, the eight kicker codes and the slip printer are stored as raw
                    // strings.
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

                    // Because this runs after purchases_config is read, a matching workstation row
                    // overrides the company-level PrintTo paths, using the same slash-to-backslash
                    // conversion.
                    printTo_CashPurchase = drMySql.GetString("PrintTo_CashPurchase").Replace("/", "\\");
                    printTo_CashPurchase_Return = drMySql.GetString("PrintTo_CashPurchaseReturn").Replace("/", "\\");
                    printTo_AccPurchase = drMySql.GetString("PrintTo_AccPurchase").Replace("/", "\\");
                    printTo_DebitNote = drMySql.GetString("PrintTo_DebitNote").Replace("/", "\\");
                    printTo_Payment = drMySql.GetString("PrintTo_Payment").Replace("/", "\\");
                    printTo_Journal = drMySql.GetString("PrintTo_CreditorJournal").Replace("/", "\\");
                    printTo_PurchaseOrder = drMySql.GetString("PrintTo_PurchaseOrder").Replace("/", "\\");
                } 

                drMySql.Close();
                cmmMySql.Parameters.Clear();
            }
            catch (Exception ex)
            {
                // The reader may be null or already closed depending on where the exception
                // happened, so it is only closed when open. That frees the shared connection for
                // the next query.
                if (drMySql != null && !drMySql.IsClosed)
                    drMySql.Close();
                this.Cursor = Cursors.Default;
                ShowMessage("Problem opening workstation config. file", ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Blue);
            }
        }

        /// <summary>
        /// Only in multi-user mode: sets currentUserName from workstation_state for this machine's
        /// name or IP. With no matching row, currentUserName is left unchanged.
        /// </summary>
        private void GetCurrentLoggedInUser()
        {
            if (isMultiUser)
            {
                cmmMySql.CommandText = string.Format("SELECT LastUserName FROM workstation_state WHERE CompanyID = {0} AND (ComputerName = @ComputerName OR ComputerIP = @ComputerIP)", companyID);
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@ComputerName", GetComputerName());
                cmmMySql.Parameters.AddWithValue("@ComputerIP", GetCurrentIP());

                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    drMySql.Read();
                    currentUserName = drMySql.GetString("LastUserName");
                }
                drMySql.Close();
                cmmMySql.Parameters.Clear();
            }
        }

        /// <summary>
        /// Returns the first address whose AddressFamily is InterNetwork, which is IPv4, so IPv6
        /// addresses are skipped. It returns null when the host has no IPv4 address. If the DNS
        /// lookup throws, it shows the message and returns an empty string.
        /// </summary>
        private string GetCurrentIP()
        {
            try
            {
                var host = Dns.GetHostEntry(Dns.GetHostName());
                string localIP = host.AddressList
                                  .Where(addr => addr.AddressFamily.ToString() == "InterNetwork")
                                  .Select(addr => addr.ToString())
                                  .FirstOrDefault();
                return localIP;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Environment.MachineName throws InvalidOperationException when the name cannot be read.
        /// In that case this method shows the message and returns an empty string.
        /// </summary>
        private string GetComputerName()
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

        private bool IsServer()
        {
            // This treats the process as "server" when the quote-stripped command line is exactly
            // as long as the executable path, which means no arguments were passed. Only the
            // lengths are compared, not the text. Escapes such as "%20" are undone because CodeBase
            // is a URI.
            string commandLine = Environment.CommandLine.ToString().Replace("\"", "").Trim();
            string exePath = new Uri(Assembly.GetExecutingAssembly().CodeBase).AbsolutePath;
            exePath = exePath.Replace("/", @"\");
            string lastPath = Uri.UnescapeDataString(exePath).Trim();

            if (commandLine.Length == lastPath.Length)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Switches to the transaction search screen in payment mode for the supplier in
        /// GrdSuppliers' current row. GrdSuppliers must have a current cell. The grid is cleared
        /// and Application.DoEvents repaints before the query runs. An empty filter lists every
        /// transaction that still has an outstanding balance.
        /// </summary>
        private void GetTransactionsDue()
        {
            PrepareSearchScreen();
            BtnTransSearchSelection.Image = Purchases.Properties.Resources.Down;
            BtnTransSearchSelection.FlatAppearance.BorderSize = 2;
            BtnTransSearchSelection.Text = "Show All";
            BtnTransSearchSelection.TextAlign = ContentAlignment.MiddleLeft;
            // Reads the supplier name from the column cSupplierName in the selected row. A null
            // cell value would throw on ToString.
            LblTransactionsFor.Text = "Transactions due for:  " + GrdSuppliers[cSupplierName.Index, GrdSuppliers.CurrentCell.RowIndex].Value.ToString();
            LblTransactionsFor.Visible = true;
            TxtTransSearch.Visible = false;
            cTransSearchTotDue.Visible = true;
            cTransSearchCheck.Visible = true;
            LblTransSearchTotDue.Visible = true;
            // Starts with nothing ticked and a total due of 0.00.
            HeaderCheckBox.Checked = false;
            LblTransSearchTotDue.Text = "0.00";

            PrepareScreenLayout(ScreenLayout.TransSearch);
            LblNavBar_Title.Text = "Payment";
            BtnNavBar_Next.Visible = true;
            GrdTransSearch.Rows.Clear();
            GrdTransSearch.Focus();
            Application.DoEvents();

            BuildSearchPaymentsQuery(string.Empty);
        }

        /// <summary>
        /// Loads the supplier's outstanding items as a UNION of account invoices, debit notes and
        /// creditor journals, ordered by date across all three. Debit notes are negated so they
        /// reduce the total. For example, invoice 1000 with 400 paid gives TotalDue 600, and debit
        /// note 150 unpaid gives -150. Rows whose balance is 0 are excluded. UNION, not UNION ALL,
        /// removes identical rows.
        /// </summary>
        private void BuildSearchPaymentsQuery(string ShowOnlyTheseTransactions)
        {
            // Reads the supplier ID from GrdSuppliers' current row, which has to exist.
            int supplierID = Convert.ToInt32(GrdSuppliers[cSupplierID.Index, GrdSuppliers.CurrentCell.RowIndex].Value);

            GrdTransSearch.Rows.Clear();

            // ShowOnlyTheseTransactions is inserted straight after each balance check in all three
            // WHERE clauses. It must therefore be empty or start with " AND". Journals report
            // Amount as both the excl and incl totals and return blank custom columns, so the
            // three SELECTs line up column for column.
            LoadPreviousTransactions(string.Format(
               "(SELECT `Date`, TransID, SupplierName, TotalExcl, TotalIncl, `User`, Custom1, Custom2, Custom3, Custom4, Custom5, Custom6, SupplierID, CompanyID, TotalIncl - TotalPaid AS TotalDue, 'INV' AS TransType, InvoiceNo FROM credit_purchases WHERE CompanyID = {0} AND SupplierID = {1} AND (TotalIncl - TotalPaid <> 0){2}) " +
               " UNION " +
               "(SELECT `Date`, TransID, SupplierName, TotalExcl * -1, TotalIncl * -1, `User`, Custom1, Custom2, Custom3, Custom4, Custom5, Custom6, SupplierID, CompanyID, (TotalIncl - TotalPaid) * -1 AS TotalDue, 'DN' AS TransType, '' AS InvoiceNo FROM debit_notes WHERE CompanyID = {0} AND SupplierID = {1} AND (TotalIncl - TotalPaid <> 0){2}) " +
               " UNION " +
               "(SELECT `Date`, TransID, SupplierName, Amount AS TotalExcl, Amount AS TotalIncl, `User`, '' AS Custom1, '' AS Custom2, '' AS Custom3, '' AS Custom4, '' AS Custom5, '' AS Custom6, SupplierID, CompanyID, (Amount - TotalPaid) AS TotalDue, 'JNL' AS TransType, '' AS InvoiceNo FROM creditor_journals WHERE CompanyID = {0} AND SupplierID = {1} AND (Amount - TotalPaid <> 0){2}) " +
               " ORDER BY `Date` ASC"
               , companyID, supplierID, ShowOnlyTheseTransactions));
        }

        /// <summary>
        /// Defines the linkedItems columns: quantities are decimal, prices are strings. Call it
        /// once only, because adding a column name that already exists throws
        /// DuplicateNameException.
        /// </summary>
        private void InitializeLinkedItemsTable()
        {
            linkedItems.Columns.Add("LinkedItemID", typeof(string));
            linkedItems.Columns.Add("QtyToLink", typeof(decimal));
            linkedItems.Columns.Add("ProductCode", typeof(string));
            linkedItems.Columns.Add("Description", typeof(string));
            linkedItems.Columns.Add("CostPrice", typeof(string));
            linkedItems.Columns.Add("SellingPrice", typeof(string));
            linkedItems.Columns.Add("SellingPriceIncl", typeof(string));
            linkedItems.Columns.Add("QtyAvailable", typeof(decimal));
            linkedItems.Columns.Add("IsProduct", typeof(string));
        }

        /// <summary>
        /// Resets the transaction, payment and line-return screens to an empty state and puts the
        /// configured default custom values back.
        /// </summary>
        private void VoidTransaction()
        {
            ClearSelectedSupplierVariables(transType);

            BtnTrans_SupplierSearch.Text = btnSupplierSearch_Label;
            DtpTrans_InvoiceDate.Value = DateTime.Now;
            GrdTrans.Rows.Clear();

            lblTotalOwing.Text = " Total owing: ";
            LblTrans_SubTotal.Text = "0.00";
            LblTrans_Total.Text = "0.00";
            LblTrans_TotalVat.Text = "0.00";
            TxtTrans_InvoiceNo.Text = string.Empty;
            // Removes the link to a related document number so the next transaction starts without
            // one.
            relatedNo = 0;

            txtCustom1.Text = string.Empty;
            txtCustom2.Text = string.Empty;
            txtCustom3.Text = string.Empty;
            txtCustom4.Text = string.Empty;
            txtCustom5.Text = string.Empty;
            txtCustom6.Text = string.Empty;

            // A multi-line custom value acts as a pick list: its first line goes on the button. A
            // single-line value is copied into the text box instead. For example, "A\r\nB" sets
            // btnCustom1 to "A", while "A" sets txtCustom1 to "A".
            if (confCustomValue1_lines.Length > 1)
                btnCustom1.Text = confCustomValue1_lines[0].ToString();
            else
                txtCustom1.Text = confCustomValue1;

            if (confCustomValue2_lines.Length > 1)
                btnCustom2.Text = confCustomValue2_lines[0].ToString();
            else
                txtCustom2.Text = confCustomValue2;

            if (confCustomValue3_lines.Length > 1)
                btnCustom3.Text = confCustomValue3_lines[0].ToString();
            else
                txtCustom3.Text = confCustomValue3;

            if (confCustomValue4_lines.Length > 1)
                btnCustom4.Text = confCustomValue4_lines[0].ToString();
            else
                txtCustom4.Text = confCustomValue4;

            if (confCustomValue5_lines.Length > 1)
                btnCustom5.Text = confCustomValue5_lines[0].ToString();
            else
                txtCustom5.Text = confCustomValue5;

            if (confCustomValue6_lines.Length > 1)
                btnCustom6.Text = confCustomValue6_lines[0].ToString();
            else
                txtCustom6.Text = confCustomValue6;

            txtDeliveryAddress.Text = string.Empty;
            BtnTotDue.Text = "0.00";
            lblTotDifference.Text = "0.00";
            txtPaymentStatementNote.Text = string.Empty;
            // Clears the payment allocation grid along with the note and the totals.
            GrdPayments.Rows.Clear();

            // line returns
            lblTransReturnSupplierName.Text = string.Empty;
            lblTransReturnTotalExcl.Text = "0.00";
            lblTransReturnTotalIncl.Text = "0.00";
            lblTransReturnTotQty.Text = "0";
            lblTransReturnTotVat.Text = "0.00";
            lblTransReturnSummary.Text = string.Empty;
            grdTransReturn.Rows.Clear();
            // Supplier state for line returns is separate from the purchase-side supplier, so it
            // is cleared here as well.
            supplierID_Return = 0;
            supplierName_Return = string.Empty;
            supplierNumber_Return = string.Empty;
            supplierRelatedInvoiceNumber_Return = string.Empty;
            // The bookmark taken back ends with the transaction.
            selBookmarkID = 0;
        }



        /// <summary>
        /// Saves the account purchase, as an add or an edit depending on transState. AddTransaction
        /// and UpdateTrans return a string. A leading '|' means success, and for an add it is
        /// followed by the new TransID. Any other text is treated as the error message. An empty
        /// result would throw on isSuccess[0].
        /// </summary>
        private void HandleAccountPurchaseOKButton()
        {
            // perform the necessary action to save/update the transaction in our database

            #region TRANSACTION ADD
            if (transState == TransState.Add)
            {
                string isSuccess = AddTransaction(TransType.CreditPurchase);

                if (isSuccess[0].ToString() == "|")
                {
                    // For example, "|1057" gives TransID 1057.
                    int TransID = Convert.ToInt32(isSuccess.Substring(1));

                    ShowNotification("Transaction successful.", string.Format("An Account purchase was created for `{0}`", BtnTrans_SupplierSearch.Text), NotificationColor.Green);
                    Application.DoEvents();

                    // capture the transaction details before voiding the screen for the potential printing of documents
                    TransType tType = TransType.CreditPurchase;
                    // The supplier ID is captured before VoidTransaction and
                    // ClearSelectedSupplierVariables reset the screen, so printing still has it.
                    int SuppID = supplierID_Purchase;

                    // this void message acts as a preset to get new starting values
                    VoidTransaction();

                    // +++ Update the screen with the VAT values of the relodatedd supplier details
                    ClearSelectedSupplierVariables(tType);

                    // 1] return to the account-purchase-screen
                    GotoAccountPurchase();

                    // Print any needed documents
                    PrintDocumentAfterTrans(tType, TransID, SuppID);

                    // Reset printer override to default system setting
                    ResetPrinterOverride();
                }
                else
                {
                    ShowMessage("Transaction failed", isSuccess, "&OK", string.Empty, true, false, false, MessageColor.Red);
                }
            }
            #endregion

            #region TRANSACTION UPDATE
            else if (transState == TransState.Edit)
            {
                // The search row's TotalIncl is read as displayed text with its spaces removed, so
                // "1 250.00" becomes 1250.00. Convert.ToDecimal then parses it using the current
                // culture. GrdTransSearch must have a current row.
                string isSuccess = UpdateTrans("credit_purchases", Convert.ToDecimal(GrdTransSearch[cTransSearchTotIncl.Index, GrdTransSearch.CurrentRow.Index].EditedFormattedValue.ToString().Replace(" ", "")));

                // Same '|' success check as for adds. The text after '|' is not used here.
                if (isSuccess[0].ToString() == "|")
                {
                    ShowNotification("Update successful.", "An account invoice was updated for `" + BtnTrans_SupplierSearch.Text + "`", NotificationColor.Green);
                    Application.DoEvents();

                    // capture the transaction details before voiding the screen for the potential printing of documents
                    TransType tType = TransType.CreditPurchase;
                    int SuppID = supplierID_Purchase;

                    // this void message acts as a preset to get new starting values
                    VoidTransaction();

                    // Change PrepareScreenLayout and set it back to Transaction-Search
                    transState = TransState.Search;
                    // After an edit, the screen returns to transaction search and re-queries it.
                    // Printing uses selTransID, the transaction being edited.
                    PrepareScreenLayout(ScreenLayout.TransSearch);

                    // requery the Search-Screen-table
                    Prev_AccPurchases();

                    // Print any needed documents
                    PrintDocumentAfterTrans(tType, selTransID, SuppID);

                    // Reset printer override to default system setting
                    ResetPrinterOverride();
                }
                else
                {
                    ShowMessage("Update failed", isSuccess, "&OK", string.Empty, true, false, false, MessageColor.Red);
                }
            }
            #endregion
        }

        /// <summary>
        /// Same save flow as account purchases, but it uses the purchase_orders table and returns
        /// to the purchase order screen.
        /// </summary>
        private void HandlePurchaseOrderOK()
        {


            #region TRANSACTION ADD
            if (transState == TransState.Add)
            {
                // On success, the new ID follows the leading '|'.
                string isSuccess = AddTransaction(TransType.PurchaseOrder);

                if (isSuccess[0].ToString() == "|")
                {
                    int TransID = Convert.ToInt32(isSuccess.Substring(1));


                    ShowNotification("Transaction successful.", "A purchase order was created for `" + BtnTrans_SupplierSearch.Text + "`", NotificationColor.Green);
                    Application.DoEvents();

                    // capture the transaction details before voiding the screen for the potential printing of documents
                    TransType tType = TransType.PurchaseOrder;
                    // Captured before the reset, for the same reason as for account purchases.
                    int SuppID = supplierID_Purchase;

                    // this void message acts as a preset to get new starting values
                    VoidTransaction();

                    // +++ Update the screen with the VAT values of the relodatedd supplier details
                    ClearSelectedSupplierVariables(tType);

                    // 1] return to the purchase-order-screen
                    GotoPurchaseOrder();

                    // set the curor in the grid
                    GrdTrans.CurrentCell = GrdTrans[0, 0];
                    // GrdTrans[0, 0] needs at least one row and one column to exist after
                    // VoidTransaction has cleared the rows.
                    GrdTrans.Focus();

                    // Print any needed documents
                    PrintDocumentAfterTrans(tType, TransID, SuppID);

                    // Reset printer override to default system setting
                    ResetPrinterOverride();
                }
                else
                {
                    ShowMessage("Transaction failed", isSuccess, "&OK", string.Empty, true, false, false, MessageColor.Red);
                }
            }
            #endregion

            #region TRANSACTION UPDATE
            else if (transState == TransState.Edit)
            {
                // Passes 0 where the account purchase update passes the search row's total incl.
                string isSuccess = UpdateTrans("purchase_orders", 0);

                if (isSuccess[0].ToString() == "|")
                {
                    ShowNotification("Update successful.", "A Purchase Order was updated for `" + BtnTrans_SupplierSearch.Text + "`", NotificationColor.Green);
                    Application.DoEvents();

                    // capture the transaction details before voiding the screen for the potential printing of documents
                    TransType tType = TransType.PurchaseOrder;
                    int SuppID = supplierID_Purchase;

                    // this void message acts as a preset to get new starting values
                    VoidTransaction();

                    // Change PrepareScreenLayout and set it back to Transaction-Search
                    transState = TransState.Search;
                    // The screen goes back to search before Prev_PurchaseOrders re-queries the
                    // list, and printing follows that.
                    PrepareScreenLayout(ScreenLayout.TransSearch);

                    // requery the Search-Screen-table
                    Prev_PurchaseOrders();

                    // Print any needed documents
                    PrintDocumentAfterTrans(tType, selTransID, SuppID);

                    // Reset printer override to default system setting
                    ResetPrinterOverride();
                }
                else
                {
                    ShowMessage("Purchase Order update failed", isSuccess, "&OK", string.Empty, true, false, false, MessageColor.Red);
                }
            }
            #endregion

        }





    }
}
