/*
 * Runs the purchase-entry screen: it switches the toolbar and tab page to match the current screen
 * layout, keeps a MySQL connection alive, and manages the editable transaction grid. All database
 * work goes through the shared `cnnMySql` connection and `cmmMySql` command, which the connect,
 * heartbeat, item-detail and item-lookup methods each reconfigure before use. Grid editing is a
 * two-step handshake: `CellBeginEdit` copies the cell's current text into a matching `prev*`
 * field, and `CellEndEdit` either puts that text back or recomputes the price, tax and totals for
 * the row. Item codes typed into the grid go through `FindItem`, which tries an exact code, then
 * an alternate supplier code, then a wide text search that opens the item search screen.
 * `SetButtonBarState` must be called after `CurrScreenLayout` changes so the toolbar and visible
 * tab follow it.
 */
#region Using Directives

using System;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

using System.Runtime.InteropServices; // for dll 

using System.Timers;



using MySql.Data.MySqlClient;

using FastReport;
using FastReport.Data;
using AForge.Video;
using AForge.Video.DirectShow;

#endregion

namespace Program
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Shows the toolbar and tab page for `CurrScreenLayout`. For the Main layout,
        /// `CurrTransType` and `CurrTransState` are also read, so set them before calling. A layout
        /// not handled by the switch leaves the whole bar hidden and the selected tab unchanged.
        /// </summary>
        public void SetButtonBarState()
        {
            // Everything is hidden first and each case turns back on only what it needs. Without
            // this reset, buttons such as Add, Edit and Remove from the supplier search would stay
            // visible on the next screen.
            this.tlpMenu.Visible = false;

            this.btnTools.Visible = false;
            this.btnPrev.Visible = false;
            this.btnNext.Visible = false;
            this.lblDivider1.Visible = false;
            this.lblDivider2.Visible = false;

            this.btnAdd.Visible = false;
            this.btnEdit.Visible = false;
            this.btnRemove.Visible = false;

            switch (this.CurrScreenLayout)
            {
                // Main
                case frmMain.screenLayout.Main:
                    // Title and invoice label depend on the transaction type. Only a purchase
                    // order labels the field "Ref. / Order No". If the type matches none of the
                    // three branches, both labels keep their previous text.
                    if (CurrTransType == transType.po)
                    {
                        if (CurrTransState == transState.edit)
                            this.lblMenuTitle.Text = "Purchase Order (Edit)  ";
                        else
                            this.lblMenuTitle.Text = "Purchase Order   ";

                        this.lblInvoiceNo.Text = "Ref. / Order No";
                    }
                    else if (CurrTransType == transType.cash)
                    {
                        if (CurrTransState == transState.edit)
                            this.lblMenuTitle.Text = "Cash Purchase (Edit)  ";
                        else
                            this.lblMenuTitle.Text = "Cash Purchase   ";

                        this.lblInvoiceNo.Text = "Invoice No";
                    }
                    else if (CurrTransType == transType.acc)
                    {
                        if (CurrTransState == transState.edit)
                            this.lblMenuTitle.Text = "Acc. Purchase (Edit)  ";
                        else
                            this.lblMenuTitle.Text = "Acc. Purchase   ";

                        this.lblInvoiceNo.Text = "Invoice No";
                    }
                    
                    this.tlpMenu.Visible = true;
                    this.btnTools.Visible = true;
                    this.btnPrev.Image = Purchases.Properties.Resources.Previous;
                    this.btnPrev.Text = "Prev";
                    this.btnPrev.Visible = true;

                    // On the Main layout the Next button is reused as an OK button with the OK
                    // image.
                    this.btnNext.Visible = true;
                    this.btnNext.Image = Purchases.Properties.Resources.OK;
                    this.btnNext.Text = "OK";

                    this.tabMain.SelectedTab = pMain;

                    // Focus lands on the invoice number while it is still empty, so it gets filled
                    // before any lines are entered; otherwise focus goes straight to the grid.
                    if (this.txtInvoiceNo.Text.Length == 0)
                        this.txtInvoiceNo.Focus();
                    else
                        this.grdTrans.Focus();
                    break;

                // The transaction chooser has no Next button; `btnPrev` is reused as a Close
                // button and the title shows the program name.
                case frmMain.screenLayout.TransChoose:
                    this.lblMenuTitle.Text = programName;
                    this.tlpMenu.Visible = true;
                    this.btnPrev.Image = Purchases.Properties.Resources.Close;
                    this.btnPrev.Text = "Close";
                    this.btnPrev.Visible = true;

                    this.tabMain.SelectedTab = pTransChoose;
                    break;

                

                // Supplier Search
                case frmMain.screenLayout.SupplierSearch:
                    this.lblMenuTitle.Text = "Choose a Supplier";

                    this.tlpMenu.Visible = true;
                    this.btnPrev.Image = Purchases.Properties.Resources.Previous;
                    this.btnPrev.Text = "Prev";
                    this.btnPrev.Visible = true;

                    this.btnNext.Image = Purchases.Properties.Resources.Next;
                    this.btnNext.Text = "Next";
                    this.btnNext.Visible = true;

                    // The Add, Edit and Remove buttons and their divider appear only when supplier
                    // management is enabled; otherwise the screen is pick-only.
                    if (manageSuppliers)
                    {
                        this.lblDivider1.Visible = true;
                        this.btnAdd.Visible = true;
                        this.btnEdit.Visible = true;
                        this.btnRemove.Visible = true;
                    }

                    this.tabMain.SelectedTab = pSupplierSearch;
                    break;

                // Item Search
                case frmMain.screenLayout.ItemSearch:
                    lblMenuTitle.Text = "Choose an Item";

                    tlpMenu.Visible = true;
                    btnPrev.Image = Purchases.Properties.Resources.Previous;
                    btnPrev.Text = "Prev";
                    btnPrev.Visible = true;

                    btnNext.Image = Purchases.Properties.Resources.Next;
                    btnNext.Text = "Next";
                    btnNext.Visible = true;

                    // Same gating as the supplier screen, here driven by `managePurchasesItems`.
                    if (managePurchasesItems)
                    {
                        lblDivider1.Visible = true;
                        btnAdd.Visible = true;
                        btnEdit.Visible = true;
                        btnRemove.Visible = true;
                    }

                    tabMain.SelectedTab = pItemSearch;
                    break;
                // The plain previous-transactions view only allows going back; no Next button is
                // shown.
                case frmMain.screenLayout.TransSearch:
                    this.tlpMenu.Visible = true;
                    this.btnPrev.Image = Purchases.Properties.Resources.Previous;
                    this.btnPrev.Text = "Prev";
                    this.btnPrev.Visible = true;
                    this.lblMenuTitle.Text = "Prev. Transactions";

                    this.tabMain.SelectedTab = pTransSearch;
                    break;
                case frmMain.screenLayout.TransReturnSelectedTrans:
                    this.tlpMenu.Visible = true;
                    this.btnPrev.Image = Purchases.Properties.Resources.Previous;
                    this.btnPrev.Text = "Prev";
                    this.btnPrev.Visible = true;

                    this.btnNext.Image = Purchases.Properties.Resources.OK;
                    this.btnNext.Text = "OK";
                    this.btnNext.Visible = true;

                    this.tabMain.SelectedTab = pTransRefundItemSelect;
                    break;
                // The return search, cash return and import layouts all reuse the `pTransSearch`
                // page and differ only in buttons and labels. This case sets no title, so it keeps
                // whatever title the previous layout left.
                case frmMain.screenLayout.TransReturnSearch:
                    this.tlpMenu.Visible = true;
                    this.btnPrev.Image = Purchases.Properties.Resources.Previous;
                    this.btnPrev.Text = "Prev";
                    this.btnPrev.Visible = true;

                    this.btnNext.Image = Purchases.Properties.Resources.Next;
                    this.btnNext.Text = "Next";
                    this.btnNext.Visible = true;

                    this.tabMain.SelectedTab = pTransSearch;
                    break;

                case frmMain.screenLayout.TransSearch_Refund:
                    this.tlpMenu.Visible = true;
                    this.btnPrev.Image = Purchases.Properties.Resources.Previous;
                    this.btnPrev.Text = "Prev";
                    this.btnPrev.Visible = true;

                    this.btnNext.Image = Purchases.Properties.Resources.Next;
                    this.btnNext.Text = "Next";
                    this.btnNext.Visible = true;

                    this.lblMenuTitle.Text = "Cash Return";

                    this.tabMain.SelectedTab = pTransSearch;
                    break;
                case frmMain.screenLayout.Trans_Import:
                    this.lblMenuTitle.Text = "Import Transactions";
                    // Import relabels the search-selection button and clears its image. No other
                    // case in this method sets that button's text or image back.
                    this.btnTransSearchSelection.Text = "Search Purchase Orders";
                    this.btnTransSearchSelection.Image = null;

                    this.tlpMenu.Visible = true;
                    this.btnPrev.Image = Purchases.Properties.Resources.Previous;
                    this.btnPrev.Text = "Prev";
                    this.btnPrev.Visible = true;

                    this.btnNext.Image = Purchases.Properties.Resources.Next;
                    this.btnNext.Text = "Next";
                    this.btnNext.Visible = true;

                    this.tabMain.SelectedTab = pTransSearch;
                    break;
            }
        }

        

