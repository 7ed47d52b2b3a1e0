/*
 * Drives the transaction search screen of the main form. Ticking a checkbox in grdTransSearch is
 * committed at once, and CalcTotSelected adds up the amounts due of the ticked rows. The selection
 * button opens a popup with one entry per transaction type switched on by the do… flags. Each
 * prev_ method runs the same three steps: prepare the screen, clear the grid, then rebuild the
 * query from the search text. Two static helpers turn string values into numeric text for SQL.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Reflection.Emit;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Data;
using System.Text;
using AForge.Video.DirectShow;
using ZXing;
using System.Runtime.InteropServices;
using FastReport;

namespace Program
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Parses through decimal so only numeric text comes back. Input that is not a number
        /// throws FormatException instead of reaching the SQL, and surrounding spaces are dropped,
        /// so "  7 " becomes "7".
        /// </summary>
        private static string SqlNumber(string value)
        {
            return Convert.ToDecimal(value).ToString();
        }

        /// <summary>
        /// Accepts "true" or "false" in any letter case and returns "1" or "0". Any other text goes
        /// through SqlNumber, so "1" stays "1" while "yes" throws.
        /// </summary>
        private static string SqlFlag(string value)
        {
            bool flag;
            if (bool.TryParse(value, out flag)) { return flag ? "1" : "0"; }
            return SqlNumber(value);
        }

        #region grdTransSearch checkbox

        /// <summary>
        /// A checkbox cell normally keeps its new state uncommitted until focus leaves it.
        /// Committing on the dirty event makes each click take effect immediately.
        /// </summary>
        private void grdTransSearch_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (grdTransSearch.CurrentCell is DataGridViewCheckBoxCell)
                grdTransSearch.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Walks every grid row. An empty grid leaves the total at 0.
        /// </summary>
        private void CalcTotSelected()
        {
            decimal TotSelected = 0;

            foreach (DataGridViewRow row in grdTransSearch.Rows)
            {
                // EditedFormattedValue also sees edits that are not yet committed. The bool cast
                // throws if the cell holds no boolean.
                if ((bool)grdTransSearch[cTransSearchCheck.Index, row.Index].EditedFormattedValue)
                {
                    // Spaces are removed before parsing, so a formatted amount such as "1 250.00"
                    // adds 1250.00 to the total.
                    TotSelected += Convert.ToDecimal(grdTransSearch[cTransSearchTotDue.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                }
            }

            // Shown with two decimals through FormatToDecimal.
            lblTransSearchTotDue.Text = FormatToDecimal(TotSelected.ToString(), 2, false);
        }

        private void btnTransSearchSelection_Click(object sender, EventArgs e)
        {
            // Nothing happens while the button has no image.
            if (btnTransSearchSelection.Image != null)
            {
                // Cash invoices are always offered, whatever the flags say. Every other entry
                // below depends on its own flag.
                AddPopupButton("  Cash Invoices  ", "prev_cash_invoices", btnTransSearchSelection.Width, true, true);

                if (doSalesRefunds) { AddPopupButton("  Cash Refunds  ", "prev_cash_refunds", btnTransSearchSelection.Width, true, true); }
                if (doPayouts) { AddPopupButton("  Payouts  ", "prev_payouts", btnTransSearchSelection.Width, true, true); }
                if (doAccountInvoices) { AddPopupButton("  Account Invoices  ", "prev_acc_invoices", btnTransSearchSelection.Width, true, true); }
                if (doCreditNotes) { AddPopupButton("  Credit Notes  ", "prev_credit_notes", btnTransSearchSelection.Width, true, true); }
                if (doJournals) { AddPopupButton("  Journals  ", "prev_journals", btnTransSearchSelection.Width, true, true); }
                if (doReceipts) { AddPopupButton("  Receipts  ", "prev_receipts", btnTransSearchSelection.Width, true, true); }
                // Quotation and proforma entries take their captions from the configured default
                // names, with an "s" added.
                if (doQuotations) { AddPopupButton(string.Format("  {0}s  ", QuotationDefaultName), "prev_quotations", btnTransSearchSelection.Width, true, true); }
                if (doProformaInvoices) { AddPopupButton(string.Format("  {0}s  ", ProformaDefaultName), "prev_proforma_invoices", btnTransSearchSelection.Width, true, true); }
                // IBT entries need both the retail version and their own flag.
                if (isRetailVersion)
                {
                    if (doIBT) { AddPopupButton("  IBT's  ", "prev_ibt", btnTransSearchSelection.Width, true, true); }
                    if (doIBTReturns) { AddPopupButton("  IBT Return  ", "prev_ibt_returns", btnTransSearchSelection.Width, true, true); }
                }

                // The popup opens below the button, with the same width as the button.
                ShowPopup(btnTransSearchSelection, menuLocation.BellowCaller, colorScheme.MainForm, menuOffset.Left, menuWidth.CallerWidth);
            }
        }
        #endregion

        #region search_transactions
        //cash invoices
        public void prev_CashInvoices()
        {
            // Clearing the rows after preparing the screen and before building the query means old
            // results never mix with the new search.
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        //cash refunds
        private void prev_CashRefunds()
        {
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }
        //payouts
        private void prev_Payouts()
        {
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        //account invoices
        public void prev_AccInvoices()
        {
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        //credit notes
        private void prev_CreditNotes()
        {
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        //journals
        private void prev_Journals()
        {
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        //receipts
        private void prev_Receipts()
        {
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        //quotations
        private void prev_Quotations()
        {
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        //ibts
        private void prev_IBTs()
        {
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }
        //ibt returns
        private void prev_IBT_Returns()
        {
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        //proforma_invoices
        private void prev_ProformaInvoices()
        {
            // This body matches the other prev_ methods line for line. Nothing in it selects
            // proforma invoices, so the results come only from what these three calls do.
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            BuildTransSearchQueryFromTextSearch();
        }

        #endregion

    }
}
