/*
 * Runs the dashboard page of MainForm. ShowDashboard loads per-company settings and starts a
 * five-minute timer. Each timer tick runs bwDashBoard, which marshals RefreshDashBoard onto the
 * form's thread to requery sales, stock, debtor, creditor and order figures into labels. The
 * dashboard buttons open FastReport reports through ShowReport, which reads and then clears the
 * shared param1..param4 name and value fields that each click handler fills first. FormatToDecimal
 * and FormatQty turn query results into label text, and FormatQty depends on the QtyDecimalValue
 * that ShowDashboard sets. The file also holds a Windows firewall helper for the MySQL port and
 * InitializeBackup, which creates and wires the backup, restore and file-copy workers and timers.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using MySql.Data.MySqlClient;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using System.ComponentModel;
using FastReport;
using FastReport.Data;
using FastReport.Utils;
using MySql.Data;

namespace Navigator
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Must run before the first refresh: it sets StartMonth, which the financial-year filter
        /// uses, and QtyDecimalValue, which FormatQty uses, and RefreshDashBoard reads both back.
        /// </summary>
        private void ShowDashboard()
        {
            SetNavBarState(NavBarStates.Dashboard);

            // The company ID is written straight into the SQL text. A NULL or missing value
            // becomes an empty StartMonth through Convert.ToString.
            cmmMySql.CommandText = string.Format("SELECT FinYearStartMonth FROM companies WHERE ID = {0}", currentCompanyID);
            StartMonth = Convert.ToString(cmmMySql.ExecuteScalar());

            cmmMySql.CommandText = string.Format("SELECT QtyDecimalValue FROM general_config WHERE CompanyID = {0}", currentCompanyID);
            // Convert.ToInt32 turns a missing row (null) into 0, so quantities then show no
            // decimals; a NULL column value (DBNull) makes it throw instead.
            QtyDecimalValue = Convert.ToInt32(cmmMySql.ExecuteScalar());

            cmmMySql.CommandText = string.Format("SELECT QuotationDefaultName FROM sales_config WHERE CompanyID = {0}", currentCompanyID);
            // The button caption follows the company's own name for quotations, so a configured
            // name of "Quotes" gives "Outstanding Quotes".
            btnDashB_Other_OutstandingQuotations.Text = "Outstanding " + Convert.ToString(cmmMySql.ExecuteScalar());

            // Only the first call starts the timer and an immediate refresh. Later calls while the
            // timer runs just reload the settings and wait for the next tick.
            if (TimerDashBoard.Enabled == false)
            {
                // 5 × 60000 = 300000 ms, so the timer refreshes every five minutes.
                TimerDashBoard.Interval = 5 * 60000; // Duration in milliseconds
                TimerDashBoard.Enabled = true;
                // RunWorkerAsync throws InvalidOperationException while the worker is still
                // running, hence the IsBusy check.
                if (bwDashBoard.IsBusy == false)
                {
                    // Start the asynchronous operation.
                    bwDashBoard.RunWorkerAsync();
                }
            }
        }

        void TimerDashBoard_Tick(object sender, EventArgs e)
        {
            // A tick that arrives while a refresh is still running is dropped, not queued, so
            // refreshes never overlap.
            if (bwDashBoard.IsBusy == false)
            {
                bwDashBoard.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Invoke blocks this worker thread until RefreshDashBoard returns on the form's thread, so
        /// IsBusy stays true for the whole refresh and the tick handler's check sees it.
        /// </summary>
        private void BwDashBoard_DoWork(object sender, DoWorkEventArgs e)
        {
            // The refresh sets the dashboard's labels, which only the form's thread may touch.
            Invoke(new Action(RefreshDashBoard));
        }

        void BwDashBoard_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            
        }

        /// <summary>
        /// Runs on the form's thread, where bwDashBoard invokes it, and recalculates every dashboard
        /// figure in a fixed order, one query after another, on the shared command and reader. Each
        /// reader is closed before the next command runs, because the connection can hold only one
        /// open reader. If any step throws, the figures after it keep their previous values until
        /// the next refresh.
        /// </summary>
        private void RefreshDashBoard()
        {
            try
            {
                // The flag is held for the duration of the queries and cleared on both the success
                // path and the catch path.
                suspendConnectionMonitor = true;
            /* ===============================================================================
             * SALES TODAY
             * =============================================================================== */
                totExcl = 0;
                totCost = 0;
                GP = 0;

                // The comparison uses formatted date text taken from the database server's
                // CURRENT_DATE, so "today" follows the server's clock, not the client's.
                strPeriod = string.Format("WHERE CompanyID = {0} AND DATE_FORMAT(`Date`,'%Y-%m-%d') = DATE_FORMAT(CURRENT_DATE(),'%Y-%m-%d')", currentCompanyID);
                // Each aggregate SELECT without GROUP BY returns exactly one row, even when
                // nothing matches, so the UNION ALL yields four rows. Refunds and credit notes are
                // negated, so adding the rows nets returns out of sales.
                cmmMySql.CommandText = String.Format("(SELECT IFNULL(SUM(TotalExcl), 0) AS TotalExcl, IFNULL(SUM(TotalCost), 0) AS TotalCost FROM cash_sales {0})"
                                               + "UNION ALL (SELECT IFNULL(SUM(TotalExcl * -1), 0) AS TotalExcl, IFNULL(SUM(TotalCost * -1), 0) AS TotalCost FROM cash_refunds {0})"
                                               + "UNION ALL (SELECT IFNULL(SUM(TotalExcl), 0) AS TotalExcl, IFNULL(SUM(TotalCost), 0) AS TotalCost FROM credit_sales {0})"
                                               + "UNION ALL (SELECT IFNULL(SUM(TotalExcl * -1), 0) AS TotalExcl, IFNULL(SUM(TotalCost * -1), 0) AS TotalCost FROM credit_notes {0})", strPeriod);
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    while (drMySql.Read())
                    {
                        // For example, cash sales 1000, refunds 200, credit sales 500 and credit
                        // notes 100 give totExcl = 1000 − 200 + 500 − 100 = 1200. The cost column
                        // is summed the same way.
                        totExcl = totExcl + drMySql.GetDecimal(_TotalExcl);
                        totCost = totCost + drMySql.GetDecimal(_TotalCost);
                    }
                }
                drMySql.Close();
                lblDashB_Sales_TodayVal.Text = FormatToDecimal(Convert.ToString(totExcl), 2, false);
                // The GP step is skipped when net cost is zero, which leaves GP at 0 and avoids a
                // division by zero.
                if (totCost != 0)
                {
                    // p is the markup on cost, and the next line turns it into the margin on
                    // selling price. For example, totExcl 150 and totCost 100 give p = 50 and GP =
                    // 50 / 150 × 100 = 33.33, the same as (150 − 100) / 150 × 100.
                    decimal p = ((totExcl - totCost) / totCost) * 100;
                    GP = (p / (100 + p)) * 100;
                }
                lblDashB_Sales_TodayGP.Text = FormatToDecimal(Convert.ToString(GP), 2, false);
                Console.WriteLine("Sales for today - Finished");

            /* ===============================================================================
             * SALES THIS MONTH
             * =============================================================================== */
                totExcl = 0;
                totCost = 0;
                GP = 0;
                // This is the same four-table net sum as today's, matched on year and month only.
                strPeriod = string.Format("WHERE CompanyID = {0} AND DATE_FORMAT(`Date`,'%Y-%m') = DATE_FORMAT(CURRENT_DATE(),'%Y-%m')", currentCompanyID);
                cmmMySql.CommandText = String.Format("(SELECT IFNULL(SUM(TotalExcl), 0) AS TotalExcl, IFNULL(SUM(TotalCost), 0) AS TotalCost FROM cash_sales {0})"
                                               + "UNION ALL (SELECT IFNULL(SUM(TotalExcl * -1), 0) AS TotalExcl, IFNULL(SUM(TotalCost * -1), 0) AS TotalCost FROM cash_refunds {0})"
                                               + "UNION ALL (SELECT IFNULL(SUM(TotalExcl), 0) AS TotalExcl, IFNULL(SUM(TotalCost), 0) AS TotalCost FROM credit_sales {0})"
                                               + "UNION ALL (SELECT IFNULL(SUM(TotalExcl * -1), 0) AS TotalExcl, IFNULL(SUM(TotalCost * -1), 0) AS TotalCost FROM credit_notes {0})", strPeriod);
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    while (drMySql.Read())
                    {
                        totExcl = totExcl + drMySql.GetDecimal(_TotalExcl);
                        totCost = totCost + drMySql.GetDecimal(_TotalCost);
                    }
                }
                drMySql.Close();
                lblDashB_Sales_MonthVal.Text = FormatToDecimal(Convert.ToString(totExcl), 2, false);
                if (totCost != 0)
                {
                    decimal p = ((totExcl - totCost) / totCost) * 100;
                    GP = (p / (100 + p)) * 100;
                }
                lblDashB_Sales_MonthGP.Text = FormatToDecimal(Convert.ToString(GP), 2, false);
                Console.WriteLine("Sales for this month - Finished");


            /* ===============================================================================
             * SALES FOR THIS FINANCIAL YEAR
             * =============================================================================== */
                totExcl = 0;
                totCost = 0;
                GP = 0;
                // The range covers twelve months starting at the company's start month in
                // currYear. The lower bound is currYear followed by StartMonth, and the upper
                // bound adds 11 months to that month's first day. For example, StartMonth "03"
                // spans March of currYear through February of the next year. StartMonth needs two
                // digits for the concatenated text to read as a YYYYMMDD date.
                strPeriod = string.Format("WHERE CompanyID = {0} AND DATE_FORMAT(`Date`, '%Y%m') " +
                                          "BETWEEN CONCAT('{1}', '{2}') AND DATE_FORMAT(DATE_ADD(CONCAT('{1}', '{2}', '01'), INTERVAL 11 MONTH), '%Y%m')", currentCompanyID, currYear, StartMonth);
                cmmMySql.CommandText = String.Format("(SELECT IFNULL(SUM(TotalExcl), 0) AS TotalExcl, IFNULL(SUM(TotalCost), 0) AS TotalCost FROM cash_sales {0})"
                                           + "UNION ALL (SELECT IFNULL(SUM(TotalExcl * -1), 0) AS TotalExcl, IFNULL(SUM(TotalCost * -1), 0) AS TotalCost FROM cash_refunds {0})"
                                           + "UNION ALL (SELECT IFNULL(SUM(TotalExcl), 0) AS TotalExcl, IFNULL(SUM(TotalCost), 0) AS TotalCost FROM credit_sales {0})"
                                           + "UNION ALL (SELECT IFNULL(SUM(TotalExcl * -1), 0) AS TotalExcl, IFNULL(SUM(TotalCost * -1), 0) AS TotalCost FROM credit_notes {0})", strPeriod);

                Console.WriteLine(cmmMySql.CommandText);
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    while (drMySql.Read())
                    {
                        totExcl = totExcl + drMySql.GetDecimal(_TotalExcl);
                        totCost = totCost + drMySql.GetDecimal(_TotalCost);
                    }
                }
                drMySql.Close();
                lblDashB_Sales_YearVal.Text = FormatToDecimal(Convert.ToString(totExcl), 2, false);
                if (totCost != 0)
                {
                    decimal p = ((totExcl - totCost) / totCost) * 100;
                    GP = (p / (100 + p)) * 100;
                }
                lblDashB_Sales_YearGP.Text = FormatToDecimal(Convert.ToString(GP), 2, false);
                Console.WriteLine("Sales for the year - Finished");

            /* ===============================================================================
             * ITEMS - TOTAL VALUE
             * =============================================================================== */
                cmmMySql.CommandText = string.Format("SELECT SUM(QtyAvailable * CostPrice) AS TotalCost FROM products WHERE CompanyID = {0}", currentCompanyID);
                // SUM over no matching products is NULL. Convert.ToString turns that DBNull into
                // an empty string, and FormatToDecimal then shows "0.00".
                lblDashB_Items_Value.Text = FormatToDecimal(Convert.ToString(cmmMySql.ExecuteScalar()), 2, false);
                Console.WriteLine("Items - Total Value - Finished");

            /* ===============================================================================
             * ITEMS WITH -VE QTY
             * =============================================================================== */
                cmmMySql.CommandText = string.Format("SELECT COUNT(ID) FROM products WHERE CompanyID = {0} AND QtyAvailable < 0", currentCompanyID);
                // COUNT always returns one row, so this scalar is never null.
                value = Convert.ToDecimal(cmmMySql.ExecuteScalar());
                lblDashB_Items_NegativeQty.Text = FormatQty(Convert.ToString(value));
                Console.WriteLine("Items with negative qty - Finished");

            /* ===============================================================================
             * QTY MAINTENANCE THIS MONTH
             * =============================================================================== */
                cmmMySql.CommandText = string.Format("SELECT SUM(ABS(QtyFound - QtyAvailable) * CostPrice) AS CostPrice FROM item_maintenance " + 
                                                     "WHERE CompanyID = {0} " +
                                                     "AND LEFT(Reason, 6) <> 'Linked' " +
                                                     "AND DATE_FORMAT(`Date`,'%Y-%m') = DATE_FORMAT(CURRENT_DATE(),'%Y-%m') " +
                                                     "GROUP BY CompanyID", currentCompanyID);
                // Each count difference is valued at cost using its absolute value, so a surplus
                // and a shortage of the same size both add to the figure. Rows whose Reason starts
                // with "Linked" are excluded. With GROUP BY, no match means no row, so
                // ExecuteScalar yields null and the label shows "0.00".
                lblDashB_Items_Maintenance.Text = FormatToDecimal(Convert.ToString(cmmMySql.ExecuteScalar()), 2, false);
                Console.WriteLine("Qty Maintenance - Finished");

            /* ===============================================================================
             * ITEMS SOLD UNDER COST
             * =============================================================================== */
                value = 0;
                    // A transaction counts when its whole TotalExcl in the current month is below
                    // its TotalCost. The two one-row counts from cash and credit sales are added
                    // below.
                    strPeriod = string.Format("WHERE CompanyID = {0} AND DATE_FORMAT(`Date`,'%Y-%m') = DATE_FORMAT(CURRENT_DATE(),'%Y-%m') AND TotalExcl < TotalCost", currentCompanyID);
                                    
                cmmMySql.CommandText = String.Format("(SELECT COUNT(TransID) AS Result FROM cash_sales {0})"
                                               + "UNION ALL (SELECT COUNT(TransID) AS Result FROM credit_sales {0})", strPeriod);
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    while (drMySql.Read())
                    {
                        value = value + drMySql.GetDecimal("Result");
                    }
                }
                drMySql.Close();
                lblDashB_Items_ItemsSoldUnderCost.Text = Convert.ToString(value);
                Console.WriteLine("Items sold under cost - Finished");

            /* ===============================================================================
             * ITEMS SOLD BELOW X GP
             * =============================================================================== */
                value = 0;
                // Counts this month's sales item lines whose margin on selling price is below the
                // whole-number percentage in btnDashB_Items_GPperc.Text. For example, selling 100
                // and cost 85 give 15%, which counts against a setting of 20. Button text that is
                // not a whole number makes Convert.ToInt32 throw, so this figure and every later
                // one keep their previous values.
                strPeriod = string.Format("WHERE CompanyID = {0} AND DATE_FORMAT(`Date`,'%Y-%m') = DATE_FORMAT(CURRENT_DATE(),'%Y-%m') AND (((TotalSellingExcl - TotalCost)/TotalSellingExcl)*100) < {1}", currentCompanyID, Convert.ToInt32(btnDashB_Items_GPperc.Text));

                cmmMySql.CommandText = String.Format("(SELECT COUNT(RelatedID) AS Result FROM cash_sales_items {0})"
                                               + "UNION ALL (SELECT COUNT(RelatedID) AS Result FROM credit_sales_items {0})", strPeriod);
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    while (drMySql.Read())
                    {
                        value = value + drMySql.GetDecimal("Result");
                    }
                }
                drMySql.Close();
                lblDashB_Items_BelowXgp.Text = Convert.ToString(value);

                // Although it sits in the GP section, this is a separate figure: the number of
                // products whose QtyAvailable is below their MinQty.
                cmmMySql.CommandText = string.Format("SELECT COUNT(ID) FROM products WHERE CompanyID = {0} AND QtyAvailable < MinQty", currentCompanyID);
                value = Convert.ToDecimal(cmmMySql.ExecuteScalar());
                lblDashB_Items_Below_MinQty.Text = FormatQty(Convert.ToString(value));
                Console.WriteLine("Items below Min. qty - Finished");

            /* ===============================================================================
             * CLIENTS OWING
             * =============================================================================== */
                value = 0;
                // Three filters are needed because the tables hold the amount in different
                // columns: TotalIncl for sales documents, TotalCost for ibt documents and Amount
                // for debtor journals. Only rows with a nonzero remaining balance are summed.
                strPeriod = string.Format("WHERE CompanyID = {0} AND TotalIncl - TotalPaid <> 0", currentCompanyID);
                strPeriod2 = string.Format("WHERE CompanyID = {0} AND TotalCost - TotalPaid <> 0", currentCompanyID);
                strPeriod3 = string.Format("WHERE CompanyID = {0} AND Amount - TotalPaid <> 0", currentCompanyID);

                // The query returns five one-row sums. Open balances on credit sales, ibt and
                // debtor journals add, while credit notes and ibt returns subtract. For example,
                // 5000 outstanding on sales and 300 on credit notes, with zero elsewhere, give
                // 4700.
                cmmMySql.CommandText = String.Format("(SELECT IFNULL(SUM(TotalIncl - TotalPaid), 0) AS TotalDue FROM credit_sales {0})"
                                               + "UNION ALL (SELECT IFNULL(SUM((TotalIncl - TotalPaid) * -1), 0) AS TotalDue FROM credit_notes {0})"
                                               + "UNION ALL (SELECT IFNULL(SUM(TotalCost - TotalPaid), 0) AS TotalDue FROM ibt {1})"
                                               + "UNION ALL (SELECT IFNULL(SUM((TotalCost - TotalPaid) * -1), 0) AS TotalDue FROM ibt_returns {1})"
                                               + "UNION ALL (SELECT IFNULL(SUM(Amount - TotalPaid), 0) AS TotalDue FROM debtor_journals {2})", strPeriod, strPeriod2, strPeriod3);
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    while (drMySql.Read())
                    {
                        value = value + drMySql.GetDecimal(_TotalDue);
                    }
                }
                drMySql.Close();
                lblDashB_Other_ClientsOwing.Text = FormatToDecimal(Convert.ToString(value), 2, false);
                Console.WriteLine("Clients owing - Finished");

            /* ===============================================================================
             * SUPPLIERS OWING
             * =============================================================================== */
                value = 0;
                // Creditors use the same method: credit purchases and creditor journals add, debit
                // notes subtract, and only rows with a nonzero balance are included.
                strPeriod = string.Format("WHERE CompanyID = {0} AND TotalIncl - TotalPaid <> 0", currentCompanyID);
                strPeriod2 = string.Format("WHERE CompanyID = {0} AND Amount - TotalPaid <> 0", currentCompanyID);
                cmmMySql.CommandText = String.Format("(SELECT IFNULL(SUM(TotalIncl - TotalPaid), 0) AS TotalDue FROM credit_purchases {0})"
                                               + "UNION ALL (SELECT IFNULL(SUM((TotalIncl - TotalPaid) * -1), 0) AS TotalDue FROM debit_notes {0})"
                                               + "UNION ALL (SELECT IFNULL(SUM(Amount - TotalPaid), 0) AS TotalDue FROM creditor_journals {1})", strPeriod, strPeriod2);
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    while (drMySql.Read())
                    {
                        value = value + drMySql.GetDecimal(_TotalDue);
                    }
                }
                drMySql.Close();
                lblDashB_Other_SuppliersOwing.Text = FormatToDecimal(Convert.ToString(value), 2, false);
                Console.WriteLine("Suppliers owing - Finished");

            /* ===============================================================================
             * OUTSTANDING PURCHASE ORDERS
             * =============================================================================== */
                value = 0;
                // Counts active purchase orders with a nonzero total. The count goes to the label
                // as returned, with no decimal formatting.
                strPeriod = string.Format("WHERE CompanyID = {0} AND TotalExcl <> 0 AND `Status` = 'Active'", currentCompanyID);
                cmmMySql.CommandText = string.Format("SELECT COUNT(TransID) AS Result FROM purchase_orders {0}", strPeriod);
                lblDashB_Other_OutstandingPurchaseOrders.Text = Convert.ToString(cmmMySql.ExecuteScalar());
                Console.WriteLine("Outstanding purchase orders - Finished");

            /* ===============================================================================
             * OUTSTANDING SALES ORDERS
             * =============================================================================== */
                value = 0;
                strPeriod = string.Format("WHERE CompanyID = {0} AND TotalExcl <> 0 AND `Status` = 'Active'", currentCompanyID);
                cmmMySql.CommandText = string.Format("SELECT COUNT(TransID) AS Result FROM sales_orders {0}", strPeriod);
                lblDashB_Other_OutstandingSalesOrders.Text = Convert.ToString(cmmMySql.ExecuteScalar());
                Console.WriteLine("Outstanding sales orders - Finished");

            /* ===============================================================================
             * OUTSTANDING QUOTATIONS
             * =============================================================================== */
                value = 0;
                // Quotations are counted only by nonzero TotalExcl, with no Status condition,
                // unlike the two order counts above.
                strPeriod = string.Format("WHERE CompanyID = {0} AND TotalExcl <> 0", currentCompanyID);
                cmmMySql.CommandText = String.Format("SELECT COUNT(TransID) AS Result FROM quotations {0}", strPeriod);

                lblDashB_Other_OutstandingQuotations.Text = Convert.ToString(cmmMySql.ExecuteScalar());
                Console.WriteLine("Outstanding quotations - Finished");

            /* ===============================================================================
             * PURCHASES FOR THIS MONTH
             * =============================================================================== */
                totExcl = 0;
                // Purchases are netted against cash purchase returns and debit notes for the
                // server's current month. Only TotalExcl is read, so no cost or GP is derived
                // here.
                strPeriod = string.Format("WHERE CompanyID = {0} AND DATE_FORMAT(`Date`,'%Y-%m') = DATE_FORMAT(CURRENT_DATE(),'%Y-%m')", currentCompanyID);

                cmmMySql.CommandText = String.Format("(SELECT IFNULL(SUM(TotalExcl), 0) AS TotalExcl FROM cash_purchases {0})"
                                               + "UNION ALL (SELECT IFNULL(SUM(TotalExcl * -1), 0) AS TotalExcl FROM cash_purchases_returns {0})"
                                               + "UNION ALL (SELECT IFNULL(SUM(TotalExcl), 0) AS TotalExcl FROM credit_purchases {0})"
                                               + "UNION ALL (SELECT IFNULL(SUM(TotalExcl * -1), 0) AS TotalExcl FROM debit_notes {0})", strPeriod);
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    while (drMySql.Read())
                    {
                        totExcl = totExcl + drMySql.GetDecimal(_TotalExcl);
                    }
                }
                drMySql.Close();

                lblDashB_Other_Purchases_ForMonth.Text = FormatToDecimal(Convert.ToString(totExcl), 2, false);
                Console.WriteLine("Purchases for month - Finished");

                suspendConnectionMonitor = false;
            }
            catch (Exception ex)
            {
                // An exception ends the refresh at the failing step and shows its message on the
                // form's thread. Because it is caught here, the Invoke in BwDashBoard_DoWork
                // returns normally.
                suspendConnectionMonitor = false;
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Each sales click fills the shared parameter fields that ShowReport reads and then
        /// clears. PeriodFormat and PeriodFormat2 use the same DATE_FORMAT patterns as the
        /// dashboard queries, and %Y-%m-%d matches a single day.
        /// </summary>
        private void BtnDashB_Sales_Today_Click(object sender, EventArgs e)
        {
            param1Name = "PeriodFormat";
            param1Val = "%Y-%m-%d";

            param2Name = "Period";
            // Period is display text built from the client's clock: "Today - " followed by the
            // date in dd MMM yyyy form.
            param2Val = "Today - " + DateTime.Now.ToString("dd MMM yyyy");

            param3Name = "PeriodFormat2";
            param3Val = "%Y-%m-%d";

            // mainPath is glued directly onto the relative report path, so it has to end with a
            // path separator.
            ShowReport(mainPath + @"Reports\Page2\DashBoard\Sales_For_Period.frx");
        }

        private void BtnDashB_Sales_Month_Click(object sender, EventArgs e)
        {
            param1Name = "PeriodFormat";
            param1Val = "%Y-%m";

            param2Name = "Period";
            param2Val = "This Month - " + DateTime.Now.ToString("MMM yyyy");
            
            param3Name = "PeriodFormat2";
            param3Val = "%Y-%m";

            ShowReport(mainPath + @"Reports\Page2\DashBoard\Sales_For_Period.frx");
        }

        /// <summary>
        /// Passes the same month patterns as the monthly button; only the Period text differs.
        /// </summary>
        private void BtnDashB_Sales_Year_Click(object sender, EventArgs e)
        {
            param1Name = "PeriodFormat";
            param1Val = "%Y-%m";

            param2Name = "Period";
            param2Val = "This Financial Year - " + DateTime.Now.ToString("yyyy");

            param3Name = "PeriodFormat2";
            param3Val = "%Y-%m";
                   
            ShowReport(mainPath + @"Reports\Page2\DashBoard\Sales_For_Period.frx");
        }

        /// <summary>
        /// Reports that need only CompanyID call ShowReport straight away, with no parameter fields
        /// set.
        /// </summary>
        private void BtnDashB_Items_Value_Click(object sender, EventArgs e)
        {
            ShowReport(mainPath + @"Reports\Items\Items_List.frx");
        }

        private void BtnDashB_Items_ItemsSoldUnderCost_Click(object sender, EventArgs e)
        {
            ShowReport(mainPath + @"Reports\Page2\DashBoard\Items_Sold_Under_Cost.frx");
        }

        /// <summary>
        /// Passes the text of btnDashB_Items_GPperc as the GP parameter, the same threshold the
        /// dashboard count uses.
        /// </summary>
        private void BtnDashB_Items_SoldBelowXgp_Click(object sender, EventArgs e)
        {
            param1Name = "GP";
            param1Val = btnDashB_Items_GPperc.Text;

            ShowReport(mainPath + @"Reports\Page2\DashBoard\Items_Sold_Under_X_GP.frx");
        }

        /// <summary>
        /// Offers 5, 10, 20 and 30 as choices under the key dashB_GP, in a popup placed over the GP
        /// button and sized to its width.
        /// </summary>
        private void BtnDashB_Items_GPperc_Click(object sender, EventArgs e)
        {
            AddPopupButton("5", "dashB_GP", 0);
            AddPopupButton("10", "dashB_GP", 0);
            AddPopupButton("20", "dashB_GP", 0);
            AddPopupButton("30", "dashB_GP", 0);
            ShowPopup(btnDashB_Items_GPperc, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }

        private void BtnDashB_Items_NegativeQty_Click(object sender, EventArgs e)
        {
            ShowReport(mainPath + @"Reports\Page2\DashBoard\NegativeQty_Items.frx");
        }

        private void BtnDashB_Items_Maintenance_Click(object sender, EventArgs e)
        {
            ShowReport(mainPath + @"Reports\Page2\DashBoard\Qty_Maintenance_For_Current_Month.frx");
        }

        private void BtnDashB_Items_Below_MinQty_Click(object sender, EventArgs e)
        {
            ShowReport(mainPath + @"Reports\Page2\DashBoard\Items_Below_Min_Qty.frx");
        }

        private void BtnDashB_Other_ClientsOwing_Click(object sender, EventArgs e)
        {
            ShowReport(mainPath + @"Reports\Sales\Clients_Owing_List.frx");
        }

        private void BtnDashB_Other_SuppliersOwing_Click(object sender, EventArgs e)
        {
            ShowReport(mainPath + @"Reports\Purchases\Suppliers_Owing_List.frx");
        }

        private void BtnDashB_Other_OutstandingPurchaseOrders_Click(object sender, EventArgs e)
        {
            ShowReport(mainPath + @"Reports\Page2\DashBoard\Outstanding_Purchase_Orders.frx");
        }

        private void BtnDashB_Other_OutstandingSalesOrders_Click(object sender, EventArgs e)
        {
            ShowReport(mainPath + @"Reports\Page2\DashBoard\Outstanding_Sales_Orders.frx");
        }

        private void BtnDashB_Other_OutstandingQuotations_Click(object sender, EventArgs e)
        {
            ShowReport(mainPath + @"Reports\Page2\DashBoard\Outstanding_Quotations.frx");
        }

        private void BtnDashB_Other_Purchases_ForMonth_Click(object sender, EventArgs e)
        {
            ShowReport(mainPath + @"Reports\Page2\DashBoard\Items_Purchased.frx");
        }

            /// <summary>
            /// Loads the .frx file, points its first data connection at the current MySQL server
            /// and database, sets CompanyID and any named parameters, then shows the report. The
            /// report file must define at least one connection, or indexing Connections[0] throws.
            /// </summary>
            private void ShowReport(string reportPath)
            {
                Cursor = Cursors.WaitCursor;

                Report report = new Report();
                // Registers the MySQL connection type so that report files using it can load.
                RegisteredObjects.AddConnection(typeof(MySqlDataConnection));
                report.Load(reportPath);
                // The connection details come from serverName, portName, userName, passWord and
                // databaseName, replacing whatever connection string the .frx file stored.
                report.Dictionary.Connections[0].ConnectionString = string.Format("server={0};port={1};User Id={2};password={3};database={4}", serverName, portName, userName, passWord, databaseName);
                report.SetParameterValue(_CompanyID, currentCompanyID);
                // Only parameters with a nonempty name are set. Length is read on each name, so
                // the names must not be null.
                if (param1Name.Length > 0) { report.SetParameterValue(param1Name, param1Val); }
                if (param2Name.Length > 0) { report.SetParameterValue(param2Name, param2Val); }
                if (param3Name.Length > 0) { report.SetParameterValue(param3Name, param3Val); }
                if (param4Name.Length > 0) { report.SetParameterValue(param4Name, param4Val); }

                EnvironmentSettings env = new EnvironmentSettings();
                env.ReportSettings.ShowProgress = true;
                // With false as the first argument, the preview is not modal; it is owned by this
                // form.
                report.Show(false, this);

                // Clearing all four names and values means the next report starts with no
                // parameters left over from an earlier click.
                param1Name = string.Empty;
                param2Name = string.Empty;
                param3Name = string.Empty;
                param4Name = string.Empty;
                param1Val = string.Empty;
                param2Val = string.Empty;
                param3Val = string.Empty;
                param4Val = string.Empty;
                Cursor = Cursors.Default;
            }
            
        /* ===============================================================================
         * DECIMAL FUNCTIONS
         * =============================================================================== */
            private string FormatToDecimal(string input, int decimalsRequired, bool trimSpaces)
            {
                // Empty input, which Convert.ToString gives for a null or DBNull query result,
                // returns "0.00" whatever decimalsRequired is.
                if (input.Length > 0)
                {
                    try
                    {
                        // Spaces are removed first, so numbers written with space-separated digit
                        // groups still parse.
                        decimal v = Convert.ToDecimal(input.Replace(" ", ""));
                        // With decimalsRequired 2, decPad is "00" and the pattern is "# ###
                        // ##0.00", which groups digits in threes with spaces: 1234567.5 becomes "1
                        // 234 567.50". trimSpaces strips any spaces left at the ends.
                        string decPad = "".PadRight(decimalsRequired, '0');
                        if (trimSpaces == true) { return v.ToString("# ### ##0." + decPad).Trim(); }
                        else { return v.ToString("# ### ##0." + decPad); }
                    }
                    catch
                    {
                        // Text that does not parse as a decimal falls back to zero with the
                        // requested number of decimals; with 2, that is 0.00 in the current
                        // culture's format.
                        if (trimSpaces == true) { return string.Format("{0:F" + decimalsRequired + "}", 0).Trim(); }
                        else { return string.Format("{0:F" + decimalsRequired + "}", 0); }
                    }
                }
                else { return "0.00"; }
            }

            /// <summary>
            /// Uses QtyDecimalValue as the number of decimals, so with 3, "7" becomes "7.000". No
            /// digit grouping is applied, and empty or unparsable input gives zero with the same
            /// number of decimals.
            /// </summary>
            private string FormatQty(string input)
            {
                if (input.Length > 0)
                {
                    try
                    {
                        decimal v = Convert.ToDecimal(input.Replace(" ", ""));
                        return string.Format("{0:F" + QtyDecimalValue + "}", v);
                    }
                    catch
                    {
                        return string.Format("{0:F" + QtyDecimalValue + "}", 0);
                    }
                }
                else { return string.Format("{0:F" + QtyDecimalValue + "}", 0); }
            }

            /// <summary>
            /// Major version 5 matches every NT 5.x release, so Windows 2000 and Server 2003 also
            /// return true and take the XP path.
            /// </summary>
            private bool IsWinXP()
            {
                OperatingSystem os = Environment.OSVersion;
                if (os.Platform == PlatformID.Win32NT && os.Version.Major == 5) { return true; }
                else return false;
            }

        /* ===============================================================================
         * FIREWALL RULE FOR MYSQL
         * =============================================================================== */
            private void AddFireWallRuleForMySQL()
            {
                // On NT 5.x, a globally open port is added through the HNetCfg.FwMgr profile;
                // other systems get an inbound allow rule through HNetCfg.FwPolicy2. Both paths
                // open TCP port 3307 under the name MySQL.
                if (IsWinXP() == true)
                { //WindowsXP
                    try
                    {
                        NetFwTypeLib.INetFwMgr fwMgr = null;
                        Type tNetFwMgr = Type.GetTypeFromProgID("HNetCfg.FwMgr");
                        fwMgr = (NetFwTypeLib.INetFwMgr)Activator.CreateInstance(tNetFwMgr);
                        NetFwTypeLib.INetFwProfile profile;
                        NetFwTypeLib.INetFwOpenPort fwPort;
                        Type tFWOpenPort = Type.GetTypeFromProgID("HNetCfg.FWOpenPort");
                        fwPort = (NetFwTypeLib.INetFwOpenPort)Activator.CreateInstance(tFWOpenPort);
                        // The open port goes into the current profile only.
                        profile = fwMgr.LocalPolicy.CurrentProfile;

                        fwPort.Scope = NetFwTypeLib.NET_FW_SCOPE_.NET_FW_SCOPE_ALL;
                        fwPort.Enabled = true;
                        fwPort.Name = "MySQL";
                        fwPort.Port = 3307;
                        fwPort.Protocol = NetFwTypeLib.NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP;
                        profile.GloballyOpenPorts.Add(fwPort);
                    }
                    catch (UnauthorizedAccessException)
                    {
                        // An UnauthorizedAccessException is shown as run-as-administrator
                        // instructions rather than as an error; any other failure shows its
                        // message in red.
                        ShowMessage("If it's the first time you run this program, do the following:", "Right click on the program and choose `Run as Administrator` from the menu.", string.Empty, string.Empty, false, false, true, MessageColor.Blue);
                    }
                    catch (Exception err)
                    {
                        ShowMessage("Problem adding a rule to the firewall", err.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    }
                }
                else
                {//NOT WindowsXP
                    try
                    {
                        // The FWRule object is created empty and filled in field by field before
                        // it is added to the policy's rule list.
                        NetFwTypeLib.INetFwRule firewallRule = (NetFwTypeLib.INetFwRule)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FWRule"));
                        firewallRule.Action = NetFwTypeLib.NET_FW_ACTION_.NET_FW_ACTION_ALLOW;
                        firewallRule.Description = "MySQL";
                        firewallRule.Direction = NetFwTypeLib.NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_IN;
                        // The rule takes the IP protocol as a number: TCP's, the constant the XP
                        // branch uses too.
                        firewallRule.Protocol = (int)NetFwTypeLib.NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP;
                        // With both LocalPorts and RemotePorts set, the rule matches only traffic
                        // where both ends use port 3307.
                        firewallRule.LocalPorts = "3307";
                        firewallRule.RemotePorts = "3307";
                        firewallRule.Enabled = true;
                        firewallRule.InterfaceTypes = "All";
                        firewallRule.Grouping = "TCP";
                        firewallRule.Name = "MySQL";
                        NetFwTypeLib.INetFwPolicy2 mgr = (NetFwTypeLib.INetFwPolicy2)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FwPolicy2"));
                        mgr.Rules.Add(firewallRule);
                    }
                    catch (UnauthorizedAccessException)
                    {
                        ShowMessage("If it's the first time you run this program, do the following:", "Right click on the program and choose `Run as Administrator` from the menu.", string.Empty, string.Empty, false, false, true, MessageColor.Blue);
                    }
                    catch (Exception err)
                    {
                        ShowMessage("Problem adding a rule to the firewall", err.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    }
                }
            }

        /* ===============================================================================
         * BACK UP AND RESTORE
         * =============================================================================== */
            //Back Up
                private void InitializeBackup()
                {
                    // Creates every object that backup, restore and copy use, so it must run
                    // before any of them starts; calling it again replaces each object with a new
                    // one. A single MySqlBackup instance serves both export and import, and both
                    // of its progress events are wired to it.
                    mb = new MySql.Data.MySqlClient.MySqlBackup();
                    mb.ExportProgressChanged += new MySql.Data.MySqlClient.MySqlBackup.exportProgressChange(mb_ExportProgressChanged);

                    // timer1 and timer2 both tick every 100 ms; their handlers, like those of the
                    // three workers, are methods of this class attached here.
                    timer1 = new System.Windows.Forms.Timer();
                    timer1.Interval = 100;
                    timer1.Tick += new EventHandler(timer1_Tick);

                    bwExport = new BackgroundWorker();
                    bwExport.DoWork += new DoWorkEventHandler(bwExport_DoWork);
                    bwExport.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwExport_RunWorkerCompleted);

                    timer2 = new System.Windows.Forms.Timer();
                    timer2.Interval = 100;
                    timer2.Tick += new EventHandler(timer2_Tick);

            //Restore
                    mb.ImportProgressChanged += new MySql.Data.MySqlClient.MySqlBackup.importProgressChange(mb_ImportProgressChanged);

                    bwImport = new BackgroundWorker();
                    bwImport.DoWork += new DoWorkEventHandler(bwImport_DoWork);
                    bwImport.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwImport_RunWorkerCompleted);

            //Copy file
                    bwCopy = new BackgroundWorker();
                    // Only the copy worker reports progress through the worker itself; export and
                    // import progress arrive through the MySqlBackup events instead.
                    bwCopy.WorkerReportsProgress = true;
                    bwCopy.ProgressChanged += new ProgressChangedEventHandler(bwCopy_ProgressChanged);
                    bwCopy.DoWork += new DoWorkEventHandler(bwCopy_DoWork);
                    bwCopy.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwCopy_RunWorkerCompleted);
                }
    }
}
