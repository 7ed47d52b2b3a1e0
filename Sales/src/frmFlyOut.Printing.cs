/*
 * Builds a FastReport document for one sales transaction and sends it to a printer, an on-screen
 * preview, an e-mail or a PDF file. PrepareDocument is the shared first step: it picks a template
 * by transaction type and slip size, points the template's data sources at MySQL queries for that
 * transaction, and returns an empty string on success or the error text on failure. Each output
 * path calls it first and continues only on an empty result. It also sets the transType field,
 * which later supplies file names, e-mail subjects and history rows, so it must run before
 * PrintDocument, SaveDocumentToPDF, ShowEmailOptions or SendEmail. E-mail is sent asynchronously:
 * SendCompletedCallback records the outcome in emails_sent_history and disposes the shared
 * mailMessage.
 */
namespace Program
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Net;
    using System.Net.Mail;
    using System.Net.NetworkInformation;
    using System.Text;
    using System.Windows.Forms.Design;
    using FastReport;
    using FastReport.Data;
    using FastReport.Dialog;
    using FastReport.Export;
    using FastReport.Export.Html;
    using FastReport.Export.OoXML;
    using FastReport.Export.Pdf;
    using FastReport.Export.RichText;
    using FastReport.Forms;
    using FastReport.Table;
    using FastReport.Utils;
    using MySql.Data.MySqlClient;
    using System.Windows.Forms;

    public partial class frmFlyOut : System.Windows.Forms.Form
    {
        /// <summary>
        /// Loads the template for tType into the report field and binds its data sources to
        /// transID, clientID and companyID. Returns string.Empty on success; on any exception it
        /// shows a message and returns ex.Message, which callers treat as failure.
        /// </summary>
        public string PrepareDocument(int transID, frmMain.transType tType, int clientID, int companyID)
        {
            try
            {
                // The wait cursor is reset on both the success and the failure path.
                this.Cursor = Cursors.WaitCursor;
                // Registers FastReport's MySQL connection type before any template is loaded, so a
                // template that declares such a connection can be read.
                RegisteredObjects.AddConnection(typeof(MySqlDataConnection));
                string templatePath = string.Empty;
                // Each branch follows the same pattern: choose the size suffix, load the matching
                // .frx, set transType and rewrite SELECT commands. If tType matches no branch, the
                // report keeps its current template, transType keeps its previous value, and the
                // shared steps after the chain run against them.
                if (tType == frmMain.transType.cash_inv)
                {
                    // A non-empty printer-override size button replaces the configured slip size
                    // for this document type. With override text "S", the template becomes
                    // "<install path>\Documents\Cash_Invoice_S.frx".
                    if ((btnPrinterOverride_Size.Text.Length > 0))
                    {
                        templatePath = btnPrinterOverride_Size.Text;
                    }
                    else
                    {
                        templatePath = mainForm.SlipSize_CashInvoice;
                    }

                    report.Load(mainForm.pposInstallationPath + "\\Documents\\Cash_Invoice_" + templatePath + ".frx");
                    Console.WriteLine(mainForm.pposInstallationPath + "\\Documents\\Cash_Invoice_" + templatePath + ".frx");
                    // transType separates words with underscores so it can be used in file names.
                    // Display text swaps the underscores back to spaces.
                    transType = "Cash_Invoice";
                    // The template must define a data source named "trans". If it is missing, the
                    // as-cast yields null and the next assignment throws, which the catch turns
                    // into a returned error message.
                    TableDataSource srcTrans = report.GetDataSource("trans") as TableDataSource;
                    // Header rows match on TransID, while the item and receipt tables below link
                    // to the same number through RelatedID and SalesID.
                    srcTrans.SelectCommand = string.Format("SELECT * FROM cash_sales WHERE CompanyID = {0} AND TransID = {1}", companyID, transID);
                    Console.WriteLine(srcTrans.SelectCommand);
                    TableDataSource srcTransItems = report.GetDataSource("trans_items") as TableDataSource;
                    srcTransItems.SelectCommand = string.Format("SELECT * FROM cash_sales_items WHERE CompanyID = {0} AND RelatedID = {1}", companyID, transID);
                    Console.WriteLine(srcTransItems.SelectCommand);
                    // Only the cash-invoice template gets a "receipts" source, which lists the
                    // payment methods recorded against the sale.
                    TableDataSource srcTransReceipts = report.GetDataSource("receipts") as TableDataSource;
                    srcTransReceipts.SelectCommand = string.Format("SELECT PaymentMethod FROM receipts WHERE CompanyID = {0} AND SalesID = {1}", companyID, transID);
                    Console.WriteLine(srcTransReceipts.SelectCommand);
                }
                else if (tType == frmMain.transType.refund)
                {
                    if ((btnPrinterOverride_Size.Text.Length > 0))
                    {
                        templatePath = btnPrinterOverride_Size.Text;
                    }
                    else
                    {
                        templatePath = mainForm.SlipSize_Refund;
                    }

                    // Refunds load a header and items, the same as cash invoices, but have no
                    // receipts source.
                    report.Load(mainForm.pposInstallationPath + "\\Documents\\Cash_Refund_" + templatePath + ".frx");
                    transType = "Cash_Refund";
                    TableDataSource srcTrans = report.GetDataSource("trans") as TableDataSource;
                    srcTrans.SelectCommand = string.Format("SELECT * FROM cash_refunds WHERE CompanyID = {0} AND TransID = {1}", companyID, transID);
                    TableDataSource srcTransItems = report.GetDataSource("trans_items") as TableDataSource;
                    srcTransItems.SelectCommand = string.Format("SELECT * FROM cash_refunds_items WHERE CompanyID = {0} AND RelatedID = {1}", companyID, transID);
                }
                else if (tType == frmMain.transType.payout)
                {
                    if ((btnPrinterOverride_Size.Text.Length > 0))
                    {
                        templatePath = btnPrinterOverride_Size.Text;
                    }
                    else
                    {
                        templatePath = mainForm.SlipSize_Payout;
                    }

                    report.Load(mainForm.pposInstallationPath + "\\Documents\\PayOut_" + templatePath + ".frx");
                    transType = "Payout";
                    TableDataSource srcTrans = report.GetDataSource("trans") as TableDataSource;
                    // Payouts, receipts and journals bind only the "trans" header source. Their
                    // templates get no item rows.
                    srcTrans.SelectCommand = string.Format("SELECT * FROM payouts WHERE CompanyID = {0} AND TransID = {1}", companyID, transID);
                }
                else if (tType == frmMain.transType.acc_inv)
                {
                    if ((btnPrinterOverride_Size.Text.Length > 0))
                    {
                        templatePath = btnPrinterOverride_Size.Text;
                    }
                    else
                    {
                        templatePath = mainForm.SlipSize_AccInvoice;
                    }

                    report.Load(mainForm.pposInstallationPath + "\\Documents\\Credit_Invoice_" + templatePath + ".frx");
                    transType = "Account_Invoice";
                    TableDataSource srcTrans = report.GetDataSource("trans") as TableDataSource;
                    // Built by concatenation rather than string.Format, this produces the same
                    // query text as the formatted branches.
                    srcTrans.SelectCommand = (("SELECT * FROM credit_sales WHERE CompanyID = " + companyID) 
                                + (" AND TransID = " + transID));
                    TableDataSource srcTransItems = report.GetDataSource("trans_items") as TableDataSource;
                    srcTransItems.SelectCommand = (("SELECT * FROM credit_sales_items WHERE CompanyID = " + companyID)
                                + (" AND RelatedID = " + transID));
                }
                else if (tType == frmMain.transType.cn)
                {
                    if ((btnPrinterOverride_Size.Text.Length > 0))
                    {
                        templatePath = btnPrinterOverride_Size.Text;
                    }
                    else
                    {
                        templatePath = mainForm.SlipSize_CreditNote;
                    }

                    report.Load(mainForm.pposInstallationPath + "\\Documents\\Credit_Note_" + templatePath + ".frx");
                    transType = "Credit_Note";
                    TableDataSource srcTrans = report.GetDataSource("trans") as TableDataSource;
                    srcTrans.SelectCommand = (("SELECT * FROM credit_notes WHERE CompanyID = " + companyID)
                                + (" AND TransID = " + transID));
                    TableDataSource srcTransItems = report.GetDataSource("trans_items") as TableDataSource;
                    srcTransItems.SelectCommand = (("SELECT * FROM credit_notes_items WHERE CompanyID = " + companyID)
                                + (" AND RelatedID = " + transID));
                }
                else if (tType == frmMain.transType.rcpt)
                {
                    if ((btnPrinterOverride_Size.Text.Length > 0))
                    {
                        templatePath = btnPrinterOverride_Size.Text;
                    }
                    else
                    {
                        templatePath = mainForm.SlipSize_Receipt;
                    }

                    report.Load(mainForm.pposInstallationPath + "\\Documents\\Receipt_" + templatePath + ".frx");
                    transType = "Receipt";
                    TableDataSource srcTrans = report.GetDataSource("trans") as TableDataSource;
                    srcTrans.SelectCommand = (("SELECT * FROM receipts WHERE CompanyID = " + companyID) 
                                + (" AND TransID = " + transID));
                }
                else if (tType == frmMain.transType.jnl)
                {
                    if ((btnPrinterOverride_Size.Text.Length > 0))
                    {
                        templatePath = btnPrinterOverride_Size.Text;
                    }
                    else
                    {
                        templatePath = mainForm.SlipSize_Journal;
                    }

                    report.Load(mainForm.pposInstallationPath + "\\Documents\\Journal_" + templatePath + ".frx");
                    transType = "Journal";
                    TableDataSource srcTrans = report.GetDataSource("trans") as TableDataSource;
                    srcTrans.SelectCommand = (("SELECT * FROM debtor_journals WHERE CompanyID = " + companyID) 
                                + (" AND TransID = " + transID));
                }

                else if (tType == frmMain.transType.qtn)
                {
                    if ((btnPrinterOverride_Size.Text.Length > 0))
                    {
                        templatePath = btnPrinterOverride_Size.Text;
                    }
                    else
                    {
                        templatePath = mainForm.SlipSize_Quotation;
                    }

                    report.Load(mainForm.pposInstallationPath + "\\Documents\\Quotation_" + templatePath + ".frx");
                    Console.WriteLine(mainForm.pposInstallationPath + "\\Documents\\Quotation_" + templatePath + ".frx");
                    // The quotation's transType comes from a configurable name rather than a fixed
                    // word. A name such as "My Quote" becomes "My_Quote", so file names and
                    // subjects follow that name.
                    transType = mainForm.QuotationDefaultName.Replace(" ", "_");
                    TableDataSource srcTrans = report.GetDataSource("trans") as TableDataSource;
                    srcTrans.SelectCommand = string.Format("SELECT * FROM quotations WHERE CompanyID = {0} AND TransID = {1}", companyID, transID);
                    Console.WriteLine(srcTrans.SelectCommand);
                    TableDataSource srcTransItems = report.GetDataSource("trans_items") as TableDataSource;
                    srcTransItems.SelectCommand = string.Format("SELECT * FROM quotations_items WHERE CompanyID = {0} AND RelatedID = {1}", companyID, transID);
                    Console.WriteLine(srcTransItems.SelectCommand);
                }

                else if (tType == frmMain.transType.prof)
                {
                    if ((btnPrinterOverride_Size.Text.Length > 0))
                    {
                        templatePath = btnPrinterOverride_Size.Text;
                    }
                    else
                    {
                        templatePath = mainForm.SlipSize_ProformaInvoice;
                    }

                    report.Load(mainForm.pposInstallationPath + "\\Documents\\Proforma_" + templatePath + ".frx");
                    Console.WriteLine(mainForm.pposInstallationPath + "\\Documents\\Proforma_" + templatePath + ".frx");
                    // The proforma branch takes its transType from its own configurable default
                    // name, in the same way as quotations.
                    transType = mainForm.ProformaDefaultName.Replace(" ", "_");
                    TableDataSource srcTrans = report.GetDataSource("trans") as TableDataSource;
                    srcTrans.SelectCommand = string.Format("SELECT * FROM proforma_invoices WHERE CompanyID = {0} AND TransID = {1}", companyID, transID);
                    Console.WriteLine(srcTrans.SelectCommand);
                    TableDataSource srcTransItems = report.GetDataSource("trans_items") as TableDataSource;
                    srcTransItems.SelectCommand = string.Format("SELECT * FROM proforma_invoices_items WHERE CompanyID = {0} AND RelatedID = {1}", companyID, transID);
                    Console.WriteLine(srcTransItems.SelectCommand);
                }
                else if (tType == frmMain.transType.ibt)
                {
                    if ((btnPrinterOverride_Size.Text.Length > 0))
                    {
                        templatePath = btnPrinterOverride_Size.Text;
                    }
                    else
                    {
                        templatePath = mainForm.SlipSize_IBT;
                    }

                    report.Load(mainForm.pposInstallationPath + "\\Documents\\IBT_" + templatePath + ".frx");
                    Console.WriteLine(mainForm.pposInstallationPath + "\\Documents\\IBT_" + templatePath + ".frx");
                    transType = "IBT";
                    TableDataSource srcTrans = report.GetDataSource("trans") as TableDataSource;
                    srcTrans.SelectCommand = string.Format("SELECT * FROM ibt WHERE CompanyID = {0} AND TransID = {1}", companyID, transID);
                    Console.WriteLine(srcTrans.SelectCommand);
                    TableDataSource srcTransItems = report.GetDataSource("trans_items") as TableDataSource;
                    srcTransItems.SelectCommand = string.Format("SELECT * FROM ibt_items WHERE CompanyID = {0} AND RelatedID = {1}", companyID, transID);
                    Console.WriteLine(srcTransItems.SelectCommand);
                }
                else if (tType == frmMain.transType.ibt_return)
                {
                    if ((btnPrinterOverride_Size.Text.Length > 0))
                    {
                        templatePath = btnPrinterOverride_Size.Text;
                    }
                    else
                    {
                        templatePath = mainForm.SlipSize_IBTreturn;
                    }

                    report.Load(mainForm.pposInstallationPath + "\\Documents\\IBT_Return_" + templatePath + ".frx");
                    Console.WriteLine(mainForm.pposInstallationPath + "\\Documents\\IBT_Return_" + templatePath + ".frx");
                    transType = "IBT_Return";
                    TableDataSource srcTrans = report.GetDataSource("trans") as TableDataSource;
                    srcTrans.SelectCommand = string.Format("SELECT * FROM ibt_returns WHERE CompanyID = {0} AND TransID = {1}", companyID, transID);
                    Console.WriteLine(srcTrans.SelectCommand);
                    TableDataSource srcTransItems = report.GetDataSource("trans_items") as TableDataSource;
                    srcTransItems.SelectCommand = string.Format("SELECT * FROM ibt_returns_items WHERE CompanyID = {0} AND RelatedID = {1}", companyID, transID);
                    Console.WriteLine(srcTransItems.SelectCommand);
                }

                // This step runs after the template load because Load replaces the report's
                // dictionary. The template must contain at least one connection. The first one
                // gets its connection string rebuilt from the main form's server, port, user,
                // password and database settings.
                DataConnectionBase srcConnection = report.Dictionary.Connections[0];
                srcConnection.ConnectionString = string.Format("server={0};port={1};User Id={2};password={3};database={4}", mainForm.serverName, mainForm.portName, mainForm.userName, mainForm.password, mainForm.databaseName);
                // Every template must define "clients" and "companies" sources. They are bound the
                // same way for all transaction types.
                TableDataSource srcClients = report.GetDataSource("clients") as TableDataSource;
                srcClients.SelectCommand = string.Format("SELECT * FROM clients WHERE CompanyID = {0} AND ClientID = {1}", companyID, clientID);
                Console.WriteLine(srcClients.SelectCommand);
                TableDataSource srcCompanies = report.GetDataSource("companies") as TableDataSource;
                srcCompanies.SelectCommand = string.Format("SELECT * FROM companies WHERE ID = {0}", companyID);
                Console.WriteLine(srcCompanies.SelectCommand);
                // CompanyID and MainAppPath are parameters passed to every template.
                report.SetParameterValue("CompanyID", companyID);
                report.SetParameterValue("MainAppPath", mainForm.pposInstallationPath);
                Console.WriteLine(mainForm.pposInstallationPath);
                // DefaultName is set only for proforma invoices and quotations, the two types
                // whose display name is configurable.
                if (tType == frmMain.transType.prof)
                    report.SetParameterValue("DefaultName", mainForm.ProformaDefaultName);
                else if (tType == frmMain.transType.qtn)
                    report.SetParameterValue("DefaultName", mainForm.QuotationDefaultName);
                // Sets the report's display name. For example, transType "Cash_Invoice" with
                // transID 42 gives "Cash Invoice #42".
                report.ReportInfo.Name = string.Format(transType.Replace("_", " ") + " #{0}", transID);
                this.Cursor = Cursors.Default;
                // An empty string is the success signal that every caller tests with
                // string.IsNullOrEmpty.
                return string.Empty;
            }
            catch (Exception ex)
            {
                // Callers show nothing more on failure; the message shown here is the user's only
                // feedback from print, preview and PDF paths.
                this.Cursor = Cursors.Default;
                mainForm.ShowMessage("Report loading failed", ex.Message, "OK", string.Empty, true, false, false, frmMain.MessageColor.Red);
                return ex.Message;
            }
        }

        /// <summary>
        /// Prints the selected transaction as a reprint, so no copy is marked "Original". The
        /// client ID comes from the client column of the main form's current grid row. The flyout
        /// hides and the main form is re-activated whether or not preparation succeeded.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if ((string.IsNullOrEmpty(PrepareDocument(this.selTransID, mainForm.CurrTransType, Convert.ToInt32(mainForm.grdTransSearch[mainForm.cTransSearchClientID.Index, mainForm.grdTransSearch.CurrentCell.RowIndex].Value), mainForm.companyID))))
            {
                PrintDocument(mainForm.CurrTransType, false);
            }
            this.Hide();
            mainForm.Activate();
        }

        /// <summary>
        /// Prints the already-prepared report using the copy count and printer configured for
        /// tType. When IsOriginal is true only the first copy is labelled "Original".
        /// </summary>
        public void PrintDocument(frmMain.transType tType, bool IsOriginal)
        {
            try
            {
                string noCopies, printerName, defaultPrinterName;
                frmMain.afterTransDo AfterTransDo, AfterTransDoSize;
                // GetPrintSettingsForTransType fills all five out values. This method uses only
                // the copy count and the printer setting passed on as defaultPrinterName.
                GetPrintSettingsForTransType(tType, out noCopies, out printerName, out defaultPrinterName, out AfterTransDo, out AfterTransDoSize);

                report.PrintSettings.Printer = SetPrinterToUse(defaultPrinterName);
                // Printing goes straight to the chosen printer without FastReport's print dialog.
                report.PrintSettings.ShowDialog = false;
                // noCopies is a string converted on each pass. "3" prints three times, "0" prints
                // nothing, and a non-numeric value throws into the catch below.
                for (int copyNo = 1; (copyNo <= Convert.ToInt32(noCopies)); copyNo++)
                {
                    // With three copies and IsOriginal true the labels are Original, Copy, Copy.
                    // With IsOriginal false every copy says Copy.
                    if (((copyNo == 1) 
                                && IsOriginal))
                    {
                        report.SetParameterValue("Copy", "Original");
                    }
                    else
                    {
                        report.SetParameterValue("Copy", "Copy");
                    }
                    // Each call prints the whole document again with the Copy parameter just set,
                    // so the label changes per copy.
                    report.Print();
                }
            }
            catch (Exception ex)
            {
                mainForm.ShowMessage("Problem printing document", ex.Message, "&OK", string.Empty, true, false, false, frmMain.MessageColor.Blue);
            }
        }

        /// <summary>
        /// Resolves the printer name for a print job. The override button wins; otherwise a setting
        /// equal, ignoring case, to useDefaultPrinterString maps to the system default; any other
        /// value is used as given. If no installed printer reports itself as default, the default
        /// case returns an empty string.
        /// </summary>
        private string SetPrinterToUse(string printTo)
        {
            string printerName = string.Empty;
            string defaultPrinterName = string.Empty;
            // This PrintDocument only serves to ask each installed printer whether it is the
            // system default. It is never printed.
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
            // Walks every installed printer. If more than one reported itself as default, the last
            // one seen would be kept.
            for (int i = 0; (i
                        <= (System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count - 1)); i++)
            {
                string Printer = System.Drawing.Printing.PrinterSettings.InstalledPrinters[i];
                pd.PrinterSettings.PrinterName = Printer;
                if (pd.PrinterSettings.IsDefaultPrinter)
                {
                    defaultPrinterName = pd.PrinterSettings.PrinterName;
                }
            }

            if ((btnPrinterOverride_Printer.Text.Length > 0))
            {
                printerName = btnPrinterOverride_Printer.Text;
            }
            else
            {
                // The comparison ignores case, so any capitalisation of the default-printer marker
                // selects the system default.
                if ((string.Compare(printTo, frmFlyOut.useDefaultPrinterString, true) == 0))
                {
                    printerName = defaultPrinterName;
                }
                else
                {
                    printerName = printTo;
                }

            }
            return printerName;

        }

        /// <summary>
        /// Shows an on-screen preview of the selected transaction, labelled "Copy", without
        /// blocking, owned by this form. The flyout then hides whether or not preparation
        /// succeeded.
        /// </summary>
        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            int clientID = Convert.ToInt32(mainForm.grdTransSearch[mainForm.cTransSearchClientID.Index, mainForm.grdTransSearch.CurrentCell.RowIndex].Value);
            if ((string.IsNullOrEmpty(PrepareDocument(this.selTransID, mainForm.CurrTransType, clientID, mainForm.companyID))))
            {
                this.Cursor = Cursors.WaitCursor;
                EnvironmentSettings env = new EnvironmentSettings();
                // FastReport's environment e-mail settings are filled from the company's
                // configuration only when an SMTP address is set. Otherwise they are left
                // untouched.
                if (((mainForm.confEmailSMTPAddress.Length > 0)))
                {
                    string docHeading = string.Format("Document from {0}:", mainForm.companyName);
                    env.EmailSettings.MessageTemplate = string.Format("{0} Hi,\nPlease find the attached document with this email.", docHeading);
                    env.EmailSettings.Address = mainForm.confEmailAddress;
                    env.EmailSettings.Name = mainForm.companyName;
                    env.EmailSettings.Port = Convert.ToInt32(mainForm.confEmailSMTPPort);
                    env.EmailSettings.Host = mainForm.confEmailSMTPAddress;
                    env.EmailSettings.UserName = mainForm.confEmailUserName;
                    env.EmailSettings.Password = mainForm.confEmailPassword;
                    // SSL is switched on when the SMTP host contains any of three provider
                    // substrings, matched in lower case. For other hosts EnableSSL is not set
                    // here.
                    if ((mainForm.confEmailSMTPAddress.ToLower().Contains("live")
                                | (mainForm.confEmailSMTPAddress.ToLower().Contains("gmail")
                                | mainForm.confEmailSMTPAddress.ToLower().Contains("yahoo"))))
                    {
                        env.EmailSettings.EnableSSL = true;
                    }

                }
                env.ReportSettings.ShowProgress = true;
                // The preview always shows a single copy labelled "Copy".
                report.PrintSettings.Copies = 1;
                report.SetParameterValue("Copy", "Copy");
                report.Show(false, this);
                this.Cursor = Cursors.Default;
            }
            this.Hide();
        }

        /// <summary>
        /// Unlike the print and preview buttons, this takes the client from selTransClientID rather
        /// than the grid. On failure it shows the returned error text and leaves the flyout as it
        /// is.
        /// </summary>
        private void btnEmail_Click(object sender, EventArgs e)
        {
            string prepareDoc = PrepareDocument(this.selTransID, mainForm.CurrTransType, this.selTransClientID, mainForm.companyID);
            if ((string.IsNullOrEmpty(prepareDoc)))
            {
                this.ShowEmailOptions(selTransID, selTransClientID, false);
            }
            else
            {
                mainForm.ShowMessage("Problem showing e-mail options.", prepareDoc, "&OK", string.Empty, true, false, false, frmMain.MessageColor.Red);
            }
        }

        /// <summary>
        /// Switches the flyout to its e-mail page and pre-fills recipient, subject and body from
        /// the prepared document. It reads transType, so PrepareDocument must have run first.
        /// showModal chooses between ShowDialog and Show when the form is not already visible.
        /// </summary>
        public void ShowEmailOptions(int docID, int clientID, bool showModal)
        {

            // All four of sender address, SMTP host, user name and password must be non-empty. If
            // any is empty the flyout hides and only a message is shown.
            if (((mainForm.confEmailAddress.Length == 0) 
                        | ((mainForm.confEmailSMTPAddress.Length == 0) 
                        | ((mainForm.confEmailUserName.Length == 0) 
                        | (mainForm.confEmailPassword.Length == 0)))))
            {
                this.Hide();
                mainForm.ShowMessage("Missing Email Settings", "Please configure your e-mail settings for this company after closing Sales, then try again..", "&OK", string.Empty, true, false, false, frmMain.MessageColor.Blue);
            }
            else
            {
                // Position and height are set only when the flyout is about to appear. It is
                // placed to the right by the main form's width plus its own width, and made as
                // tall as the main form.
                if (!this.Visible)
                {
                    this.Top = this.Top;
                    this.Left = (mainForm.Width + this.Width);
                    this.Height = mainForm.Height;
                }

                // flyOutReason records why the flyout is open. It is set before the form is shown.
                this.flyOutReason = Caller.EmailOptions;
                this.tabFlyOut.SelectedTab = this.pFlyOutEmailOptions;
                this.lblFlyOutHeading.Text = "E-mail Options";
                this.tabFlyOut.SelectedTab = this.pFlyOutEmailOptions;
                btnOK.Visible = true;
                // The recipient is blank when clientID is zero or negative, or when the client row
                // is not found.
                txtFlyOutEmailTo.Text = GetSelectedClientEmailAddress(clientID);
                // The subject reads, for example, "Cash Invoice #42 from <company name>", using
                // docID rather than selTransID.
                txtFlyOutEmailSubject.Text = (this.transType.Replace("_", " ") 
                            + (" #" + (docID 
                            + (" from " + mainForm.companyName))));
                txtFlyOutEmailMessage.Text = string.Format("Hi,\nThank you for your business.\nPlease find the attached {0} with this email in PDF format.\nWe recommend to download Adobe Reader if you have any trouble opening this {0}.", this.transType.Replace("_", " "));

                // The after-transaction path passes showModal true, so it blocks until the user
                // closes the flyout. The e-mail button path shows it without blocking.
                if (!this.Visible)
                {
                    if (showModal)
                        ShowDialog(mainForm);
                    else
                        Show(mainForm);
                }
                txtFlyOutEmailTo.Focus();
            }
        }
        /// <summary>
        /// Runs when an asynchronous send from SendEmail finishes. UserState carries the subject
        /// that SendEmail passed to SendAsync. A failure writes a failed history row and shows an
        /// error; otherwise a success row is written and a notification shown.
        /// </summary>
        private void SendCompletedCallback(object sender, AsyncCompletedEventArgs e)
        {
            string subject = ((string)(e.UserState));
            // Cancellation only writes to the console. Which branch runs next depends solely on
            // e.Error.
            if (e.Cancelled)
            {
                Console.WriteLine("[{0}] Send canceled.", subject);
            }

            // The error dialog in the finally block appears even when writing the failure record
            // itself fails.
            if ((e.Error != null))
            {
                try
                {
                    AddEmailSentFailedRecord(e.Error.ToString());
                }
                catch (Exception ex) // SQL query problems
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
                finally
                {
                    mainForm.ShowMessage("Sending of Mail Failed", ("The document could not be mailed with the following message:\n" 
                                        + e.Error.ToString()), "&OK", string.Empty, true, false, false, frmMain.MessageColor.Red);
                }
            }
            else
            {
                try
                {
                    // Add history record
                    StringBuilder sqlStringEmailHistory = new StringBuilder();
                    // CompanyID, TransID and Date are formatted into the text, while TransType,
                    // User and Recipient are bound as parameters. The date is the local time when
                    // this callback runs, in the form 2024-01-31 14:05:09.
                    sqlStringEmailHistory.AppendFormat("INSERT INTO emails_sent_history SET CompanyID = '{0}', ", mainForm.companyID);
                    sqlStringEmailHistory.AppendFormat("TransID = '{0}', ", this.selTransID);
                    sqlStringEmailHistory.Append("TransType = @TransType, ");
                    sqlStringEmailHistory.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    sqlStringEmailHistory.Append("User = @User, ");
                    sqlStringEmailHistory.Append("Recipient = @Recipient");
                    mainForm.cmmMySql.CommandText = sqlStringEmailHistory.ToString();
                    // The MySQL command object is shared with the main form. Parameters are
                    // cleared so values left from an earlier query are not sent with this insert.
                    mainForm.cmmMySql.Parameters.Clear();
                    // transType, selTransID and the To and CC boxes are read when the callback
                    // runs, so they reflect the fields' values at that moment.
                    mainForm.cmmMySql.Parameters.AddWithValue("@TransType", transType);
                    // The user name is recorded only in multi-user mode. Otherwise an empty string
                    // is stored.
                    mainForm.cmmMySql.Parameters.AddWithValue("@User", (mainForm.isMultiUser ? mainForm.currentUserName : string.Empty));
                    mainForm.cmmMySql.Parameters.AddWithValue("@Recipient", (txtFlyOutEmailTo.Text + ("; " + txtFlyOutEmailCC.Text)));
                    mainForm.cmmMySql.ExecuteNonQuery();
                }
                catch (Exception ex) // SQL query problems
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
                finally
                {
                    // The success notification is shown in the finally block, so it appears even
                    // if the history insert failed.
                    mainForm.ShowNotification("Message Sent.", ("The Email was sent for " + (transType.Replace("_", " ") 
                                        + (" #" + this.selTransID))), frmMain.NotificationColor.Green);
                }
            }

            // mailMessage is a field, not a local. It is disposed here, after the asynchronous send reports
            // back, and this releases the attachment's hold on the exported PDF. A new send
            // started before this callback runs would replace mailMessage first.
            mailMessage.Dispose();
        }

        /// <summary>
        /// Prepares the report, exports it to a PDF in the Export folder, and starts an
        /// asynchronous SMTP send with that file attached. The result is handled by
        /// SendCompletedCallback. Errors raised before the send starts are shown and recorded here.
        /// </summary>
        private void SendEmail(bool IsOriginal)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                string exportFolder;
                exportFolder = (mainForm.pposInstallationPath + "\\Export\\");
                // Creates the Export folder under the installation path on first use.
                if ((Directory.Exists(exportFolder) == false))
                {
                    Directory.CreateDirectory(exportFolder);
                }

                report.PrintSettings.Copies = 1;
                if (IsOriginal)
                    report.SetParameterValue("Copy", "Original");
                else
                    report.SetParameterValue("Copy", "Copy");
                // The report must be prepared before Export, so the Copy parameter set just above
                // appears in the PDF.
                report.Prepare();

                string exportPath;
                // For example, transType "Credit_Note" and selTransID 7 give "<install
                // path>\Export\Credit_Note_7.pdf". A later export of the same document writes to
                // the same file.
                exportPath = (mainForm.pposInstallationPath + "\\Export\\" 
                            + (transType 
                            + ("_" 
                            + (this.selTransID + ".pdf"))));
                PDFExport export;
                export = new PDFExport();
                report.Export(export, exportPath);

                SmtpClient smtp;
                smtp = new SmtpClient();
                // The completion handler is attached before SendAsync, so the callback always
                // receives the outcome.
                smtp.SendCompleted += new SendCompletedEventHandler(SendCompletedCallback);
                smtp.Port = Convert.ToInt32(mainForm.confEmailSMTPPort);
                smtp.Host = mainForm.confEmailSMTPAddress;
                smtp.Timeout = 10000;
                smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                smtp.UseDefaultCredentials = false;
                // Default credentials are turned off so the configured user name and password are
                // the ones presented to the server.
                smtp.Credentials = new NetworkCredential(mainForm.confEmailUserName, mainForm.confEmailPassword);
                if ((mainForm.confEmailSMTPAddress.ToLower().Contains("live") 
                            | (mainForm.confEmailSMTPAddress.ToLower().Contains("gmail") 
                            | mainForm.confEmailSMTPAddress.ToLower().Contains("yahoo"))))
                {
                    smtp.EnableSsl = true;
                }

                // The To box goes straight into the MailMessage constructor. A value that is not a
                // valid address throws here and ends in the catch below.
                mailMessage = new MailMessage(mainForm.confEmailAddress, txtFlyOutEmailTo.Text, txtFlyOutEmailSubject.Text, txtFlyOutEmailMessage.Text);
                mailMessage.BodyEncoding = System.Text.Encoding.UTF8;
                // The attachment opens the exported PDF. It is released when the callback disposes
                // mailMessage.
                Attachment att = new Attachment(exportPath);
                mailMessage.Attachments.Add(att);
                if (txtFlyOutEmailCC.Text.Length > 0)
                    mailMessage.CC.Add(txtFlyOutEmailCC.Text);
                // SendAsync returns at once. The subject passed as user state comes back to
                // SendCompletedCallback as e.UserState.
                smtp.SendAsync(mailMessage, txtFlyOutEmailSubject.Text);

                // The flyout hides and "Sending" is announced before the send has completed.
                // Success or failure is reported later by the callback.
                this.Hide();
                mainForm.ShowNotification("Sending Mail...", ("Sending " + (transType
                                + (" #" + (this.selTransID
                                + (" to " + txtFlyOutEmailTo.Text))))), frmMain.NotificationColor.Blue);
                this.Cursor = Cursors.Default;

            }
            catch (Exception ex)
            {
                mainForm.ShowMessage("Sending of Mail Failed", ("The document could not be mailed with the following message:\n" 
                                + ex.Message), "&OK", string.Empty, true, false, false, frmMain.MessageColor.Red);
                // Errors before the send began get a failed history row, just as asynchronous
                // failures do in the callback.
                AddEmailSentFailedRecord(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes a failed row to emails_sent_history. It matches the success insert in the
        /// callback but adds Failed = '1' and the error text. It uses the main form's shared
        /// command and clears its parameters first.
        /// </summary>
        private void AddEmailSentFailedRecord(string errorMsg)
        {
            StringBuilder sqlStringEmailHistory = new StringBuilder();
            sqlStringEmailHistory.AppendFormat("INSERT INTO emails_sent_history SET CompanyID = '{0}', ", mainForm.companyID);
            sqlStringEmailHistory.AppendFormat("TransID = '{0}', ", this.selTransID);
            sqlStringEmailHistory.Append("TransType = @TransType, ");
            sqlStringEmailHistory.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sqlStringEmailHistory.Append("User = @User, ");
            sqlStringEmailHistory.Append("Failed = '1', ");
            sqlStringEmailHistory.Append("FailedReason = @FailedReason, ");
            sqlStringEmailHistory.Append("Recipient = @Recipient");
            mainForm.cmmMySql.CommandText = sqlStringEmailHistory.ToString();
            mainForm.cmmMySql.Parameters.Clear();
            mainForm.cmmMySql.Parameters.AddWithValue("@TransType", transType);
            mainForm.cmmMySql.Parameters.AddWithValue("@User", (mainForm.isMultiUser ? mainForm.currentUserName : string.Empty));
            mainForm.cmmMySql.Parameters.AddWithValue("@FailedReason", errorMsg.ToString());
            mainForm.cmmMySql.Parameters.AddWithValue("@Recipient", (txtFlyOutEmailTo.Text + ("; " + txtFlyOutEmailCC.Text)));
            mainForm.cmmMySql.ExecuteNonQuery();
        }

        /// <summary>
        /// Reports whether a fixed public web site answers an HTTP request with status 200 within
        /// 10 seconds. Any exception, including time-outs and error statuses raised as exceptions,
        /// gives false. The request blocks the calling thread.
        /// </summary>
        public static bool IsConnectedToInternet
        {
            get
            {
                try
                {
                    HttpWebRequest request = ((HttpWebRequest)(WebRequest.Create("http://www.microsoft.com")));
                    request.Timeout = 10000;
                    using (HttpWebResponse response = ((HttpWebResponse)(request.GetResponse())))
                    {
                        if ((response.StatusCode == HttpStatusCode.OK))
                        {
                            return true;
                        }
                        return false;
                    }
                }
                catch (System.Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns the Email column of the first matching client row, or an empty string when
        /// clientID is not positive or no row matches. It uses the main form's shared command and
        /// reader, and closes the reader so the command can run other queries afterwards.
        /// </summary>
        private string GetSelectedClientEmailAddress(int clientID)
        {
            string emailAddress = string.Empty;
            if ((clientID > 0))
            {
                mainForm.cmmMySql.CommandText = (("SELECT Email FROM clients WHERE CompanyID = " + (mainForm.companyID 
                                + (" AND ClientID = " + clientID))));
                mainForm.drMySql = mainForm.cmmMySql.ExecuteReader();
                if (mainForm.drMySql.HasRows)
                {
                    mainForm.drMySql.Read();
                    emailAddress = mainForm.drMySql.GetString(0);
                }
                mainForm.drMySql.Close();
            }
            return emailAddress;
        }

        /// <summary>
        /// Exports the selected transaction to PDF as a copy, after preparing it with the client
        /// from the main form's current grid row. The flyout hides whether or not preparation
        /// succeeded.
        /// </summary>
        private void btnSaveToPDF_Click(object sender, EventArgs e)
        {
            if ((string.IsNullOrEmpty(PrepareDocument(this.selTransID, mainForm.CurrTransType, Convert.ToInt32(mainForm.grdTransSearch[mainForm.cTransSearchClientID.Index, mainForm.grdTransSearch.CurrentCell.RowIndex].Value), mainForm.companyID))))
            {
                report.PrintSettings.Copies = 1;
                SaveDocumentToPDF(this.selTransID, false);
            }
            this.Hide();
        }

        /// <summary>
        /// Prepares the already-loaded report and writes it as a PDF named from transType and docID
        /// to the Export folder, creating the folder if needed. Success shows a notification;
        /// failure shows an error and does not rethrow.
        /// </summary>
        public void SaveDocumentToPDF(int docID, bool IsOriginal)
        {
            try
            {
                string exportFolder;
                exportFolder = (mainForm.pposInstallationPath + "\\Export\\");
                if ((Directory.Exists(exportFolder) == false))
                {
                    Directory.CreateDirectory(exportFolder);
                }

                if (IsOriginal)
                    report.SetParameterValue("Copy", "Original");
                else
                    report.SetParameterValue("Copy", "Copy");
                // Prepare runs after the Copy parameter is set so the label appears in the
                // exported pages.
                report.Prepare();

                PDFExport export = new PDFExport();
                report.Export(export, (exportFolder + ("\\" 
                                                + (transType + ("_" 
                                                + (docID + ".pdf"))))));
                mainForm.ShowNotification("Export successful.", ("The PDF document was created for " + (transType 
                                                + (" no:" + docID))), frmMain.NotificationColor.Green);
            }
            catch (Exception ex)
            {
                mainForm.ShowMessage("Export Failed", ("The document could not be exported with the following message:\n" 
                                                + ex.Message), "&OK", string.Empty, true, false, false, frmMain.MessageColor.Red);
            }
        }

        /// <summary>
        /// Runs the two post-transaction actions configured for tType, one after the other. Each
        /// action prepares the document again. For example, Print then Email prints the original
        /// and then opens the e-mail flyout modally.
        /// </summary>
        public void PrintDocumentAfterTrans(frmMain.transType tType, int lastInsertID, int clientID, int companyID)
        {
            try
            {
                string noCopies, printerName, defaultPrinterName;
                frmMain.afterTransDo AfterTransDo, AfterTransDoSize;
                GetPrintSettingsForTransType(tType, out noCopies, out printerName, out defaultPrinterName, out AfterTransDo, out AfterTransDoSize);
                // The second action starts only after the first one returns, including any modal
                // e-mail dialog it opens.
                DoAfterTransAction(tType, AfterTransDo, lastInsertID, clientID, companyID);
                DoAfterTransAction(tType, AfterTransDoSize, lastInsertID, clientID, companyID);
            }
            catch (Exception ex)
            {
                mainForm.ShowMessage("Problem printing document", ex.Message, "&OK", string.Empty, true, false, false, frmMain.MessageColor.Blue);
            }
        }

        /// <summary>
        /// Carries out one configured action: print, e-mail or save as PDF. Any other action value
        /// does nothing. Print and save pass IsOriginal true, so output made right after a
        /// transaction is marked Original.
        /// </summary>
        private void DoAfterTransAction(frmMain.transType tType, frmMain.afterTransDo AfterTransDo, int transID, int clientID, int companyID)
        {
            if ((AfterTransDo == frmMain.afterTransDo.Print))
            {
                // The return value is checked here. If preparation fails, the report still
                // holds whatever template was loaded before, so nothing is printed,
                // e-mailed or saved.
                if (string.IsNullOrEmpty(PrepareDocument(transID, tType, clientID, companyID)))
                    PrintDocument(tType, true);
            }
            else if ((AfterTransDo == frmMain.afterTransDo.Email))
            {
                // For e-mail, a failed preparation ends the action here without opening the
                // flyout.
                if (!string.IsNullOrEmpty(PrepareDocument(transID, tType, clientID, companyID)))
                    return;
                // selTransID is set before the flyout opens because SendEmail and
                // SendCompletedCallback use it for the attachment name and the history row.
                this.selTransID = transID;
                ShowEmailOptions(transID, clientID, true);
            }
            else if ((AfterTransDo == frmMain.afterTransDo.SaveAsPDF))
            {
                if (string.IsNullOrEmpty(PrepareDocument(transID, tType, clientID, companyID)))
                    SaveDocumentToPDF(transID, true);
            }

        }

    }
}
