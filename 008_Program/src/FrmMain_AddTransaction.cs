using System;
using System.Data;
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
            StringBuilder sbItemsMySql = new StringBuilder();
            StringBuilder sbReceiptsMySql = new StringBuilder();
            StringBuilder sbHistory = new StringBuilder();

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
                decimal totProfit = 0;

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

                //-------------
                //Items
                //-------------
                foreach (DataGridViewRow row in GrdTrans.Rows)
                {
                    if (GrdTrans[cItemCode.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                    {
                        sbItemsMySql.AppendFormat("INSERT INTO {0}_items SET RelatedID = '{1}', ", tableName, transID);
                        sbItemsMySql.AppendFormat("CompanyID = '{0}', ", companyID);
                        sbItemsMySql.AppendFormat("ClientID = '{0}', ", clientID_Invoice);
                        sbItemsMySql.AppendFormat("ProductID = '{0}', ", EscapeSqlText(GrdTrans[cProductID.Index, row.Index].EditedFormattedValue.ToString()));
                        sbItemsMySql.AppendFormat("SalesRep = '{0}', ", isMultiUser ? EscapeSqlText(currentUserName) : string.Empty);
                        sbItemsMySql.AppendFormat("Date = '{0}', ", transDate);
                        sbItemsMySql.AppendFormat("IsProduct = {0}, ", SqlNumber(GrdTrans[cIsProduct.Index, row.Index].EditedFormattedValue.ToString()));
                        sbItemsMySql.AppendFormat("ProductCode = '{0}', ", EscapeSqlText(GrdTrans[cItemCode.Index, row.Index].EditedFormattedValue.ToString()));
                        sbItemsMySql.AppendFormat("Description = '{0}', ", EscapeSqlText(GrdTrans[cDescription.Index, row.Index].EditedFormattedValue.ToString()));
                        sbItemsMySql.AppendFormat("SubDescription = '{0}', ", EscapeSqlText(GrdTrans[cSubDescription.Index, row.Index].EditedFormattedValue.ToString()));
                        sbItemsMySql.AppendFormat("Qty = {0}, ", SqlNumber(GrdTrans[cQty.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                        sbItemsMySql.AppendFormat("QtyAvailable = {0}, ", SqlNumber(GrdTrans[cQtyAvailable.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                        sbItemsMySql.AppendFormat("Weight = {0}, ", SqlNumber(GrdTrans[cWeight.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                        sbItemsMySql.AppendFormat("UnitOfMeasure = '{0}', ", EscapeSqlText(GrdTrans[cUOM.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                        if (transType == TransType.SalesOrder)
                            sbItemsMySql.Append("QtySold = 0, ");
                        decimal totalCost = Convert.ToDecimal(GrdTrans[cCostPrice.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) * Convert.ToDecimal(GrdTrans[cQty.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                        totProfit += totalCost;
                        if (transType == TransType.IBT)
                            sbItemsMySql.AppendFormat("TotalCost = {0};\r\n", totalCost.ToString());
                        else
                        {
                            sbItemsMySql.AppendFormat("TotalCost = {0}, ", totalCost.ToString());
                            sbItemsMySql.AppendFormat("OrigUnitPrice = {0}, ", SqlNumber(GrdTrans[cOrigUnitPrice.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));
                            if (GrdTrans[cDiscount.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                                sbItemsMySql.AppendFormat("Discount = {0}, ", SqlNumber(GrdTrans[cDiscount.Index, row.Index].EditedFormattedValue.ToString()));
                            decimal total = Convert.ToDecimal(GrdTrans[cTotal.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                            decimal totTax = Convert.ToDecimal(GrdTrans[cTotTax.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
                            sbItemsMySql.AppendFormat("TotalSellingExcl = {0}, ", (confShowExcl ? total : total - totTax).ToString());
                            sbItemsMySql.AppendFormat("TotalSellingIncl = {0}, ", (confShowExcl ? total + totTax : total).ToString());
                            sbItemsMySql.AppendFormat("IsOnPromotion = {0}, ", SqlNumber(GrdTrans[cIsOnPromotion.Index, row.Index].EditedFormattedValue.ToString()));
                            sbItemsMySql.AppendFormat("TotalVAT = {0};\r\n", totTax.ToString());
                        }

                        if (movesStock)
                        {
                            if (string.Compare(GrdTrans[cIsProduct.Index, row.Index].EditedFormattedValue.ToString(), "1", true) == 0)
                                sbMySql.AppendFormat("UPDATE products SET QtyAvailable = QtyAvailable - {0} WHERE ProductID = {1} AND CompanyID = {2};", SqlNumber(GrdTrans[cQty.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")), SqlNumber(GrdTrans[cProductID.Index, row.Index].EditedFormattedValue.ToString()), companyID);

                            if (linkedItemsOptions == LinkedItemsOptions.Hide)
                            {
                                cmmMySql.CommandText = string.Format("SELECT p.ProductID, p.ProductCode, p.Description, p.QtyAvailable, p.CostPrice, p.SellingPrice, p.SellingPriceIncl, p.IsProduct, l.QtyToLink FROM products p, linked_items l WHERE (p.CompanyID = {0} AND l.CompanyID = {0}) AND (p.ProductID = l.LinkedItemID) AND l.MainItemID = {1} AND Status = 'Active'", companyID, SqlNumber(GrdTrans[cProductID.Index, row.Index].EditedFormattedValue.ToString()));
                                drMySql = cmmMySql.ExecuteReader();
                                while (drMySql.Read())
                                    linkedItems.Rows.Add(new object[] { drMySql.GetString("ProductID"), drMySql.GetDecimal("QtyToLink") * Convert.ToDecimal(GrdTrans[cQty.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")), drMySql.GetString("ProductCode"), drMySql.GetString("Description"), drMySql.GetString("CostPrice"), drMySql.GetString("SellingPrice"), drMySql.GetString("SellingPriceIncl"), drMySql.GetDecimal("QtyAvailable"), drMySql.GetString("IsProduct") });
                                drMySql.Close();

                                foreach (DataRow dr in linkedItems.Rows)
                                {
                                    sbMySql.AppendFormat("UPDATE products SET QtyAvailable = QtyAvailable - {0} WHERE CompanyID = {1} AND ProductID = {2};\r\n", (decimal)dr["QtyToLink"], companyID, (string)dr["LinkedItemID"]);

                                    sbHistory.Append("INSERT INTO item_maintenance SET ");
                                    sbHistory.AppendFormat("ProductID = '{0}', ", (string)dr["LinkedItemID"]);
                                    sbHistory.AppendFormat("ProductCode = '{0}', ", EscapeSqlText((string)dr["ProductCode"]));
                                    sbHistory.AppendFormat("Description = '{0}', ", EscapeSqlText((string)dr["Description"]));
                                    sbHistory.AppendFormat("CostPrice = -{0}, ", (string)dr["CostPrice"]);
                                    sbHistory.AppendFormat("SellingPrice = -{0}, ", (string)dr["SellingPrice"]);
                                    sbHistory.AppendFormat("SellingPriceIncl = -{0}, ", (string)dr["SellingPriceIncl"]);
                                    sbHistory.AppendFormat("QtyAvailable = {0}, ", (decimal)dr["QtyAvailable"]);
                                    sbHistory.AppendFormat("QtyFound = {0}, ", (decimal)dr["QtyAvailable"] - (decimal)dr["QtyToLink"]);
                                    sbHistory.AppendFormat("IsProduct = {0}, ", (string)dr["IsProduct"]);
                                    sbHistory.AppendFormat("CompanyID = '{0}', ", companyID);
                                    sbHistory.AppendFormat("Reason = 'Linked Item - {0}', ", tableName);
                                    sbHistory.AppendFormat("Note = '{0}', ", transID);
                                    sbHistory.AppendFormat("`Date` = '{0}', ", transDate);
                                    sbHistory.AppendFormat("`User` = '{0}';\r\n", isMultiUser ? EscapeSqlText(currentUserName) : string.Empty);
                                }
                                sbMySql.Append(sbHistory.ToString());
                                sbHistory.Clear();
                                linkedItems.Clear();
                            }
                        }
                    }
                    else if (GrdTrans[cIsProduct.Index, row.Index].EditedFormattedValue.ToString() == string.Empty & GrdTrans[cDescription.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
                    {
                        sbItemsMySql.AppendFormat("INSERT INTO {0}_items SET RelatedID = '{1}', ", tableName, transID);
                        sbItemsMySql.AppendFormat("CompanyID = '{0}', ", companyID);
                        sbItemsMySql.AppendFormat("ClientID = '{0}', ", clientID_Invoice);
                        sbItemsMySql.AppendFormat("Date = '{0}', ", transDate);
                        if (transType == TransType.SalesOrder)
                            sbItemsMySql.Append("QtySold = -1, ");
                        sbItemsMySql.AppendFormat("Description = '{0}';\r\n", EscapeSqlText(GrdTrans[cDescription.Index, row.Index].EditedFormattedValue.ToString()));
                    }
                }
                sbMySql.Append(sbItemsMySql.ToString());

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
