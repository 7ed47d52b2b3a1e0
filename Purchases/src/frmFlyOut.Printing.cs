/*
 * Handles the output side of the purchases fly-out: printing, previewing, e-mailing and PDF export
 * of a transaction document, plus saving and showing supplier details. The output paths first call
 * PrepareDocument, which returns an empty string on success, and then work on the shared
 * FastReport report. Per-transaction-type settings from the main form decide the copies, the
 * printer and up to two automatic actions after a transaction is saved. All database work goes
 * through the main form's single shared MySQL command and reader, so each method clears its
 * parameters and closes its reader before another query runs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Linq;


namespace Program
{
    public partial class frmFlyOut : Form
    {
        #region "Printing"

        /// <summary>
        /// Sends the already prepared report to the configured printer, without a dialog, once per
        /// copy. Callers must run PrepareDocument successfully first, as DoAfterTransAction does
        /// before calling this.
        /// </summary>
        public void PrintDocument(frmMain.transType tType)
        {
            try
            {
                string copies = string.Empty;
                string slipSize = string.Empty;
                string printTo = string.Empty;

                frmMain.afterTransDo AfterTransDo1 = frmMain.afterTransDo.NA;
                frmMain.afterTransDo AfterTransDo2 = frmMain.afterTransDo.NA;

                // Only copies and printTo are used here; the remaining out values are filled
                // because the settings method sets all five.
                GetPrintSettingsForTransType(tType, out copies, out slipSize, out printTo, out AfterTransDo1, out AfterTransDo2);

                report.PrintSettings.Printer = SetPrinterToUse(printTo);
                // Turning the dialog off lets an automatic print after a transaction finish
                // without asking the user anything.
                report.PrintSettings.ShowDialog = false;

                // copies is a string setting, so "2" prints twice and "0" prints nothing. A value
                // that is not a number makes Convert throw, and the catch below reports that as a
                // printing problem.
                for (int i = 1; i <= System.Convert.ToInt32(copies); i++)
                {
                    report.Print();
                }
            }
            catch (Exception ex)
            {
                // Any failure, from the settings lookup through the print loop, ends up in this
                // single message box.
                mainForm.ShowMessage("Problem printing document", ex.Message, "&OK", string.Empty, true, false, false, frmMain.MessageColor.Blue);
            }
        }

        /// <summary>
        /// Works out the printer name to print to. The override button's text wins, then the "use
        /// default printer" marker maps to the system default, and any other value is taken as a
        /// printer name.
        /// </summary>
        private string SetPrinterToUse(string printTo)
        {
            string selectedPrinter = string.Empty;
            string defaultPrinter = string.Empty;

            // This PrintDocument is only a probe: its PrinterSettings is pointed at each installed
            // printer in turn so IsDefaultPrinter can be asked.
            System.Drawing.Printing.PrintDocument printDocM = new System.Drawing.Printing.PrintDocument();

            // Walks every installed printer and keeps the last one that reports as default. If
            // none does, defaultPrinter stays empty.
            for (int i = 0; i < System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count; i++)
            {
                string printer = System.Drawing.Printing.PrinterSettings.InstalledPrinters[i];
                printDocM.PrinterSettings.PrinterName = printer;
                if (printDocM.PrinterSettings.IsDefaultPrinter)
                    defaultPrinter = printDocM.PrinterSettings.PrinterName;
            }

            // A non-empty caption on the override button means the user chose a printer on the
            // Override Printer tab.
            if (btnPrinterOverride_Printer.Text.Length > 0)
            {
                selectedPrinter = btnPrinterOverride_Printer.Text;
            }
            else
            {
                // The comparison ignores case, so any casing of useDefaultPrinterString selects
                // the default printer.
                if (string.Compare(printTo, useDefaultPrinterString, true) == 0)
                    selectedPrinter = defaultPrinter;
                else
                    selectedPrinter = printTo;
            }

            return selectedPrinter;
        }

        #endregion

        #region "Printing and emailing of documents"

        /// <summary>
        /// Prepares the selected transaction and opens FastReport's preview window. The supplier
        /// comes from the SupplierID column of the current row in the main form's transaction
        /// search grid.
        /// </summary>
        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            int supplierID = System.Convert.ToInt32(mainForm.grdTransSearch[mainForm.cTransSearchSupplierID.Index, mainForm.grdTransSearch.CurrentCell.RowIndex].Value);
            string prepareError = PrepareDocument(selTransID, mainForm.CurrTransType, supplierID, mainForm.companyID);

            // The preview opens only when preparation returned no error text; the fly-out is
            // hidden in either case.
            if (string.IsNullOrEmpty(prepareError))
            {
                FastReport.EnvironmentSettings envSettings = new FastReport.EnvironmentSettings();
                // The e-mail settings are filled only when an SMTP address is configured,
                // otherwise they are left as constructed.
                if (mainForm.confEmailSMTPAddress.Length > 0)
                {
                    // docName uses the transaction type with underscores shown as spaces. For
                    // example, type cash_return, ID 42 and company X give "cash return #42 from
                    // X:".
                    string docName = string.Format("{0} #{1} from {2}:", transType.Replace("_", " "), selTransID, mainForm.companyName);
                    envSettings.EmailSettings.MessageTemplate = string.Format("{0} Hi,\nThank you for your business.\nPlease find the attached {1} with this email.", docName, transType.Replace("_", " "));
                    envSettings.EmailSettings.Address = mainForm.confEmailAddress;
                    envSettings.EmailSettings.Name = mainForm.companyName;
                    envSettings.EmailSettings.Port = System.Convert.ToInt32(mainForm.confEmailSMTPPort);
                    envSettings.EmailSettings.Host = mainForm.confEmailSMTPAddress;
                    envSettings.EmailSettings.UserName = mainForm.confEmailUserName;
                    envSettings.EmailSettings.Password = mainForm.confEmailPassword;
                    // SSL is turned on only when the lowercased SMTP host contains one of three
                    // provider substrings; every other host keeps the default.
                    if (mainForm.confEmailSMTPAddress.ToLower().Contains("live") |
                        mainForm.confEmailSMTPAddress.ToLower().Contains("gmail") |
                        mainForm.confEmailSMTPAddress.ToLower().Contains("yahoo"))
                    {
                        envSettings.EmailSettings.EnableSSL = true;
                    }
                }

                envSettings.ReportSettings.ShowProgress = true;

                // The preview always starts at one copy, whatever the per-type copies setting
                // says.
                report.PrintSettings.Copies = 1;

                // The main form is activated before Show(true) so that it becomes the owner of the
                // preview window.
                mainForm.Activate();
                report.Show(true);
            }
            this.Hide();
        }

        /// <summary>
        /// Opens the e-mail options for the selected transaction. Unlike preview and PDF save, it
        /// uses the stored selTransSupplierID instead of reading the supplier from the grid.
        /// </summary>
        private void btnEmail_Click(object sender, EventArgs e)
        {
            string supplierError = PrepareDocument(selTransID, mainForm.CurrTransType, selTransSupplierID, mainForm.companyID);

            if (string.IsNullOrEmpty(supplierError))
            {
                // false means the options panel opens non-modally.
                ShowEmailOptions(selTransID, selTransSupplierID, false);
            }
            else
            {
                mainForm.ShowMessage("Problem showing e-mail options.", supplierError, "&OK", string.Empty, true, false, false, frmMain.MessageColor.Red);
            }
        }

        /// <summary>
        /// Shows the E-mail Options tab with To, Subject and Message filled in, or, if the
        /// company's mail settings are incomplete, hides the fly-out and asks the user to configure
        /// them. When called from DoAfterTransAction, showModal is true, so the call blocks until
        /// the fly-out is closed.
        /// </summary>
        public void ShowEmailOptions(int docID, int supplierID, bool showModal)
        {
            // All four of sender address, SMTP host, user name and password must be non-empty. Any
            // single empty value stops the e-mail flow.
            if (mainForm.confEmailAddress.Length == 0 | mainForm.confEmailSMTPAddress.Length == 0 | mainForm.confEmailUserName.Length == 0 | mainForm.confEmailPassword.Length == 0)
            {
                this.Hide();
                mainForm.ShowMessage("Missing Email Settings", "Please configure your e-mail settings for this company after closing Purchases, then try again.", "&OK", string.Empty, true, false, false, frmMain.MessageColor.Blue);
            }
            else
            {
                // Size and position are changed only when the fly-out is not yet on screen, so an
                // open fly-out is not moved.
                if (!this.Visible)
                {
                    this.Top = this.Top;
                    this.Left = mainForm.Width + this.Width;
                    this.Height = mainForm.Height;
                }

                // flyOutReason records why the fly-out is open, so the shared OK button can act on
                // it.
                flyOutReason = Caller.EmailOptions;
                tabFlyOut.SelectedTab = pFlyOutEmailOptions;
                lblFlyOutHeading.Text = "E-mail Options";
                tabFlyOut.SelectedTab = pFlyOutEmailOptions;
                btnOK.Visible = true;

                // The To field is empty when supplierID is 0 or less, or when no supplier row
                // matches.
                txtFlyOutEmailTo.Text = GetSelectedSupplierEmailAddress(supplierID);
                // Example: transType cash, docID 15 and company X give the subject "cash #15 from
                // X".
                txtFlyOutEmailSubject.Text = transType.Replace("_", " ") + " #" + docID + " from " + mainForm.companyName;
                txtFlyOutEmailMessage.Text = string.Format("Hi,\nThank you for your business.\nPlease find the attached {0} with this email in PDF format.\nWe recommend to download Adobe Reader if you have any trouble opening this {0}.", transType.Replace("_", " "));

                // Show or ShowDialog is called only when the form is hidden; if it is already
                // open, only the text fields are refreshed.
                if (!this.Visible)
                {
                    if (showModal)
                        this.ShowDialog(mainForm);
                    else
                        this.Show(mainForm);
                }

                txtFlyOutEmailTo.Focus();
            }
        }

        /// <summary>
        /// Runs when the asynchronous send started in SendEmail completes. It writes a success or
        /// failure row to emails_sent_history, notifies the user and then disposes the mail
        /// message. The user state is the subject string that was passed to SendAsync.
        /// </summary>
        private void SendCompletedCallback(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            string token = (string)e.UserState;

            // A cancelled send is only written to the console. The Error check below still runs
            // afterwards.
            if (e.Cancelled)
            {
                Console.WriteLine("[{0}] Send canceled.", token);
            }

            if (e.Error != null)
            {
                // The failure message in the finally block is shown even if writing the failure
                // row throws; that exception gets its own message box first.
                try
                {
                    AddEmailSentFailedRecord(e.Error.ToString());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    mainForm.ShowMessage("Sending of Mail Failed", "The document could not be mailed with the following message:\n" + e.Error.ToString(), "&OK", string.Empty, true, false, false, frmMain.MessageColor.Red);
                }
            }
            else
            {
                try
                {
                    // The success row leaves out the Failed and FailedReason columns, whereas
                    // AddEmailSentFailedRecord sets both.
                    StringBuilder strSQL = new StringBuilder();

                    strSQL.AppendFormat("INSERT INTO emails_sent_history SET CompanyID = '{0}', ", mainForm.companyID);
                    strSQL.AppendFormat("TransID = '{0}', ", selTransID);
                    strSQL.Append("TransType = @transType, ");
                    // The date is local time in a MySQL datetime layout, for example "2024-03-05
                    // 14:07:09", pasted straight into the SQL text.
                    strSQL.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    strSQL.Append("User = @user, ");
                    strSQL.Append("Recipient = @recipient");

                    mainForm.cmmMySql.CommandText = strSQL.ToString();
                    // Parameters are cleared before and after use because cmmMySql is shared with
                    // every other query in the program; leftover parameters would be sent along
                    // with the next command.
                    mainForm.cmmMySql.Parameters.Clear();
                    // The success row stores the type with spaces, for example "cash return",
                    // while the failure row stores the raw transType.
                    mainForm.cmmMySql.Parameters.AddWithValue("@transType", transType.Replace("_", " "));
                    // A user name is recorded only in multi-user mode; otherwise the column gets
                    // an empty string.
                    mainForm.cmmMySql.Parameters.AddWithValue("@user", mainForm.isMultiUser ? mainForm.currentUserName : string.Empty);
                    // Recipient joins To and CC with "; ", so an empty CC still leaves a trailing
                    // "; ".
                    mainForm.cmmMySql.Parameters.AddWithValue("@recipient", txtFlyOutEmailTo.Text + "; " + txtFlyOutEmailCC.Text);
                    mainForm.cmmMySql.ExecuteNonQuery();
                    mainForm.cmmMySql.Parameters.Clear();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    // The success notification appears even when writing the history row failed.
                    mainForm.ShowNotification("Message Sent.", "The Email was sent for " + transType.Replace("_", " ") + " #" + selTransID, frmMain.NotificationColor.Green);
                }
            }
            // Disposing the message here, after the send has finished, releases the PDF attachment
            // that SendEmail opened.
            mailMessage.Dispose();
        }

        /// <summary>
        /// Exports the prepared report to a PDF in the installation's Export folder and sends it as
        /// an attachment, using the SMTP settings and the text in the E-mail Options fields. The
        /// send runs in the background; SendCompletedCallback records the result.
        /// </summary>
        private void SendEmail()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The Export folder sits under the installation path and is created if it does not
                // exist, so the PDF export has a place to write.
                string exportPath = mainForm.pposInstallationPath + "\\Export\\";
                if (!System.IO.Directory.Exists(exportPath))
                    System.IO.Directory.CreateDirectory(exportPath);

                // Copies is forced to 1 before Prepare so the PDF holds one copy of the document.
                report.PrintSettings.Copies = 1;
                report.Prepare();

                //Save document as PDF
                string fileName = mainForm.pposInstallationPath + "\\Export\\" + transType + "_" + selTransID + ".pdf";
                FastReport.Export.Pdf.PDFExport pdfExport = new FastReport.Export.Pdf.PDFExport();
                report.Export(pdfExport, fileName);

                //Send it ! 
                System.Net.Mail.SmtpClient smtpClient = new System.Net.Mail.SmtpClient();
                // The handler is attached before SendAsync so the completion callback cannot be
                // missed.
                smtpClient.SendCompleted += new System.Net.Mail.SendCompletedEventHandler(SendCompletedCallback);
                smtpClient.Port = System.Convert.ToInt32(mainForm.confEmailSMTPPort);  //e.g. 587
                smtpClient.Host = mainForm.confEmailSMTPAddress;  // e.g. "smtp.live.com"
                smtpClient.Timeout = 10000;
                smtpClient.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                smtpClient.UseDefaultCredentials = false;
                smtpClient.Credentials = new System.Net.NetworkCredential(mainForm.confEmailUserName, mainForm.confEmailPassword);
                // The same three host substrings as in the preview settings decide whether SSL is
                // used.
                if (mainForm.confEmailSMTPAddress.ToLower().Contains("live") |
                    mainForm.confEmailSMTPAddress.ToLower().Contains("gmail") |
                    mainForm.confEmailSMTPAddress.ToLower().Contains("yahoo"))
                {
                    smtpClient.EnableSsl = true;
                }

                // mailMessage is a field, so the callback can dispose it after the asynchronous send
                // completes.
                mailMessage = new System.Net.Mail.MailMessage(mainForm.confEmailAddress, txtFlyOutEmailTo.Text, txtFlyOutEmailSubject.Text, txtFlyOutEmailMessage.Text);
                // UTF-8 body encoding keeps non-ASCII characters in the message text.
                mailMessage.BodyEncoding = System.Text.Encoding.UTF8;

                //Create the file attachment for this e-mail message.
                System.Net.Mail.Attachment data = new System.Net.Mail.Attachment(fileName);
                mailMessage.Attachments.Add(data);

                // CC is added only when the field has text; MailAddressCollection.Add rejects an
                // empty string.
                if (txtFlyOutEmailCC.Text.Length > 0)
                    mailMessage.CC.Add(txtFlyOutEmailCC.Text);

                // SendAsync returns at once. The subject is passed as the user state that the
                // callback reads as its token.
                smtpClient.SendAsync(mailMessage, txtFlyOutEmailSubject.Text);

                this.Hide();

                // This only reports that sending has started; the callback shows the final success
                // or failure.
                mainForm.ShowNotification("Sending Mail...", "Sending " + transType.Replace("_", " ") + " #" + selTransID + " to " + txtFlyOutEmailTo.Text, frmMain.NotificationColor.Blue);

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // This catch covers failures before the asynchronous send starts, such as export,
                // directory creation, a bad port or address, or an error thrown by SendAsync
                // itself. It shows the error and logs a failed history row.
                mainForm.ShowMessage("Sending of Mail Failed", "The document could not be mailed with the following message:\n" + ex.Message, "&OK", string.Empty, true, false, false, frmMain.MessageColor.Red);
                AddEmailSentFailedRecord(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Writes a failed row to emails_sent_history with the error text, the current selTransID
        /// and the current To and CC fields. Both the send callback and SendEmail's catch use it.
        /// Exceptions are not caught here and go back to the caller.
        /// </summary>
        private void AddEmailSentFailedRecord(string errorMsg)
        {
            StringBuilder strSQL = new StringBuilder();

            strSQL.AppendFormat("INSERT INTO emails_sent_history SET CompanyID = '{0}', ", mainForm.companyID);
            strSQL.AppendFormat("TransID = '{0}', ", selTransID);
            strSQL.Append("TransType = @transType, ");
            strSQL.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            strSQL.Append("User = @user, ");
            // Failed is stored as the literal '1'.
            strSQL.AppendFormat("Failed = '1', ");
            strSQL.Append("FailedReason = @failedReason, ");
            strSQL.Append("Recipient = @recipient");

            mainForm.cmmMySql.CommandText = strSQL.ToString();
            mainForm.cmmMySql.Parameters.Clear();
            mainForm.cmmMySql.Parameters.AddWithValue("@transType", transType);
            mainForm.cmmMySql.Parameters.AddWithValue("@user", mainForm.isMultiUser ? mainForm.currentUserName : string.Empty);
            // The error text is bound as a parameter, so quotes or line breaks in an exception
            // message do not alter the SQL.
            mainForm.cmmMySql.Parameters.AddWithValue("@failedReason", errorMsg.ToString());
            mainForm.cmmMySql.Parameters.AddWithValue("@recipient", txtFlyOutEmailTo.Text + "; " + txtFlyOutEmailCC.Text);
            mainForm.cmmMySql.ExecuteNonQuery();
            mainForm.cmmMySql.Parameters.Clear();
        }

        /// <summary>
        /// Tries one HTTP GET with a 10 second timeout and returns true only for a 200 response. A
        /// timeout, a DNS failure or a status that makes GetResponse throw all return false.
        /// </summary>
        public static bool IsConnectedToInternet
        {
            get
            {
                try
                {
                    System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create("http://www.microsoft.com");
                    request.Timeout = 10000;
                    // The using block disposes the response on every path, including the early
                    // returns.
                    using (System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse())
                    {
                        if (response.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            return true;
                        }
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns the Email column of the matching supplier in the current company, or an empty
        /// string when supplierID is 0 or less or no row matches.
        /// </summary>
        private string GetSelectedSupplierEmailAddress(int supplierID)
        {
            string supplierEmail = string.Empty;

            if (supplierID > 0)
            {
                mainForm.cmmMySql.CommandText = "SELECT Email FROM suppliers WHERE CompanyID = " + mainForm.companyID + " AND SupplierID = " + supplierID;
                // The reader is kept in the main form's shared drMySql field.
                mainForm.drMySql = mainForm.cmmMySql.ExecuteReader();
                if (mainForm.drMySql.HasRows)
                {
                    // Only the first row is read; SupplierID is expected to be unique within a
                    // company.
                    mainForm.drMySql.Read();
                    supplierEmail = mainForm.drMySql.GetString(0);
                }
                // The reader must be closed before the shared connection can run another command.
                mainForm.drMySql.Close();
            }
            return supplierEmail;
        }

        /// <summary>
        /// Prepares the transaction selected in the search grid and saves it as a PDF without
        /// previewing. The fly-out is hidden whether or not preparation succeeded.
        /// </summary>
        private void btnSaveToPDF_Click(object sender, EventArgs e)
        {
            int supplierID = System.Convert.ToInt32(mainForm.grdTransSearch[mainForm.cTransSearchSupplierID.Index, mainForm.grdTransSearch.CurrentCell.RowIndex].Value);
            string supplierError = PrepareDocument(selTransID, mainForm.CurrTransType, supplierID, mainForm.companyID);

            if (string.IsNullOrEmpty(supplierError))
            {
                report.PrintSettings.Copies = 1;
                SaveDocumentToPDF(selTransID);
            }
            this.Hide();
        }

        /// <summary>
        /// Exports the already prepared report to Export\&lt;transType&gt;_&lt;docID&gt;.pdf under
        /// the installation path and shows a notification. Errors are shown in a message box and
        /// not rethrown.
        /// </summary>
        public void SaveDocumentToPDF(int docID)
        {
            try
            {
                string exportPath = mainForm.pposInstallationPath + "\\Export\\";
                if (!System.IO.Directory.Exists(exportPath))
                    System.IO.Directory.CreateDirectory(exportPath);

                // Prepare builds the report pages again before exporting, so the PDF reflects the
                // current data.
                report.Prepare();
                FastReport.Export.Pdf.PDFExport pdfExport = new FastReport.Export.Pdf.PDFExport();
                report.Export(pdfExport, exportPath + "\\" + transType + "_" + docID + ".pdf");

                mainForm.ShowNotification("Export successful.", "The PDF document was created for " + transType.Replace("_", " ") + " no:" + docID, frmMain.NotificationColor.Green);
            }
            catch (Exception ex)
            {
                mainForm.ShowMessage("Export Failed", "The document could not be exported with the following message:\n" + ex.Message, "&OK", string.Empty, true, false, false, frmMain.MessageColor.Red);
            }
        }

        /// <summary>
        /// Runs the two after-transaction actions set for this transaction type, in order: first
        /// AfterTransDo1, then AfterTransDo2. lastInsertID is the transaction just saved.
        /// </summary>
        public void PrintDocumentAfterTrans(frmMain.transType tType, int lastInsertID, int supplierID, int companyID)
        {
            try
            {
                string copies = string.Empty;
                string slipSize = string.Empty;
                string printTo = string.Empty;

                frmMain.afterTransDo AfterTransDo1 = frmMain.afterTransDo.NA;
                frmMain.afterTransDo AfterTransDo2 = frmMain.afterTransDo.NA;

                GetPrintSettingsForTransType(tType, out copies, out slipSize, out printTo, out AfterTransDo1, out AfterTransDo2);

                // Each action prepares the document again. If both actions are Print, the copies
                // are printed twice.
                DoAfterTransAction(tType, AfterTransDo1, lastInsertID, supplierID, companyID);
                DoAfterTransAction(tType, AfterTransDo2, lastInsertID, supplierID, companyID);
            }
            catch (Exception ex)
            {
                mainForm.ShowMessage("Problem printing document", ex.Message, "&OK", string.Empty, true, false, false, frmMain.MessageColor.Blue);
            }
        }

        /// <summary>
        /// Dispatches one configured action: Print, Email or SaveAsPDF. Each one needs
        /// PrepareDocument to return empty; NA and any other value do nothing.
        /// </summary>
        private void DoAfterTransAction(frmMain.transType tType, frmMain.afterTransDo AfterTransDo, int transID, int supplierID, int companyID)
        {
            if (AfterTransDo == frmMain.afterTransDo.Print)
            {
                if (string.IsNullOrEmpty(PrepareDocument(transID, tType, supplierID, companyID)))
                    PrintDocument(tType);
            }
            else if (AfterTransDo == frmMain.afterTransDo.Email)
            {
                // A preparation error skips the e-mail silently; unlike the button handlers, no
                // message is shown here.
                if (!string.IsNullOrEmpty(PrepareDocument(transID, tType, supplierID, companyID)))
                    return;
                // selTransID is set before the options open, because SendEmail and the history
                // records read selTransID instead of a parameter.
                selTransID = transID;
                // Modal display makes the second after-transaction action wait until the e-mail
                // fly-out is closed.
                ShowEmailOptions(transID, supplierID, true);
            }
            else if (AfterTransDo == frmMain.afterTransDo.SaveAsPDF)
            {
                if (string.IsNullOrEmpty(PrepareDocument(transID, tType, supplierID, companyID)))
                    SaveDocumentToPDF(transID);
            }
        }

        /// <summary>
        /// Copies the five per-type settings from the main form for the seven known transaction
        /// types. Any other type gets one copy, A4, the default printer and no after-transaction
        /// actions.
        /// </summary>
        private void GetPrintSettingsForTransType(frmMain.transType tType, out string Copies, out string SlipSize, out string PrintTo, out frmMain.afterTransDo AfterTransDo1, out frmMain.afterTransDo AfterTransDo2)
        {
            if (tType == frmMain.transType.cash)
            {
                Copies = mainForm.Copies_CashPurchase;
                SlipSize = mainForm.SlipSize_CashPurchase;
                PrintTo = mainForm.PrintTo_CashPurchase;
                AfterTransDo1 = mainForm.AfterTransDo1_CashPurchase;
                AfterTransDo2 = mainForm.AfterTransDo2_CashPurchase;
            }
            else if (tType == frmMain.transType.cash_return)
            {
                Copies = mainForm.Copies_CashPurchase_Return;
                SlipSize = mainForm.SlipSize_CashPurchase_Return;
                PrintTo = mainForm.PrintTo_CashPurchase_Return;
                AfterTransDo1 = mainForm.AfterTransDo1_CashPurchase_Return;
                AfterTransDo2 = mainForm.AfterTransDo2_CashPurchase_Return;
            }
            else if (tType == frmMain.transType.acc)
            {
                Copies = mainForm.Copies_AccPurchase;
                SlipSize = mainForm.SlipSize_AccPurchase;
                PrintTo = mainForm.PrintTo_AccPurchase;
                AfterTransDo1 = mainForm.AfterTransDo1_AccPurchase;
                AfterTransDo2 = mainForm.AfterTransDo2_AccPurchase;
            }
            else if (tType == frmMain.transType.dn)
            {
                Copies = mainForm.Copies_DebitNote;
                SlipSize = mainForm.SlipSize_DebitNote;
                PrintTo = mainForm.PrintTo_DebitNote;
                AfterTransDo1 = mainForm.AfterTransDo1_DebitNote;
                AfterTransDo2 = mainForm.AfterTransDo2_DebitNote;
            }
            else if (tType == frmMain.transType.pmnt)
            {
                Copies = mainForm.Copies_Payment;
                SlipSize = mainForm.SlipSize_Payment;
                PrintTo = mainForm.PrintTo_Payment;
                AfterTransDo1 = mainForm.AfterTransDo1_Payment;
                AfterTransDo2 = mainForm.AfterTransDo2_Payment;
            }
            else if (tType == frmMain.transType.jnl)
            {
                Copies = mainForm.Copies_Journal;
                SlipSize = mainForm.SlipSize_Journal;
                PrintTo = mainForm.PrintTo_Journal;
                AfterTransDo1 = mainForm.AfterTransDo1_Journal;
                AfterTransDo2 = mainForm.AfterTransDo2_Journal;
            }
            else if (tType == frmMain.transType.po)
            {
                Copies = mainForm.Copies_PurchaseOrder;
                SlipSize = mainForm.SlipSize_PurchaseOrder;
                PrintTo = mainForm.PrintTo_PurchaseOrder;
                AfterTransDo1 = mainForm.AfterTransDo1_PurchaseOrder;
                AfterTransDo2 = mainForm.AfterTransDo2_PurchaseOrder;
            }
            else
            {
                // These fallback values make PrintDocument print one copy on the system default
                // printer.
                Copies = "1";
                SlipSize = "A4";
                PrintTo = frmFlyOut.useDefaultPrinterString;
                AfterTransDo1 = frmMain.afterTransDo.NA;
                AfterTransDo2 = frmMain.afterTransDo.NA;
            }
        }

        #endregion

        #region "Override Printer"

        /// <summary>
        /// Switches the fly-out to the Override Printer tab and turns the Close button into a
        /// "Prev" button with a back-arrow image. OK is hidden while the tab is shown.
        /// </summary>
        private void btnOverridePrinter_Click(object sender, EventArgs e)
        {
            tabFlyOut.SelectedTab = pFlyOutPrinterOverride;
            lblFlyOutHeading.Text = "Override Printer";
            btnClose.Visible = false;
            btnOK.Visible = false;
            btnPrinterOverride_Printer.Focus();
            btnClose.Text = "Prev";
            btnClose.Image = Purchases.Properties.Resources.Previous;
            btnClose.Visible = true;
        }

        #endregion

        #region "Supplier fly out"

        /// <summary>
        /// Checks and saves the supplier form, then updates the rest of the UI according to whether
        /// a supplier was being added or edited. An empty name stops the save.
        /// </summary>
        public void HandleSupplierOKButton()
        {
            if (txtSupplierName.Text.Length == 0)
            {
                // hideFlyout is false while the message box is open and is set back to true right
                // after.
                hideFlyout = false;
                mainForm.ShowMessage("Empty Supplier Name", "Please provide a name for this supplier", "OK", string.Empty, true, false, false, frmMain.MessageColor.Blue);
                txtSupplierName.Focus();
                hideFlyout = true;
            }
            else
            {
                // SaveSupplierDetails returns the supplier ID, or 0 when the save failed, so only
                // a positive value continues.
                int lastID = SaveSupplierDetails();

                if (lastID > 0)
                {
                    if (mainForm.supplierState == frmMain.SupplierStates.Add)
                    {
                        // A supplier added from the main purchase tab becomes the supplier of the
                        // current purchase, and focus moves on to the invoice number.
                        if (mainForm.tabMain.SelectedTab == mainForm.pMain)
                        {
                            mainForm.btnSupplierSearch.Text = txtSupplierName.Text;
                            mainForm.supplierID_Purchase = lastID;
                            mainForm.supplierName_Purchase = txtSupplierName.Text;

                            // The tax status is taken from the radio buttons; if neither No Tax
                            // nor Exclusive is checked, it counts as Inclusive.
                            if (optNoTax.Checked)
                                selSupplierTaxStatus = TaxOnInvoice.NoTax;
                            else if (optTaxExclusive.Checked)
                                selSupplierTaxStatus = TaxOnInvoice.Exclusive;
                            else
                                selSupplierTaxStatus = TaxOnInvoice.Inclusive;

                            mainForm.CurrScreenLayout = frmMain.screenLayout.Main;
                            mainForm.SetButtonBarState();
                            mainForm.txtInvoiceNo.Focus();
                            // The state is reset to NA only in this branch; the supplier-search
                            // branch below keeps the Add state so more suppliers can be entered.
                            mainForm.supplierState = frmMain.SupplierStates.NA;
                        }
                        else if (mainForm.tabMain.SelectedTab == mainForm.pSupplierSearch)
                        {
                            // On the supplier search tab, the new supplier is added to the grid
                            // and the form is cleared for another entry.
                            mainForm.ShowNotification(string.Format("Supplier - {0} created", txtSupplierName.Text), string.Empty, frmMain.NotificationColor.Green);
                            ReflectSupplierUpdate(lastID);
                            ClearSupplierDetails();
                            txtSupplierName.Focus();
                        }
                    }
                    else if (mainForm.supplierState == frmMain.SupplierStates.Edit)
                    {
                        // Transaction tables store their own copy of SupplierName, so a rename is
                        // written into all seven of them in one multi-statement command with a
                        // single name parameter.
                        StringBuilder strSQL = new StringBuilder();
                        strSQL.AppendFormat("UPDATE cash_purchases SET SupplierName = @supplierName WHERE CompanyID = {0} AND SupplierID = {1};", mainForm.companyID, lastID);
                        strSQL.AppendFormat("UPDATE cash_purchases_returns SET SupplierName = @supplierName WHERE CompanyID = {0} AND SupplierID = {1};", mainForm.companyID, lastID);
                        strSQL.AppendFormat("UPDATE credit_purchases SET SupplierName = @supplierName WHERE CompanyID = {0} AND SupplierID = {1};", mainForm.companyID, lastID);
                        strSQL.AppendFormat("UPDATE debit_notes SET SupplierName = @supplierName WHERE CompanyID = {0} AND SupplierID = {1};", mainForm.companyID, lastID);
                        strSQL.AppendFormat("UPDATE creditor_journals SET SupplierName = @supplierName WHERE CompanyID = {0} AND SupplierID = {1};", mainForm.companyID, lastID);
                        strSQL.AppendFormat("UPDATE payments SET SupplierName = @supplierName WHERE CompanyID = {0} AND SupplierID = {1};", mainForm.companyID, lastID);
                        strSQL.AppendFormat("UPDATE purchase_orders SET SupplierName = @supplierName WHERE CompanyID = {0} AND SupplierID = {1};", mainForm.companyID, lastID);

                        mainForm.cmmMySql.CommandText = strSQL.ToString();
                        mainForm.cmmMySql.Parameters.Clear();
                        mainForm.cmmMySql.Parameters.AddWithValue("@supplierName", txtSupplierName.Text);
                        mainForm.cmmMySql.ExecuteNonQuery();
                        mainForm.cmmMySql.Parameters.Clear();

                        mainForm.ShowNotification(string.Format("Supplier - {0} updated", txtSupplierName.Text), string.Empty, frmMain.NotificationColor.Green);
                        ReflectSupplierUpdate(lastID);
                        mainForm.txtSupplierSearch.Focus();

                        // With no transaction type selected, the divider and Next button on the
                        // main form are hidden.
                        if (mainForm.CurrTransType == frmMain.transType.NA)
                        {
                            mainForm.lblDivider1.Visible = false;
                            mainForm.btnNext.Visible = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Empties the supplier fields and selects No Tax, the starting state for a new supplier.
        /// </summary>
        public void ClearSupplierDetails()
        {
            txtSupplierName.Text = string.Empty;
            txtSupplierAddress.Text = string.Empty;
            txtSupplierEmail.Text = string.Empty;
            txtSupplierContactNo.Text = string.Empty;
            txtSupplierNote.Text = string.Empty;
            optNoTax.Checked = true;
        }

        /// <summary>
        /// Fills the supplier form from row Index of the main form's supplier grid. A null cell
        /// value would make ToString throw.
        /// </summary>
        public void LoadSelectedSupplierDetails(int Index)
        {
            txtSupplierName.Text = mainForm.grdSuppliers[mainForm.cSupplierName.Index, Index].Value.ToString();
            txtSupplierAddress.Text = mainForm.grdSuppliers[mainForm.cSupplierBillingInfo.Index, Index].Value.ToString();
            txtSupplierEmail.Text = mainForm.grdSuppliers[mainForm.cSupplierEmail.Index, Index].Value.ToString();
            txtSupplierContactNo.Text = mainForm.grdSuppliers[mainForm.cSupplierContactNo.Index, Index].Value.ToString();

            // The comparison ignores case: "notax" or "exclusive" pick those options, and any
            // other text, including empty, selects Inclusive.
            string taxStatus = mainForm.grdSuppliers[mainForm.cSupplierTaxOnInvoice.Index, Index].Value.ToString();
            if (string.Compare(taxStatus, "notax", true) == 0)
                optNoTax.Checked = true;
            else if (string.Compare(taxStatus, "exclusive", true) == 0)
                optTaxExclusive.Checked = true;
            else
                optTaxInclusive.Checked = true;

            txtSupplierNote.Text = mainForm.grdSuppliers[mainForm.cSupplierNote.Index, Index].Value.ToString();
        }

        /// <summary>
        /// Writes the supplier form to the suppliers table as an INSERT in Add state or an UPDATE
        /// in Edit state, and returns the supplier ID, or 0 after showing an error. Both statements
        /// use MySQL's SET column list form.
        /// </summary>
        public int SaveSupplierDetails()
        {
            int id = 0;

            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (mainForm.supplierState == frmMain.SupplierStates.Add)
                {
                    // IDs are numbered per company: the next one is that company's highest
                    // SupplierID plus one, or 1 if the company has no suppliers yet. For example,
                    // a highest ID of 7 gives 8.
                    mainForm.cmmMySql.CommandText = "SELECT IFNULL(MAX(SupplierID) + 1, 1) FROM suppliers WHERE CompanyID = " + mainForm.companyID;
                    id = System.Convert.ToInt32(mainForm.cmmMySql.ExecuteScalar());
                    mainForm.cmmMySql.CommandText = "INSERT INTO suppliers SET ";
                }
                else if (mainForm.supplierState == frmMain.SupplierStates.Edit)
                {
                    // In Edit state the ID comes from the SupplierID cell of the grid's current
                    // row.
                    id = System.Convert.ToInt32(mainForm.grdSuppliers[mainForm.cSupplierID.Index, mainForm.grdSuppliers.CurrentRow.Index].Value.ToString());
                    mainForm.cmmMySql.CommandText = "UPDATE suppliers SET ";
                }

                StringBuilder strSQL = new StringBuilder();
                // SupplierID and CompanyID are set in both statements; in an UPDATE they are
                // rewritten with the same values.
                strSQL.AppendFormat("SupplierID = '{0}', ", id.ToString());
                strSQL.Append("Name = @name, ");
                strSQL.Append("Email = @email, ");
                strSQL.Append("BillingAddress = @billingAddress, ");
                strSQL.Append("ContactNo = @contactNo, ");
                strSQL.AppendFormat("CompanyID = '{0}', ", mainForm.companyID);
                strSQL.Append("Note = @note, ");

                // The tax text written here, NoTax, Exclusive or Inclusive, is what
                // LoadSelectedSupplierDetails and GetSelSupplierTaxStatus read back without regard
                // to case.
                if (optNoTax.Checked)
                    strSQL.Append("TaxOnInvoice = 'NoTax' ");
                else if (optTaxExclusive.Checked)
                    strSQL.Append("TaxOnInvoice = 'Exclusive' ");
                else
                    strSQL.Append("TaxOnInvoice = 'Inclusive' ");

                // The column list is appended after the INSERT or UPDATE prefix chosen above.
                mainForm.cmmMySql.CommandText += strSQL.ToString();

                if (mainForm.supplierState == frmMain.SupplierStates.Edit)
                {
                    // The WHERE clause is added only for Edit; without it, the UPDATE would change
                    // every supplier row.
                    mainForm.cmmMySql.CommandText += string.Format(" WHERE SupplierID = {0} AND CompanyID = {1}", id, mainForm.companyID);
                }

                mainForm.cmmMySql.Parameters.Clear();
                mainForm.cmmMySql.Parameters.AddWithValue("@name", txtSupplierName.Text);
                mainForm.cmmMySql.Parameters.AddWithValue("@email", txtSupplierEmail.Text);
                mainForm.cmmMySql.Parameters.AddWithValue("@billingAddress", txtSupplierAddress.Text);
                mainForm.cmmMySql.Parameters.AddWithValue("@contactNo", txtSupplierContactNo.Text);
                mainForm.cmmMySql.Parameters.AddWithValue("@note", txtSupplierNote.Text);
                mainForm.cmmMySql.ExecuteNonQuery();
                mainForm.cmmMySql.Parameters.Clear();

                return id;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                mainForm.ShowMessage("Problem saving supplier", ex.Message, "OK", string.Empty, true, false, false, frmMain.MessageColor.Red);
                return 0;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Copies the saved form values into the supplier grid so it matches the database without
        /// reloading. A new row is inserted at the top in Add state; in Edit state the current row
        /// is overwritten.
        /// </summary>
        public void ReflectSupplierUpdate(int supplierID)
        {
            // rowIndex stays 0 in Add state, which points at the row just inserted at the top.
            int rowIndex = 0;

            if (mainForm.supplierState == frmMain.SupplierStates.Add)
            {
                mainForm.grdSuppliers.Rows.Insert(0, 1);
            }
            else if (mainForm.supplierState == frmMain.SupplierStates.Edit)
            {
                rowIndex = mainForm.grdSuppliers.CurrentRow.Index;
            }

            mainForm.grdSuppliers[mainForm.cSupplierID.Index, rowIndex].Value = supplierID.ToString();
            mainForm.grdSuppliers[mainForm.cSupplierName.Index, rowIndex].Value = txtSupplierName.Text;
            mainForm.grdSuppliers[mainForm.cSupplierBillingInfo.Index, rowIndex].Value = txtSupplierAddress.Text;
            mainForm.grdSuppliers[mainForm.cSupplierEmail.Index, rowIndex].Value = txtSupplierEmail.Text;
            mainForm.grdSuppliers[mainForm.cSupplierContactNo.Index, rowIndex].Value = txtSupplierContactNo.Text;

            // The tax column gets the same three strings that SaveSupplierDetails writes to the
            // database.
            if (optNoTax.Checked)
                mainForm.grdSuppliers[mainForm.cSupplierTaxOnInvoice.Index, rowIndex].Value = "NoTax";
            else if (optTaxExclusive.Checked)
                mainForm.grdSuppliers[mainForm.cSupplierTaxOnInvoice.Index, rowIndex].Value = "Exclusive";
            else
                mainForm.grdSuppliers[mainForm.cSupplierTaxOnInvoice.Index, rowIndex].Value = "Inclusive";

            mainForm.grdSuppliers[mainForm.cSupplierNote.Index, rowIndex].Value = txtSupplierNote.Text;
        }

        #endregion

        public int supplierID
        {
            get { return supplierIDValue; }
            set { supplierIDValue = value; }
        }

        /// <summary>
        /// Looks up the supplier's TaxOnInvoice value and maps it to the enum, ignoring case. When
        /// no row matches, ExecuteScalar returns null, which matches neither text and gives
        /// Inclusive.
        /// </summary>
        public TaxOnInvoice GetSelSupplierTaxStatus(int supplierID)
        {
            mainForm.cmmMySql.CommandText = string.Format("SELECT TaxOnInvoice FROM suppliers WHERE CompanyID = {0} AND SupplierID = {1}",
                                            mainForm.companyID, supplierID);

            string status = (string)mainForm.cmmMySql.ExecuteScalar();

            if (string.Compare(status, "notax", true) == 0)
                return TaxOnInvoice.NoTax;
            else if (string.Compare(status, "exclusive", true) == 0)
                return TaxOnInvoice.Exclusive;
            else
                return TaxOnInvoice.Inclusive;
        }

        /// <summary>
        /// Filters keys in the amount paid box to digits, control keys such as Backspace, at most
        /// one '.' and at most one '-'. A minus sign is not forced to the front. For example, with
        /// "12.5" in the box, another '.' is rejected.
        /// </summary>
        private void txtAmountPaid_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtAmountPaid.Text.Contains('.'))
                    e.Handled = true;
            }
            else if (e.KeyChar == '-')
            {
                if (txtAmountPaid.Text.Contains('-'))
                    e.Handled = true;
                else
                    e.Handled = false;
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Hands the button to the main form, which loads the payment methods for it.
        /// </summary>
        private void btnPaymentMethod_Click(object sender, EventArgs e)
        {
            mainForm.LoadPaymentMethods(btnPaymentMethod);
        }
    }
}
