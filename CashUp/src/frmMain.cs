/*
 * Holds the cash-up screen's logic. It fills a popup with the company's users and loads the day's
 * receipts, grouped by payment method, into a summary grid. It keeps running totals in labels
 * while the operator types counted cash, card, addition and deduction amounts, and it saves a grid
 * of cheques. Each Leave handler recomputes its own section total and then refreshes the
 * calculated and difference labels. The calculated total is the receipt total held in
 * totalFromData plus cards plus additions minus deductions, and the difference is counted cash
 * minus calculated. The MySQL command cmmMySql and reader drMySql are shared, so each query clears
 * the parameters before adding its own and closes the reader before the next command runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Program
{
    public partial class frmMain : Form
    {
        // FUNCTIONS AND VARIABLES
        public const string programName = "CashUp";

        public frmFlyOut Rightflyout;

        /// <summary>
        /// Win32 imports from User32 that bring a window to the foreground and set its show state
        /// by window handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [System.Runtime.InteropServices.DllImport("User32")]
        private static extern bool ShowWindow(IntPtr hWnd, Int32 nCmdShow);

        /// <summary>
        /// Reader shared by the query handlers below. It must be closed before cmmMySql executes
        /// again, because a MySQL connection allows only one open data reader at a time.
        /// </summary>
        public MySql.Data.MySqlClient.MySqlDataReader drMySql;

        private System.Windows.Forms.Timer tNotifyWait;

        private System.Windows.Forms.Timer tNotifyHide;

        private System.Windows.Forms.TabControl tabMain;

        private System.Windows.Forms.TabPage pMain;

        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.TableLayoutPanel tlpMain;

        private System.Windows.Forms.TabPage pWelcome;

        private System.Windows.Forms.TableLayoutPanel tlpWelcome;

        private System.Windows.Forms.Label lblWelcome;

        private System.Windows.Forms.Label lblWelcomeMsg;

        private System.Windows.Forms.TableLayoutPanel tlpMenu;

        private System.Windows.Forms.Button btnTools;

        public System.Windows.Forms.Button btnNext;

        private System.Windows.Forms.Label lblDivider2;

        private System.Windows.Forms.Label lblDivider1;

        private System.Windows.Forms.Button btnPrev;

        private System.Windows.Forms.Button btnEdit;

        private System.Windows.Forms.Button btnRemove;

        private System.Windows.Forms.Button btnAdd;

        private System.Windows.Forms.Button btnMinimize;

        private System.Windows.Forms.ToolTip tt1;

        public System.Windows.Forms.Label lblMenuTitle;

        public System.Windows.Forms.TabPage pTransChoose;

        private System.Windows.Forms.TableLayoutPanel tlpTransChoose;

        private System.Windows.Forms.FlowLayoutPanel flpMain;

        public System.Windows.Forms.TabPage pCashUp;

        public System.Windows.Forms.TabPage pDeposit;

        public System.Windows.Forms.TabPage pSearch;

        private System.Windows.Forms.TableLayoutPanel tlpCashUp;

        private System.Windows.Forms.TableLayoutPanel tlpCashUpSummary;

        private System.Windows.Forms.Label label2;

        public System.Windows.Forms.Button btnCashUp_User;

        private System.Windows.Forms.Label label3;

        private System.Windows.Forms.DateTimePicker dtpCashUpDate;

        public System.Windows.Forms.Button btnGetCashUpData;

        public System.Windows.Forms.DataGridView grdCashUpSummary;

        private System.Windows.Forms.Label lblCashUpTotCalculated;

        private System.Windows.Forms.Label lblCashUpTotCounted;

        private System.Windows.Forms.Label lblCashUpTotDifference;

        private System.Windows.Forms.Label label4;

        private System.Windows.Forms.Label label5;

        private System.Windows.Forms.Label label6;

        private System.Windows.Forms.TableLayoutPanel tlpCashUpDetails;

        private System.Windows.Forms.TableLayoutPanel tlpCashUpCash;

        private System.Windows.Forms.Label label10;

        private System.Windows.Forms.Label lblCashUp_CashVal1;

        private System.Windows.Forms.Label lblCashUp_CashVal2;

        private System.Windows.Forms.Label lblCashUp_CashVal3;

        private System.Windows.Forms.Label lblCashUp_CashVal4;

        private System.Windows.Forms.Label lblCashUp_CashVal5;

        private System.Windows.Forms.Label lblCashUp_CashCoins;

        private System.Windows.Forms.Label label17;

        /// <summary>
        /// Counted-cash boxes. CalcCashUp_TotCash adds these five boxes, the coins box and the two
        /// 'other' boxes, so each must hold numeric text.
        /// </summary>
        private System.Windows.Forms.TextBox txtCashUp_CashVal1;

        private System.Windows.Forms.TextBox txtCashUp_CashVal2;

        private System.Windows.Forms.TextBox txtCashUp_CashVal3;

        private System.Windows.Forms.TextBox txtCashUp_CashVal4;

        private System.Windows.Forms.TextBox txtCashUp_CashVal5;

        private System.Windows.Forms.TextBox txtCashUp_CashCoins;

        private System.Windows.Forms.Label lblCashUp_TotCash;

        private System.Windows.Forms.TableLayoutPanel tlpCashUpCard;

        private System.Windows.Forms.Label label28;

        private System.Windows.Forms.Label lblCashUp_CardSales;

        private System.Windows.Forms.Label lblCashUp_CardPayments;

        private System.Windows.Forms.Label lblCashUp_CardRefunds;

        private System.Windows.Forms.Label label19;

        private System.Windows.Forms.Label lblCashUp_CardOther;

        /// <summary>
        /// Card amount boxes. CalcCashUp_TotCards scales each one by its own multiplier before
        /// adding it.
        /// </summary>
        private System.Windows.Forms.TextBox txtCashUp_CardSales;

        private System.Windows.Forms.Label lblCashUp_TotCards;

        private System.Windows.Forms.TextBox txtCashUp_CardPayments;

        private System.Windows.Forms.TextBox txtCashUp_CardRefunds;

        private System.Windows.Forms.TextBox txtCashUp_CardOther;

        /// <summary>
        /// Toggle buttons whose text flips between + and - on each click. btnCashUp_Card_Click
        /// saves and reloads the app configuration after each flip.
        /// </summary>
        public System.Windows.Forms.Button btnCashUp_CardsSales;

        public System.Windows.Forms.Button btnCashUp_CardsPayments;

        public System.Windows.Forms.Button btnCashUp_CardsRefunds;

        public System.Windows.Forms.Button btnCashUp_CardsOther;

        private System.Windows.Forms.TableLayoutPanel tlpCashUpAdditions;

        private System.Windows.Forms.TableLayoutPanel tlpCashUpDeductions;

        private System.Windows.Forms.Label label27;

        private System.Windows.Forms.TextBox txtCashUp_DeductionsVal1;

        private System.Windows.Forms.TextBox txtCashUp_DeductionsVal2;

        private System.Windows.Forms.TextBox txtCashUp_DeductionsReason1;

        private System.Windows.Forms.TextBox txtCashUp_DeductionsReason2;

        private System.Windows.Forms.Label lblCashUp_TotDeductions;

        private System.Windows.Forms.Label label31;

        private System.Windows.Forms.Label label24;

        private System.Windows.Forms.TextBox txtCashUp_AdditionsVal1;

        private System.Windows.Forms.TextBox txtCashUp_AdditionsVal2;

        private System.Windows.Forms.TextBox txtCashUp_AdditionsReason1;

        private System.Windows.Forms.TextBox txtCashUp_AdditionsReason2;

        private System.Windows.Forms.Label lblCashUp_TotAdditions;

        private System.Windows.Forms.Label label25;

        private System.Windows.Forms.TextBox txtCashUp_DeductionsReason3;

        private System.Windows.Forms.TextBox txtCashUp_DeductionsReason4;

        private System.Windows.Forms.TextBox txtCashUp_DeductionsReason5;

        private System.Windows.Forms.TextBox txtCashUp_DeductionsVal3;

        private System.Windows.Forms.TextBox txtCashUp_DeductionsVal4;

        private System.Windows.Forms.TextBox txtCashUp_DeductionsVal5;

        private System.Windows.Forms.Label lblCashUp_CashOther1;

        private System.Windows.Forms.Label lblCashUp_CashOther2;

        private System.Windows.Forms.TextBox txtCashUp_CashOther1;

        private System.Windows.Forms.TextBox txtCashUp_CashOther2;

        private System.Windows.Forms.TextBox txtCashUp_AdditionsReason4;

        private System.Windows.Forms.TextBox txtCashUp_AdditionsReason5;

        private System.Windows.Forms.TextBox txtCashUp_AdditionsVal4;

        private System.Windows.Forms.TextBox txtCashUp_AdditionsVal5;

        private System.Windows.Forms.TextBox txtCashUp_AdditionsVal3;

        private System.Windows.Forms.TextBox txtCashUp_AdditionsReason3;

        /// <summary>
        /// Floating editor reused to rename whichever cash label was clicked.
        /// lblCashUp_CashLabel_Click positions it, and Return or loss of focus writes the text back
        /// and hides it.
        /// </summary>
        private System.Windows.Forms.TextBox txtCashUp_CashConf;

        private System.Windows.Forms.TextBox txtCashUp_Note;

        private System.Windows.Forms.Label label7;

        private System.Windows.Forms.TableLayoutPanel tlpDeposit;

        private System.Windows.Forms.TableLayoutPanel tlpDeposit2;

        private System.Windows.Forms.Label lblDepositVal1;

        private System.Windows.Forms.Label lblDepositVal2;

        private System.Windows.Forms.Label lblDepositVal3;

        private System.Windows.Forms.Label lblDepositVal4;

        private System.Windows.Forms.Label lblDepositVal5;

        private System.Windows.Forms.Label lblDepositVal6;

        private System.Windows.Forms.Label label15;

        private System.Windows.Forms.TextBox txtDepositVal1;

        private System.Windows.Forms.TextBox txtDepositVal2;

        private System.Windows.Forms.TextBox txtDepositVal3;

        private System.Windows.Forms.TextBox txtDepositVal4;

        private System.Windows.Forms.TextBox txtDepositVal5;

        private System.Windows.Forms.TextBox txtDepositVal6;

        private System.Windows.Forms.Label lblTotalDeposit;

        private System.Windows.Forms.Label label18;

        private System.Windows.Forms.Label lblDepositVal7;

        private System.Windows.Forms.Label lblDepositVal8;

        private System.Windows.Forms.TextBox txtDepositVal7;

        private System.Windows.Forms.TextBox txtDepositVal8;

        private System.Windows.Forms.TextBox txtDepositVal9;

        private System.Windows.Forms.Label lblDepositVal9;

        private System.Windows.Forms.TableLayoutPanel tlpDeposit1;

        private System.Windows.Forms.Label label9;

        private System.Windows.Forms.Label label8;

        private System.Windows.Forms.DateTimePicker dtpDeposit_CashupDate;

        private System.Windows.Forms.DateTimePicker dtpDeposit_DepositDate;

        private System.Windows.Forms.TextBox txtDepositNote;

        private System.Windows.Forms.Label label11;

        private System.Windows.Forms.TableLayoutPanel tlpTransSearch;

        public System.Windows.Forms.DataGridView grdTransSearch;

        private System.Windows.Forms.Label lblTransSearch;

        private MyControls.DelayTextBox txtTransSearch;

        private System.Windows.Forms.DataGridViewTextBoxColumn cTransDate;

        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchDate;

        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchUser;

        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchTotCalculated;

        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchTotCounted;

        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchTotDiff;

        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchCompanyID;

        private System.Windows.Forms.DataGridViewTextBoxColumn cTransSearchTransID;

        /// <summary>
        /// Summary grid columns: the payment method and its summed total. btnGetCashUpData_Click
        /// adds up the second column to get totalFromData.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn cCashUpSummary_GroupName;

        private System.Windows.Forms.DataGridViewTextBoxColumn cCashUpSummary_GroupValue;

        public System.Windows.Forms.TabPage pCheques;

        private System.Windows.Forms.TableLayoutPanel tlpCheques;

        public System.Windows.Forms.DataGridView grdCheques;

        private System.Windows.Forms.Label label12;

        private System.Windows.Forms.DateTimePicker dtpCheques_CashUpDate;

        /// <summary>
        /// Cheque grid columns. SaveCheques reads every one of them for each row, but only rows
        /// with a non-empty cheque number are saved.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn cCheques_Date;

        private System.Windows.Forms.DataGridViewTextBoxColumn cCheques_ChequeNo;

        private System.Windows.Forms.DataGridViewTextBoxColumn cCheques_To;

        private System.Windows.Forms.DataGridViewTextBoxColumn cCheques_Amount;

        private System.Windows.Forms.DataGridViewTextBoxColumn cCheques_VAT;

        private System.Windows.Forms.DataGridViewTextBoxColumn cCheques_Total;

        private System.Windows.Forms.DataGridViewTextBoxColumn cCheques_Description;

        private void grdCheques_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        private void grdCheques_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Removes the current cheque row and puts the cursor back on the new-row line. The Count
        /// &gt; 1 check stops it from acting when the grid holds only the placeholder row that lets
        /// users add entries.
        /// </summary>
        private void RemoveSelectedChequeItem()
        {
            if (grdCheques.Rows.Count > 1)
            {
                // The placeholder row cannot be removed, so when it is current the row just above
                // it goes instead. For example, with data rows 0 and 1 and the placeholder at 2,
                // row 1 is removed.
                if (grdCheques.CurrentRow.Index == grdCheques.NewRowIndex)
                    grdCheques.Rows.RemoveAt(grdCheques.CurrentRow.Index - 1);
                else
                    grdCheques.Rows.Remove(grdCheques.CurrentRow);
                // Focus goes to the first cell of the new-row line so the next cheque can be typed
                // straight away.
                grdCheques.CurrentCell = grdCheques[0, grdCheques.NewRowIndex];
            }
        }

        /// <summary>
        /// Empties the cheque grid and resets its cash-up date to the current date and time.
        /// </summary>
        private void ClearCheques()
        {
            grdCheques.Rows.Clear();
            dtpCheques_CashUpDate.Value = DateTime.Now;
        }

        /// <summary>
        /// Writes each cheque row with a cheque number to cashup_addin_cheques. When NewCheques is
        /// true each row is inserted and LastInsertID gets the ID of the last row inserted.
        /// Otherwise each row updates the record with ID RelatedID for this company and
        /// LastInsertID is 0. On any exception ErrorMsg gets the message and LastInsertID is 0. On
        /// success ErrorMsg is empty.
        /// </summary>
        private void SaveCheques(bool NewCheques, out string ErrorMsg, out int LastInsertID, string RelatedID = "0")
        {
            try
            {
                StringBuilder strValList = new StringBuilder();
                int insertID = 0;
                foreach (DataGridViewRow r in grdCheques.Rows)
                {
                    // Skips rows whose cheque number cell is empty, which includes the placeholder
                    // row. EditedFormattedValue also picks up a value still being typed in a cell.
                    if (grdCheques[cCheques_ChequeNo.Index, r.Index].EditedFormattedValue.ToString().Length > 0)
                    {
                        // The SET clause and the parameter list are rebuilt for every row, because
                        // the same command object is reused for each statement.
                        strValList.Clear();
                        cmmMySql.Parameters.Clear();
                        // CompanyID goes into the SQL text directly, while every other value goes
                        // in as a named parameter.
                        strValList.AppendFormat("CompanyID = {0}, ", companyID);
                        strValList.Append("CashUpDate = @CashUpDate, ");
                        // The cash-up date is sent in yyyy-MM-dd HH:mm:ss form, the text form
                        // MySQL accepts for DATETIME values.
                        cmmMySql.Parameters.AddWithValue("@CashUpDate", dtpCheques_CashUpDate.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                        strValList.Append("ChequeDate = @ChequeDate, ");
                        cmmMySql.Parameters.AddWithValue("@ChequeDate", grdCheques[cCheques_Date.Index, r.Index].EditedFormattedValue.ToString());
                        strValList.Append("ChequeNo = @ChequeNo, ");
                        cmmMySql.Parameters.AddWithValue("@ChequeNo", grdCheques[cCheques_ChequeNo.Index, r.Index].EditedFormattedValue.ToString());
                        strValList.Append("Name = @Name, ");
                        cmmMySql.Parameters.AddWithValue("@Name", grdCheques[cCheques_To.Index, r.Index].EditedFormattedValue.ToString());
                        strValList.Append("Amount = @Amount, ");
                        cmmMySql.Parameters.AddWithValue("@Amount", grdCheques[cCheques_Amount.Index, r.Index].EditedFormattedValue.ToString());
                        strValList.Append("VAT = @VAT, ");
                        cmmMySql.Parameters.AddWithValue("@VAT", grdCheques[cCheques_VAT.Index, r.Index].EditedFormattedValue.ToString());
                        strValList.Append("Total = @Total, ");
                        cmmMySql.Parameters.AddWithValue("@Total", grdCheques[cCheques_Total.Index, r.Index].EditedFormattedValue.ToString());
                        // The last field has no trailing comma, so the clause is valid after SET
                        // in both the INSERT and the UPDATE below.
                        strValList.Append("Description = @Description");
                        cmmMySql.Parameters.AddWithValue("@Description", grdCheques[cCheques_Description.Index, r.Index].EditedFormattedValue.ToString());
                        if (NewCheques)
                        {
                            // Uses MySQL's INSERT ... SET form, so the same column = value list
                            // serves both branches.
                            cmmMySql.CommandText = string.Format("INSERT INTO cashup_addin_cheques SET {0};", strValList.ToString());
                            cmmMySql.ExecuteNonQuery();
                            // LAST_INSERT_ID is kept per connection, so it returns the ID
                            // generated by the insert just run. insertID is overwritten on each
                            // row, so only the last row's ID survives.
                            cmmMySql.CommandText = "SELECT LAST_INSERT_ID();";
                            insertID = Convert.ToInt32(cmmMySql.ExecuteScalar());
                        }
                        else
                        {
                            StringBuilder strSQL = new StringBuilder();
                            strSQL.AppendFormat("UPDATE cashup_addin_cheques SET {0} WHERE CompanyID = {1} AND ID = @RelatedID;", strValList.ToString(), companyID);
                            // Added after the shared parameters so the WHERE clause can match the
                            // record. It defaults to "0" when the caller gives no ID.
                            cmmMySql.Parameters.AddWithValue("@RelatedID", RelatedID);
                            cmmMySql.CommandText = strSQL.ToString();
                            cmmMySql.ExecuteNonQuery();
                            insertID = 0;
                        }
                    }
                }
                // Reached only when every row was written without an exception.
                LastInsertID = insertID;
                ErrorMsg = string.Empty;
            }
            catch (Exception e)
            {
                // Both out parameters are assigned on this path too, as C# requires before the
                // method returns.
                ErrorMsg = e.Message;
                LastInsertID = 0;
            }
        }

        /// <summary>
        /// Fills the popup with an 'All' entry first and then one entry per user of this company,
        /// skipping users named 'not in use'. It then shows the popup over the user button at the
        /// button's width. The two leading spaces pad the popup text, which is why
        /// btnGetCashUpData_Click trims the start before comparing with "all".
        /// </summary>
        private void btnCashUp_User_Click(object sender, EventArgs e)
        {
            // Add 'All' option to the top of the list:
            AddPopupButton("  All", string.Empty, btnCashUp_User.Width, false, true);

            cmmMySql.CommandText = string.Format(
                "SELECT UserName FROM `Users` WHERE CompanyID = {0} AND UserName <> 'not in use' ",
                companyID);
            // The reader has to be closed (below) before ShowPopup or any other handler runs
            // another command.
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                while (drMySql.Read())
                {
                    AddPopupButton("  " + drMySql.GetString("UserName"), string.Empty, btnCashUp_User.Width, false, true);
                }
            }
            drMySql.Close();

            ShowPopup(btnCashUp_User, menuLocation.OverCaller, colorScheme.MainForm, menuOffset.Left, menuWidth.CallerWidth);
        }

        /// <summary>
        /// Works in three steps. First, in add mode, it looks for an existing cashup_addin record
        /// for the chosen date, and for the chosen user unless 'All' is selected, and stops with a
        /// message if one is found. Second, it totals the day's receipts by payment method into the
        /// summary grid. Third, it stores the grid's sum in totalFromData and refreshes the
        /// calculated and difference labels.
        /// </summary>
        private void btnGetCashUpData_Click(object sender, EventArgs e)
        {
            string strUserFilter = string.Empty;
            
            // Check if transaction already exists if in add mode:
            if (string.Compare(btnCashUp_User.Text.TrimStart(), "all", true) != 0)
                strUserFilter = " AND `User` = @User";

            // IFNULL(MAX(ID), 0) gives 0 when nothing matches, so any non-zero result means a
            // record exists. DATE_FORMAT drops the time part so any record on the chosen day
            // matches.
            cmmMySql.CommandText = string.Format("SELECT IFNULL(MAX(ID), 0) FROM cashup_addin " +
                "WHERE CompanyID = {0} AND DATE_FORMAT(`CashUpDataDate`,'%Y-%m-%d') = '{2}'{3}",
                companyID, btnCashUp_User.Text, dtpCashUpDate.Value.ToString("yyyy-MM-dd"), strUserFilter);
            cmmMySql.Parameters.Clear();
            cmmMySql.Parameters.AddWithValue("@User", btnCashUp_User.Text);
            // Only add mode is blocked. In other modes an existing record does not stop the data
            // from loading again.
            if (Convert.ToInt32(cmmMySql.ExecuteScalar()) != 0 & CurrTransState == transState.add)
            {
                ShowMessage("Cashup found", "This user has already been cashed up",
                    "&OK", string.Empty, true, false, false, MessageColor.Blue);
            }
            else
            {
                // Clearing first keeps repeated clicks from stacking a second copy of the rows.
                grdCashUpSummary.Rows.Clear();

                strUserFilter = string.Empty;
                // This filter follows FROM cashup directly, so it starts with WHERE. The filter in
                // the check above is joined to an existing WHERE with AND.
                if (string.Compare(btnCashUp_User.Text.TrimStart(), "all", true) != 0)
                    strUserFilter = "WHERE `User` = @User ";

                // One batch of statements: drop any old temporary table, create it again, copy the
                // company's receipts for the day into it with SalesRep stored as User, then group
                // by payment method. A temporary table is seen only by its own connection, and
                // dropping it first means each run starts empty. Only the final SELECT returns
                // rows to the reader.
                cmmMySql.CommandText = string.Format("DROP TEMPORARY TABLE IF EXISTS cashup; " +
                    @"
                CREATE TEMPORARY TABLE cashup (
                PaymentMethod VARCHAR(45) NOT NULL,
                Total DECIMAL(10,2) NOT NULL DEFAULT 0.00,
                `User` VARCHAR(45) NOT NULL);
                INSERT INTO cashup (PaymentMethod, Total, `User`)
                SELECT PaymentMethod, AmountPaid, SalesRep FROM receipts 
                WHERE CompanyID = {0} AND DATE_FORMAT(`Date`,'%Y-%m-%d') = '{1}';                    
                SELECT PaymentMethod, SUM(Total) AS Total FROM cashup {2}
                GROUP BY PaymentMethod",
                    companyID, dtpCashUpDate.Value.ToString("yyyy-MM-dd"), strUserFilter);
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@User", btnCashUp_User.Text);

                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    while (drMySql.Read())
                    {
                        // Each row holds the payment method and its total as text, for example
                        // "Cash" and "125.50".
                        grdCashUpSummary.Rows.Add(new object[]
                        {
                            drMySql.GetString("PaymentMethod"), drMySql.GetString("Total")
                        });
                    }
                }
                drMySql.Close();

                // Sums the value column. Empty cells are skipped, and spaces are removed before
                // conversion so text such as "1 250.00" parses as 1250.00.
                decimal totalAll = 0;
                foreach (DataGridViewRow r in grdCashUpSummary.Rows)
                {
                    if (grdCashUpSummary[cCashUpSummary_GroupValue.Index, r.Index].EditedFormattedValue.ToString().Length > 0)
                    {
                        totalAll += System.Convert.ToDecimal(grdCashUpSummary[cCashUpSummary_GroupValue.Index, r.Index].Value.ToString().Replace(" ", ""));
                    }
                }
                // totalFromData is the base figure for CalcCashUp_TotCalculated. The counted total
                // is not touched here.
                totalFromData = totalAll;
                lblCashUpTotCalculated.Text = FormatToDecimal(CalcCashUp_TotCalculated().ToString(), 2, true);
                lblCashUpTotDifference.Text = FormatToDecimal(CalcCashUp_TotDifference().ToString(), 2, true);
            }
        }

        /// <summary>
        /// Flips the clicked card button between + and -, then saves the app configuration and
        /// loads it again at once.
        /// </summary>
        private void btnCashUp_Card_Click(object sender, EventArgs e)
        {
            if (((Button)sender).Text == "+")
                ((Button)sender).Text = "-";
            else
                ((Button)sender).Text = "+";
            SaveAppConfig();
            LoadAppConfig();
        }

        /// <summary>
        /// Opens the floating editor just above the clicked cash label so its caption can be
        /// changed. lblCaller remembers the label so the commit handlers know where to write.
        /// </summary>
        private void lblCashUp_CashLabel_Click(object sender, EventArgs e)
        {
            lblCaller = (Label)sender;
            Point editorPoint = lblCaller.Parent.PointToScreen(lblCaller.Location);
            // Raises the editor by the menu bar height, its own height and 3 pixels. For example,
            // with the label at screen Y 300, a 40-pixel menu and a 20-pixel editor, the editor is
            // placed at Y 237.
            editorPoint.Y = editorPoint.Y - tlpMenu.Height - txtCashUp_CashConf.Height - 3;
            txtCashUp_CashConf.Location = editorPoint;
            txtCashUp_CashConf.Text = lblCaller.Text;
            txtCashUp_CashConf.Visible = true;
            txtCashUp_CashConf.Select();
            txtCashUp_CashConf.BringToFront();
        }

        /// <summary>
        /// Return commits the edited caption to the remembered label, hides the editor and saves
        /// the configuration. Other keys are left to the text box.
        /// </summary>
        private void txtCashUp_CashConf_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (lblCaller != null)
                {
                    lblCaller.Text = txtCashUp_CashConf.Text;
                }
                txtCashUp_CashConf.Visible = false;
                SaveAppConfig();
            }
        }

        /// <summary>
        /// Leaving the editor also commits, so clicking elsewhere keeps the typed caption instead
        /// of dropping it.
        /// </summary>
        private void txtCashUp_CashConf_Leave(object sender, EventArgs e)
        {
            if (lblCaller != null)
            {
                lblCaller.Text = txtCashUp_CashConf.Text;
            }
            txtCashUp_CashConf.Visible = false;
            SaveAppConfig();
        }

        /// <summary>
        /// Reads the cash total back from its label with spaces removed, so it is only current
        /// after lblCashUp_TotCash has been refreshed.
        /// </summary>
        private decimal CalcCashUp_TotCounted()
        {
            return System.Convert.ToDecimal(lblCashUp_TotCash.Text.Replace(" ", ""));
        }

        /// <summary>
        /// For example, 1000.00 of receipts, 200.00 of cards after multipliers, 50.00 of additions
        /// and 30.00 of deductions give 1220.00.
        /// </summary>
        private decimal CalcCashUp_TotCalculated()
        {
            return totalFromData + CalcCashUp_TotCards() + CalcCashUp_TotAdditions() - CalcCashUp_TotDeductions();
        }

        /// <summary>
        /// Counted minus calculated: 1215.00 counted against 1220.00 calculated gives -5.00.
        /// </summary>
        private decimal CalcCashUp_TotDifference()
        {
            return CalcCashUp_TotCounted() - CalcCashUp_TotCalculated();
        }
        
        /// <summary>
        /// Puts "0" into an empty cash box so the sums do not fail to parse. Unlike the other Leave
        /// handlers it does not reformat the box itself. The cash total must be refreshed before
        /// the counted total, because the counted total is read back from that label.
        /// </summary>
        private void txtCashUp_Cash_Leave(object sender, EventArgs e)
        {
            if (((TextBox)sender).Text.Length == 0)
                ((TextBox)sender).Text = "0";

            lblCashUp_TotCash.Text = FormatToDecimal(CalcCashUp_TotCash().ToString(), 2, true);
            lblCashUpTotCounted.Text = FormatToDecimal(CalcCashUp_TotCounted().ToString(), 2, true);
            lblCashUpTotDifference.Text = FormatToDecimal(CalcCashUp_TotDifference().ToString(), 2, true);
        }

        /// <summary>
        /// Same flow for a card box: it defaults to "0", is reformatted to two decimals, and then
        /// the card, calculated and difference labels are refreshed in that order.
        /// </summary>
        private void txtCashUp_Card_Leave(object sender, EventArgs e)
        {
            if (((TextBox)sender).Text.Length == 0)
                ((TextBox)sender).Text = "0";

            ((TextBox)sender).Text = FormatToDecimal(((TextBox)sender).Text, 2, true);
            lblCashUp_TotCards.Text = FormatToDecimal(CalcCashUp_TotCards().ToString(), 2, true);
            lblCashUpTotCalculated.Text = FormatToDecimal(CalcCashUp_TotCalculated().ToString(), 2, true);
            lblCashUpTotDifference.Text = FormatToDecimal(CalcCashUp_TotDifference().ToString(), 2, true);
        }

        /// <summary>
        /// Same flow for an addition box. A change here alters the calculated total and so the
        /// difference.
        /// </summary>
        private void txtCashUp_Additions_Leave(object sender, EventArgs e)
        {
            if (((TextBox)sender).Text.Length == 0)
                ((TextBox)sender).Text = "0";

            ((TextBox)sender).Text = FormatToDecimal(((TextBox)sender).Text, 2, true);
            lblCashUp_TotAdditions.Text = FormatToDecimal(CalcCashUp_TotAdditions().ToString(), 2, true);
            lblCashUpTotCalculated.Text = FormatToDecimal(CalcCashUp_TotCalculated().ToString(), 2, true);
            lblCashUpTotDifference.Text = FormatToDecimal(CalcCashUp_TotDifference().ToString(), 2, true);
        }

        /// <summary>
        /// Same flow for a deduction box. Deductions are subtracted in CalcCashUp_TotCalculated.
        /// </summary>
        private void txtCashUp_Deductions_Leave(object sender, EventArgs e)
        {
            if (((TextBox)sender).Text.Length == 0)
                ((TextBox)sender).Text = "0";

            ((TextBox)sender).Text = FormatToDecimal(((TextBox)sender).Text, 2, true);
            lblCashUp_TotDeductions.Text = FormatToDecimal(CalcCashUp_TotDeductions().ToString(), 2, true);
            lblCashUpTotCalculated.Text = FormatToDecimal(CalcCashUp_TotCalculated().ToString(), 2, true);
            lblCashUpTotDifference.Text = FormatToDecimal(CalcCashUp_TotDifference().ToString(), 2, true);
        }

        /// <summary>
        /// Adds the eight counted-cash boxes with spaces removed. Convert.ToDecimal throws a
        /// FormatException on empty or non-numeric text, which is why the Leave handlers put "0"
        /// into empty boxes.
        /// </summary>
        private decimal CalcCashUp_TotCash()
        {
            decimal totalAll =
                  System.Convert.ToDecimal(txtCashUp_CashVal1.Text.Replace(" ", "")) +
                  System.Convert.ToDecimal(txtCashUp_CashVal2.Text.Replace(" ", "")) +
                  System.Convert.ToDecimal(txtCashUp_CashVal3.Text.Replace(" ", "")) +
                  System.Convert.ToDecimal(txtCashUp_CashVal4.Text.Replace(" ", "")) +
                  System.Convert.ToDecimal(txtCashUp_CashVal5.Text.Replace(" ", "")) +
                  System.Convert.ToDecimal(txtCashUp_CashCoins.Text.Replace(" ", "")) +
                  System.Convert.ToDecimal(txtCashUp_CashOther1.Text.Replace(" ", "")) +
                  System.Convert.ToDecimal(txtCashUp_CashOther2.Text.Replace(" ", ""));

            return totalAll;
        }

        /// <summary>
        /// Each card amount is multiplied by its own multiplier field before adding. For example,
        /// with a sales multiplier of 1 and a refunds multiplier of -1, sales of 500 and refunds of
        /// 20 give 480.
        /// </summary>
        private decimal CalcCashUp_TotCards()
        {
            decimal totalAll =
                CardsSalesMultiplier * System.Convert.ToDecimal(txtCashUp_CardSales.Text.Replace(" ", "")) +
                CardsRefundsMultiplier * System.Convert.ToDecimal(txtCashUp_CardRefunds.Text.Replace(" ", "")) +
                CardsPaymentsMultiplier * System.Convert.ToDecimal(txtCashUp_CardPayments.Text.Replace(" ", "")) +
                CardsOtherMultiplier * System.Convert.ToDecimal(txtCashUp_CardOther.Text.Replace(" ", ""));

            return totalAll;
        }

        /// <summary>
        /// Adds the five addition boxes. CalcCashUp_TotCalculated adds this result to the
        /// calculated total.
        /// </summary>
        private decimal CalcCashUp_TotAdditions()
        {
            decimal totalAll =
                  System.Convert.ToDecimal(txtCashUp_AdditionsVal1.Text.Replace(" ", "")) +
                  System.Convert.ToDecimal(txtCashUp_AdditionsVal2.Text.Replace(" ", "")) +
                  System.Convert.ToDecimal(txtCashUp_AdditionsVal3.Text.Replace(" ", "")) +
                  System.Convert.ToDecimal(txtCashUp_AdditionsVal4.Text.Replace(" ", "")) +
                  System.Convert.ToDecimal(txtCashUp_AdditionsVal5.Text.Replace(" ", ""));

            return totalAll;
        }

        /// <summary>
        /// Adds the five deduction boxes. CalcCashUp_TotCalculated subtracts this result from the
        /// calculated total.
        /// </summary>
        private decimal CalcCashUp_TotDeductions()
        {
            decimal totalAll =
                  System.Convert.ToDecimal(txtCashUp_DeductionsVal1.Text.Replace(" ", "")) +
                  System.Convert.ToDecimal(txtCashUp_DeductionsVal2.Text.Replace(" ", "")) +
                  System.Convert.ToDecimal(txtCashUp_DeductionsVal3.Text.Replace(" ", "")) +
                  System.Convert.ToDecimal(txtCashUp_DeductionsVal4.Text.Replace(" ", "")) +
                  System.Convert.ToDecimal(txtCashUp_DeductionsVal5.Text.Replace(" ", ""));

            return totalAll;
        }
        // END FUNCTIONS AND VARIABLES
    }
}