#region Design-Related Functionalities

        #region Main

        #region Inner Functions

        /// <summary>
        /// Opens `cnnMySql` with the given credentials and binds `cmmMySql` to it. Returns 1 on
        /// success. On failure it returns the MySqlException error number instead, so callers must
        /// treat only 1 as success. Exceptions of other types are not caught here.
        /// </summary>
        private int ConnectToDB(string server, string port, string database, string username, string password)
        {
            string connStr = String.Format("server={0};port={1};database={2};uid={3};pwd={4}",
                server, port, database, username, password);

            try
            {
                // An open connection is closed first so the new connection string takes effect on
                // a fresh open.
                if (this.cnnMySql.State == System.Data.ConnectionState.Open)
                    this.cnnMySql.Close();

                // Create the connection object
                this.cnnMySql.ConnectionString = connStr;

                // Open the connection
                this.cnnMySql.Open();

                // Set up the command object
                this.cmmMySql.Connection = this.cnnMySql;

                return 1;
            }
            catch (MySqlException ex)
            {
                return ex.Number;
            }
        }

        #endregion

#region database

        /// <summary>
        /// Timer-driven heartbeat with two modes chosen by `isConnected`. While connected, it runs
        /// a cheap query, and any exception flips the flag to false. While disconnected, it tries
        /// to reopen with the stored `serverName`, `portName`, `databaseName`, `userName` and
        /// `password` fields. A lost connection is therefore noticed on one tick and retried on
        /// each tick after that until `Open` succeeds.
        /// </summary>
        private void tConnectionStatus_Tick(object sender, EventArgs e)
        {
            try
            {
                if (this.isConnected)
                {
                    // Query execution without any result used only to verify that the database is still online
                    cmmMySql.CommandText = "SELECT MIN(ID) FROM `users` WHERE ID >= 0";
                    // The returned value is discarded; all that matters is whether `ExecuteScalar`
                    // throws.
                    string strSQL = Convert.ToString(cmmMySql.ExecuteScalar());
                }
                else
                {
                    string connStr = String.Format("server={0};port={1};database={2};uid={3};pwd={4}",
                        serverName, portName, databaseName, userName, password);

                    if (this.cnnMySql.State == System.Data.ConnectionState.Open)
                        this.cnnMySql.Close();

                    // Create the connection object
                    this.cnnMySql.ConnectionString = connStr;

                    // Open the connection
                    this.cnnMySql.Open();

                    // Set up the command object
                    this.cmmMySql.Connection = this.cnnMySql;

                    // The flag is set, and the warning and mask hidden, only after `Open`
                    // succeeds. If `Open` throws, control goes to the catch and the next tick
                    // tries again.
                    this.isConnected = true;
                    this.FrmMessage.Hide();
                    this.frmMask.Hide();
                }
            }
            catch (Exception)
            {
                // The warning is raised only when the mask is not already up and the window is not
                // minimized. This keeps repeated failing ticks from showing the same message again
                // and again.
                if (!this.frmMask.Visible && this.WindowState != FormWindowState.Minimized)
                {
                    ShowMessage("Connection with database is lost!", "Please check if the server is off, or if a network cable was unplugged.\nThis message will go away as soon as a connection is established, or click Close to quit PPOS", "", "", false, false, true, MessageColor.Red);
                }

                this.isConnected = false;
            }
        }
        #endregion

