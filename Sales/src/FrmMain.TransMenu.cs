/*
 * Handles the actions offered for a selected transaction (preview, e-mail, save as PDF, edit,
 * delete, export to another document type) and builds the tiled main menu whose buttons open each
 * transaction screen. Preview, e-mail and PDF all start with PrepareDocument, treat an empty
 * returned string as success, and then work on the shared report field. Sending e-mail exports the
 * prepared report to a PDF in the installation's Export folder and sends it asynchronously. The
 * outcome is written to emails_sent_history, from the completion callback or from SendEmail's
 * catch block. Database calls reuse the shared cmmMySql command, so each method overwrites its
 * text and parameters. Menu buttons carry a tag string that BtnModel_Click maps to a Goto method,
 * which sets transType and transState and switches the screen layout.
 */
using System;
using System.IO;
using System.Net.Mail;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using MySql.Data.MySqlClient;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Linq;
using MyControls;
using System.Net.NetworkInformation;
using System.ComponentModel;
using System.Threading;
using FastReport;
using FastReport.Utils;

namespace Program
{
    public partial class FrmMain : Form
    {
        #region BtnTransPreview

        /// <summary>
        /// Prepares the selected transaction's document and opens FastReport's preview, first
        /// filling in the e-mail settings the preview's own send feature uses. The client ID is
        /// read from the current row of GrdTransSearch, whereas the e-mail button uses
        /// selTransClientID.
        /// </summary>
        private void BtnTransPreview_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            // GrdTransSearch must have a current cell; the ClientID column of that cell's row is
            // converted to an int.
            int clientID = Convert.ToInt32(GrdTransSearch[cTransSearchClientID.Index, GrdTransSearch.CurrentCell.RowIndex].Value);

            // PrepareDocument returns an error text, and null or empty means the report is ready.
            // On any other result nothing is shown and only the cursor is reset below.
            if (string.IsNullOrEmpty(PrepareDocument(selTransID, transType, clientID)))
            {
                // Every setting below is assigned before report.Show, so the preview opens with
                // the e-mail and progress options in place.
                FastReport.EnvironmentSettings envir = new FastReport.EnvironmentSettings();

                //Email Settings
                if (confEmailSMTPAddress.Length > 0)
                {

                    #region Assign Email Settings to Report

                    string title = string.Format("Document from {0}:", companyName);
                    // With companyName "ABC" the template begins "Document from ABC: Hi," followed
                    // by a new line and the fixed sentence.
                    envir.EmailSettings.MessageTemplate = string.Format("{0} Hi,\nPlease find the attached document with this email.", title);
                    envir.EmailSettings.Address = confEmailAddress;
                    envir.EmailSettings.Name = companyName;
                    try
                    {
                        // A non-numeric port shows the message and then carries on with the
                        // remaining settings, so Port keeps whatever value it had before.
                        envir.EmailSettings.Port = Convert.ToInt32(confEmailSMTPPort);
                    }
                    catch
                    {
                        // Each ShowMessage call in this file is wrapped in a stop and a restart of
                        // tConnectionStatus.
                        tConnectionStatus.Stop();
                        ShowMessage("Invalid Email settings", "Please check the Email Port settings in your company configuration", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        tConnectionStatus.Start();
                    }
                    envir.EmailSettings.Host = confEmailSMTPAddress;
                    envir.EmailSettings.UserName = confEmailUserName;
                    envir.EmailSettings.Password = confEmailPassword;

                    // SSL is switched on only when the host name, lower-cased, contains "live",
                    // "gmail" or "yahoo". SendEmail applies the same test to its SmtpClient.
                    if (confEmailSMTPAddress.ToLower().Contains("live") || confEmailSMTPAddress.ToLower().Contains("gmail") || confEmailSMTPAddress.ToLower().Contains("yahoo"))
                    {
                        envir.EmailSettings.EnableSSL = true;
                    }

                    #endregion
                }

                //Show Progress
                envir.ReportSettings.ShowProgress = true;

                // XOR with PreviewButtons.All clears just the Edit flag. This line never sets
                // Buttons back to All, so the setting stays as it is when showEditButtonOnPreview
                // is true.
                if (!showEditButtonOnPreview) FastReport.Utils.Config.PreviewSettings.Buttons = PreviewButtons.All ^ PreviewButtons.Edit;

                report.PrintSettings.Copies = 1;
                // The preview always shows the "Copy" value of the Copy parameter. That is the
                // same value SendEmail and SaveDocumentToPDF use when isOriginal is false.
                report.SetParameterValue("Copy", "Copy");
                report.Show();
            }
            Cursor = Cursors.Default;
        }
        #endregion

        #region BtnTransEmail

