/*
 * Saves customer deposits and deposit refunds, parks the current sale as a bookmark and lists or
 * removes bookmarks, and emails the prepared report as a PDF attachment. The button handlers call
 * DoTrans_Deposit or AddBookmark. Each of these builds a single multi-statement SQL command, runs
 * it in a MySQL transaction and returns either '|' followed by the new number or the error text,
 * and the handler decides what to show from the first character. All database work shares the
 * form's cmmMySql command, and AddQueryParameter names values from its current Parameters count,
 * so the collection is cleared before each statement is built and again in finally. LoadBookmarks
 * switches the form into bookmark-search mode, and RemoveSelectedBookmark and BtnTransPrint_Click
 * act on the row selected in that search grid.
 */
#region directives
using FastReport;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Text;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Security.Cryptography;

using MySql.Data.MySqlClient;
#endregion directives



namespace Program
{
    public partial class FrmMain : Form
    {
        #region sub
        /// <summary>
        /// Sends an email including the current report using native Window's .Net System Library
        /// </summary>
        /// <param name="isOriginal">Whether the email should show that the attached report is the original one. If this parameter is false, indicates that the email message should show that the report is "Copy"</param>
        private void SendEmail(bool isOriginal, int selTransID, string recipient)
        {
            // Any exception, including a non-numeric SMTP port or a failed export, is handled by
            // the catch below; nothing is rethrown to the caller.
            try
            {
                // The wait cursor is reset both after the send starts and in finally, so it is
                // restored on every path.
                Cursor = Cursors.WaitCursor;
                // PDFs are written to an Export folder under the installation path, which is
                // created on first use.
                string tempPDFPath = pposInstallationPath + "\\Export\\";

                if (!Directory.Exists(tempPDFPath))
                    Directory.CreateDirectory(tempPDFPath);

                //If the current template was designed to only print one copy (with PrintSettings.Copies) then put this to 1 else if will print multiple copies of the pdf
                report.PrintSettings.Copies = 1;
                // The "Copy" parameter is set before the report is prepared, so the rendered
                // output shows the value.
                if (isOriginal)
                    report.SetParameterValue("Copy", "Original");
                else
                    report.SetParameterValue("Copy", "Copy");

                // Prepare renders the report with the "Copy" value set above, so it must run after
                // SetParameterValue and before Export.
                report.Prepare();

                // The file name comes from the document type and number: a transTypeRecurring of
                // "Tax_Invoice" with selTransID 15 gives "Tax_Invoice_15.pdf". A later send of the
                // same document reuses this path.
                string savedPDFFile = pposInstallationPath + "\\Export\\" + transTypeRecurring + "_" + selTransID + ".pdf";

                // The same file path is exported here and attached below, so the attachment is the
                // report just prepared.
                FastReport.Export.Pdf.PDFExport expPDF = new FastReport.Export.Pdf.PDFExport();
                report.Export(expPDF, savedPDFFile);

                // Delivery runs asynchronously, so the send's outcome reaches
                // SendCompletedCallback rather than the catch block of this method.
                SmtpClient smtpClient = new SmtpClient();

                smtpClient.SendCompleted += new SendCompletedEventHandler(SendCompletedCallback);

                // The port is stored as text in configuration. A value that is not a number throws
                // here before any mail is built, and the catch records it as a failed send.
                smtpClient.Port = Convert.ToInt32(confEmailSMTPPort);
                // The host, user name and password all come from the conf* email settings, so this
                // method needs no input beyond the recipient and document number.
                smtpClient.Host = confEmailSMTPAddress;
                smtpClient.Timeout = 10000;
                smtpClient.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                // Default Windows credentials are turned off so that the configured user name and
                // password are the ones sent to the server.
                smtpClient.UseDefaultCredentials = false;
                smtpClient.Credentials = new System.Net.NetworkCredential(confEmailUserName, confEmailPassword);

                // SSL is switched on only when the host name, lowercased, contains one of three
                // fixed substrings. Any other host is contacted with EnableSsl left at its
                // default.
                if (confEmailSMTPAddress.ToLower().Contains("live") || confEmailSMTPAddress.ToLower().Contains("gmail") || confEmailSMTPAddress.ToLower().Contains("yahoo"))
                {
                    smtpClient.EnableSsl = true;
                }

                // The type name is stored with underscores, so they become spaces for the subject
                // and body. "Tax_Invoice" with number 15 gives the subject "Tax Invoice #15 from "
                // followed by companyName.
                string transTypeToBeSent = transTypeRecurring.Replace("_", " ");
                string subject = transTypeToBeSent + " #" + selTransID + " from " + companyName;
                string msgBody = "Hi,\nThank you for your business.\nPlease find the attached " + transTypeToBeSent + " with this email in PDF format.\nWe recommend to download Adobe Reader if you have any trouble opening this " + transTypeToBeSent + ".";
                // mailMessage is a form field, not a local, so the message and its attachment stay
                // referenced after this method returns while SendAsync is still running.
                mailMessage = new MailMessage(confEmailAddress, recipient, subject, msgBody)
                {
                    BodyEncoding = System.Text.Encoding.UTF8
                };

                // Create an attachment and specify the path to where the PDF file has been saved.
                Attachment fileAttach = new Attachment(savedPDFFile);
                // The attachment reads the PDF exported above, so the export must have finished
                // before this line runs.
                mailMessage.Attachments.Add(fileAttach);

                // SendAsync returns at once. The subject is passed as the user token, so the
                // completion handler can tell which document the result belongs to.
                smtpClient.SendAsync(mailMessage, subject);

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Only failures raised before or while the send starts arrive here. They are
                // logged through AddEmailSentFailedRecord with the exception text and are not
                // shown in a dialog by this method.
                AddEmailSentFailedRecord(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Resets the deposit screen after a deposit is saved: the client number and name go back
        /// to 0 or empty, every text field is emptied, and the payment method button returns to the
        /// first method.
        /// </summary>
        private void ClearDepositDetails()
        {
            clientID_Deposit = 0;
            clientNumber_Deposit = string.Empty;
            clientName_Deposit = string.Empty;
            txtDeposit_Amount.Text = string.Empty;
            // GetFirstPaymentMethod refills the payment button, so a following deposit does not
            // reuse the last method chosen.
            GetFirstPaymentMethod(btnDeposit_PaymentMethod);
            BtnDeposit_ChooseClient.Text = "Choose a Client";
            txtDeposit_Email.Text = string.Empty;
            txtDeposit_Address.Text = string.Empty;
            txtDeposit_ContactNo.Text = string.Empty;
            txtDeposit_IDNo.Text = string.Empty;
            txtDeposit_Note.Text = string.Empty;
        }

        private string AddQueryParameter(object value)
        {
            string parameterName = "@p" + cmmMySql.Parameters.Count;
            cmmMySql.Parameters.AddWithValue(parameterName, value);
            return parameterName;
        }
        #endregion sub

        #region event-handlers
        /// <summary>
        /// Filters keys typed into the amount box. Digits and control keys such as Backspace pass,
        /// a second '.' is rejected when the text already has one, '-' is always rejected, and
        /// every other character is dropped.
        /// </summary>
        private void TxtDeposit_Amount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals('.'))
            {
                if (txtDeposit_Amount.Text.Contains('.'))
                    e.Handled = true;
            }
            else if (e.KeyChar.Equals('-'))
                e.Handled = true;
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// On leaving the box, a non-empty amount is reformatted by FormatToDecimal with 2
        /// decimals, and an empty box becomes "0.00". The saved value therefore has a fixed
        /// two-decimal form.
        /// </summary>
        private void TxtDeposit_Amount_Leave(object sender, EventArgs e)
        {
            if (txtDeposit_Amount.Text.Length > 0)
                txtDeposit_Amount.Text = FormatToDecimal(txtDeposit_Amount.Text, 2, true);
            else
                txtDeposit_Amount.Text = "0.00";
        }

        /// <summary>
        /// Opens the payment method picker for the deposit button inside the tlpDeposits panel.
        /// </summary>
        private void BtnDeposit_PaymentMethod_Click(object sender, EventArgs e)
        {
            LoadPaymentMethods(btnDeposit_PaymentMethod, tlpDeposits);
        }

        /// <summary>
        /// Switches to the client search layout. The chosen client comes back through
        /// AddSelectedClientToDepositScreen.
        /// </summary>
        private void BtnDeposit_ChooseClient_Click(object sender, EventArgs e)
        {
            PrepareScreenLayout(ScreenLayout.ClientSearch);

            SearchForClients();
        }
        #endregion event-handlers

        #region button-events
        /// <summary>
        /// Copies the name, billing info, contact number and email from the current row of the
        /// client grid into the deposit screen. The ID number is not taken from the grid, so it
        /// keeps whatever was typed.
        /// </summary>
        private void AddSelectedClientToDepositScreen()
        {
            int iRow = grdClients.CurrentCell.RowIndex;
            BtnDeposit_ChooseClient.Text = grdClients[cClientName.Index, iRow].Value.ToString();
            txtDeposit_Address.Text = grdClients[cClientBillingInfo.Index, iRow].Value.ToString();
            txtDeposit_ContactNo.Text = grdClients[cClientContactNo.Index, iRow].Value.ToString();
            txtDeposit_Email.Text = grdClients[cClientEmail.Index, iRow].Value.ToString();

            // The layout is switched back before focusing, so the focused control is visible.
            PrepareScreenLayout(ScreenLayout.Deposit);

            // Focus goes to the first empty field in the order address, contact number, ID number,
            // email. When all of them are filled, focus goes to the note.
            if (txtDeposit_Address.Text.Length == 0) txtDeposit_Address.Focus();
            else if (txtDeposit_ContactNo.Text.Length == 0) txtDeposit_ContactNo.Focus();
            else if (txtDeposit_IDNo.Text.Length == 0) txtDeposit_IDNo.Focus();
            else if (txtDeposit_Email.Text.Length == 0) txtDeposit_Email.Focus();
            else txtDeposit_Note.Focus();
        }

        /// <summary>
        /// Runs a deposit or a refund and reacts to the result string. A leading '|' means success
        /// and the rest is the receipt number, so "|42" gives transID 42. Any other text is an
        /// error message shown in red.
        /// </summary>
        private void HandleNewDepositOKButton(bool isRefund)
        {
            string result = DoTrans_Deposit(isRefund);

            if (result[0].ToString().Equals("|"))
            {
                int transID = Convert.ToInt32(result.Substring(1));

                string trType = string.Empty;

                if (isRefund)
                    trType = "Refund ";

                // trType carries its own trailing space, so the text reads "The Deposit Refund was
                // created for ..." for a refund and "The Deposit was created for ..." otherwise.
                ShowNotification("Transaction Successful", string.Format("The Deposit {0}was created for ", trType) + BtnDeposit_ChooseClient.Text, NotificationColor.Green);

                // The type is captured before the screen is switched, so the clearing and printing
                // below use the type that was active when the deposit was taken.
                TransType prevTransType = transType;

                // The cash drawer opens for both deposits and refunds.
                OpenCashDrawer();

                // A refund returns to the transaction search, rebuilt from its search text. A new
                // deposit instead clears the client and deposit fields and reopens a blank deposit
                // screen.
                if (isRefund)
                {
                    BuildTransSearchQueryFromTextSearch();
                    PrepareScreenLayout(ScreenLayout.TransSearch);
                    TxtTransSearch.Focus();
                }
                else
                {
                    ClearSelectedClientVariables(prevTransType);
                    ClearDepositDetails();
                    GotoDeposit();
                    // DoEvents lets the cleared deposit screen repaint before printing starts.
                    Application.DoEvents();
                }

                // The document printed is the receipt whose number DoTrans_Deposit returned, not
                // the number of the deposits row.
                PrintDocumentAfterTrans(prevTransType, transID, 0);

                ResetPrinterOverride();
            }
            else
            {
                ShowNotification("Transaction Failed", "Error message: " + result, NotificationColor.Red);
            }
        }

        /// <summary>
        /// Writes a deposit, or a refund of the deposit selected in the search grid, and returns
        /// '|' followed by the receipt number or the error text. A receipt row and the deposits
        /// update are sent as one command inside a transaction, so both are committed or neither
        /// is.
        /// </summary>
        private string DoTrans_Deposit(bool isRefund)
        {
            Cursor = Cursors.WaitCursor;
            int tempTransID = 0;

            // For a new deposit, the next deposit number for the company is reserved as MAX + 1,
            // or 1 when there are none, and a bare row is inserted. This happens before the
            // transaction begins, so the row survives a rollback and the catch block writes the
            // error into its Note.
            if (!isRefund)
            {
                cmmMySql.CommandText = "SELECT IFNULL(MAX(TransID) + 1, 1) FROM deposits WHERE CompanyID = " + companyID;
                tempTransID = Convert.ToInt32(cmmMySql.ExecuteScalar());

                cmmMySql.CommandText = string.Format("INSERT INTO deposits SET CompanyID = {0}, TransID = {1}", companyID, tempTransID);
                cmmMySql.ExecuteNonQuery();
            }

            MySqlTransaction myTrans = cnnMySql.BeginTransaction();
            cmmMySql.Connection = cnnMySql;
            cmmMySql.Transaction = myTrans;

            try
            {
                // Clearing here makes the first placeholder of this statement "@p0".
                cmmMySql.Parameters.Clear();
                StringBuilder sql = new StringBuilder();
                int receiptID = 0;

                // Deposit receipts have their own numbering per company, kept apart from other
                // receipts by IsForDeposit = 1. The first one is 1.
                cmmMySql.CommandText = "SELECT IFNULL(MAX(TransID) + 1, 1) FROM receipts WHERE IsForDeposit = 1 AND CompanyID = " + companyID;
                receiptID = Convert.ToInt32(cmmMySql.ExecuteScalar());

                sql.AppendFormat("INSERT INTO receipts SET CompanyID = '{0}', ", companyID);
                sql.AppendFormat("TransID = '{0}', ", receiptID);
                // Timestamps are written in the yyyy-MM-dd HH:mm:ss form, using the local clock.
                sql.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                if (isRefund)
                {
                    // A refund copies the payment method of the original deposit receipt, which is
                    // found by the document number in the selected search row.
                    cmmMySql.CommandText = string.Format("SELECT PaymentMethod FROM receipts WHERE IsForDeposit = 1 AND CompanyID = {0} AND TransID = {1}", companyID, AddQueryParameter(GrdTransSearch[cTransSearchDocNo.Index, GrdTransSearch.CurrentCell.RowIndex].Value.ToString()));
                    string paymentMethod = Convert.ToString(cmmMySql.ExecuteScalar());

                    sql.AppendFormat("ClientID = {0}, ", AddQueryParameter(GrdTransSearch[cTransSearchClientID.Index, GrdTransSearch.CurrentCell.RowIndex].Value.ToString()));
                    sql.AppendFormat("ClientNumber = {0}, ", AddQueryParameter(GrdTransSearch[cTransSearchClientNumber.Index, GrdTransSearch.CurrentCell.RowIndex].Value.ToString()));
                    sql.AppendFormat("ClientName = {0}, ", AddQueryParameter(GrdTransSearch[cTransSearchClientName.Index, GrdTransSearch.CurrentCell.RowIndex].Value.ToString()));
                    // The placeholder is written after a literal minus, so a grid total of
                    // "150.00" is stored as AmountPaid -150.00. Spaces in the total are removed
                    // before binding.
                    sql.AppendFormat("AmountPaid = -{0}, ", AddQueryParameter(GrdTransSearch[cTransSearchTotDue.Index, GrdTransSearch.CurrentCell.RowIndex].Value.ToString().Replace(" ", string.Empty)));

                    // The original method is suffixed " (Deposit Refund)", and a new deposit's
                    // method is suffixed " (Deposit)", so the two kinds can be told apart in
                    // receipts.
                    sql.AppendFormat("PaymentMethod = {0}, ", AddQueryParameter(paymentMethod + " (Deposit Refund)"));
                }
                else
                {
                    sql.AppendFormat("ClientID = '{0}', ", clientID_Deposit);
                    sql.AppendFormat("ClientNumber = {0}, ", AddQueryParameter(clientNumber_Deposit));
                    sql.AppendFormat("ClientName = {0}, ", AddQueryParameter(BtnDeposit_ChooseClient.Text));
                    sql.AppendFormat("AmountPaid = {0}, ", AddQueryParameter(txtDeposit_Amount.Text.Replace(" ", string.Empty)));
                    sql.AppendFormat("PaymentMethod = {0}, ", AddQueryParameter(btnDeposit_PaymentMethod.Text + " (Deposit)"));
                }

                // SalesRep holds the user name only in multi-user mode and is empty otherwise. It
                // ends the INSERT with a semicolon so the UPDATE can follow in the same command.
                sql.AppendFormat("SalesRep = {0}, IsForDeposit = 1;", AddQueryParameter(isMultiUser ? currentUserName : string.Empty));

                if (isRefund)
                {
                    // A refund marks the deposit that is linked to the selected receipt through
                    // RelRcptID.
                    sql.AppendFormat("UPDATE deposits SET IsRefunded = 1, RefundDate = '{0}' ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    sql.AppendFormat("WHERE RelRcptID = {0} AND CompanyID = {1};", AddQueryParameter(GrdTransSearch[cTransSearchDocNo.Index, GrdTransSearch.CurrentCell.RowIndex].Value.ToString()), companyID);
                }
                else
                {
                    // A new deposit fills the row reserved above with the client, amount and note,
                    // and links it to the new receipt.
                    sql.AppendFormat("UPDATE deposits SET ClientID = '{0}', ", clientID_Deposit);
                    sql.AppendFormat("ClientNumber = {0}, ", AddQueryParameter(clientNumber_Deposit));
                    sql.AppendFormat("Name = {0}, ", AddQueryParameter(BtnDeposit_ChooseClient.Text));
                    sql.AppendFormat("Email = {0}, ", AddQueryParameter(txtDeposit_Email.Text));
                    sql.AppendFormat("BillingAddress = {0}, ", AddQueryParameter(txtDeposit_Address.Text));
                    sql.AppendFormat("ContactNo = {0}, ", AddQueryParameter(txtDeposit_ContactNo.Text));
                    sql.AppendFormat("IDNo = {0}, ", AddQueryParameter(txtDeposit_IDNo.Text));
                    sql.AppendFormat("CompanyID = '{0}', ", companyID);
                    sql.AppendFormat("DepositAmount = {0}, ", AddQueryParameter(txtDeposit_Amount.Text.Replace(" ", string.Empty)));
                    sql.AppendFormat("DepositDate = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    sql.AppendFormat("SalesRep = {0}, ", AddQueryParameter(isMultiUser ? currentUserName : string.Empty));
                    sql.AppendFormat("Note = {0}, ", AddQueryParameter(txtDeposit_Note.Text));
                    // RelRcptID stores the receipt number reserved in this call. A later refund
                    // finds the deposit again through this link.
                    sql.AppendFormat("RelRcptID = {0} ", receiptID);
                    sql.AppendFormat("WHERE TransID = {0} AND CompanyID = {1};", tempTransID, companyID);
                }

                // Both statements run in one ExecuteNonQuery, so they share the parameter names
                // built above.
                cmmMySql.CommandText = sql.ToString();
                cmmMySql.ExecuteNonQuery();

                myTrans.Commit();

                // The '|' prefix is what HandleNewDepositOKButton checks to tell success from an
                // error message.
                return '|' + receiptID.ToString();
            }
            catch (Exception ex)
            {
                // The rollback removes the receipt and the deposits update. The row inserted
                // before the transaction stays.
                myTrans.Rollback();
                string errorStr = string.Empty;

                // The error text is stored in the deposit's Note. If that write raises a
                // MySqlException, it is retried with apostrophes changed to backticks, a second
                // failure is ignored, and the MySQL message is returned in place of the original
                // one.
                try
                {
                    cmmMySql.Parameters.Clear();
                    cmmMySql.CommandText = string.Format("UPDATE deposits SET Note = {0} WHERE TransID = {1} AND CompanyID = {2}", AddQueryParameter(ex.Message), tempTransID, companyID);
                    cmmMySql.ExecuteNonQuery();
                    errorStr = ex.Message;
                }
                catch (MySqlException mySQLEx)
                {
                    cmmMySql.Parameters.Clear();
                    cmmMySql.CommandText = string.Format("UPDATE deposits SET Note = {0} WHERE TransID = {1} AND CompanyID = {2}", AddQueryParameter(ex.Message.Replace("'", "`")), tempTransID, companyID);
                    try
                    {
                        cmmMySql.ExecuteNonQuery();
                    }
                    catch (MySqlException)
                    {
                    }
                    errorStr = mySQLEx.Message;
                }

                return errorStr;
            }
            finally
            {
                // Parameters are cleared even after success, so the next user of cmmMySql starts
                // numbering again at "@p0".
                Cursor = Cursors.Default;
                cmmMySql.Parameters.Clear();
            }
        }

        /// <summary>
        /// Saves the current sale as a bookmark, or updates the bookmark it was loaded from, then
        /// clears the screen for the next sale. Failures are shown in a message box and leave the
        /// sale on screen.
        /// </summary>
        private void HandleBookmarkOKButton()
        {
            // A grid with a single row whose description is empty counts as an empty sale. The
            // connection timer is stopped while the modal message is open and restarted after it
            // closes.
            if (GrdTrans.RowCount == 1 & GrdTrans[cDescription.Index, 0].EditedFormattedValue.ToString().Length == 0)
            {
                tConnectionStatus.Stop();
                ShowMessage("Nothing to bookmark", "You have not specified anything to bookmark.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                tConnectionStatus.Start();
            }
            else
            {
                int bookmarkID = 0;

                // A recurring or edited document is parked as the ordinary sale it shows, as Ctrl+A
                // and Ctrl+C make it: a new bookmark that leaves the template or saved document as
                // it was, then a new sale.
                if (isRecurringTrans || transState == TransState.Edit)
                {
                    // The recurring or edit mode ends before saving, so the bookmark is built from
                    // an ordinary sale in Add state.
                    EndRecurringTrans();
                    transState = TransState.Add;
                    PrepareScreenLayout(ScreenLayout.TransCommon);
                }

                // The number of the bookmark taken back (selBookmarkID) is saved first because
                // AddBookmark's outcome decides the message, and it is reset to 0 after success. A
                // value of 0 means a new bookmark; any other value means an update.
                int origSelBookmarkID = selBookmarkID;

                // AddBookmark reads selBookmarkID to choose between insert and update, so it must
                // run before anything resets that value.
                string result = AddBookmark();

                // The same '|' protocol as deposits: "|7" means bookmark 7 was saved.
                if (result[0].ToString().Equals("|"))
                {
                    bookmarkID = Convert.ToInt32(result.Substring(1));

                    if (origSelBookmarkID == 0)
                        ShowNotification("New Bookmark added.", string.Format("A Bookmark was created for `{0}`", BtnTrans_ClientSearch.Text), NotificationColor.Green);
                    else
                        ShowNotification("Bookmark updated.", string.Format("A Bookmark was updated for `{0}`", BtnTrans_ClientSearch.Text), NotificationColor.Green);

                    // DoEvents lets the notification paint before the grid is cleared.
                    Application.DoEvents();

                    // After a successful save, the sale is voided, selTransID goes back to 0, and
                    // focus returns to the first grid cell for the next sale.
                    VoidCommonTransaction();

                    selTransID = 0;
                    GrdTrans.CurrentCell = GrdTrans[0, 0];
                    GrdTrans.Focus();
                }
                else
                {
                    // The timer is paused only while the error dialog is open.
                    tConnectionStatus.Stop();

                    if (origSelBookmarkID == 0)
                        ShowMessage("New Bookmark failed", result, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    else
                        ShowMessage("Bookmark update failed", result, "&OK", string.Empty, true, false, false, MessageColor.Red);

                    tConnectionStatus.Start();
                }
            }
        }

        /// <summary>
        /// Writes the on-screen sale to the bookmarks tables and returns '|' followed by the
        /// bookmark number, or the error text. The header and every item row are sent as one
        /// command inside a transaction.
        /// </summary>
        private string AddBookmark()
        {
            Cursor = Cursors.WaitCursor;
            int tempTransID = 0;

            StringBuilder txtUpdateQuery = new StringBuilder();
            StringBuilder updateItemsSQL = new StringBuilder();
            StringBuilder addItemsSQL = new StringBuilder();

            string bookmarkStr = string.Empty;

            // The type is stored as a display label. Proforma invoices and quotations use the
            // configured default names, and any other type leaves the label empty.
            if (transType == TransType.CashInvoice)
                bookmarkStr = "Cash Invoice";
            else if (transType == TransType.CreditInvoice)
                bookmarkStr = "Account Invoice";
            else if (transType == TransType.IBT)
                bookmarkStr = "IBT";
            else if (transType == TransType.ProformaInvoice)
                bookmarkStr = proformaDefaultName;
            else if (transType == TransType.Quotation)
                bookmarkStr = quotationDefaultName;

            // A selBookmarkID of 0 means a new bookmark: a number is reserved per company as MAX + 1,
            // starting at 1. Otherwise the bookmark taken back is rewritten in place.
            if (selBookmarkID == 0)
            {
                cmmMySql.CommandText = string.Format("SELECT IFNULL(MAX(TransID) + 1, 1) FROM bookmarks WHERE CompanyID = {0}", companyID);
                tempTransID = Convert.ToInt32(cmmMySql.ExecuteScalar());

                // The INSERT is queued rather than run now, so it executes inside the transaction
                // together with the header update and the item rows. The number itself is read
                // before the transaction starts.
                updateItemsSQL.AppendFormat("INSERT INTO bookmarks SET CompanyID = {0}, TransID = {1};\r\n", companyID, tempTransID);
            }
            else
            {
                tempTransID = selBookmarkID;
            }

            MySqlTransaction myTrans = cnnMySql.BeginTransaction();
            cmmMySql.Connection = cnnMySql;
            cmmMySql.Transaction = myTrans;

            try
            {
                // All column values below become "@pN" placeholders numbered from 0, except IDs,
                // dates and computed totals, which are written as literals.
                cmmMySql.Parameters.Clear();
                txtUpdateQuery.AppendFormat("CompanyID = '{0}', ", companyID);
                txtUpdateQuery.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                txtUpdateQuery.AppendFormat("ComputerName = {0}, ", AddQueryParameter(GetComputerName()));
                txtUpdateQuery.AppendFormat("SalesRep_User = {0}, ", AddQueryParameter(isMultiUser ? currentUserName : string.Empty));
                txtUpdateQuery.AppendFormat("Client_SupplierID = '{0}', ", clientID_Invoice);
                txtUpdateQuery.AppendFormat("Client_SupplierNumber = {0}, ", AddQueryParameter(clientNumber_Invoice));
                txtUpdateQuery.AppendFormat("Client_SupplierName = {0}, ", AddQueryParameter(clientName_Invoice));
                txtUpdateQuery.AppendFormat("SlipNote = {0}, ", AddQueryParameter(txtTransSlipNote.Text));
                txtUpdateQuery.AppendFormat("Custom1 = {0}, ", AddQueryParameter(txtCustom1.Text));
                txtUpdateQuery.AppendFormat("Custom2 = {0}, ", AddQueryParameter(txtCustom2.Text));
                txtUpdateQuery.AppendFormat("Custom3 = {0}, ", AddQueryParameter(txtCustom3.Text));
                txtUpdateQuery.AppendFormat("Custom4 = {0}, ", AddQueryParameter(txtCustom4.Text));
                txtUpdateQuery.AppendFormat("Custom5 = {0}, ", AddQueryParameter(txtCustom5.Text));
                txtUpdateQuery.AppendFormat("Custom6 = {0}, ", AddQueryParameter(txtCustom6.Text));
                txtUpdateQuery.AppendFormat("TransType = {0}, ", AddQueryParameter(bookmarkStr));
                // TransGroup is always 0 here. LoadBookmarks lists only rows with TransGroup = 0,
                // so bookmarks saved by this method appear in that list.
                txtUpdateQuery.AppendFormat("TransGroup = 0, ");

                // IBT bookmarks store only TotalCost, taken from the total label. Other types
                // store the exclusive, VAT and inclusive totals from three labels. Spaces are
                // removed first, so "1 250.00" is bound as "1250.00".
                if (transType == TransType.IBT)
                    txtUpdateQuery.AppendFormat("TotalCost = {0}, ", AddQueryParameter(LblTrans_Total.Text.Replace(" ", string.Empty)));
                else
                {
                    txtUpdateQuery.AppendFormat("TotalExcl = {0}, ", AddQueryParameter(LblTrans_SubTotal.Text.Replace(" ", string.Empty)));
                    txtUpdateQuery.AppendFormat("TotalVAT = {0}, ", AddQueryParameter(LblTrans_TotalVat.Text.Replace(" ", string.Empty)));
                    txtUpdateQuery.AppendFormat("TotalIncl = {0}, ", AddQueryParameter(LblTrans_Total.Text.Replace(" ", string.Empty)));
                }

                // The flag is true for account invoices, IBT, proforma invoices and quotations,
                // and only those store MainClient_SupplierID.
                bool accInvAndQuotationOrProformaInv = transType == TransType.CreditInvoice || transType == TransType.IBT || transType == TransType.ProformaInvoice;
                accInvAndQuotationOrProformaInv = accInvAndQuotationOrProformaInv || transType == TransType.Quotation;

                // Only account invoices carry a statement note, prefixed "INV - ".
                if (transType == TransType.CreditInvoice)
                    txtUpdateQuery.AppendFormat("StatementNote = {0}, ", AddQueryParameter("INV - " + txtFlyOutStatementNote.Text));

                if (accInvAndQuotationOrProformaInv)
                {
                    txtUpdateQuery.AppendFormat("MainClient_SupplierID = '{0}', ", mainClientID_Invoice);
                }

                // DeliveryAddress is the last SET item, so it has no trailing comma before the
                // WHERE clause.
                txtUpdateQuery.AppendFormat("DeliveryAddress = {0}", AddQueryParameter(txtDeliveryAddress.Text));

                updateItemsSQL.AppendFormat("UPDATE bookmarks SET {0} WHERE TransID = {1} AND CompanyID = {2};\r\n", txtUpdateQuery.ToString(), tempTransID, companyID);

                // An existing bookmark has all its items deleted and rewritten from the grid.
                // Because addItemsSQL is appended after updateItemsSQL, the DELETE runs before the
                // new INSERTs.
                if (selBookmarkID > 0)
                {
                    updateItemsSQL.AppendFormat("DELETE FROM bookmarks_items WHERE RelatedID = '{0}' AND CompanyID = {1};\r\n", selBookmarkID, companyID);
                }

                // Rows with an item code become full item rows. Rows with no code, an empty
                // IsProduct and some description become text-only lines. Rows with neither are
                // skipped.
                foreach (DataGridViewRow r in GrdTrans.Rows)
                {
                    if (GrdTrans[cItemCode.Index, r.Index].EditedFormattedValue.ToString().Length > 0)
                    {
                        addItemsSQL.AppendFormat("INSERT INTO bookmarks_items SET RelatedID = '{0}', ", tempTransID.ToString());
                        addItemsSQL.AppendFormat("CompanyID = '{0}', ", companyID);
                        addItemsSQL.AppendFormat("Client_SupplierID = '{0}', ", clientID_Invoice);
                        addItemsSQL.AppendFormat("ProductID = {0}, ", AddQueryParameter(GrdTrans[cProductID.Index, r.Index].EditedFormattedValue.ToString()));
                        addItemsSQL.AppendFormat("SalesRep_User = {0}, ", AddQueryParameter(isMultiUser ? currentUserName : string.Empty));
                        addItemsSQL.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        // IsProduct and IsOnPromotion are written as the cell's formatted text
                        // directly into the SQL, not as parameters.
                        addItemsSQL.AppendFormat("IsProduct = {0}, ", GrdTrans[cIsProduct.Index, r.Index].EditedFormattedValue.ToString());
                        addItemsSQL.AppendFormat("ProductCode = {0}, ", AddQueryParameter(GrdTrans[cItemCode.Index, r.Index].EditedFormattedValue.ToString()));
                        addItemsSQL.AppendFormat("Description = {0}, ", AddQueryParameter(GrdTrans[cDescription.Index, r.Index].EditedFormattedValue.ToString()));
                        addItemsSQL.AppendFormat("Qty = {0}, ", AddQueryParameter(GrdTrans[cQty.Index, r.Index].EditedFormattedValue.ToString().Replace(" ", string.Empty)));
                        addItemsSQL.AppendFormat("QtyAvailable = {0}, ", AddQueryParameter(GrdTrans[cQtyAvailable.Index, r.Index].EditedFormattedValue.ToString().Replace(" ", string.Empty)));
                        addItemsSQL.AppendFormat("Weight = {0}, ", AddQueryParameter(GrdTrans[cWeight.Index, r.Index].EditedFormattedValue.ToString().Replace(" ", string.Empty)));
                        addItemsSQL.AppendFormat("UnitOfMeasure = {0}, ", AddQueryParameter(GrdTrans[cUOM.Index, r.Index].EditedFormattedValue.ToString().Replace(" ", string.Empty)));

                        // IBT rows end with TotalCost, computed as cost price times quantity:
                        // 12.50 × 4 gives 50.00. A cell that does not convert to decimal throws,
                        // and the whole bookmark is rolled back.
                        if (transType == TransType.IBT)
                            addItemsSQL.AppendFormat("TotalCost = {0};\r\n", Convert.ToDecimal(GrdTrans[cCostPrice.Index, r.Index].EditedFormattedValue.ToString().Replace(" ", string.Empty)) * Convert.ToDecimal(GrdTrans[cQty.Index, r.Index].EditedFormattedValue.ToString().Replace(" ", string.Empty)));
                        else
                        {
                            // A discount is written only when its cell has text. Otherwise the
                            // column keeps its default.
                            if (GrdTrans[cDiscount.Index, r.Index].EditedFormattedValue.ToString().Length > 0)
                                addItemsSQL.AppendFormat("Discount = {0}, ", AddQueryParameter(GrdTrans[cDiscount.Index, r.Index].EditedFormattedValue.ToString()));

                            addItemsSQL.AppendFormat("TotalCost = {0}, ", Convert.ToDecimal(GrdTrans[cCostPrice.Index, r.Index].EditedFormattedValue.ToString().Replace(" ", string.Empty)) * Convert.ToDecimal(GrdTrans[cQty.Index, r.Index].EditedFormattedValue.ToString().Replace(" ", string.Empty)));
                            addItemsSQL.AppendFormat("OrigUnitPrice = {0}, ", AddQueryParameter(GrdTrans[cOrigUnitPrice.Index, r.Index].EditedFormattedValue.ToString().Replace(" ", string.Empty)));

                            // With confShowExcl, the grid total is exclusive, so the inclusive
                            // value is total plus tax: 100.00 + 15.00 = 115.00. Without it, the
                            // grid total is inclusive, so the exclusive value is 115.00 − 15.00 =
                            // 100.00.
                            if (confShowExcl)
                            {
                                addItemsSQL.AppendFormat("TotalSellingExcl = {0}, ", AddQueryParameter(GrdTrans[cTotal.Index, r.Index].EditedFormattedValue.ToString().Replace(" ", string.Empty)));
                                addItemsSQL.AppendFormat("TotalSellingIncl = {0}, ", Convert.ToDecimal(GrdTrans[cTotal.Index, r.Index].EditedFormattedValue.ToString().Replace(" ", string.Empty)) + Convert.ToDecimal(GrdTrans[cTotTax.Index, r.Index].EditedFormattedValue.ToString().Replace(" ", string.Empty)));
                            }
                            else
                            {
                                addItemsSQL.AppendFormat("TotalSellingExcl = {0}, ", Convert.ToDecimal(GrdTrans[cTotal.Index, r.Index].EditedFormattedValue.ToString().Replace(" ", string.Empty)) - Convert.ToDecimal(GrdTrans[cTotTax.Index, r.Index].EditedFormattedValue.ToString().Replace(" ", string.Empty)));
                                addItemsSQL.AppendFormat("TotalSellingIncl = {0}, ", AddQueryParameter(GrdTrans[cTotal.Index, r.Index].EditedFormattedValue.ToString().Replace(" ", string.Empty)));
                            }

                            addItemsSQL.AppendFormat("IsOnPromotion = {0}, ", GrdTrans[cIsOnPromotion.Index, r.Index].EditedFormattedValue.ToString());
                            addItemsSQL.AppendFormat("TotalVAT = {0};\r\n", AddQueryParameter(GrdTrans[cTotTax.Index, r.Index].EditedFormattedValue.ToString().Replace(" ", string.Empty)));
                        }
                    }
                    else if (string.IsNullOrEmpty(GrdTrans[cIsProduct.Index, r.Index].EditedFormattedValue.ToString()) & GrdTrans[cDescription.Index, r.Index].EditedFormattedValue.ToString().Length > 0)
                    {
                        // We have a nested item so store it as is

                        addItemsSQL.AppendFormat("INSERT INTO bookmarks_items SET RelatedID = '{0}', ", tempTransID.ToString());
                        addItemsSQL.AppendFormat("CompanyID = '{0}', ", companyID);
                        addItemsSQL.AppendFormat("Client_SupplierID = '{0}', ", clientID_Invoice);
                        addItemsSQL.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        addItemsSQL.AppendFormat("Description = {0};\r\n", AddQueryParameter(GrdTrans[cDescription.Index, r.Index].EditedFormattedValue.ToString()));
                    }
                }

                // One command carries the optional bookmark INSERT, the header UPDATE, the
                // optional item DELETE and all item INSERTs, in that order.
                cmmMySql.CommandText = updateItemsSQL.ToString() + addItemsSQL.ToString();
                cmmMySql.ExecuteNonQuery();

                myTrans.Commit();

                // For an update, the number returned is the same selBookmarkID that was loaded.
                return '|' + tempTransID.ToString();
            }
            catch (Exception ex)
            {
                // The shared reader drMySql is closed if it is still open, before the rollback.
                if (!drMySql.IsClosed)
                    drMySql.Close();
                myTrans.Rollback();

                // The error text, with apostrophes changed to backticks, is written into the
                // bookmark's SlipNote and returned. If that write raises a MySqlException, that
                // exception's message is written and returned instead.
                try 
                {
                    cmmMySql.Parameters.Clear();
                    cmmMySql.CommandText = string.Format("UPDATE bookmarks SET SlipNote = {0} WHERE TransID = {1} AND CompanyID = {2}", AddQueryParameter(ex.Message.Replace("'", "`")), tempTransID, companyID);
                    cmmMySql.ExecuteNonQuery();
                    return ex.Message;
                }
                catch(MySqlException mySQLEx)
                {
                    cmmMySql.Parameters.Clear();
                    cmmMySql.CommandText = string.Format("UPDATE bookmarks SET SlipNote = {0} WHERE TransID = {1} AND CompanyID = {2}", AddQueryParameter(mySQLEx.Message.Replace("'", "`")), tempTransID, companyID);
                    cmmMySql.ExecuteNonQuery();
                    return mySQLEx.Message;
                }
            }
            finally
            {
                // All builders and parameters are cleared on every path, so none of this call's
                // SQL or values carry into the next command.
                Cursor = Cursors.Default;
                cmmMySql.Parameters.Clear();
                txtUpdateQuery.Clear();
                updateItemsSQL.Clear();
                addItemsSQL.Clear();
            }
        }

        /// <summary>
        /// Clears the current sale and opens the search screen listing saved bookmarks, narrowed to
        /// the selected client when there is one.
        /// </summary>
        private void LoadBookmarks()
        {
            VoidCommonTransaction();

            selTransID = 0;
            // Searched from a recurring or edited document, which is voided above, a bookmark taken
            // back (or Prev) is a real new document.
            if (isRecurringTrans || transState == TransState.Edit) transState = TransState.Add;
            // EndRecurringTrans runs after the state check above, so the check still sees the
            // recurring flag.
            EndRecurringTrans();

            // The selection button is restyled as a plain "Bookmarks" caption with no image or
            // border.
            BtnTransSearchSelection.Image = null;
            BtnTransSearchSelection.TextAlign = ContentAlignment.MiddleRight;
            BtnTransSearchSelection.Text = "Bookmarks";
            BtnTransSearchSelection.FlatAppearance.BorderSize = 0;

            string filter = string.Empty;

            // When a client is selected, the search box gets the first 10 characters of the
            // client's name and the query is limited to that client's ID. "Greenfield Traders"
            // shows as "Greenfield".
            if (clientID_Invoice > 0)
            {
                if (BtnTrans_ClientSearch.Text.Length >= 10)
                    TxtTransSearch.Text = BtnTrans_ClientSearch.Text.Substring(0, 10);
                else
                    TxtTransSearch.Text = BtnTrans_ClientSearch.Text;

                filter = "AND Client_SupplierID = " + clientID_Invoice;
            }
            else
                TxtTransSearch.Text = string.Empty;

            // The previous type and state are saved before the screen switches to bookmark search,
            // so they can be restored when the search is left.
            previousTransType = transType;
            previousTransState = transState;
            transType = TransType.Bookmark;
            transState = TransState.SearchBookmarks;
            PrepareScreenLayout(ScreenLayout.TransSearch);
            PrepareSearchScreen();
            GrdTransSearch.Rows.Clear();

            // Only the newest 200 bookmarks with TransGroup 0 are loaded, newest Date first.
            string updateFilter = string.Format("SELECT * FROM bookmarks WHERE TransGroup = 0 AND CompanyID = {0} {1} ORDER BY `Date` DESC LIMIT 200;", companyID, filter);

            TxtTransSearch.Focus();

            // LoadPreviousTransactions fills GrdTransSearch, which was emptied above, from this
            // query.
            LoadPreviousTransactions(updateFilter);
        }

        /// <summary>
        /// Deletes the bookmark selected in the search grid, along with its items, after the user
        /// confirms. Nothing happens when the grid is empty or the user cancels.
        /// </summary>
        private void RemoveSelectedBookmark()
        {
            if (GrdTransSearch.RowCount > 0)
            {
                tConnectionStatus.Stop();

                // The document number is read before the dialog opens, from the first selected
                // row.
                string transID = GrdTransSearch.SelectedRows[0].Cells[cTransSearchDocNo.Name].Value.ToString();

                FrmMain.MessageReturn result = ShowMessage("Confirm Removal of Bookmark", "This will remove the selected bookmark from the database.", "&Proceed", "&Cancel", true, true, false, MessageColor.Blue);
                tConnectionStatus.Start();

                if (result == MessageReturn.OK)
                {
                    cmmMySql.Parameters.Clear();
                    // Both DELETEs use the same "@p0" placeholder, so the header and its items are
                    // removed by one value in one command.
                    cmmMySql.CommandText = string.Format("DELETE FROM bookmarks WHERE TransID = {0} AND CompanyID = {1};DELETE FROM bookmarks_items WHERE RelatedID = {0} AND CompanyID = {1};", AddQueryParameter(transID), companyID);
                    cmmMySql.ExecuteNonQuery();
                    cmmMySql.Parameters.Clear();
                    // The row is removed from the grid without reloading the search. The current
                    // cell then moves to the first remaining row, if there is one.
                    GrdTransSearch.Rows.RemoveAt(GrdTransSearch.SelectedRows[0].Index);

                    if (GrdTransSearch.RowCount > 0)
                        GrdTransSearch.CurrentCell = GrdTransSearch[0, 0];
                }
            }
        }

        /// <summary>
        /// Prepares the selected document with the client ID from the current search row and prints
        /// it only when PrepareDocument returns null or an empty string. Any other returned text
        /// stops the print.
        /// </summary>
        private void BtnTransPrint_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(PrepareDocument(selTransID, transType, Convert.ToInt32(GrdTransSearch[cTransSearchClientID.Index, GrdTransSearch.CurrentCell.RowIndex].Value))))
            {
                PrintDocument(transType, false);
            }
        }
        #endregion button-events
    }

}
