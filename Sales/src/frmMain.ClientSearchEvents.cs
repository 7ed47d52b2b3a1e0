/*
 * Drives the client search screen. Typing reruns a filtered client query, and Return in the search
 * box or grid acts on the matched or selected client according to the current transaction type.
 * Grid selection shows or hides the edit and remove buttons. The search shares the form's command
 * object and its parameters with LoadClients, and origText holds the last searched text.
 */
using System;
using System.Data.Common;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Principal;
using System.Windows.Forms;

namespace Program
{
    public partial class frmMain
    {
        private void txtClientSearch_TextChanged(object sender, EventArgs e)
        {
            if (tabMain.SelectedTab == pClientSearch)
            {
                // origText is set after each search, so a TextChanged that leaves the text
                // unchanged skips the database.
                if (txtClientSearch.Text != origText)
                {
                    SearchForClientsFromClientSearch();
                }
            }
        }

        private void txtClientSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return only acts on a client when the search left exactly one row; with zero or
                // several rows it reruns the search instead.
                if (grdClients.RowCount == 1)
                {
                    if (CurrTransType == transType.jnl)
                    {
                        ShowJournalFlyoutScreen();
                    }
                    else if (CurrTransType == transType.rcpt)
                    {
                        GetTransactionsDue();
                    }
                    else
                    {
                        //Load Client from the grid into the main scrren
                        AddSelectedClientToMainScreen();
                    }
                }
                else
                {
                    SearchForClientsFromClientSearch();
                }
            }
        }

        private void SearchForClientsFromClientSearch()
        {
            cmmMySql.Parameters.Clear();
            // The text is wrapped in % so LIKE matches anywhere, e.g. "smi" matches "Blacksmith";
            // all six LIKE clauses share this one parameter.
            cmmMySql.Parameters.AddWithValue("@search", "%" + txtClientSearch.Text + "%");
            try
            {
                LoadClients(string.Format("SELECT * FROM clients WHERE CompanyID = {0} AND Status = '{1}' AND (Name LIKE @search OR BillingAddress LIKE @search OR Email LIKE @search OR Area LIKE @search OR City LIKE @search OR Note LIKE @search) ORDER BY Name LIMIT 100", companyID, Status.Active));
            }
            finally
            {
                // Clearing in finally keeps @search off the shared command for later queries, even
                // when LoadClients throws.
                cmmMySql.Parameters.Clear();
            }
            // This is reached only after a successful load, so a failed query leaves origText at
            // the previous text.
            origText = txtClientSearch.Text;
        }

        private void grdClients_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A visible Next button means a client is being picked for a transaction; otherwise
            // double-click opens the client for editing.
            if (btnNext.Visible)
                btnNext.PerformClick();
            else
                btnEdit.PerformClick();
        }

        private void grdClients_SelectionChanged(object sender, EventArgs e)
        {
            if (grdClients.SelectedRows.Count > 0)
            {
                btnEdit.Visible = true;
                btnRemove.Visible = true;
            }
            else
            {
                btnEdit.Visible = false;
                btnRemove.Visible = false;
            }
        }

        private void grdClients_KeyDown(object sender, KeyEventArgs e)
        {
            if (grdClients.SelectedRows.Count > 0 & e.KeyCode == Keys.Return)
            {
                if (btnNext.Visible)
                {
                    // Marking the key handled stops the grid from also processing Return itself.
                    e.Handled = true;
                    btnNext.PerformClick();

                    grdTrans.Focus();
                }
                else if (btnEdit.Visible)
                {
                    e.Handled = true;
                    btnEdit.PerformClick();
                }
            }
        }
    }
}
