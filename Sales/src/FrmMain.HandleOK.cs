/*
 * Holds the OK-button handlers for account invoices, quotations, proformas, IBTs and sales orders,
 * plus the reset and query helpers they share. Each handler either adds a transaction or updates
 * the one being edited. Both paths read a result string in which a leading "|" means success. On
 * success the handler copies the type, transaction ID and client ID, clears shared state through
 * VoidCommonTransaction, moves the screen to a fresh entry or to the search list, and then prints
 * with those saved values. On failure it shows the returned text while the connection-status timer
 * is paused.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;


using MySql.Data.MySqlClient;

using System.Drawing.Printing;
using System.Drawing.Text;


using System.Net.Mail;

using FastReport;
using FastReport.MySQL;

namespace Program
{
    public partial class FrmMain
    {
        /// <summary>
        /// Fills the transaction search grid with every open item for the client in the selected
        /// grdClients row, within the current companyID. showOnlyTheseTransactions is pasted
        /// verbatim into all six WHERE clauses, so it must be empty or begin with " AND ...". A row
        /// must be selected, because the method reads grdClients.CurrentCell.RowIndex.
        /// </summary>
        private void BuildSearchReceiptsQuery(string showOnlyTheseTransactions)
        {
            // Get the client id
            int clientID = Convert.ToInt32(grdClients[cClientID.Index, grdClients.CurrentCell.RowIndex].Value);

            int mainClientID = Convert.ToInt32(grdClients[cMainClientID.Index, grdClients.CurrentCell.RowIndex].Value);

            // Cleared first so the rows loaded next replace the old results rather than being
            // added below them.
            GrdTransSearch.Rows.Clear();

            // Six selects are joined with UNION into one shape: the same 18 columns, a TransType
            // tag and RelatedTransID, in the same order. TotalDue is made negative for credit
            // notes, unallocated receipts and IBT returns, so summing the column gives a net
            // balance. For example, an invoice with 100 due and a credit note with 30 unpaid give
            // 100 + (-30) = 70. Receipts are only included when they are for the account and have
            // an empty TransNumbersPaid. Because the selects are parenthesised, the final ORDER BY
            // sorts the whole union by date. Plain UNION also drops rows that are identical in
            // every column.
            this.LoadPreviousTransactions
            (
                String.Format
                (
                    @"(SELECT `Date`, TransID, ClientNumber, ClientName, TotalExcl, TotalIncl, SalesRep, Custom1, Custom2, Custom3, Custom4, Custom5, Custom6, ClientID, CompanyID, (TotalIncl - TotalPaid) AS TotalDue, 
                      'INV' AS TransType, '' AS RelatedTransID 
                      FROM credit_sales 
                      WHERE CompanyID = {0} AND ClientID = {1} AND (ABS(TotalIncl) - ABS(TotalPaid) <> 0){2}) 
                       
                      UNION 
                       
                      (SELECT `Date`, TransID, ClientNumber, ClientName, TotalExcl, TotalIncl, SalesRep, Custom1, Custom2, Custom3, Custom4, Custom5, Custom6, ClientID, CompanyID, (TotalIncl - TotalPaid) * -1 AS TotalDue, 
                      'CN' AS TransType, RelatedTransID 
                      FROM credit_notes 
                      WHERE CompanyID = {0} AND ClientID = {1} AND (TotalIncl - TotalPaid <> 0){2}) 
                       
                      UNION 
                       
                      (SELECT `Date`, TransID, ClientNumber, ClientName, Amount AS TotalExcl, Amount AS TotalIncl, SalesRep, '' AS Custom1, '' AS Custom2, '' AS Custom3, '' AS Custom4, '' AS Custom5, '' AS Custom6, ClientID, CompanyID, (Amount - TotalPaid) AS TotalDue, 
                      'JNL' AS TransType, '' AS RelatedTransID 
                      FROM debtor_journals 
                      WHERE CompanyID = {0} AND ClientID = {1} AND (Amount - TotalPaid <> 0){2}) 
                       
                      UNION 
                       
                      (SELECT `Date`, TransID, ClientNumber, ClientName, TotalCost AS TotalExcl, TotalCost AS TotalIncl, SalesRep, Custom1, Custom2, Custom3, Custom4, Custom5, Custom6, ClientID, CompanyID, (TotalCost - TotalPaid) AS TotalDue, 
                      'IBT' AS TransType, '' AS RelatedTransID 
                      FROM ibt 
                      WHERE CompanyID = {0} AND ClientID = {1} AND (TotalCost - TotalPaid <> 0){2}) 
                       
                      UNION 
                       
                      (SELECT `Date`, TransID, ClientNumber, ClientName, AmountPaid * -1 AS TotalExcl, AmountPaid * -1 AS TotalIncl, SalesRep, '' AS Custom1, '' AS Custom2, '' AS Custom3, '' AS Custom4, '' AS Custom5, '' AS Custom6, ClientID, CompanyID, AmountPaid * -1 AS TotalDue, 
                      'RCPT-CR' AS TransType, '' AS RelatedTransID 
                      FROM receipts 
                      WHERE IsForAccount = 1 AND CompanyID = {0} AND ClientID = {1} AND TransNumbersPaid = ''
                      {2}) 

                      UNION 
                       
                      (SELECT `Date`, TransID, ClientNumber, ClientName, TotalCost AS TotalExcl, TotalCost AS TotalIncl, SalesRep, Custom1, Custom2, Custom3, Custom4, Custom5, Custom6, ClientID, CompanyID, (TotalCost - TotalPaid) * -1 AS TotalDue, 
                      'IBTR' AS TransType, RelatedTransID 
                      FROM ibt_returns 
                      WHERE CompanyID = {0} AND ClientID = {1} AND (TotalCost - TotalPaid <> 0){2}) ORDER BY `Date` ASC",
                    companyID,
                    clientID,
                    showOnlyTheseTransactions
                )
           );
        }

        /// <summary>
        /// Defines the schema of the linkedItems DataTable. It must run once only: adding a column
        /// name that already exists makes DataColumnCollection throw.
        /// </summary>
        private void InitializeLinkedItemsTable()
        {
            // The ID and the price columns are typed as string, while the quantities are decimal.
            // Code that reads the prices has to convert them itself.
            linkedItems.Columns.Add(new DataColumn("LinkedItemID", typeof(string)));
            linkedItems.Columns.Add(new DataColumn("QtyToLink", typeof(decimal)));
            linkedItems.Columns.Add(new DataColumn("ProductCode", typeof(string)));
            linkedItems.Columns.Add(new DataColumn("Description", typeof(string)));
            linkedItems.Columns.Add(new DataColumn("CostPrice", typeof(string)));
            linkedItems.Columns.Add(new DataColumn("SellingPrice", typeof(string)));
            linkedItems.Columns.Add(new DataColumn("SellingPriceIncl", typeof(string)));
            // QtyAvailable is decimal like QtyToLink, so the two can be compared directly without
            // parsing.
            linkedItems.Columns.Add(new DataColumn("QtyAvailable", typeof(decimal)));
            linkedItems.Columns.Add(new DataColumn("IsProduct", typeof(string)));
        }

        /// <summary>
        /// This method will void a current common transaction
        /// </summary>
        private void VoidCommonTransaction()
        {
            // The controls, the payment screen and the shared variables are reset first. The
            // selected client is cleared last, for whatever transType is current at the time of
            // the call.
            ResetCommonTransControls();
            ResetPaymentScreen();
            ResetCommonTransVariables();

            ClearSelectedClientVariables(this.transType);
        }

        /// <summary>
        /// This method will clear all variables used by common transaction from whatever form
        /// </summary>
        private void ResetCommonTransVariables()
        {
            // Resets the related-transaction link, so the next transaction starts with none.
            relatedNo = 0;

           // Price overriding goes back to normal pricing with a zero value, so a price override
           // chosen for one transaction does not carry over to the next.
           overrideRule = OverrideRules.NormalPrice;
           overrideValue = 0;

            // Clears the selected bookmark and the export type and number, so nothing from the
            // last transaction is attached to the next one.
            selBookmarkID = 0;

            exportTransType = string.Empty;
            exportTransNo = string.Empty;
        }

        /// <summary>
        /// This method will clear all controls used by common transaction from whatever form
        /// </summary>
        private void ResetCommonTransControls()
        {
             // The client button goes back to its default label, and the grid and totals go back
             // to zero. The text boxes for the six custom fields are then emptied before their
             // defaults are applied.
             BtnTrans_ClientSearch.Text = btnTrans_ClientSearch_Label;
            GrdTrans.Rows.Clear();
            LblTotalOwing.Text = " Total owing: ";
            LblTrans_SubTotal.Text = "0.00";
            LblTrans_Total.Text = "0.00";
            LblTrans_TotalVat.Text = "0.00";

            //// Clear customs
            txtCustom1.Text = string.Empty;
            txtCustom2.Text = string.Empty;
            txtCustom3.Text = string.Empty;
            txtCustom4.Text = string.Empty;
            txtCustom5.Text = string.Empty;
            txtCustom6.Text = string.Empty;

            // Each custom field follows the same rule. When its configured value has more than one
            // line, the button shows the first option and the text box stays empty. Otherwise the
            // text box gets the single configured value as its default.
            if (confCustomValue1_lines.Length > 1)
                btnCustom1.Text = confCustomValue1_lines[0].ToString();
            else
                txtCustom1.Text = confCustomValue1;

            if (confCustomValue2_lines.Length > 1)
                btnCustom2.Text = confCustomValue2_lines[0].ToString();
            else
                txtCustom2.Text = confCustomValue2;

            if (confCustomValue3_lines.Length > 1)
                btnCustom3.Text = confCustomValue3_lines[0].ToString();
            else
                txtCustom3.Text = confCustomValue3;

            if (confCustomValue4_lines.Length > 1)
                btnCustom4.Text = confCustomValue4_lines[0].ToString();
            else
                txtCustom4.Text = confCustomValue4;

            if (confCustomValue5_lines.Length > 1)
                btnCustom5.Text = confCustomValue5_lines[0].ToString();
            else
                txtCustom5.Text = confCustomValue5;

            if (confCustomValue6_lines.Length > 1)
                btnCustom6.Text = confCustomValue6_lines[0].ToString();
            else
                txtCustom6.Text = confCustomValue6;

            // Also clears the delivery address and slip note, and sets the transaction date back
            // to today so a new entry does not keep an edited date.
            this.txtDeliveryAddress.Text = string.Empty;
            this.txtTransSlipNote.Text = string.Empty;

            this.dtpTransDate.Value = DateTime.Today;
        }

        /// <summary>
        /// This method clears the payment screen
        /// </summary>
        private void ResetPaymentScreen()
        {
            // Sets the total-due button and the difference label to "0.00" and empties the payment
            // rows and the statement note. VoidCommonTransaction calls this together with the
            // other resets.
            BtnTotDue.Text = "0.00";
            GrdPayments.Rows.Clear();
            txtReceiptStatementNote.Text = string.Empty;
            lblTotDifference.Text = "0.00";
        }

        /// <summary>
        /// This method handles the transaction that take an Account invoice
        /// </summary>
        private void HandleAccountInvoiceOKButton()
        {
            // Handles OK on the account invoice screen. In Add state it creates a CreditInvoice;
            // in Edit state it updates credit_sales. In any other state it does nothing.
            if (transState == TransState.Add)
            {
                string returnValue = AddTransaction(TransType.CreditInvoice);

                // AddTransaction signals success with "|" followed by the new ID, for example
                // "|1042" gives transID 1042. Any other text is an error message and is shown to
                // the user. An empty string would make the index on character 0 throw.
                if (returnValue[0].ToString() == "|")
                {
                    int transID = Convert.ToInt32(returnValue.Substring(1));

                    ShowNotification("Transaction successful.", string.Format("An Account invoice was created for `{0}`", BtnTrans_ClientSearch.Text), NotificationColor.Green);

                    // Lets the notification paint before the slower reset and print steps run.
                    Application.DoEvents();
                    
                    // The type, the new ID and clientID_Invoice are copied into locals before the
                    // reset. The print call after it must get these values even if the reset
                    // changes the shared fields.
                    TransType transTypeTemp = TransType.CreditInvoice;
                    int nTransID = transID;
                    int clientIDTemp = clientID_Invoice;

                    // The client variables are also cleared explicitly for CreditInvoice, whatever
                    // transType is when VoidCommonTransaction runs.
                    VoidCommonTransaction();
                    ClearSelectedClientVariables(transTypeTemp);

                    // Opens a fresh account invoice screen ready for the next entry, before the
                    // print of the saved one starts.
                    GotoAccountInvoice();

                    // This is important to show the receipt and to release printer lock 
                    // so that the printing function does not fall into a lock
                    Application.DoEvents();

                    // Any printer override applies to this print only and is reset after it.
                    PrintDocumentAfterTrans(transTypeTemp, nTransID, clientIDTemp);
                    // Runs after each print, so a printer chosen for one document is not used for
                    // the next.
                    ResetPrinterOverride();
                }
                else
                {
                    // The connection-status timer is stopped while the error message is shown and
                    // started again after it.
                    tConnectionStatus.Stop();

                    ShowMessage("Transaction failed", returnValue, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    
                    tConnectionStatus.Start();
                }
            }
            else if (transState == TransState.Edit)
            {
                // An edit passes the VAT-inclusive total from the selected search row to
                // UpdateTrans. Spaces are removed before conversion, so a displayed "1 250.00"
                // becomes 1250.00. A search row must be current for this to work; the other edit
                // handlers pass 0 instead.
                string result = UpdateTrans("credit_sales", Convert.ToDecimal(GrdTransSearch[cTransSearchTotIncl.Index, GrdTransSearch.CurrentRow.Index].EditedFormattedValue.ToString().Replace(" ", "")));

                // UpdateTrans uses the same "|" prefix for success; any other text is the error
                // shown to the user.
                if (result[0].ToString() == "|")
                {
                    ShowNotification("Update successful.", "An account invoice was updated for `" + BtnTrans_ClientSearch.Text + "`", NotificationColor.Green);

                    Application.DoEvents();

                    TransType transTypeTemp = TransType.CreditInvoice;
                    // The edited transaction's ID comes from selTransID and is saved before the
                    // reset, so the reprint goes to the document that was just changed.
                    int nSelTransID = selTransID;
                    int clientIDTemp = clientID_Invoice;

                    VoidCommonTransaction();

                    // After an edit the form goes back to search state and reloads the account
                    // invoice list, so the user returns to where the edit was started. The print
                    // still comes after that, using the saved values.
                    transState = TransState.Search;
                    
                    PrepareScreenLayout(ScreenLayout.TransSearch);

                    Prev_AccInvoices();

                    PrintDocumentAfterTrans(transTypeTemp, nSelTransID, clientIDTemp);
                    ResetPrinterOverride();
                }
                else
                {
                    tConnectionStatus.Stop();
                    
                    ShowMessage("Update failed", result, "&OK", string.Empty, true, false, false, MessageColor.Red);

                    tConnectionStatus.Start();
                }
            }
        }

        /// <summary>
        /// This method handles the transaction that take a quotation
        /// </summary>
        private void HandleQuotationOK()
        {
            // Quotations follow the same Add and Edit flow as account invoices. The messages use
            // the configured quotationDefaultName, and an edit updates the quotations table with a
            // total of 0.
            if (transState == TransState.Add)
            {
                string returnValue = AddTransaction(TransType.Quotation);

                if (returnValue[0].ToString() == "|")
                {
                    int transID = Convert.ToInt32(returnValue.Substring(1));

                    // The format fills only the name. The client label and closing quote are added
                    // by string concatenation after string.Format.
                    ShowNotification("Transaction successful.", string.Format("A {0} was created for `", quotationDefaultName) + BtnTrans_ClientSearch.Text + "`", NotificationColor.Green);

                    Application.DoEvents();

                    TransType transTypeTemp = TransType.Quotation;
                    int nTransID = transID;
                    int clientIDTemp = clientID_Invoice;

                    VoidCommonTransaction();
                    // The client is cleared for Quotation after the common reset, and then a fresh
                    // quotation screen opens.
                    ClearSelectedClientVariables(transTypeTemp);

                    GotoQuotation();

                    // This is important to show the receipt and to release printer lock 
                    // so that the printing function does not fall into a lock
                    Application.DoEvents();

                    PrintDocumentAfterTrans(transTypeTemp, nTransID, clientIDTemp);
                    ResetPrinterOverride();
                }
                else
                {
                    tConnectionStatus.Stop();

                    ShowMessage("Transaction failed", returnValue, "&OK", string.Empty, true, false, false, MessageColor.Red);

                    tConnectionStatus.Start();
                }
            }
            else if (transState == TransState.Edit)
            {
                // In Edit state, success sends the user back to the quotation search list, and the
                // saved transaction is then reprinted.
                string result = UpdateTrans("quotations", 0);

                if (result[0].ToString() == "|")
                {
                    ShowNotification("Update successful.", string.Format("A {0} was updated for `", quotationDefaultName) + BtnTrans_ClientSearch.Text + "`", NotificationColor.Green);

                    Application.DoEvents();

                    TransType transTypeTemp = TransType.Quotation;
                    int nSelTransID = selTransID;
                    int clientIDTemp = clientID_Invoice;

                    VoidCommonTransaction();

                    transState = TransState.Search;

                    PrepareScreenLayout(ScreenLayout.TransSearch);

                    Prev_Quotations();

                    PrintDocumentAfterTrans(transTypeTemp, nSelTransID, clientIDTemp);
                    ResetPrinterOverride();
                }
                else
                {
                    tConnectionStatus.Stop();

                    ShowMessage(string.Format("{0} update failed", quotationDefaultName), result, "&OK", string.Empty, true, false, false, MessageColor.Red);

                    tConnectionStatus.Start();
                }
            }
        }

        /// <summary>
        /// This method handles the transaction that take a proforma
        /// </summary>
        private void HandleProformaOK()
        {
            // Proformas use the same flow, with messages built from proformaDefaultName and edits
            // written to proforma_invoices.
            if (transState == TransState.Add)
            {
                string returnValue = AddTransaction(TransType.ProformaInvoice);

                if (returnValue[0].ToString() == "|")
                {
                    int transID = Convert.ToInt32(returnValue.Substring(1));

                    ShowNotification("Transaction successful.", string.Format("A {0} was created for `", proformaDefaultName) + BtnTrans_ClientSearch.Text + "`", NotificationColor.Green);

                    Application.DoEvents();

                    TransType transTypeTemp = TransType.ProformaInvoice;
                    int nTransID = transID;
                    int clientIDTemp = clientID_Invoice;

                    VoidCommonTransaction();
                    // Clears the client for ProformaInvoice before GotoProforma opens a blank
                    // proforma screen.
                    ClearSelectedClientVariables(transTypeTemp);

                    GotoProforma();

                    // This is important to show the receipt and to release printer lock 
                    // so that the printing function does not fall into a lock
                    Application.DoEvents();

                    PrintDocumentAfterTrans(transTypeTemp, nTransID, clientIDTemp);
                    ResetPrinterOverride();
                }
                else
                {
                    tConnectionStatus.Stop();

                    ShowMessage("Transaction failed", returnValue, "&OK", string.Empty, true, false, false, MessageColor.Red);

                    tConnectionStatus.Start();
                }
            }
            else if (transState == TransState.Edit)
            {
                // A successful edit returns to the proforma search list and reprints the
                // transaction that was selected.
                string result = UpdateTrans("proforma_invoices", 0);

                if (result[0].ToString() == "|")
                {
                    ShowNotification("Update successful.", string.Format("A {0} was updated for `", proformaDefaultName) + BtnTrans_ClientSearch.Text + "`", NotificationColor.Green);

                    Application.DoEvents();

                    TransType transTypeTemp = TransType.ProformaInvoice;
                    int nSelTransID = selTransID;
                    int clientIDTemp = clientID_Invoice;

                    VoidCommonTransaction();

                    transState = TransState.Search;

                    PrepareScreenLayout(ScreenLayout.TransSearch);

                    Prev_ProformaInvoices();

                    PrintDocumentAfterTrans(transTypeTemp, nSelTransID, clientIDTemp);
                    ResetPrinterOverride();
                }
                else
                {
                    tConnectionStatus.Stop();

                    ShowMessage(string.Format("{0} update failed", proformaDefaultName), result, "&OK", string.Empty, true, false, false, MessageColor.Red);

                    tConnectionStatus.Start();
                }
            }
        }

        /// <summary>
        /// This method handles the transaction that take an IBT
        /// </summary>
        private void Handle_IBT_OK()
        {
            // IBTs follow the same flow: Add creates an IBT, and Edit updates the ibt table and
            // returns to the IBT list.
            if (transState == TransState.Add)
            {
                string returnValue = AddTransaction(TransType.IBT);

                if (returnValue[0].ToString() == "|")
                {
                    int transID = Convert.ToInt32(returnValue.Substring(1));

                    ShowNotification("Transaction successful.", "An IBT was created for `" + BtnTrans_ClientSearch.Text + "`", NotificationColor.Green);

                    Application.DoEvents();

                    // Saves the IBT type, ID and client before the reset, because
                    // PrintDocumentAfterTrans needs all three once the screen is cleared.
                    TransType transTypeTemp = TransType.IBT;
                    int nTransID = transID;
                    int clientIDTemp = clientID_Invoice;

                    VoidCommonTransaction();
                    ClearSelectedClientVariables(transTypeTemp);

                    GotoIBT();

                    // This is important to show the receipt and to release printer lock 
                    // so that the printing function does not fall into a lock
                    Application.DoEvents();

                    PrintDocumentAfterTrans(transTypeTemp, nTransID, clientIDTemp);
                    ResetPrinterOverride();
                }
                else
                {
                    tConnectionStatus.Stop();

                    ShowMessage("Transaction failed", returnValue, "&OK", string.Empty, true, false, false, MessageColor.Red);

                    tConnectionStatus.Start();
                }
            }
            else if (transState == TransState.Edit)
            {
                // As with quotations and proformas, the total passed to UpdateTrans is 0 for an
                // IBT edit.
                string result = UpdateTrans("ibt", 0);

                if (result[0].ToString() == "|")
                {
                    ShowNotification("Update successful.", "An IBT was updated for `" + BtnTrans_ClientSearch.Text + "`", NotificationColor.Green);

                    Application.DoEvents();

                    TransType transTypeTemp = TransType.IBT;
                    int nSelTransID = selTransID;
                    int clientIDTemp = clientID_Invoice;

                    VoidCommonTransaction();

                    transState = TransState.Search;

                    PrepareScreenLayout(ScreenLayout.TransSearch);

                    Prev_IBTs();

                    PrintDocumentAfterTrans(transTypeTemp, nSelTransID, clientIDTemp);
                    ResetPrinterOverride();
                }
                else
                {
                    tConnectionStatus.Stop();

                    ShowMessage("IBT update failed", result, "&OK", string.Empty, true, false, false, MessageColor.Red);

                    tConnectionStatus.Start();
                }
            }
        }

        /// <summary>
        /// This method handles the transaction that take a sales order
        /// </summary>
        private void HandleSalesOrderOK()
        {
            // Sales orders use the same Add and Edit flow, writing edits to sales_orders.
            if (transState == TransState.Add)
            {
                string returnValue = AddTransaction(TransType.SalesOrder);

                if (returnValue[0].ToString() == "|")
                {
                    int transID = Convert.ToInt32(returnValue.Substring(1));

                    ShowNotification("Transaction successful.", "A Sales Order was created for `" + BtnTrans_ClientSearch.Text + "`", NotificationColor.Green);

                    Application.DoEvents();

                    TransType transTypeTemp = TransType.SalesOrder;
                    int nTransID = transID;
                    int clientIDTemp = clientID_Invoice;

                    VoidCommonTransaction();
                    ClearSelectedClientVariables(transTypeTemp);

                    GotoSalesOrder();

                    // This is important to show the receipt and to release printer lock 
                    // so that the printing function does not fall into a lock
                    Application.DoEvents();

                    PrintDocumentAfterTrans(transTypeTemp, nTransID, clientIDTemp);
                    ResetPrinterOverride();
                }
                else
                {
                    tConnectionStatus.Stop();

                    ShowMessage("Transaction failed", returnValue, "&OK", string.Empty, true, false, false, MessageColor.Red);

                    tConnectionStatus.Start();
                }
            }
            else if (transState == TransState.Edit)
            {
                // On a successful update the client is cleared for SalesOrder before the form
                // switches to search. This is the only edit path in this file that does that.
                string result = UpdateTrans("sales_orders", 0);

                if (result[0].ToString() == "|")
                {
                    ShowNotification("Update successful.", string.Format("A Sales Order was updated for `{0}`", BtnTrans_ClientSearch.Text), NotificationColor.Green);

                    Application.DoEvents();

                    TransType transTypeTemp = TransType.SalesOrder;
                    int nSelTransID = selTransID;
                    int clientIDTemp = clientID_Invoice;

                    VoidCommonTransaction();
                    ClearSelectedClientVariables(transTypeTemp);

                    transState = TransState.Search;

                    PrepareScreenLayout(ScreenLayout.TransSearch);

                    // Reloads the sales order list after the layout switch, then reprints the
                    // saved order.
                    Prev_SalesOrders();

                    PrintDocumentAfterTrans(transTypeTemp, nSelTransID, clientIDTemp);
                    ResetPrinterOverride();
                }
                else
                {
                    tConnectionStatus.Stop();

                    ShowMessage("Sales Order update failed", result, "&OK", string.Empty, true, false, false, MessageColor.Red);

                    tConnectionStatus.Start();
                }
            }
        }

        #region Override Rules & Values

        /// <summary>
        /// This enumeration holds all override rules for prices
        /// </summary>
        private enum OverrideRules
        {
            /// <summary>
            /// Members after NoOverride have no explicit value, so they continue counting from it.
            /// FixedDiscount through Price3 therefore take the values 1 to 5. These are the same
            /// numbers as OverrideWithAverageCost through OverrideWithFixedPrice, so comparisons
            /// and switch cases treat each such pair as the same value. None and NoOverride are
            /// both equal to NormalPrice, which is 0.
            /// </summary>
            NormalPrice,
            OverrideWithAverageCost,
            OverrideWithQtyRates,
            OverrideWithStockLocationPrice,
            OverrideWithPriceLookup,
            OverrideWithFixedPrice,
            None = NormalPrice, NoOverride = NormalPrice, FixedDiscount, FixedGrossProfit, Price1, Price2, Price3
        };

        #endregion
    }
}