        /// <summary>
        /// Records SelectedTransOptions as the screen to return to, prepares the document for
        /// selTransClientID, then opens the e-mail form. If preparation fails it shows
        /// PrepareDocument's error text instead.
        /// </summary>
        private void BtnTransEmail_Click(object sender, EventArgs e)
        {
            // This is set before PrepareDocument runs, so it holds even when preparation fails.
            previousScreenLayout = ScreenLayout.SelectedTransOptions;
            string success = PrepareDocument(selTransID, transType, selTransClientID);
            if (string.IsNullOrEmpty(success))
            {
                ShowEmailOptions(selTransID, selTransClientID);

            }
            else
            {
                tConnectionStatus.Stop();
                ShowMessage("Problem showing e-mail options.", success, "&OK", string.Empty, true, false, false, MessageColor.Red);
                tConnectionStatus.Start();
            }
        }
        /// <summary>
        /// Opens the e-mail form for a prepared document, but only after checking that the
        /// company's mail settings are filled in. The recipient comes from the clients table, and
        /// the subject and body are built from transName, docID and companyName.
        /// </summary>
        private void ShowEmailOptions(int docID, int clientID, bool showModal = false)
        {
            // The sender address, SMTP host, user name and password must all be non-empty. The
            // port is not checked here; a bad port only surfaces in SendEmail's Convert.ToInt32,
            // which its catch handles.
            if (confEmailAddress.Length == 0 ||
                confEmailSMTPAddress.Length == 0 || confEmailUserName.Length == 0 ||
                confEmailPassword.Length == 0)
            {
                tConnectionStatus.Stop();
                ShowMessage("Missing Email Settings", "Please configure your e-mail settings for this company after closing Sales, then try again..", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                tConnectionStatus.Start();
            }
            else
            {
                if (clientID > 0)
                {
                    // If the friendly name is F and docID is 15, the title reads "F # 15", then a
                    // line break, then the client's name. Without a positive clientID it is just
                    // "F # 15".
                    LblSelectedTransOptionsTitle.Text = string.Format("{0} # {1} {2} {3}",
                        GetFriendlyNameForTransType(transType), docID, Environment.NewLine, GetSelectedClientName(clientID));
                }
                else LblSelectedTransOptionsTitle.Text = string.Format("{0} # {1}", GetFriendlyNameForTransType(transType), docID);

                // The e-mail screen heading copies this title, and BtnTransExport_Click later
                // reuses it for the export heading.
                LblTransEmailToTitle.Text = LblSelectedTransOptionsTitle.Text;

                PrepareScreenLayout(ScreenLayout.EmailTo);
                // A clientID of zero or less gives an empty recipient, because
                // GetSelectedClientEmailAddress only queries positive IDs.
                TxtEmailTo.Text = GetSelectedClientEmailAddress(clientID);
                // Underscores become spaces. For example, transName "Cash_Invoice", docID 42 and
                // company "ABC" give "Cash Invoice #42 from ABC".
                TxtEmailSubject.Text = string.Format("{0} #{1} from {2}", transName.Replace("_", " "), docID, companyName);
                TxtEmailMessage.Text = string.Format("Hi,\nThank you for your business.\nPlease find the attached {0} with this email in PDF format."
                                                     + "\nWe recommend to download Adobe Reader if you have any trouble opening this {0}.", transName.Replace("_", " "));
                TxtEmailTo.Focus();
            }
        }
        /// <summary>
        /// SmtpClient raises this when SendAsync finishes. An error is recorded as a failed history
        /// row and shown to the user; otherwise a success row is inserted and a notification shown.
        /// selTransID, transName and the e-mail text boxes are read at callback time, not at send
        /// time.
        /// </summary>
        private void SendCompletedCallback(object sender, AsyncCompletedEventArgs e)
        {
            // Get the unique identifier for this asynchronous operation.
            string token = (string)e.UserState;

            // A cancellation is only written to the console. Control then reaches the Error test,
            // so a cancelled send with no Error goes down the success branch.
            if (e.Cancelled)
            {
                Console.WriteLine("[{0}] Send canceled.", token);
            }
            if (e.Error != null)
            {
                try
                {
                    // If the failure row cannot be inserted, the database error appears in a plain
                    // message box, and the finally block still reports the send error.
                    AddEmailSentFailedRecord(e.Error.ToString());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    tConnectionStatus.Stop();
                    ShowMessage("Sending of Mail Failed", "The document could not be mailed with the following message:\n" + e.Error.ToString(), "&OK", string.Empty, true, false, false, MessageColor.Red);
                    tConnectionStatus.Start();
                }
            }
            else
            {
                try
                {
                    StringBuilder builder = new StringBuilder();
                    // The columns match AddEmailSentFailedRecord except for Failed and
                    // FailedReason.
                    builder.Append("INSERT INTO emails_sent_history SET CompanyID = @CompanyID, ");
                    builder.Append("TransID = @TransID, ");
                    builder.Append("TransType = @TransType, ");
                    builder.Append("Date = @Date, ");
                    builder.Append("User = @User, ");
                    builder.Append("Recipient = @Recipient");

                    cmmMySql.CommandText = builder.ToString();
                    cmmMySql.Parameters.Clear();
                    cmmMySql.Parameters.AddWithValue("@CompanyID", companyID);
                    cmmMySql.Parameters.AddWithValue("@TransID", selTransID);
                    // Here TransType is stored with underscores replaced by spaces, while
                    // AddEmailSentFailedRecord stores transName unchanged.
                    cmmMySql.Parameters.AddWithValue("@TransType", transName.Replace("_", " "));
                    // The timestamp is local time as text in 24-hour year-month-day
                    // hour:minute:second form.
                    cmmMySql.Parameters.AddWithValue("@Date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    // The user column is left blank unless isMultiUser is set.
                    cmmMySql.Parameters.AddWithValue("@User", isMultiUser ? currentUserName : string.Empty);
                    // Recipient is "to; cc", so an empty CC field leaves a trailing "; ".
                    cmmMySql.Parameters.AddWithValue("@Recipient", TxtEmailTo.Text + "; " + TxtEmailCC.Text);
                    try
                    {
                        cmmMySql.ExecuteNonQuery();
                    }
                    finally
                    {
                        // Parameters are cleared in finally so the shared command carries none
                        // forward, even when the insert throws.
                        cmmMySql.Parameters.Clear();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    // This notification is shown in finally, so "Message Sent." appears even if
                    // writing the history row failed.
                    ShowNotification("Message Sent.", string.Format("The Email was sent for {0} #{1}",
                        transName.Replace("_", " "), selTransID), NotificationColor.Green);
                }
            }

            // The message is disposed for every outcome. This releases its attachment's hold on
            // the exported PDF file.
            mailMessage.Dispose();
        }
        /// <summary>
        /// Exports the prepared report to a PDF, attaches it and starts an asynchronous send. The
        /// method returns before delivery; SendCompletedCallback reports the result. Any exception
        /// thrown before or during SendAsync is shown, the message is disposed and a failure row is
        /// written. IsOriginal picks "Original" or "Copy" for the report's Copy parameter.
        /// </summary>
        private void SendEmail(bool IsOriginal)
        {
            MailMessage message = null;
            try
            {
                Cursor = Cursors.WaitCursor;
                // The Export folder under pposInstallationPath is created if it does not exist.
                string exportPath = pposInstallationPath + "\\Export\\";
                if (!Directory.Exists(exportPath)) Directory.CreateDirectory(exportPath);

                report.PrintSettings.Copies = 1;
                // The Copy parameter is set before the report is prepared, so the export carries
                // it.
                if (IsOriginal) report.SetParameterValue("Copy", "Original");
                else report.SetParameterValue("Copy", "Copy");

                report.Prepare();

                // For transName "Quotation" and selTransID 15 this gives "Export\Quotation_15.pdf"
                // under the installation path. Sending the same document again overwrites that
                // file.
                string expFilePath = pposInstallationPath + "\\Export\\" + transName + "_" + selTransID + ".pdf";

                FastReport.Export.Pdf.PDFExport Pdf_Export = new FastReport.Export.Pdf.PDFExport();
                report.Export(Pdf_Export, expFilePath);

                SmtpClient client = new SmtpClient();

                //Add OnCompleted Event
                client.SendCompleted += new SendCompletedEventHandler(SendCompletedCallback);

                // A non-numeric port throws here and is handled by the catch below, which shows
                // the error and records a failure.
                client.Port = Convert.ToInt32(confEmailSMTPPort);

                client.Host = confEmailSMTPAddress;
                // The timeout value is 10000 ms, that is 10 seconds.
                client.Timeout = 10000;
                client.DeliveryMethod = SmtpDeliveryMethod.Network;
                // UseDefaultCredentials is set before Credentials, because on SmtpClient setting
                // it to false afterwards would replace the credentials assigned below.
                client.UseDefaultCredentials = false;
                client.Credentials = new NetworkCredential(confEmailUserName, confEmailPassword);

                if (confEmailSMTPAddress.ToLower().Contains("live") || confEmailSMTPAddress.ToLower().Contains("gmail") || confEmailSMTPAddress.ToLower().Contains("yahoo"))
                {
                    client.EnableSsl = true;
                }

                // mailMessage is a field, not a local, so the completion callback can dispose the same
                // message once the send has finished.
                message = mailMessage = new MailMessage(confEmailAddress, TxtEmailTo.Text, TxtEmailSubject.Text, TxtEmailMessage.Text);
                // The body is sent as UTF-8.
                mailMessage.BodyEncoding = System.Text.Encoding.UTF8;

                // The attachment opens the exported file and stays tied to mailMessage until it is
                // disposed, either in the callback or in the catch.
                Attachment attachment = new Attachment(expFilePath);
                mailMessage.Attachments.Add(attachment);

                // CC text can hold several comma-separated addresses. A malformed address throws a
                // FormatException, which the catch below handles.
                if (TxtEmailCC.Text.Length > 0) mailMessage.CC.Add(TxtEmailCC.Text);

                // The subject is passed as the UserState token that SendCompletedCallback reads
                // back.
                client.SendAsync(mailMessage, TxtEmailSubject.Text);

                // This only says that sending has started; completion is reported by the callback.
                ShowNotification("Sending Mail...", string.Format("Sending {0} #{1} to {2}", transName, selTransID, TxtEmailTo.Text), NotificationColor.Blue);

                Cursor = Cursors.Default;

            }
            catch (Exception ex)
            {
                tConnectionStatus.Stop();
                ShowMessage("Sending of Mail Failed", "The document could not be mailed with the following message:\n" + ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                tConnectionStatus.Start();

                // The local reference is non-null only once the message exists, so this disposes
                // it only when the failure came at or after its creation. It is the same object as
                // mailMessage.
                if (message != null) message.Dispose();

                // This call is not wrapped in its own try, so a database error here leaves the
                // method; the finally block still resets the cursor.
                AddEmailSentFailedRecord(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Inserts a history row with Failed set to '1' and the given reason. The recipient is read
        /// from the current e-mail text boxes, and TransType is transName unchanged. A database
        /// error propagates: SendCompletedCallback catches it, but SendEmail's catch does not.
        /// </summary>
        private void AddEmailSentFailedRecord(string errorMsg)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("INSERT INTO emails_sent_history SET CompanyID = @CompanyID, ");
            builder.Append("TransID = @TransID, ");
            builder.Append("TransType = @TransType, ");
            builder.Append("Date = @Date, ");
            builder.Append("User = @User, ");
            builder.Append("Failed = '1', ");
            builder.Append("FailedReason = @FailedReason, ");
            builder.Append("Recipient = @Recipient");

            cmmMySql.CommandText = builder.ToString();
            cmmMySql.Parameters.Clear();
            cmmMySql.Parameters.AddWithValue("@CompanyID", companyID);
            cmmMySql.Parameters.AddWithValue("@TransID", selTransID);
            cmmMySql.Parameters.AddWithValue("@TransType", transName);
            cmmMySql.Parameters.AddWithValue("@Date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            cmmMySql.Parameters.AddWithValue("@User", isMultiUser ? currentUserName : string.Empty);
            // A null errorMsg would throw a NullReferenceException here before any insert.
            cmmMySql.Parameters.AddWithValue("@FailedReason", errorMsg.ToString());
            cmmMySql.Parameters.AddWithValue("@Recipient", TxtEmailTo.Text + "; " + TxtEmailCC.Text);
            try
            {
                cmmMySql.ExecuteNonQuery();
            }
            finally
            {
                cmmMySql.Parameters.Clear();
            }
        }
        /// <summary>
        /// Returns true only for a 200 response within 10 seconds from the address of the
        /// InternetCheckAddress setting (Sales.exe.config). Any exception, including a timeout,
        /// gives false.
        /// </summary>
        private static bool IsConnectedToInternet
        {
            get
            {
                try
                {
                    // If the InternetCheckAddress setting is missing, a built-in fallback address
                    // is requested instead.
                    HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(System.Configuration.ConfigurationManager.AppSettings["InternetCheckAddress"] ?? "http://www.microsoft.com");
                    request.Timeout = 10000;
                    using (HttpWebResponse responce = (HttpWebResponse)request.GetResponse())
                    {
                        // HttpWebRequest throws a WebException for error status codes, so those
                        // reach the catch and return false as well.
                        if (responce.StatusCode == HttpStatusCode.OK) { return true; }
                        else return false;
                    }
                }
                catch { return false; }
            }
        }
        #endregion

        #region Util

        /// <summary>
        /// Returns the Email of the given client in the current company, or an empty string when
        /// clientID is zero or less. The same applies when no row matches, because Convert.ToString
        /// turns a null or DBNull scalar into an empty string.
        /// </summary>
        private string GetSelectedClientEmailAddress(int clientID)
        {
            string email = string.Empty;
            if (clientID > 0)
            {
                cmmMySql.CommandText = "SELECT Email FROM clients WHERE CompanyID = " + companyID + " AND ClientID = " + clientID;
                email = Convert.ToString(cmmMySql.ExecuteScalar());
            }
            return email;
        }
        /// <summary>
        /// Returns the client's Name in the same way, with an empty string for a non-positive ID or
        /// no matching row.
        /// </summary>
        private string GetSelectedClientName(int clientID)
        {
            string clientName = string.Empty;
            if (clientID > 0)
            {
                cmmMySql.CommandText = "SELECT Name FROM clients WHERE CompanyID = " + companyID + " AND ClientID = " + clientID;
                clientName = Convert.ToString(cmmMySql.ExecuteScalar());
            }
            return clientName;
        }

        #endregion

        #region BtnTransSaveToPDF

        /// <summary>
        /// Prepares the document for the client in the current search row, suggests a file name in
        /// the Export folder, and after OK exports to the chosen file.
        /// </summary>
        private void BtnTransSaveToPDF_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(PrepareDocument(selTransID, transType, Convert.ToInt32(GrdTransSearch[cTransSearchClientID.Index, GrdTransSearch.CurrentCell.RowIndex].Value))))
            {
                #region Choose Export Path

                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.InitialDirectory = pposInstallationPath + "\\Export\\";
                    dlg.Filter = "pdf files (*.pdf)|*.pdf";
                    dlg.FilterIndex = 2;
                    dlg.RestoreDirectory = true;

                    // Quotations and proforma invoices use the configurable names; every other
                    // type uses the enum name. For example, CashInvoice with ID 15 suggests
                    // "CashInvoice_15".
                    if (transType == TransType.Quotation) { dlg.FileName = quotationDefaultName + "_" + selTransID; }
                    else if (transType == TransType.ProformaInvoice) { dlg.FileName = proformaDefaultName + "_" + selTransID; }
                    else { dlg.FileName = transType.ToString() + "_" + selTransID; }

                    DialogResult result = dlg.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        report.PrintSettings.Copies = 1;
                        // After OK, dlg.FileName holds the full chosen path, so SaveDocumentToPDF
                        // exports there and never uses the folder argument.
                        SaveDocumentToPDF(selTransID, false, dlg.InitialDirectory, dlg.FileName);
                    }
                }

                #endregion
            }
        }
        /// <summary>
        /// Sets the Copy parameter, prepares the report and exports it as PDF. Success raises a
        /// notification, and any exception is shown as an "Export Failed" message instead of
        /// propagating.
        /// </summary>
        private void SaveDocumentToPDF(int docID, bool isOriginal, string exportPath = "", string exportFileName = "")
        {
            try
            {
                // The default Export folder is created only when no folder is supplied; a
                // caller-supplied folder has to exist already.
                if (exportPath.Length == 0)
                {
                    exportPath = pposInstallationPath + "\\Export\\";
                    if (!Directory.Exists(exportPath)) Directory.CreateDirectory(exportPath);
                }

                if (isOriginal) report.SetParameterValue("Copy", "Original");
                else report.SetParameterValue("Copy", "Copy");

                report.Prepare();

                FastReport.Export.Pdf.PDFExport pdfExport = new FastReport.Export.Pdf.PDFExport();

                // An empty file name gives "<exportPath>\<transName>_<docID>.pdf". Otherwise
                // exportFileName is used as the complete path.
                if (exportFileName.Length == 0)
                    report.Export(pdfExport, exportPath + "\\" + transName + "_" + docID + ".pdf");

                else
                    report.Export(pdfExport, exportFileName);

                ShowNotification("Export successful.", string.Format("The PDF document was created for {0} no:{1}", transName, docID), NotificationColor.Green);
            }
            catch (Exception ex)
            {
                tConnectionStatus.Stop();
                ShowMessage("Export Failed", "The document could not be exported with the following message:\n" + ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                tConnectionStatus.Start();
            }
        }
        #endregion

        #region BtnTransEdit

        private void BtnTransEdit_Click(object sender, EventArgs e)
        {
            EditTransaction();
        }
        #endregion

        #region BtnTransDelete

        private void BtnTransDelete_Click(object sender, EventArgs e)
        {
            DeleteTrans();
        }
        #endregion

        #region BtnTransExport

        /// <summary>
        /// Shows the export-target buttons and then hides the ones not allowed for the current
        /// transType. Quotation with ExportQuoteToSalesOrderOnly leaves only Proforma and Sales
        /// Order. Sales Order with ExportSalesOrderToInvoiceOnly, and also Proforma, leave only the
        /// two invoice buttons. Any type not listed keeps all five.
        /// </summary>
        private void BtnTransExport_Click(object sender, EventArgs e)
        {
            // The quotation and proforma buttons take the configurable document names.
            BtnExport_Quotation.Text = quotationDefaultName;
            BtnExport_Proforma.Text = proformaDefaultName;

            BtnExport_AccInvoice.Visible = true;
            BtnExport_CashInvoice.Visible = true;
            BtnExport_Proforma.Visible = true;
            BtnExport_Quotation.Visible = true;
            BtnExport_SalesOrder.Visible = true;
            LblExportToTitle.Text = LblSelectedTransOptionsTitle.Text;

            // Every button is made visible before the layout switch, and the list is trimmed
            // afterwards.
            PrepareScreenLayout(ScreenLayout.ExportTo);

            // This flagged quotation case must come before the plain Quotation branch further
            // down, which would otherwise catch it and hide only the Quotation button.
            if ((transType == TransType.Quotation) & ExportQuoteToSalesOrderOnly) //Both bools must be true
            {
                BtnExport_AccInvoice.Visible = false;
                BtnExport_CashInvoice.Visible = false;
                BtnExport_Quotation.Visible = false;
            }
            else if ((transType == TransType.SalesOrder) & ExportSalesOrderToInvoiceOnly) //Both bools must be true
            {
                //Export Sales Order to Invoice
                BtnExport_SalesOrder.Visible = false;
                BtnExport_Proforma.Visible = false;
                BtnExport_Quotation.Visible = false;

            }
            else if (transType == TransType.ProformaInvoice)
            {
                BtnExport_SalesOrder.Visible = false;
                BtnExport_Proforma.Visible = false;
                BtnExport_Quotation.Visible = false;
            }
            else if (transType == TransType.Quotation) BtnExport_Quotation.Visible = false;
            else if (transType == TransType.CashInvoice) BtnExport_CashInvoice.Visible = false;
            else if (transType == TransType.CreditInvoice) BtnExport_AccInvoice.Visible = false;
        }
        /// <summary>
        /// Maps a transaction type to its table name. Receipt types share "receipts", and deposits
        /// and deposit refunds share "deposits". Any unlisted type returns an empty string. The
        /// parameter hides the transType field inside this method.
        /// </summary>
        private string GetTableNameFromTransType(TransType transType)
        {
            string returnTable = String.Empty;
            if (transType == TransType.Quotation) returnTable = "quotations";
            else if (transType == TransType.ProformaInvoice) returnTable = "proforma_invoices";
            else if (transType == TransType.CreditInvoice) returnTable = "credit_sales";
            else if (transType == TransType.CashInvoice) returnTable = "cash_sales";
            else if (transType == TransType.SalesOrder) returnTable = "sales_orders";
            else if (transType == TransType.ReceiptCash || transType == TransType.ReceiptAccount) returnTable = "receipts";
            else if (transType == TransType.CashRefund) returnTable = "cash_refunds";
            else if (transType == TransType.CreditNote) returnTable = "credit_notes";
            else if (transType == TransType.IBT) returnTable = "ibt";
            else if (transType == TransType.IbtReturn) returnTable = "ibt_returns";
            else if (transType == TransType.Journal) returnTable = "debtor_journals";
            else if (transType == TransType.Deposit || transType == TransType.DepositRefund) returnTable = "deposits";
            else if (transType == TransType.Bookmark) returnTable = "bookmarks";
            else if (transType == TransType.Payout) returnTable = "payouts";
            else if (transType == TransType.Recurring) returnTable = "recurring";

            return returnTable;

        }

        #endregion

        #region BtnTransOverridePrinter

        private void BtnTransOverridePrinter_Click(object sender, EventArgs e)
        {
            PrepareScreenLayout(ScreenLayout.PrinterOverride);
        }
        #endregion

        #region TxtDiscount

        /// <summary>
        /// Lets through digits, control keys such as Backspace, and a single decimal point; a
        /// second '.' is rejected.
        /// </summary>
        private void TxtDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtDiscount.Text.Contains(".")) e.Handled = true;
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// If the field is left empty, the value saved on Enter is restored.
        /// </summary>
        private void TxtDiscount_Leave(object sender, EventArgs e)
        {
            if (txtDiscount.Text.Length == 0) txtDiscount.Text = origDiscount;
        }
        /// <summary>
        /// Saves the current discount and clears the box, so typing starts fresh. Leaving without
        /// typing brings the old value back.
        /// </summary>
        private void TxtDiscount_Enter(object sender, EventArgs e)
        {
            origDiscount = txtDiscount.Text;
            txtDiscount.Text = string.Empty;
        }
        /// <summary>
        /// Applies txtDiscount as a percentage to every item row that allows it, then recalculates
        /// the totals. Nothing happens if the first row has no item code. Rows whose MaxDiscount is
        /// 0, or below the requested discount, keep their current price.
        /// </summary>
        private void GiveDiscount()
        {
            if (GrdTrans[cItemCode.Index, 0].EditedFormattedValue.ToString().Length != 0)
            {
                decimal maxDisc = 0;
                // The box must hold a number, since an empty or non-numeric text throws here.
                decimal currDiscount = Convert.ToDecimal(txtDiscount.Text);
                decimal currPrice = 0;
                decimal discountedPrice = 0;
                decimal currTaxRate = 0;

                foreach (DataGridViewRow row in GrdTrans.Rows)
                {
                    if (GrdTrans[cItemCode.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                    {
                        maxDisc = Convert.ToDecimal(GrdTrans[cMaxDiscount.Index, row.Index].EditedFormattedValue.ToString());

                        if (maxDisc > 0 && currDiscount <= maxDisc)
                        {
                            // Spaces are removed before conversion, so "1 200.00" reads as
                            // 1200.00.
                            currPrice = Convert.ToDecimal(GrdTrans[cOrigUnitPrice.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                            // The price is always recalculated from OrigUnitPrice, so discounts do
                            // not stack. For example, 200 with 10 gives 200 - 200 × 0.10 = 180.
                            discountedPrice = currPrice - (currPrice * (currDiscount / 100)); //work out discount on full amount

                            GrdTrans[cUnitPrice.Index, row.Index].Value = FormatToDecimal(discountedPrice.ToString(), 2, false);

                            currTaxRate = Convert.ToDecimal(GrdTrans[cTaxRate.Index, row.Index].Value.ToString());

                            if (currTaxRate > 0)
                            {
                                // Tax uses the unrounded discounted price. At 15% on 180,
                                // exclusive pricing gives 180 × 0.15 = 27, and inclusive pricing
                                // gives 15/115 × 180 ≈ 23.48. A tax rate of 0 or less leaves
                                // UnitTax as it was.
                                if (confShowExcl)
                                    GrdTrans[cUnitTax.Index, row.Index].Value = (discountedPrice * (currTaxRate / 100)).ToString();
                                else
                                    GrdTrans[cUnitTax.Index, row.Index].Value = ((currTaxRate / (100 + currTaxRate)) * discountedPrice).ToString();
                            }

                            // The row's Discount column stores the typed text, and CalcNewRowTotal
                            // recomputes that row before the grand total below.
                            GrdTrans[cDiscount.Index, row.Index].Value = txtDiscount.Text;
                            CalcNewRowTotal(row.Index);
                        }
                    }
                }

                CalcTotalDue();
            }
        }

        #endregion

        #region Main Menu

        /// <summary>
        /// Rebuilds FlpMainMenu from scratch for one of two pages. The first page holds the Cash,
        /// Account, Tools and Other groups; the second holds Deposits and Item Transfers. A group
        /// heading is added only when at least one of its permissions is set. firstPageLoaded
        /// records which page is showing.
        /// </summary>
        private void CreateTransMenu(bool firstPage)
        {
            firstPageLoaded = firstPage;
            FlpMainMenu.Controls.Clear();

            #region First Page

            if (firstPage)
            {
                #region Cash

                if (doCashSales || doSalesRefunds)
                {
                    AddLabelToWrapPanel("Cash");

                    if (doCashSales)
                        AddButtonToWrapPanel("Cash Invoice", "goto_cash_invoice", false, " Ctrl + C ");

                    if (doSalesRefunds)
                        AddButtonToWrapPanel("Cash Refund", "goto_refund", false, " Ctrl + R ");
                }
                #endregion

                #region Account

                if (doAccountInvoices || doCreditNotes || doReceipts || doJournals)
                {
                    AddLabelToWrapPanel("Account");

                    if (doAccountInvoices) AddButtonToWrapPanel("Account Invoice", "goto_account_invoice", false, " Ctrl + A ");
                    if (doCreditNotes) AddButtonToWrapPanel("Credit Note", "goto_credit_note", false, " Ctrl + N ");
                    if (doReceipts) AddButtonToWrapPanel("Receipt", "goto_receipt", false, " Ctrl + P ");
                    // The Journal button breaks the flow, ending the Account row.
                    if (doJournals) AddButtonToWrapPanel("Journal", "goto_journal", true, " Ctrl + U ");

                }
                else AddLabelToWrapPanel(string.Empty, true); //Flow break

                #endregion

                #region Tools

                if (doPreviousTransactions)
                {
                    AddLabelToWrapPanel("Tools");
                    AddButtonToWrapPanel("Previous Transactions", "prev_trans", false, " Ctrl + T ");
                }
                #endregion

                #region Other

                if (doQuotations || doSalesOrders || doProformaInvoices || doPayouts || doRecurring)
                {

                    AddLabelToWrapPanel("Other");
                    // Quotation and proforma buttons are labelled with the configurable document
                    // names.
                    if (doQuotations) AddButtonToWrapPanel(quotationDefaultName, "goto_quotation", false, " Ctrl + Q ");
                    if (doSalesOrders) AddButtonToWrapPanel("Sales Orders", "goto_sales_orders", false, " Ctrl + S ");
                    if (doProformaInvoices) AddButtonToWrapPanel(proformaDefaultName, "goto_proforma", false, " Ctrl + F ");
                    if (doPayouts) AddButtonToWrapPanel("Payout", "goto_payout", false, " Ctrl + O ");
                    if (doRecurring) AddButtonToWrapPanel("Recurring Transactions", "goto_recurring", false, "");
                }
                #endregion
            }
            else
            {
                #region Deposits

                if (doDeposits || doDepositRefunds)
                {
                    AddLabelToWrapPanel("Deposits");
                    if (doDeposits) AddButtonToWrapPanel("New Deposit", "goto_deposit", false, "");
                    if (doDepositRefunds) AddButtonToWrapPanel("Deposit Refund", "goto_deposit_refund", false, "");
                }
                #endregion

                #region Item Transfers

                if (doIBT || doIBTReturns)
                {
                    AddLabelToWrapPanel("Item Transfers");

                    if (doIBT) AddButtonToWrapPanel("Inter-branch Transfers (IBT)", "goto_ibt", false, "");
                    if (doIBTReturns) AddButtonToWrapPanel("IBT Returns", "goto_ibt_return", false, "");
                }
                #endregion
            }

            #endregion
        }

        /// <summary>
        /// Adds a group heading label. When breakFlowAfter is true, the next control starts on a
        /// new line of the panel.
        /// </summary>
        private void AddLabelToWrapPanel(string labelText = "", bool breakFlowAfter = false)
        {
            Label label = new Label()
            {
                Text = labelText,
                TextAlign = ContentAlignment.BottomLeft,
                BackColor = schemeBackColor,
                Font = new Font("Segoe UI Light", 24, FontStyle.Regular),
                ForeColor = Color.FromArgb(235, 135, 65),
                AutoSize = true,
                Margin = new Padding(35, 10, 0, 0),
                Padding = new Padding(25, 0, 0, 0)
            };

            if (breakFlowAfter) FlpMainMenu.SetFlowBreak(label, true);
            FlpMainMenu.Controls.Add(label);
        }

        /// <summary>
        /// Adds a menu button whose Tag later selects the action in BtnModel_Click. Every button
        /// shares that one handler.
        /// </summary>
        private void AddButtonToWrapPanel(string buttonText, string buttonTag, bool breakFlowAfter = false, string toolTip = "")
        {
            Button but = new Button()
            {
                AutoEllipsis = true,
                FlatStyle = FlatStyle.Flat,
                TextAlign = ContentAlignment.MiddleLeft,
                Text = buttonText,
                Font = new Font("Segoe UI Light", 16, FontStyle.Regular),
                ForeColor = Color.White,
                Height = 50,
                Margin = new Padding(4, 4, 4, 4),
                Padding = new Padding(75, 0, 0, 0),
                Tag = buttonTag,
                TextImageRelation = TextImageRelation.ImageBeforeText
            };
            but.FlatAppearance.BorderSize = 0;
            but.FlatAppearance.MouseOverBackColor = schemeMouseOver;

            // In landscape the width is half the working-area height; otherwise it is half the
            // width minus 40. For example, a 1920 × 1040 area gives 520.
            if (Screen.PrimaryScreen.WorkingArea.Height < Screen.PrimaryScreen.WorkingArea.Width) but.Width = Screen.PrimaryScreen.WorkingArea.Height / 2;
            else but.Width = (Screen.PrimaryScreen.WorkingArea.Width / 2) - 40;

            // The tooltip shows the shortcut text, and it is attached only when that text is
            // non-empty.
            if (toolTip.Length > 0) ToolTip.SetToolTip(but, toolTip);

            but.Click += new EventHandler(BtnModel_Click);
            if (breakFlowAfter) FlpMainMenu.SetFlowBreak(but, true);
            FlpMainMenu.Controls.Add(but);
        }

        /// <summary>
        /// Routes a menu button click by its lower-cased Tag. A tag with no matching case does
        /// nothing.
        /// </summary>
        private void BtnModel_Click(object sender, EventArgs e)
        {
            string sendClickFor = ((Button)sender).Tag.ToString();

            switch (sendClickFor.ToLower()) //Do not use string.Empty in CASE statements
            {
                #region Cash

                case "goto_cash_invoice":
                    GotoCashInvoice();
                    break;

                case "goto_refund":
                    GotoRefund();
                    break;

                #endregion

                #region Payouts

                case "goto_payout":
                    GotoPayout();
                    break;
                #endregion

                #region Account

                case "goto_account_invoice":
                    GotoAccountInvoice();
                    break;

                case "goto_credit_note":
                    GotoCreditNote();
                    break;
                case "goto_receipt":
                    GotoReceipt();
                    break;

                case "goto_journal":
                    GotoJournal();
                    break;

                #endregion

                #region Others

                case "goto_quotation":
                    GotoQuotation();
                    break;

                case "goto_proforma":
                    GotoProforma();
                    break;

                case "goto_ibt":
                    GotoIBT();
                    break;

                case "goto_ibt_return":
                    GotoIBTReturn();
                    break;

                case "goto_sales_orders":
                    GotoSalesOrder();
                    break;
                #endregion

                #region Deposits

                case "goto_deposit":
                    GotoDeposit();
                    break;

                case "goto_deposit_refund":
                    GotoDepositRefund();
                    break;

                case "goto_recurring":
                    GotoRecurring();
                    break;
                #endregion

                #region Tools

                case "prev_trans":
                    PrevTrans();
                    // Selection colours are set to the scheme background on both row styles, as
                    // GotoRefund and GotoCreditNote also do.
                    GrdTransSearch.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
                    GrdTransSearch.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
                    TxtTransSearch.Focus();
                    break;

                #endregion
            }
        }

        /// <summary>
        /// Opens a new cash invoice directly on the transaction screen, with the main menu as the
        /// previous layout.
        /// </summary>
        private void GotoCashInvoice()
        {
            transType = TransType.CashInvoice;
            transState = TransState.Add;
            PrepareScreenLayout(ScreenLayout.TransCommon);
            previousScreenLayout = ScreenLayout.MainMenu;
            GrdTrans.Focus();
        }

        /// <summary>
        /// Keeps the current type in previousTransType, switches to cash refund, and opens the
        /// search screen listing earlier cash invoices.
        /// </summary>
        private void GotoRefund()
        {
            previousTransType = transType;
            transType = TransType.CashRefund;
            transState = TransState.Add;
            PrepareSearchScreen();
            PrepareScreenLayout(ScreenLayout.TransSearch);

            BtnTransSearchSelection.Image = null;
            BtnTransSearchSelection.Text = "Search previous Cash Invoices";
            lblTransactionsFor.Visible = false;
            GrdTransSearch.Rows.Clear();
            GrdTransSearch.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            GrdTransSearch.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;

            TxtTransSearch.Focus();
            // DoEvents processes pending messages so the new layout is drawn before the query
            // runs.
            Application.DoEvents();

            // Loads at most the 200 newest cash sales for this company, newest first.
            LoadPreviousTransactions("SELECT " +
                                    "`Date`, TransID, ClientNumber, ClientName, TotalExcl, TotalIncl, SalesRep, " +
                                    "Custom1, Custom2, Custom3, Custom4, Custom5, Custom6, ClientID, CompanyID " +
                                    "FROM cash_sales " +
                                    "WHERE CompanyID = " + companyID + " " +
                                    "ORDER BY `Date` DESC LIMIT 200");
        }

        /// <summary>
        /// Opens the payout screen, picks the first payment method for its button, and focuses the
        /// amount.
        /// </summary>
        private void GotoPayout()
        {
            transType = TransType.Payout;
            transState = TransState.Add;

            PrepareScreenLayout(ScreenLayout.Payout);
            GetFirstPaymentMethod(btnPayOutPaymentMethod);
            txtPayOutAmount.Focus();
        }

        /// <summary>
        /// Starts an account invoice. With no client chosen (clientID_Invoice is 0) it opens the
        /// all-clients search first; otherwise it goes straight to the transaction grid.
        /// </summary>
        private void GotoAccountInvoice()
        {
            previousScreenLayout = ScreenLayout.MainMenu;
            transType = TransType.CreditInvoice;
            transState = TransState.Add;

            if (clientID_Invoice == 0)
            {
                OptClientSearch_AllClients_OrRegulars.Checked = true;
                PrepareScreenLayout(ScreenLayout.ClientSearch);
                clientState = ClientState.Search;
                SearchForClients();
                txtClientSearch.Focus();
            }
            else
            {
                PrepareScreenLayout(ScreenLayout.TransCommon);
                GrdTrans.Focus();
            }
        }

        /// <summary>
        /// Starts a credit note by listing earlier account invoices to choose from, with the
        /// navigation bar titled "Credit Note" and its Next button shown.
        /// </summary>
        private void GotoCreditNote()
        {
            transType = TransType.CreditNote;
            transState = TransState.Add;

            PrepareSearchScreen();
            PrepareScreenLayout(ScreenLayout.TransSearch);

            BtnTransSearchSelection.Image = null;
            BtnTransSearchSelection.Text = "Search previous Invoices";
            lblTransactionsFor.Visible = false;

            LblNavBar_Title.Text = "Credit Note";
            BtnNavBar_Next.Visible = true;


            GrdTransSearch.Rows.Clear();
            GrdTransSearch.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            GrdTransSearch.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;

            TxtTransSearch.Focus();
            Application.DoEvents();

            // Adds a constant 'Credit' DocType column, so this result has one more column than the
            // cash refund query. It is limited to the 200 newest credit sales.
            LoadPreviousTransactions("SELECT " +
                                    "`Date`, 'Credit' AS DocType, TransID, ClientNumber, ClientName, TotalExcl, TotalIncl, SalesRep, " +
                                    "Custom1, Custom2, Custom3, Custom4, Custom5, Custom6, ClientID, CompanyID " +
                                    "FROM credit_sales " +
                                    "WHERE CompanyID = " + companyID + " " +
                                    "ORDER BY `Date` DESC LIMIT 200");
        }

        /// <summary>
        /// Opens the client search for a receipt, with the clients-owing option checked again after
        /// DoEvents and then searched.
        /// </summary>
        private void GotoReceipt()
        {
            transType = TransType.ReceiptAccount;
            transState = TransState.Add;

            PrepareScreenLayout(ScreenLayout.ClientSearch);

            OptClientSearch_ClientsOwing_OrWalkins.Checked = true;
            Application.DoEvents();
            OptClientSearch_ClientsOwing_OrWalkins.Checked = true;

            SearchForClients();
        }

        /// <summary>
        /// Opens the all-clients search for a journal. The add, edit and remove buttons and the
        /// left divider are hidden only when the search returned rows.
        /// </summary>
        private void GotoJournal()
        {
            transType = TransType.Journal;
            transState = TransState.Add;

            OptClientSearch_AllClients_OrRegulars.Checked = true;
            PrepareScreenLayout(ScreenLayout.ClientSearch);
            Application.DoEvents();

            SearchForClients();

            if (grdClients.RowCount > 0)
            {
                BtnNavBar_Add.Visible = false;
                BtnNavBar_Edit.Visible = false;
                BtnNavBar_Remove.Visible = false;
                LblDividerLeft.Visible = false;
            }
        }
        #endregion
    }
}
