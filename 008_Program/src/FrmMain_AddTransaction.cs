using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Program
{
    public partial class FrmMain
    {
        /// <summary>
        /// Saves the sale on the screen as a new document of the given type (cash or account
        /// invoice, quotation, pro-forma invoice, sales order or IBT): the header, its items, the
        /// stock of products and linked items, the receipts of a cash sale and the client's dates
        /// and balance, in one database transaction. Returns "|" + the new TransID, or the error.
        /// </summary>
        private string AddTransaction(TransType transType)
        {
            Cursor = Cursors.WaitCursor;
            string tableName = GetTableNameFromTransType(transType);

            StringBuilder sbMySql = new StringBuilder();
            StringBuilder sbFields = new StringBuilder();
            StringBuilder sbReceiptsMySql = new StringBuilder();

            cmmMySql.Parameters.Clear();
            cmmMySql.CommandText = string.Format("SELECT IFNULL(MAX(TransID) + 1, 1) FROM {0} WHERE CompanyID = {1}", tableName, companyID);
            int transID = Convert.ToInt32(cmmMySql.ExecuteScalar());
            string transDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            sbMySql.AppendFormat("INSERT INTO {0} SET CompanyID = {1}, TransID = {2};\r\n", tableName, companyID, transID);

            MySqlTransaction trans = cnnMySql.BeginTransaction();
            cmmMySql.Connection = cnnMySql;
            cmmMySql.Transaction = trans;
            try
            {
                bool movesStock = transType == TransType.CreditInvoice || transType == TransType.CashInvoice || transType == TransType.IBT;
                //-------------
                //Client dates and balance
                //-------------
                if (clientID_Invoice > 0 && movesStock)
                {
                    if (transType == TransType.CashInvoice)
                        sbMySql.AppendFormat("UPDATE clients SET LastCashTransDate = NOW(), LastCashInvoiceDate = NOW() WHERE ClientID = {0} AND CompanyID = {1};", clientID_Invoice, companyID);
                    else
                        sbMySql.AppendFormat("UPDATE clients SET LastAccountTransDate = NOW(), LastAccountInvoiceDate = NOW(), TotalDue = TotalDue + {0} WHERE ClientID = {1} AND CompanyID = {2};",
                            SqlNumber(LblTrans_Total.Text.Replace(" ", "")), clientID_Invoice, companyID);
                }

                decimal totProfit = AppendTransItems(sbMySql, transType, tableName, transID, transDate, false);

                //-------------
                //Header
                //-------------
                sbFields.AppendFormat("Date = '{0}', ", transType == TransType.Quotation ? dtpTransDate.Value.ToString("yyyy-MM-dd HH:mm:ss") : transDate);
                sbFields.AppendFormat("ComputerName = '{0}', ", EscapeSqlText(GetComputerName()));
                sbFields.AppendFormat("SalesRep = '{0}', ", isMultiUser ? EscapeSqlText(currentUserName) : string.Empty);
                if (transType == TransType.CreditInvoice || transType == TransType.IBT || transType == TransType.ProformaInvoice || transType == TransType.Quotation)
                    sbFields.AppendFormat("MainClientID = '{0}', ", mainClientID_Invoice);
                sbFields.AppendFormat("ClientID = '{0}', ", clientID_Invoice);
                sbFields.AppendFormat("ClientNumber = '{0}', ", EscapeSqlText(clientNumber_Invoice));
                sbFields.AppendFormat("ClientName = '{0}', ", EscapeSqlText(clientName_Invoice));
                sbFields.AppendFormat("SlipNote = '{0}', ", EscapeSqlText(txtTransSlipNote.Text));
                TextBox[] txtCustoms = { txtCustom1, txtCustom2, txtCustom3, txtCustom4, txtCustom5, txtCustom6 };
                Button[] btnCustoms = { btnCustom1, btnCustom2, btnCustom3, btnCustom4, btnCustom5, btnCustom6 };
                for (int i = 0; i < 6; i++)
                {
                    if (txtCustoms[i].Text.Length > 0)
                        sbFields.AppendFormat("Custom{0} = '{1}', ", i + 1, EscapeSqlText(Regex.Replace(txtCustoms[i].Text, @"\r\n?|\n", "")));
                    else if (btnCustoms[i].Text.Length > 0)
                        sbFields.AppendFormat("Custom{0} = '{1}', ", i + 1, EscapeSqlText(btnCustoms[i].Text));
                }
                if (transType == TransType.IBT)
                    sbFields.AppendFormat("TotalCost = '{0}', ", SqlNumber(LblTrans_Total.Text.Replace(" ", "")));
                else
                {
                    if (transType == TransType.CreditInvoice || transType == TransType.CashInvoice)
                        sbFields.AppendFormat("TotalCost = '{0}', ", totProfit.ToString());
                    sbFields.AppendFormat("TotalExcl = '{0}', ", SqlNumber(LblTrans_SubTotal.Text.Replace(" ", "")));
                    sbFields.AppendFormat("TotalVAT = '{0}', ", SqlNumber(LblTrans_TotalVat.Text.Replace(" ", "")));
                    sbFields.AppendFormat("TotalIncl = '{0}', ", SqlNumber(LblTrans_Total.Text.Replace(" ", "")));
                }
                if (transType == TransType.CashInvoice)
                    sbFields.AppendFormat("TotalPaid = '{0}', ", CalcTotPaid().ToString());
                // A document converted from another (ExportTrans) keeps where it came from.
                if (exportTransNo.Length > 0 && transType != TransType.IBT)
                    sbFields.AppendFormat("ExportTransType = '{0}', ExportTransNo = '{1}', ", EscapeSqlText(exportTransType), EscapeSqlText(exportTransNo));
                sbFields.AppendFormat("DeliveryAddress = '{0}'", EscapeSqlText(txtDeliveryAddress.Text));
                sbMySql.AppendFormat("UPDATE {0} SET {1} WHERE TransID = {2} AND CompanyID = {3};", tableName, sbFields.ToString(), transID, companyID);

                //-------------
                //Payments of a cash sale
                //-------------
                if (transType == TransType.CashInvoice)
                {
                    cmmMySql.CommandText = "SELECT IFNULL(MAX(TransID) + 1, 1) FROM receipts WHERE (IsForAccount = 0 AND IsForDeposit = 0) AND CompanyID = " + companyID;
                    int newReceiptID = Convert.ToInt32(cmmMySql.ExecuteScalar());
                    foreach (DataGridViewRow row in GrdPayments.Rows)
                    {
                        string amountPaid = GrdPayments[cPaymentsAmountPaid.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "");
                        if (amountPaid.Length > 0 && Convert.ToDecimal(amountPaid) > 0)
                        {
                            // The change comes off the first payment line, so the receipts add up
                            // to the invoice total.
                            decimal paid = Convert.ToDecimal(amountPaid);
                            if (row.Index == 0 & lblTotDifference.Text[0] == '-')
                                paid += Convert.ToDecimal(lblTotDifference.Text.Replace(" ", ""));
                            sbReceiptsMySql.AppendFormat("INSERT INTO receipts SET CompanyID = '{0}', ", companyID);
                            sbReceiptsMySql.AppendFormat("SalesID = '{0}', ", transID);
                            sbReceiptsMySql.AppendFormat("ClientID = '{0}', ", clientID_Invoice);
                            sbReceiptsMySql.AppendFormat("TransID = '{0}', ", newReceiptID++);
                            sbReceiptsMySql.AppendFormat("Date = '{0}', ", transDate);
                            sbReceiptsMySql.AppendFormat("ClientNumber = '{0}', ", EscapeSqlText(clientNumber_Invoice));
                            sbReceiptsMySql.AppendFormat("ClientName = '{0}', ", EscapeSqlText(clientName_Invoice));
                            sbReceiptsMySql.AppendFormat("AmountPaid = {0}, ", paid.ToString());
                            sbReceiptsMySql.AppendFormat("PaymentMethod = '{0}', ", EscapeSqlText(GrdPayments[cPaymentsPaymentMethod.Index, row.Index].EditedFormattedValue.ToString()));
                            sbReceiptsMySql.Append("IsForAccount = 0, ");
                            sbReceiptsMySql.AppendFormat("SalesRep = '{0}';\r\n", isMultiUser ? EscapeSqlText(currentUserName) : string.Empty);
                        }
                    }
                    sbMySql.Append(sbReceiptsMySql.ToString());
                }

                cmmMySql.CommandText = sbMySql.ToString();
                cmmMySql.ExecuteNonQuery();
                trans.Commit();

                return "|" + transID;
            }
            catch (Exception ex)
            {
                if (drMySql != null && !drMySql.IsClosed) drMySql.Close();
                trans.Rollback();
                linkedItems.Clear();
                return ex.Message;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