#endregion

        #region Trans Grid Events

        /// <summary>
        /// Typing inside a cell goes to the editing control rather than the grid, so its KeyPress
        /// is routed to `grdTrans_KeyPress` to filter input in the numeric columns.
        /// </summary>
        private void grdTrans_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Attach the KeyPress event
            e.Control.KeyPress += new KeyPressEventHandler(grdTrans_KeyPress);
        }

        /// <summary>
        /// Filters keystrokes only in the quantity, discount, unit price and total columns; other
        /// columns accept any text. Setting `e.Handled` to true drops the character. Digits and
        /// control keys such as Backspace pass, a decimal point passes once, and the minus sign
        /// follows per-column rules.
        /// </summary>
        private void grdTrans_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.grdTrans.CurrentCell.ColumnIndex == this.cQty.Index ||
                this.grdTrans.CurrentCell.ColumnIndex == this.cDiscount.Index ||
                this.grdTrans.CurrentCell.ColumnIndex == this.cUnitPrice.Index ||
                this.grdTrans.CurrentCell.ColumnIndex == this.cTotal.Index)
            {
                // `EditedFormattedValue` holds the text typed so far in the open editor, so a
                // second '.' is refused. For example, with "12.5" already typed, another '.' is
                // dropped.
                if (e.KeyChar == '.')
                {
                    // Only allow one decimal point
                    if (this.grdTrans.CurrentCell.EditedFormattedValue.ToString().Contains('.'))
                        e.Handled = true;
                }
                else if (e.KeyChar == '-')
                {
                    // Quantity accepts a single minus sign, and only when `allowNegativeQtys` is
                    // set.
                    if (this.grdTrans.CurrentCell.ColumnIndex == this.cQty.Index)
                    {
                        if (this.grdTrans.CurrentCell.EditedFormattedValue.ToString().Contains('-'))
                            e.Handled = true;
                        else
                        {
                            if (this.allowNegativeQtys)
                                e.Handled = false;
                            else
                                e.Handled = true;
                        }
                    }
                    else if (this.grdTrans.CurrentCell.ColumnIndex == this.cDiscount.Index)
                        e.Handled = true;
                    else if (this.grdTrans.CurrentCell.ColumnIndex == this.cUnitPrice.Index ||
                            this.grdTrans.CurrentCell.ColumnIndex == this.cTotal.Index)
                    {
                        // A negative unit price or total is accepted only in single-user mode and
                        // only on rows whose `cIsProduct` flag is "0". That flag is written as "0"
                        // by `AddItemDetailsToTransGrid` when the flyout's product option is not
                        // checked. Product rows, or any row in multi-user mode, reject '-'.
                        if (!isMultiUser && this.grdTrans[this.cIsProduct.Index, this.grdTrans.CurrentCell.RowIndex].EditedFormattedValue.ToString() == "0")
                            e.Handled = false;
                        else
                            e.Handled = true;
                    }
                    else
                        e.Handled = true;
                }
                else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
                {
                    // If not a control character or a digit, disallow text input
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// When the item code cell changes while it is being edited, the edit is committed and the
        /// code is looked up at once, rather than waiting for the user to leave the cell. The
        /// conditions use non-short-circuit `&amp;`, so all three are evaluated every time.
        /// </summary>
        private void grdTrans_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Allows code changes to be picked up immediately and add the item to the list
            if (e.ColumnIndex == this.cItemCode.Index & e.RowIndex >= 0 & this.grdTrans.IsCurrentCellInEditMode)
            {
                // Editing ends before the lookup because `FindItem` may remove the row, move the
                // current cell or switch to the item search screen.
                this.grdTrans.EndEdit();
                FindItem(this.grdTrans[this.cItemCode.Index, this.grdTrans.CurrentCell.RowIndex].Value.ToString(), false);
            }
        }

        /// <summary>
        /// Runs before a cell enters edit mode. It records the cell's current text in the matching
        /// `prev*` field, which `CellEndEdit` uses to undo bad input. It also cancels the edit when
        /// the row is not ready for it.
        /// </summary>
        private void grdTrans_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {

            // Keep track of the current data so that when the cell is edited, the expected format remains to keep this form idiot-proof
            if (e.ColumnIndex == this.cItemCode.Index)
            {
                // If the supplier selected is not already ready with the supplierID, then prompt user to choose one now
                if (this.supplierID_Purchase == 0)
                {
                    if (ShowMessage("Choose a supplier first", "Please choose a supplier to reflect the correct prices in the grid.\nWould you like to choose one now?", "&OK", "&No", true, true, false, MessageColor.Blue) == MessageReturn.OK)
                    {
                        this.btnSupplierSearch.PerformClick();
                    }

                    e.Cancel = true;
                }
                else
                    this.prevItemCode = this.grdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
            }
            else if (e.ColumnIndex == this.cDescription.Index)
            {
                this.prevDescription = this.grdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();

                // When `changeDescription` is false the description is read-only, but its previous
                // text is still recorded.
                if (!this.changeDescription)
                    e.Cancel = true;
            }
            else if (e.ColumnIndex == this.cQty.Index)
            {
                // The numeric columns can only be edited on rows that already have an item code.
                // This keeps values out of the blank entry row.
                if (this.grdTrans[this.cItemCode.Index, e.RowIndex].EditedFormattedValue.ToString().Length > 0)
                    this.prevQty = this.grdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
                else
                    e.Cancel = true;
            }
            else if (e.ColumnIndex == this.cDiscount.Index)
            {
                if (this.grdTrans[this.cItemCode.Index, e.RowIndex].EditedFormattedValue.ToString().Length > 0)
                {
                    this.prevDiscount = this.grdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
                }
                else
                    e.Cancel = true;

            }
            else if (e.ColumnIndex == this.cUnitPrice.Index)
            {
                if (this.grdTrans[this.cItemCode.Index, e.RowIndex].EditedFormattedValue.ToString().Length > 0)
                {
                    this.prevUnitPrice = this.grdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
                }
                else
                    e.Cancel = true;
            }
            else if (e.ColumnIndex == this.cTotal.Index)
            {
                if (this.grdTrans[this.cItemCode.Index, e.RowIndex].EditedFormattedValue.ToString().Length > 0)
                {
                    this.prevTotal = this.grdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
                }
                else
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// For each numeric column, an empty value, a lone "-" or a lone "." is rejected. The edit
        /// is cancelled and the value recorded by `CellBeginEdit` for the same cell is written
        /// back. Any other value triggers the recalculation for that column. The other columns are
        /// not handled here.
        /// </summary>
        private void grdTrans_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == this.cQty.Index)
            {
                if (this.grdTrans[this.cQty.Index, e.RowIndex].EditedFormattedValue.ToString().Length == 0 |
                    this.grdTrans[this.cQty.Index, e.RowIndex].EditedFormattedValue.ToString() == "-" |
                    this.grdTrans[this.cQty.Index, e.RowIndex].EditedFormattedValue.ToString() == ".")
                {
                    this.grdTrans.CancelEdit();
                    this.grdTrans[e.ColumnIndex, e.RowIndex].Value = this.prevQty;
                }
                else
                {
                    // A line that was negative stays negative: if the old quantity started with
                    // '-' and the new text has none, a minus is prefixed. For example, previous
                    // "-2" and typed "5" are stored as "-5".
                    if (this.prevQty[0] == '-' && !this.grdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString().Contains('-'))
                        this.grdTrans[e.ColumnIndex, e.RowIndex].Value = "-" + this.grdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();

                    // The row is recalculated first and the transaction totals afterwards, so the
                    // totals see the new row values.
                    CalcNewRowTotal(this.grdTrans.CurrentCell.RowIndex);
                    CalcTotalDue();
                }
            }
            else if (e.ColumnIndex == this.cDiscount.Index)
            {
                if (this.grdTrans[this.cDiscount.Index, e.RowIndex].EditedFormattedValue.ToString().Length == 0 |
                    this.grdTrans[this.cDiscount.Index, e.RowIndex].EditedFormattedValue.ToString() == "-" |
                    this.grdTrans[this.cDiscount.Index, e.RowIndex].EditedFormattedValue.ToString() == ".")
                {
                    this.grdTrans.CancelEdit();
                    this.grdTrans[e.ColumnIndex, e.RowIndex].Value = this.prevDiscount;
                }
                else
                {
                    // A discount above 100 is clamped: the edit is cancelled and "100" is written,
                    // so the read that follows gets 100.
                    if (Convert.ToDecimal(this.grdTrans[this.cDiscount.Index, e.RowIndex].EditedFormattedValue.ToString()) > 100)
                    {
                        this.grdTrans.CancelEdit();
                        this.grdTrans[e.ColumnIndex, e.RowIndex].Value = "100";
                    }

                    // The discount is always applied to `cOrigUnitPrice`, the 2-decimal price
                    // saved when the row was added, not to the current unit price, so repeated
                    // discounts do not compound. For example, original 80.00 with a 12.5 discount
                    // gives 80 - 10 = 70.00.
                    decimal origUnitPrice = Convert.ToDecimal(this.grdTrans[this.cOrigUnitPrice.Index, e.RowIndex].EditedFormattedValue.ToString().Replace(" ", ""));
                    decimal taxRate = Convert.ToDecimal(this.grdTrans[this.cTaxRate.Index, e.RowIndex].Value.ToString());
                    decimal discount = Convert.ToDecimal(this.grdTrans[this.cDiscount.Index, e.RowIndex].EditedFormattedValue.ToString());
                    decimal newUnitPrice = Math.Round(origUnitPrice - (origUnitPrice * (discount / 100)), 2);

                    // The KeyPress filter already blocks '-' in this column. With a negative value
                    // nothing is recalculated here.
                    if (discount >= 0)
                    {
                        this.grdTrans[this.cUnitPrice.Index, e.RowIndex].Value = FormatToDecimal(newUnitPrice.ToString(), 2, false);

                        if (taxRate > 0)
                        {
                            // Tax-inclusive prices already contain the tax, so it is extracted as
                            // rate/(100+rate) of the price. Exclusive prices have rate/100 of the
                            // price added on top. At a 15% rate, an inclusive price of 115 holds
                            // 15 tax, and an exclusive price of 100 adds 15. When the rate is 0,
                            // `cUnitTax` is left as it was.
                            if (this.selSupplierTaxStatus == frmFlyOut.TaxOnInvoice.Inclusive)
                                this.grdTrans[this.cUnitTax.Index, e.RowIndex].Value = ((taxRate / (100 + taxRate)) * newUnitPrice).ToString();
                            else
                                this.grdTrans[this.cUnitTax.Index, e.RowIndex].Value = ((taxRate / 100) * newUnitPrice).ToString();
                        }

                        this.CalcNewRowTotal(e.RowIndex);
                        this.CalcTotalDue();
                    }
                }
            }
            else if (e.ColumnIndex == this.cUnitPrice.Index)
            {
                if (this.grdTrans[this.cUnitPrice.Index, e.RowIndex].EditedFormattedValue.ToString().Length == 0 |
                    this.grdTrans[this.cUnitPrice.Index, e.RowIndex].EditedFormattedValue.ToString() == "-" |
                     this.grdTrans[this.cUnitPrice.Index, e.RowIndex].EditedFormattedValue.ToString() == ".")
                {
                    this.grdTrans.CancelEdit();
                    this.grdTrans[e.ColumnIndex, e.RowIndex].Value = this.prevUnitPrice;
                }
                else
                {
                    // The committed value is read with spaces removed before conversion, and it is
                    // written back later with 4 decimals.
                    decimal price = Convert.ToDecimal(this.grdTrans[this.cUnitPrice.Index, e.RowIndex].Value.ToString().Replace(" ", ""));
                    decimal taxRate = Convert.ToDecimal(this.grdTrans[this.cTaxRate.Index, e.RowIndex].Value.ToString());

                    if (taxRate > 0)
                    {
                        // Could be used for when someone tinkers with the unit price
                        if (this.selSupplierTaxStatus == frmFlyOut.TaxOnInvoice.Inclusive)
                            this.grdTrans[this.cUnitTax.Index, e.RowIndex].Value = ((taxRate / (100 + taxRate)) * price).ToString();
                        else
                            this.grdTrans[this.cUnitTax.Index, e.RowIndex].Value = ((taxRate / 100) * price).ToString();
                    }

                    this.grdTrans[this.cUnitPrice.Index, e.RowIndex].Value = FormatToDecimal(price.ToString(), 4, false);

                    // Calculate the new row total
                    this.CalcNewRowTotal(e.RowIndex);
                    this.CalcTotalDue();

                    // SendKeys queues keystrokes for the active window. Home and Page Down move
                    // the grid's current cell to the first column of a row further down, ready for
                    // the next item code.
                    SendKeys.Send("{HOME}");
                    SendKeys.Send("{PGDN}");
                }
            }
            else if (e.ColumnIndex == this.cTotal.Index)
            {
                if (this.grdTrans[this.cTotal.Index, e.RowIndex].EditedFormattedValue.ToString().Length == 0 |
                    this.grdTrans[this.cTotal.Index, e.RowIndex].EditedFormattedValue.ToString() == "-" |
                    this.grdTrans[this.cTotal.Index, e.RowIndex].EditedFormattedValue.ToString() == ".")
                {
                    grdTrans.CancelEdit();
                    this.grdTrans[e.ColumnIndex, e.RowIndex].Value = this.prevTotal;
                }
                else
                {
                    // total = price x qty => price = total / qty

                    // total c.f. qty
                    decimal total = Convert.ToDecimal(this.grdTrans[this.cTotal.Index, e.RowIndex].EditedFormattedValue.ToString().Replace(" ", ""));
                    // This quantity is the divisor for the unit price, so a 0 restores the
                    // previous total before any division happens.
                    decimal qty = Convert.ToDecimal(this.grdTrans[this.cQty.Index, e.RowIndex].Value.ToString().Replace(" ", ""));
                    if (qty == 0)
                    {
                        grdTrans.CancelEdit();
                        this.grdTrans[e.ColumnIndex, e.RowIndex].Value = this.prevTotal;
                        return;
                    }
                    // The unit price is derived by dividing the typed total by the row quantity,
                    // so a quantity of 0 puts the previous total back. Example: total 25.00 with
                    // qty 4 gives price 6.25, which is stored to 4 decimals so small remainders
                    // survive.
                    decimal price = total / qty;

                    // Adjust the tax as well, since the tax is calculated from the unit price
                    decimal taxRate = Convert.ToDecimal(this.grdTrans[this.cTaxRate.Index, e.RowIndex].Value.ToString());

                    // In this branch the row tax total is written directly rather than through
                    // `CalcNewRowTotal`. For example, total 230 over quantity 2 at a 15% inclusive
                    // rate gives price 115, unit tax 15 and row tax 30.
                    if (taxRate > 0)
                    {
                        if (this.selSupplierTaxStatus == frmFlyOut.TaxOnInvoice.Inclusive)
                        {
                            this.grdTrans[this.cUnitTax.Index, e.RowIndex].Value = ((taxRate / (100 + taxRate)) * price).ToString();
                            this.grdTrans[this.cTotTax.Index, e.RowIndex].Value = ((taxRate / (100 + taxRate)) * price * qty).ToString();
                        }
                        else
                        {
                            this.grdTrans[this.cUnitTax.Index, e.RowIndex].Value = ((taxRate / 100) * price).ToString();
                            this.grdTrans[this.cTotTax.Index, e.RowIndex].Value = ((taxRate / 100) * price * qty).ToString();
                        }
                    }

                    // The price is kept to 4 decimals and the total to 2, so the typed total wins
                    // over price times quantity. For example, total 10.00 over quantity 3 stores
                    // price 3.3333, and the total stays 10.00 rather than 9.9999.
                    this.grdTrans[this.cUnitPrice.Index, e.RowIndex].Value = FormatToDecimal(price.ToString(), 4, false);
                    this.grdTrans[this.cTotal.Index, e.RowIndex].Value = FormatToDecimal(total.ToString(), 2, false);

                    CalcTotalDue();

                    SendKeys.Send("{HOME}");
                    SendKeys.Send("{PGDN}");
                }
            }
        }

        private void grdTrans_Click(object sender, EventArgs e)
        {
            // A click anywhere on the grid, including empty space, gives it keyboard focus.
            this.grdTrans.Focus();
        }

        private void grdTrans_Enter(object sender, EventArgs e)
        {
            // While the grid has focus, selected rows use an orange highlight.
            this.grdTrans.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
            this.grdTrans.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(235, 135, 65);
        }

        private void grdTrans_Leave(object sender, EventArgs e)
        {
            // When focus leaves, the selection colour drops to the scheme background, so the
            // selected row no longer stands out.
            this.grdTrans.AlternatingRowsDefaultCellStyle.SelectionBackColor = this.schemeBackColor;
            this.grdTrans.RowsDefaultCellStyle.SelectionBackColor = this.schemeBackColor;
        }

        private void grdTrans_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            int availQtyIndexToPass = e.RowIndex;
            if (e.RowIndex > 0)
            {
                if (this.grdTrans[this.cItemCode.Index, e.RowIndex].EditedFormattedValue.ToString().Length == 0 &&
                    this.grdTrans[this.cItemCode.Index, e.RowIndex - 1].EditedFormattedValue.ToString().Length > 0)
                    availQtyIndexToPass = e.RowIndex - 1;
            }
            
            // If another query is not being executed, then go ahead and update details for the selected item
            if (this.grdTrans[this.cItemCode.Index, e.RowIndex].EditedFormattedValue.ToString().Length > 0 && this.drMySql.IsClosed)
            {
                UpdateItemDetails(availQtyIndexToPass);
                    
            }
        }

        /// <summary>
        /// Fills `lblTransSlipNote` for the item at `index`: the quantity available from the row,
        /// the quantity already on purchase orders from the database, and the line count and total
        /// quantity across the grid. Parameters are cleared before and after the query because the
        /// command object is shared with the other queries in this form.
        /// </summary>
        private void UpdateItemDetails(int index)
        {
            string strSQL = String.Empty;
            int lines = 0;
            decimal qty = 0;

            // Quantities are summed from every row with a non-empty quantity, and lines are
            // counted only where a description exists. For example, rows with quantities 2 and 3
            // plus the blank entry row give "Total Qty: 5" and "Total Lines: 2".
            // `EditedFormattedValue` is used so a value still being edited is included.
            foreach(DataGridViewRow rw in grdTrans.Rows)
            {
                if (this.grdTrans[this.cQty.Index, rw.Index].EditedFormattedValue.ToString().Length > 0)
                    qty += Convert.ToDecimal(this.grdTrans[this.cQty.Index, rw.Index].EditedFormattedValue.ToString());

                if (this.grdTrans[this.cDescription.Index, rw.Index].EditedFormattedValue.ToString().Length > 0)
                    lines++;
            }

            // Adds up this product's quantity over all rows of `purchase_orders_items` for the
            // company, with no filter on order state.
            this.cmmMySql.CommandText = "SELECT SUM(Qty) FROM purchase_orders_items WHERE CompanyID = @companyID AND ProductID = @productID";
            this.cmmMySql.Parameters.Clear();
            this.cmmMySql.Parameters.AddWithValue("@companyID", this.companyID);
            this.cmmMySql.Parameters.AddWithValue("@productID", this.grdTrans[this.cItemID.Index, index].EditedFormattedValue.ToString());

            string transSlipQtyToPO = FormatToDecimal(Convert.ToString(this.cmmMySql.ExecuteScalar()), 2, false);
            this.cmmMySql.Parameters.Clear();

            this.lblTransSlipNote.Text = "Qty Available: " + FormatQty(this.grdTrans[this.cQtyAvailable.Index, index].EditedFormattedValue.ToString()) + Environment.NewLine +
                "Qty on Purchase Order: " + FormatQty(transSlipQtyToPO) + Environment.NewLine +
                "Total Lines: " + lines + Environment.NewLine +
                "Total Qty: " + qty;
        }

        /// <summary>
        /// Form-wide key hook that makes Enter act as Tab while focus is anywhere inside the grid,
        /// including an open cell editor. 13 is the key code for Enter.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Make Enter key act like Tab
            if (msg.WParam.ToInt32() == 13 && this.grdTrans.ContainsFocus)
            {
                // The Enter key is still passed to the base handler, which in the grid commits the
                // edit and moves down a row. The queued Up and Right keys then bring the cursor
                // back to the same row, one column to the right.
                if (this.grdTrans.CurrentCell.ColumnIndex == this.cQty.Index ||
                        this.grdTrans.CurrentCell.ColumnIndex == this.cDiscount.Index ||
                        this.grdTrans.CurrentCell.ColumnIndex == this.cUnitPrice.Index)
                {
                    SendKeys.Send("{UP}");
                    SendKeys.Send("{RIGHT}");
                }
                else if (this.grdTrans.CurrentCell.ColumnIndex == cDescription.Index)
                {
                    if (this.grdTrans[this.cItemCode.Index, this.grdTrans.CurrentCell.RowIndex].EditedFormattedValue.ToString().Length > 0)
                    {
                        SendKeys.Send("{UP}");
                        SendKeys.Send("{RIGHT}");
                    }
                    else
                    {
                        SendKeys.Send("{HOME}");
                        SendKeys.Send("{PGDN}");
                    }
                        
                }
                else if (this.grdTrans.CurrentCell.ColumnIndex != cItemCode.Index)
                {
                    SendKeys.Send("{HOME}");
                    SendKeys.Send("{PGDN}");
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Adds the item currently shown in `Rightflyout` as a new grid line. The row is inserted
        /// just before the last row, the grid's blank entry row. For example, with 2 items plus the
        /// entry row, Count is 3, the item lands at index 2 and the entry row moves to index 3.
        /// </summary>
        public void AddItemDetailsToTransGrid()
        {
            // The index of the new row to be added
            int index = this.grdTrans.Rows.Count - 1;

            
            // Add a row to the grid
            this.grdTrans.Rows.Insert(this.grdTrans.Rows.Count - 1);

            this.grdTrans[this.cItemCode.Index, index].Value = this.Rightflyout.txtItemCode.Text;
            this.grdTrans[this.cDescription.Index, index].Value = this.Rightflyout.txtDescription.Text;
            // A new line starts at quantity 1 with no discount, so its total equals its unit cost.
            this.grdTrans[this.cQty.Index, index].Value = FormatQty("1");
            this.grdTrans[this.cDiscount.Index, index].Value = "0";

            decimal taxAmount = 0;
            decimal taxRate = Convert.ToDecimal(this.Rightflyout.txtVAT.Text);
            decimal cost = Convert.ToDecimal(this.Rightflyout.txtCostPrice.Text.Replace(" ", ""));

            // With a tax-inclusive supplier, the flyout cost is grossed up by the tax and the tax
            // is then extracted from it: cost 100 at 15% becomes 115, holding 15 tax. With a
            // tax-exclusive supplier, the cost is unchanged and the tax is 15% of the cost rounded
            // to 2 decimals, also 15. Any other status leaves the tax at 0.
            if (this.selSupplierTaxStatus == frmFlyOut.TaxOnInvoice.Inclusive)
            {
                cost = cost * (taxRate / 100 + 1);
                taxAmount = cost * (taxRate / (taxRate + 100));
            }
            else if (this.selSupplierTaxStatus == frmFlyOut.TaxOnInvoice.Exclusive)
            {
                taxAmount = Math.Round(cost, 2) * (taxRate/100);
            }

            this.grdTrans[this.cUnitPrice.Index, index].Value = cost.ToString();
            // The 2-decimal copy in `cOrigUnitPrice` is the base that the discount handler in
            // `CellEndEdit` works from. The unit price and total are stored unformatted.
            this.grdTrans[this.cOrigUnitPrice.Index, index].Value = FormatToDecimal(cost.ToString(),2,false);
            this.grdTrans[this.cTotal.Index, index].Value = cost.ToString();
            this.grdTrans[this.cTaxRate.Index, index].Value = taxRate.ToString();
            this.grdTrans[this.cUnitTax.Index, index].Value = taxAmount.ToString();
            this.grdTrans[this.cTotTax.Index, index].Value = taxAmount.ToString();
            // In edit mode the item ID comes from the selected row of the item search grid, so a
            // row must be selected there. Otherwise it comes from `Rightflyout.lastItemInsertID`.
            if (this.itemState == ItemState.Edit)
                this.grdTrans[this.cItemID.Index, index].Value = this.grdItemSearch.SelectedRows[0].Cells["cSearchProductID"].Value.ToString();
            else
                this.grdTrans[this.cItemID.Index, index].Value = this.Rightflyout.lastItemInsertID;
            this.grdTrans[this.cQtyAvailable.Index, index].Value = this.Rightflyout.txtQty.Text;
            // "1" marks a product and "0" anything else; the KeyPress filter reads this flag to
            // decide whether a negative price is allowed.
            if (this.Rightflyout.optProduct.Checked)
                this.grdTrans[this.cIsProduct.Index, index].Value = "1";
            else
                this.grdTrans[this.cIsProduct.Index, index].Value = "0";

            this.grdTrans[this.cMaxDiscount.Index, index].Value = this.Rightflyout.txtMaxDiscount.Text;

            // Reset the cell highlighted to the new item being added
            SetCurrentCellAfterItemInsert(index);
        }

        #endregion

        #region Grid Search Functions

        /// <summary>
        /// Looks up an item code in three stages and stops at the first that succeeds: an exact
        /// active product code, an alternate supplier code mapped to a main product, and a
        /// partial-text search. Each exact stage puts its query into the shared
        /// `cmmMySql.CommandText` before calling `AddItemFoundToGrid`. If nothing matches exactly,
        /// the item search screen opens with the code in its search box. `isScannedFromWebcam`
        /// selects between removing the typed grid row and hiding the flyout.
        /// </summary>
        public void FindItem(string itemCode, bool isScannedFromWebcam)
        {
            bool bStopSearch = false;
            bool searchCaller = false;
            // The code is escaped and null becomes empty before being placed inside quoted SQL
            // literals. The unescaped code is still what goes to `AddItemFoundToGrid` and the
            // search box.
            string safeItemCode = MySqlHelper.EscapeString(itemCode ?? string.Empty);

            this.cmmMySql.CommandText = String.Format("SELECT * FROM products WHERE HideFromPurchases = 0 AND CompanyID = {0} AND ProductCode = '{1}' AND `Status` = '{2}'", this.companyID, safeItemCode, Status.Active);
            bStopSearch = AddItemFoundToGrid(isScannedFromWebcam, itemCode);

            if (!bStopSearch)
            {
                // Search the alternate codes database for the same alternate codes
                this.cmmMySql.CommandText = String.Format("SELECT IFNULL(MainItemID, 0) FROM alt_supplier_codes WHERE CompanyID = {0} AND AltCode = '{1}'", this.companyID, safeItemCode);
                // `IFNULL` turns a null main ID into 0. When no row exists, `ExecuteScalar`
                // returns null and `Convert.ToInt32` maps that to 0 as well, so 0 means "no
                // alternate code".
                int mainItemID = Convert.ToInt32(this.cmmMySql.ExecuteScalar());

                // Once an alternate code maps to a product, the search stops whatever
                // `AddItemFoundToGrid` then returns.
                if (mainItemID > 0)
                { 
                    // Stop if if an alt supplier code is found
                    bStopSearch = true;
                    this.cmmMySql.CommandText = String.Format("SELECT * FROM products WHERE HideFromPurchases = 0 AND CompanyID = {0} AND ProductID = '{1}' AND `Status` = '{2}'", this.companyID, mainItemID, Status.Active);
                    AddItemFoundToGrid(isScannedFromWebcam, itemCode);
                }
            }

            if (!bStopSearch)
            {
                // The same escaped text is used three times, as `{1}`, to match anywhere in the
                // code, description or note. Results are ordered by description and capped at 500
                // rows. A '%' or '_' in the code still acts as a LIKE wildcard.
                string strSQL = String.Format("SELECT * FROM products WHERE HideFromPurchases = 0 AND CompanyID = {0} AND `Status` = '{2}' AND (ProductCode LIKE '%{1}%' OR Description LIKE '%{1}%' OR Note LIKE '%{1}%') ORDER BY Description LIMIT 500", this.companyID, safeItemCode, Status.Active);
                
                FillItemSearchGrid(strSQL);

                // When partial matches exist and the code was typed, the typed grid row is removed
                // and the current cell goes back to the item code column. That is the current row
                // when only one row is left, otherwise the last row.
                if (this.grdItemSearch.Rows.Count > 0)
                {
                    this.txtItemSearch.Text = itemCode;
                    if (!isScannedFromWebcam)
                    {
                        RemoveSelectedGridItem();

                        if (this.grdTrans.Rows.Count == 1)
                            this.grdTrans.CurrentCell = this.grdTrans[this.cItemCode.Index, this.grdTrans.CurrentRow.Index];
                        else
                            this.grdTrans.CurrentCell = this.grdTrans[this.cItemCode.Index, this.grdTrans.RowCount - 1];
                    }

                    // Marks that the search screen has already been opened, so the no-match block
                    // below does not run a second time.
                    searchCaller = true;

                    this.PrevTransType = this.CurrTransType;
                    this.CurrScreenLayout = frmMain.screenLayout.ItemSearch;
                    this.SetButtonBarState();
                    this.grdItemSearch.Focus();

                    // The first result is selected so Enter or Next can pick it straight away.
                    if (this.grdItemSearch.RowCount > 0)
                        this.grdItemSearch.CurrentCell = this.grdItemSearch[0, 0];
                }
            }

            // With no match at all, the item search screen still opens with the code filled in, so
            // the user can search again or add the item. A webcam scan hides the flyout instead of
            // removing a grid row.
            if (!bStopSearch && !searchCaller)
            {
                this.PrevTransType = this.CurrTransType;
                this.CurrScreenLayout = frmMain.screenLayout.ItemSearch;
                this.SetButtonBarState();
                this.txtItemSearch.Text = itemCode;
                this.grdItemSearch.Focus();
                if (isScannedFromWebcam)
                {
                    this.Rightflyout.Visible = false;
                }
                else
                {
                    RemoveSelectedGridItem();
                }
            }
        }

        #endregion

        #endregion
    }
}
