/*
 * Computes monthly interest on overdue debtor balances and lets a user edit one client's interest
 * settings, all through the MySQL connection, command and reader that frmMain owns. PostInterest
 * first calls GetRecords, which ages each client's unpaid sales and journals into monthly buckets
 * and copies them into itemData. Only when rows exist does DoTransaction read itemData and post
 * interest journals inside one transaction. LoadSelClient must run before SaveSelClient, because
 * it records which client the save writes to. The panel slides left on a timer and hides on Escape
 * or after OK.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using System.Runtime.InteropServices;
using MySql.Data.MySqlClient;

namespace Program
{
    /// <summary>
    /// Extension methods that share one fixed DES key and IV: Encrypt turns the string's UTF-16
    /// bytes into Base64 ciphertext and Decrypt reverses it, so a value decrypts only with these
    /// same two arrays. With the default CBC mode and PKCS7 padding, "abc" gives 6 bytes, padded to
    /// one 8-byte block, which becomes 12 Base64 characters; "abcd" gives exactly 8 bytes, so a
    /// whole padding block is added, giving 16 bytes and 24 characters.
    /// </summary>
    public static class EncryptDecrypt
    {
        private static readonly byte[] key = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
        private static readonly byte[] iv = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };

        public static string Encrypt (this string text)
        {
            SymmetricAlgorithm algorithm = DES.Create();
            ICryptoTransform transform = algorithm.CreateEncryptor(key, iv);
            byte[] inputbuffer = System.Text.Encoding.Unicode.GetBytes(text);
            byte[] outputBuffer = transform.TransformFinalBlock(inputbuffer, 0, inputbuffer.Length);
            return Convert.ToBase64String(outputBuffer);
        }
        /// <summary>
        /// Throws FormatException when the text is not valid Base64, and CryptographicException
        /// when the decrypted padding is invalid.
        /// </summary>
        public static string Decrypt (this string text)
        {
            SymmetricAlgorithm algorithm = DES.Create();
            ICryptoTransform transform = algorithm.CreateDecryptor(key, iv);
            byte[] inputbuffer = Convert.FromBase64String(text);
            byte[] outputBuffer = transform.TransformFinalBlock(inputbuffer, 0, inputbuffer.Length);
            return System.Text.Encoding.Unicode.GetString(outputBuffer);
        }
    }

    /// <summary>
    /// Borderless side panel that needs a frmMain: all its database work uses mainForm's shared
    /// connection, command and reader, and its slide target is measured against mainForm's width.
    /// </summary>
    public class frmFlyOut : Form
    {
        #region Init variables

        /// <summary>
        /// One row per client with aged balances and interest settings; GetRecords fills it and
        /// DoTransaction reads it within the same PostInterest call.
        /// </summary>
        private DataTable itemData = new DataTable();
        
        /// <summary>
        /// Client that SaveSelClient updates; it stays 0 until LoadSelClient runs.
        /// </summary>
        private int selClientID = 0;

        public Color backColor = Color.FromArgb(1, 65, 81);
        public Color mouseOverColor = Color.FromArgb(21, 85, 101);
        public Color mouseDownColor = Color.FromArgb(0, 45, 61);

        //Properties
        public enum Caller
        {
            ClientDetails,
            NA
        };
        
        public Caller flyOutReason = Caller.NA;
        public bool flyOutWasVisibleOnMessage = false;
        
        public string selTransID = string.Empty;

        public bool isVatRegistered = false;
        #endregion

        //Our Main Form
        frmMain mainForm = null;

        /// <summary>
        /// Win32 calls used by GotoMainMenu to maximise and focus another process's window; their
        /// Boolean results are ignored there.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        
        [System.Runtime.InteropServices.DllImport("User32", EntryPoint = "ShowWindow")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.TabControl tabFlyOut;
        private System.Windows.Forms.Timer t1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tlpFlayOut;
        public System.Windows.Forms.Label lblFlyOutHeading;
        public System.Windows.Forms.TabPage pFlyoutClientDetails;
        public System.Windows.Forms.TableLayoutPanel tlpFlyOutClientDetails;
        public System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtInterestValue;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboInterestOver;

        /// <summary>
        /// Leaves mainForm null, so every method that touches mainForm throws
        /// NullReferenceException, including t1_Tick once the form is shown.
        /// </summary>
        public frmFlyOut()
        {
            InitializeComponent();
        }

        public frmFlyOut(Form callingForm)
        {
            // The as cast yields null instead of throwing when callingForm is not a frmMain, which
            // has the same effect as the parameterless constructor.
            mainForm = callingForm as frmMain;
            InitializeComponent();
        }

        public void GotoMainMenu()
        {
            // Every running process with this name is maximised and brought forward in turn, so
            // when there are several, the last one enumerated ends on top; when there are none,
            // nothing happens.
            foreach (Process pman in System.Diagnostics.Process.GetProcesses())
            {
                // ProcessName carries no .exe suffix, and this comparison is case-sensitive.
                if (pman.ProcessName == "PPOS")
                {
                    ShowWindow(pman.MainWindowHandle, 3);
                    // 3: Maximized
                    SetForegroundWindow(pman.MainWindowHandle);
                }
            }
        }

        #region Debtor Interest
        /// <summary>
        /// Returns "|0" both when interest was posted and when no client qualified; any other
        /// string is DoTransaction's error message. Exceptions from GetRecords are not caught here
        /// and reach the caller.
        /// </summary>
        public string PostInterest()
        {
            string val = string.Empty;

            bool recsFound = GetRecords();
            if (recsFound) val = DoTransaction();
            else val = "|0";

            return val;
        }

        /// <summary>
        /// Runs one multi-statement batch on the shared command. It recreates the clients_owing
        /// scratch table and fills it from the company's unsettled credit sales and debtor
        /// journals, with each date moved to the first of its month. It then copies each client's
        /// interest settings onto those rows and groups them per client. The reader sees only the
        /// final SELECT, because the earlier statements return no rows. Returns true only when at
        /// least one client not set to No Interest comes back.
        /// </summary>
        private bool GetRecords()
        {
            Cursor = Cursors.WaitCursor;
            bool recsFound = false;

            // Buckets compare month starts: the current month adds to Current, the previous month
            // to 30Days, three months back to 90Days, and four or more back to 120Days. A row
            // dated in a later month matches no bucket. A journal with Amount 500 and TotalPaid
            // 200 contributes 300.
            mainForm.cmmMySql.CommandText = string.Format(@"DROP TABLE IF EXISTS clients_owing; 
            CREATE TABLE clients_owing (
            TransDate date NOT NULL default '2000-01-01',
            ClientID INT(10) UNSIGNED NOT NULL DEFAULT 0,
            ClientName VARCHAR(150) NOT NULL,
            InterestOver VARCHAR(45) NOT NULL,
            InterestValue DECIMAL(10,2) NOT NULL DEFAULT 0.00,
            CompanyID INT(10) UNSIGNED NOT NULL DEFAULT 0,
            TotalDue DECIMAL(10,2) NOT NULL DEFAULT 0.00);
            INSERT INTO clients_owing (TransDate, ClientID, ClientName, CompanyID, TotalDue) 
            SELECT DATE_FORMAT(`Date`,'%Y-%m-01'), ClientID, ClientName, CompanyID, TotalIncl - TotalPaid - TotalCrNotesIncl AS TotalDue FROM credit_sales 
            WHERE CompanyID = {0} AND (TotalIncl - (TotalPaid + TotalCrNotesIncl) <> 0);
            INSERT INTO clients_owing (TransDate, ClientID, ClientName, CompanyID, TotalDue) 
            SELECT DATE_FORMAT(`Date`,'%Y-%m-01'), ClientID, ClientName, CompanyID, Amount - TotalPaid AS TotalDue FROM debtor_journals 
            WHERE CompanyID = {0} AND (Amount - TotalPaid <> 0);
            #Link the Interest from clients table
            UPDATE clients_owing, clients SET clients_owing.InterestOver = clients.InterestOver, clients_owing.InterestValue = clients.InterestValue 
            WHERE clients_owing.ClientID = clients.ClientID AND clients_owing.CompanyID = clients.CompanyID;
            #Retrieve the info
            SELECT ClientID, ClientName, 
            SUM(IF(DATE_FORMAT(TransDate,'%Y-%m') = DATE_FORMAT(CURDATE(),'%Y-%m'), TotalDue, 0)) AS Current, 
            SUM(IF(TransDate = ADDDATE(DATE_FORMAT(CURDATE(),'%Y-%m-01'), INTERVAL -1 MONTH), TotalDue, 0)) AS `30Days`,
            SUM(IF(TransDate = ADDDATE(DATE_FORMAT(CURDATE(),'%Y-%m-01'), INTERVAL -2 MONTH), TotalDue, 0)) AS `60Days`,
            SUM(IF(TransDate = ADDDATE(DATE_FORMAT(CURDATE(),'%Y-%m-01'), INTERVAL -3 MONTH), TotalDue, 0)) AS `90Days`,
            SUM(IF(TransDate < ADDDATE(DATE_FORMAT(CURDATE(),'%Y-%m-01'), INTERVAL -3 MONTH), TotalDue, 0)) AS `120Days`,
            InterestValue, InterestOver 
            FROM clients_owing WHERE InterestOver <> 'No Interest' 
            GROUP BY ClientID", mainForm.companyID);

            mainForm.drMySql = mainForm.cmmMySql.ExecuteReader();
            if (mainForm.drMySql.HasRows)
            {
                recsFound = true;
                // A post before this one in the same run left its columns and rows here.
                itemData.Reset();
                // Column order must match the argument order of Rows.Add below, and DoTransaction
                // reads these column names.
                itemData.Columns.Add("ClientID", typeof(Int32));
                itemData.Columns.Add("ClientName", typeof(String));
                itemData.Columns.Add("Current", typeof(decimal));
                itemData.Columns.Add("30Days", typeof(decimal));
                itemData.Columns.Add("60Days", typeof(decimal));
                itemData.Columns.Add("90Days", typeof(decimal));
                itemData.Columns.Add("120Days", typeof(decimal));
                itemData.Columns.Add("InterestValue", typeof(decimal));
                itemData.Columns.Add("InterestOver", typeof(string));
                while (mainForm.drMySql.Read())
                {
                    itemData.Rows.Add(mainForm.drMySql.GetInt32("ClientID"),
                                    mainForm.drMySql.GetString("ClientName"),
                                    mainForm.drMySql.GetDecimal("Current"),
                                    mainForm.drMySql.GetDecimal("30Days"),
                                    mainForm.drMySql.GetDecimal("60Days"),
                                    mainForm.drMySql.GetDecimal("90Days"),
                                    mainForm.drMySql.GetDecimal("120Days"),
                                    mainForm.drMySql.GetDecimal("InterestValue"),
                                    mainForm.drMySql.GetString("InterestOver"));
                }
            }
            // Closed on every path, because the connection serves one open reader at a time and
            // DoTransaction reuses the same command straight after.
            mainForm.drMySql.Close();
            return recsFound;
        }

        /// <summary>
        /// Posts interest for every itemData row inside one MySQL transaction, so on any exception
        /// every journal and balance change is rolled back. Returns "|0" on commit; otherwise it
        /// returns the first exception's message, or the rollback's MySqlException message if
        /// rolling back also failed.
        /// </summary>
        private string DoTransaction()
        {
            Cursor = Cursors.WaitCursor;

            string retVal = string.Empty;

            decimal balOwing = 0;
            decimal interestPerc = 0;
            decimal interestAmount = 0;
            string interestOver = string.Empty;

            decimal nonInterestAmount = 0;

            // The command is bound to the connection and transaction before any statement runs, so
            // every insert and update below belongs to myTrans.
            MySql.Data.MySqlClient.MySqlTransaction myTrans = mainForm.cnnMySql.BeginTransaction();
            mainForm.cmmMySql.Connection = mainForm.cnnMySql;
            mainForm.cmmMySql.Transaction = myTrans;
            try
            {
                foreach (DataRow dr in itemData.Rows)
                {
                    interestPerc = Convert.ToDecimal(dr["InterestValue"]);
                    interestOver = dr["InterestOver"].ToString();

                    nonInterestAmount = Convert.ToDecimal(dr["Current"]) + 
                                        Convert.ToDecimal(dr["30Days"]) + 
                                        Convert.ToDecimal(dr["60Days"]) + 
                                        Convert.ToDecimal(dr["90Days"]) + 
                                        Convert.ToDecimal(dr["120Days"]);

                    // The comparisons ignore case, so the combo box entries "30 Days", "60 Days"
                    // and "90 Days" match; "120 Days" and any other value fall to the last branch,
                    // which charges only 120Days. With "60 Days", 30Days 200, 60Days 300, 90Days 0
                    // and 120Days 500, balOwing is 800, and an InterestValue of 2 gives 800 × 0.02
                    // = 16.
                    if (string.Compare(interestOver, "30 days", true) == 0)
                    {
                        balOwing = Convert.ToDecimal(dr["30Days"]) + 
                                    Convert.ToDecimal(dr["60Days"]) + 
                                    Convert.ToDecimal(dr["90Days"]) + 
                                    Convert.ToDecimal(dr["120Days"]);
                    }
                    else if (string.Compare(interestOver, "60 days", true) == 0)
                    {
                        balOwing = Convert.ToDecimal(dr["60Days"]) +
                                    Convert.ToDecimal(dr["90Days"]) +
                                    Convert.ToDecimal(dr["120Days"]);
                    }
                    else if (string.Compare(interestOver, "90 days", true) == 0)
                    {
                        balOwing = Convert.ToDecimal(dr["90Days"]) +
                                    Convert.ToDecimal(dr["120Days"]);
                    }
                    else
                    {
                        balOwing = Convert.ToDecimal(dr["120Days"]);
                    }

                    //Calculate interest amount
                    interestAmount = balOwing * (interestPerc / 100);

                    //Post if > 0
                    if (interestAmount > 0)
                    {
                        //Get the new transaction ID
                        mainForm.cmmMySql.CommandText = "SELECT IFNULL(MAX(TransID) + 1, 1) FROM debtor_journals WHERE CompanyID = " + mainForm.companyID;
                        // MAX plus one per company, or 1 when the company has no journals yet;
                        // this read and the reserving insert both run inside the open transaction.
                        int transID = Convert.ToInt32(mainForm.cmmMySql.ExecuteScalar());

                        //Reserve the journal row
                        mainForm.cmmMySql.CommandText = "INSERT INTO debtor_journals SET CompanyID = " + mainForm.companyID + ", TransID = " + transID;
                        // Reserves the row with only its keys; the UPDATE below fills in the other
                        // columns by the same TransID and CompanyID.
                        mainForm.cmmMySql.ExecuteNonQuery();

                        //Build the journal entry
                        StringBuilder setStatement = new StringBuilder();
                        // The journal Date comes from this machine's clock in MySQL's format,
                        // while the clients update below uses the server's NOW().
                        setStatement.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        setStatement.Append("SalesRep = @SalesRep, ");
 
                        setStatement.AppendFormat("CompanyID = '{0}', ", mainForm.companyID);
                        setStatement.AppendFormat("ClientID = '{0}', ", dr["ClientID"].ToString());
                        setStatement.Append("ClientName = @ClientName, ");
                        setStatement.Append("Amount = @Amount, ");
                        setStatement.Append("Reason = 'Interest charged on overdue account', ");
                        setStatement.Append("StatementNote = 'JNL - Interest'");
 
                        mainForm.cmmMySql.CommandText = "UPDATE debtor_journals SET " + setStatement.ToString() + " WHERE TransID = " + transID + " AND CompanyID = " + mainForm.companyID;
                        // Clears parameters left from earlier commands; the reservation statements
                        // ran without any.
                        mainForm.cmmMySql.Parameters.Clear();
                        // SalesRep is the current user's name only in multi-user mode; otherwise
                        // it is empty.
                        mainForm.cmmMySql.Parameters.AddWithValue("@SalesRep", (mainForm.isMultiUser ? mainForm.currentUserName : string.Empty));
                        mainForm.cmmMySql.Parameters.AddWithValue("@ClientName", dr["ClientName"].ToString());
                        mainForm.cmmMySql.Parameters.AddWithValue("@Amount", interestAmount);
                        mainForm.cmmMySql.ExecuteNonQuery();

                        //Update client table
                        mainForm.cmmMySql.CommandText = "UPDATE clients SET TotalDue = TotalDue + @Amount, LastAccountTransDate = NOW(), LastJournalDate = NOW()  WHERE ClientID = " + dr["ClientID"].ToString() + " AND CompanyID = " + mainForm.companyID;
                        // Reuses the @Amount parameter added for the journal update, which is why
                        // the parameters are cleared only after this statement; the client's
                        // TotalDue grows by the journal amount.
                        mainForm.cmmMySql.ExecuteNonQuery();
                        mainForm.cmmMySql.Parameters.Clear();

                    }
                }

                //Commit Transaction
                myTrans.Commit();
                retVal = "|0";
            }
            catch (Exception ex)
            {
                //Rollback Transaction
                try
                {
                    // If Rollback succeeds, the original exception's message is returned; an
                    // exception from Rollback that is not a MySqlException is not caught and
                    // leaves the method.
                    myTrans.Rollback();
                    retVal = ex.Message;
                }
                catch (MySqlException ex2)
                {
                    retVal = ex2.Message;
                }
            }
            finally
            {
                // Runs on success and failure alike, so no parameters carry into the next use of
                // the shared command.
                mainForm.cmmMySql.Parameters.Clear();
                Cursor = Cursors.Default;
            }

            return retVal;
        }

        /// <summary>
        /// Records ClientID for SaveSelClient, then shows that client's stored settings; when no
        /// row matches, the combo box and text box keep their previous values.
        /// </summary>
        public void LoadSelClient(int ClientID)
        {
            selClientID = ClientID;
            mainForm.cmmMySql.CommandText = string.Format("SELECT InterestOver, InterestValue FROM clients WHERE ClientID = {0} AND CompanyID = {1}", ClientID, mainForm.companyID);
            mainForm.drMySql = mainForm.cmmMySql.ExecuteReader();
            if (mainForm.drMySql.HasRows)
            {
                mainForm.drMySql.Read();
                cboInterestOver.Text = mainForm.drMySql.GetString("InterestOver");
                txtInterestValue.Text = mainForm.drMySql.GetString("InterestValue");
            }
            mainForm.drMySql.Close();
        }

        /// <summary>
        /// Returns an empty string on success, which btnOK_Click tests by length, or the
        /// exception's message. frmMain's grid is updated only after the database update succeeds;
        /// an exception from the grid update is still reported as a failure, even though the row is
        /// already saved.
        /// </summary>
        public string SaveSelClient()
        {
            string retVal = string.Empty;
            try
            {
                mainForm.cmmMySql.CommandText = string.Format("UPDATE clients SET InterestOver = @InterestOver, InterestValue = @InterestValue WHERE CompanyID = {0} AND ClientID = {1}", 
                                                                                                                                                            mainForm.companyID, 
                                                                                                                                                            selClientID);
                mainForm.cmmMySql.Parameters.Clear();
                mainForm.cmmMySql.Parameters.AddWithValue("@InterestOver", cboInterestOver.Text);
                // The text box value is sent as a string for the server to convert.
                mainForm.cmmMySql.Parameters.AddWithValue("@InterestValue", txtInterestValue.Text);
                mainForm.cmmMySql.ExecuteNonQuery();
                mainForm.cmmMySql.Parameters.Clear();

                //Reflect the update in the Grid
                mainForm.ReflectClientUpdateInGrid(cboInterestOver.Text, txtInterestValue.Text);
            }
            catch (Exception ex)
            {
                mainForm.cmmMySql.Parameters.Clear();
                retVal = ex.Message;
            }

            return retVal;
        }
        #endregion

        #region Form Events
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// Hides the panel before saving, and saves only when the client details page is showing;
        /// the result is reported through mainForm's notification or message box.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Hide();
            if (tabFlyOut.SelectedTab == pFlyoutClientDetails)
            {
                string rslt = SaveSelClient();
                if (rslt.Length == 0) mainForm.ShowNotification("Interest details updated", string.Empty, frmMain.NotificationColor.Green);
                else mainForm.ShowMessage("Problem saving Interest details", "The following problem was encountered:\n" + rslt, "&OK", string.Empty, true, false, false, frmMain.MessageColor.Red);
            }
        }

        /// <summary>
        /// Handles both Activated and VisibleChanged, so showing or hiding the form starts the
        /// slide timer; when the panel is already in place, the first tick stops it.
        /// </summary>
        private void frmFlyOut_Activated(object sender, EventArgs e)
        {
            if (!t1.Enabled) t1.Start();
        }

        /// <summary>
        /// Moves the form 60 pixels left on each tick until Left is at or below mainForm.Width
        /// minus its own Width. For a 1366-pixel main form and a 480-pixel panel, the target is
        /// 886: starting at 1366, it arrives in 8 ticks and the 9th tick stops the timer. A
        /// distance that is not a multiple of 60 overshoots by up to 59 pixels.
        /// </summary>
        private void t1_Tick(object sender, EventArgs e)
        {
            if (Left > mainForm.Width - Width)
            {
                Left -= 60;
            }
            else
            {
                t1.Stop();
            }
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so these keys reach the form even while a
        /// child control has focus; F9 uses PerformClick, so it behaves exactly like OK.
        /// </summary>
        private void frmFlyOut_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    Hide();
                    break;
                case Keys.F9:
                    btnOK.PerformClick();
                    break;
                default:
                    break;
            }
        }

        private void frmFlyOut_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// The components container owns t1, so disposing it also stops and releases the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Forms Designer
        /// <summary>
        /// Designer-built layout. The tab strip uses flat buttons with a 2 by 1 item size, which
        /// leaves its headers barely visible, so pages are chosen in code. The combo box offers No
        /// Interest and 30 to 120 Days, the spellings that GetRecords and DoTransaction compare
        /// against. The timer ticks every 10 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFlyOut));
            this.tabFlyOut = new System.Windows.Forms.TabControl();
            this.pFlyoutClientDetails = new System.Windows.Forms.TabPage();
            this.tlpFlyOutClientDetails = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtInterestValue = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cboInterestOver = new System.Windows.Forms.ComboBox();
            this.t1 = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.tlpFlayOut = new System.Windows.Forms.TableLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblFlyOutHeading = new System.Windows.Forms.Label();
            this.tabFlyOut.SuspendLayout();
            this.pFlyoutClientDetails.SuspendLayout();
            this.tlpFlyOutClientDetails.SuspendLayout();
            this.tlpFlayOut.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabFlyOut
            // 
            this.tabFlyOut.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabFlyOut.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabFlyOut.Controls.Add(this.pFlyoutClientDetails);
            this.tabFlyOut.ItemSize = new System.Drawing.Size(2, 1);
            this.tabFlyOut.Location = new System.Drawing.Point(-5, 104);
            this.tabFlyOut.Name = "tabFlyOut";
            this.tabFlyOut.SelectedIndex = 0;
            this.tabFlyOut.Size = new System.Drawing.Size(493, 504);
            this.tabFlyOut.TabIndex = 0;
            // 
            // pFlyoutClientDetails
            // 
            this.pFlyoutClientDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(65)))), ((int)(((byte)(81)))));
            this.pFlyoutClientDetails.Controls.Add(this.tlpFlyOutClientDetails);
            this.pFlyoutClientDetails.Location = new System.Drawing.Point(4, 5);
            this.pFlyoutClientDetails.Name = "pFlyoutClientDetails";
            this.pFlyoutClientDetails.Size = new System.Drawing.Size(485, 495);
            this.pFlyoutClientDetails.TabIndex = 7;
            this.pFlyoutClientDetails.Text = "Todo";
            // 
            // tlpFlyOutClientDetails
            // 
            this.tlpFlyOutClientDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpFlyOutClientDetails.AutoSize = true;
            this.tlpFlyOutClientDetails.ColumnCount = 3;
            this.tlpFlyOutClientDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpFlyOutClientDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpFlyOutClientDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpFlyOutClientDetails.Controls.Add(this.label2, 0, 1);
            this.tlpFlyOutClientDetails.Controls.Add(this.txtInterestValue, 1, 2);
            this.tlpFlyOutClientDetails.Controls.Add(this.label3, 0, 2);
            this.tlpFlyOutClientDetails.Controls.Add(this.label4, 2, 2);
            this.tlpFlyOutClientDetails.Controls.Add(this.cboInterestOver, 1, 1);
            this.tlpFlyOutClientDetails.Location = new System.Drawing.Point(0, 0);
            this.tlpFlyOutClientDetails.Name = "tlpFlyOutClientDetails";
            this.tlpFlyOutClientDetails.RowCount = 4;
            this.tlpFlyOutClientDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tlpFlyOutClientDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutClientDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlyOutClientDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFlyOutClientDetails.Size = new System.Drawing.Size(480, 464);
            this.tlpFlyOutClientDetails.TabIndex = 1;
            //
            //label2
            //
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(58, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 20);
            this.label2.TabIndex = 11;
            this.label2.Text = "Interest Over:";
            //
            //txtInterestValue
            //
            this.txtInterestValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtInterestValue.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.txtInterestValue.Location = new System.Drawing.Point(160, 66);
            this.txtInterestValue.Name = "txtInterestValue";
            this.txtInterestValue.Size = new System.Drawing.Size(68, 27);
            this.txtInterestValue.TabIndex = 12;
            this.txtInterestValue.Text = "0";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(105, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 20);
            this.label3.TabIndex = 13;
            this.label3.Text = "Value:";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(325, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 20);
            this.label4.TabIndex = 14;
            this.label4.Text = "% per month";
            // 
            // cboInterestOver
            // 
            this.cboInterestOver.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboInterestOver.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInterestOver.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboInterestOver.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.cboInterestOver.FormattingEnabled = true;
            this.cboInterestOver.Items.AddRange(new object[] {
            "No Interest",
            "30 Days",
            "60 Days",
            "90 Days",
            "120 Days"});
            this.cboInterestOver.Location = new System.Drawing.Point(160, 32);
            this.cboInterestOver.Name = "cboInterestOver";
            this.cboInterestOver.Size = new System.Drawing.Size(159, 28);
            this.cboInterestOver.TabIndex = 15;
            // 
            // t1
            // 
            this.t1.Interval = 10;
            this.t1.Tick += new System.EventHandler(this.t1_Tick);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(65)))), ((int)(((byte)(81)))));
            this.label1.Location = new System.Drawing.Point(-8, 101);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(496, 8);
            this.label1.TabIndex = 3;
            // 
            // tlpFlayOut
            // 
            this.tlpFlayOut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpFlayOut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(65)))), ((int)(((byte)(81)))));
            this.tlpFlayOut.ColumnCount = 3;
            this.tlpFlayOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpFlayOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFlayOut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpFlayOut.Controls.Add(this.btnOK, 2, 0);
            this.tlpFlayOut.Controls.Add(this.lblFlyOutHeading, 1, 0);
            this.tlpFlayOut.Location = new System.Drawing.Point(0, 0);
            this.tlpFlayOut.Name = "tlpFlayOut";
            this.tlpFlayOut.RowCount = 1;
            this.tlpFlayOut.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFlayOut.Size = new System.Drawing.Size(480, 100);
            this.tlpFlayOut.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOK.AutoSize = true;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(135)))));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOK.Location = new System.Drawing.Point(405, 7);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(60, 85);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblFlyOutHeading
            // 
            this.lblFlyOutHeading.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFlyOutHeading.AutoSize = true;
            this.lblFlyOutHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(65)))), ((int)(((byte)(81)))));
            this.lblFlyOutHeading.Font = new System.Drawing.Font("Segoe UI Light", 20F);
            this.lblFlyOutHeading.ForeColor = System.Drawing.Color.White;
            this.lblFlyOutHeading.Location = new System.Drawing.Point(43, 0);
            this.lblFlyOutHeading.Name = "lblFlyOutHeading";
            this.lblFlyOutHeading.Size = new System.Drawing.Size(356, 100);
            this.lblFlyOutHeading.TabIndex = 6;
            this.lblFlyOutHeading.Text = "Header";
            this.lblFlyOutHeading.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmFlyOut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(65)))), ((int)(((byte)(81)))));
            this.ClientSize = new System.Drawing.Size(480, 601);
            this.Controls.Add(this.tlpFlayOut);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tabFlyOut);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmFlyOut";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "frmFlyOut";
            this.Activated += new System.EventHandler(this.frmFlyOut_Activated);
            this.VisibleChanged += new System.EventHandler(this.frmFlyOut_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFlyOut_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmFlyOut_KeyDown);
            this.tabFlyOut.ResumeLayout(false);
            this.pFlyoutClientDetails.ResumeLayout(false);
            this.pFlyoutClientDetails.PerformLayout();
            this.tlpFlyOutClientDetails.ResumeLayout(false);
            this.tlpFlyOutClientDetails.PerformLayout();
            this.tlpFlayOut.ResumeLayout(false);
            this.tlpFlayOut.PerformLayout();
            this.ResumeLayout(false);
        }	
        #endregion
    }
}
