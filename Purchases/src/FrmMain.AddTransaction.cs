/*
 * Saves a cash purchase, credit purchase or purchase order from the entry grid as one MySQL
 * transaction, and runs the select-all checkbox and running total on the purchase search grid.
 * AddTransaction reserves the next per-company TransID with a locking read. It then collects
 * header, supplier, item, product-cost, linked-item and payment statements in StringBuilders and
 * runs them as one batch. Matched purchase-order lines and bookmarks are then updated with
 * separate commands before the commit. The search-grid handlers share HeaderCheckBox,
 * TotalCheckBoxes and TotalCheckedCheckBoxes, and every change ends by recalculating the selected
 * total.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using FastReport;
using FastReport.Design.PageDesigners.Page;
using MySql.Data.MySqlClient;

namespace Program
{
	public partial class FrmMain : Form
	{
		#region Purchases
		/// <summary>
		/// Returns "|" followed by the new TransID on success, or the exception message on failure.
		/// Only the success path builds its result with a leading pipe.
		/// </summary>
		private string AddTransaction(TransType transType)
		{
			// The wait cursor is reset both in the catch block and in finally, so it never stays
			// on after the method returns.
			Cursor = Cursors.WaitCursor;
			string transTable = string.Empty;
			
			#region Global Variables
			StringBuilder StrBld = new StringBuilder();
			StringBuilder TransItemsStrBld = new StringBuilder();
			StringBuilder insPaymentStrBld = new StringBuilder();
			StringBuilder insItemsStrBld = new StringBuilder();
			StringBuilder insSearchStrBld = new StringBuilder();
			StringBuilder insMaintenanceStrBld = new StringBuilder();
			
			// Only these three types map to a table. The name is spliced into every statement
			// below, including the matching "_items" table.
			if (transType == TransType.CashPurchase)
				transTable = "cash_purchases";
			else if (transType == TransType.CreditPurchase)
				transTable = "credit_purchases";
			else if (transType == TransType.PurchaseOrder)
				transTable = "purchase_orders";
			#endregion
			
			// The transaction starts before the try block. cmmMySql is a shared command object
			// that is reused for every statement below, so its connection and transaction must
			// both be set first.
			MySqlTransaction trn = mySqlConnection.BeginTransaction();
			cmmMySql.Connection = mySqlConnection;
			cmmMySql.Transaction = trn;
			int transID = 0;
			
			try
			{
				#region GetTransID
				// A locking read, so a concurrent save for the same company waits until this one commits.
				cmmMySql.CommandText = string.Format(@"SELECT IFNULL(MAX(TransID) + 1, 1) FROM {0} WHERE CompanyID = {1} FOR UPDATE", transTable, companyID);
				// IFNULL yields 1 for a company with no rows yet; otherwise the result is the
				// highest ID plus one, e.g. 41 becomes 42.
				transID = Convert.ToInt32(cmmMySql.ExecuteScalar());
				// The header row is inserted with only its keys so that the UPDATE built later can
				// fill in the columns. Both go into the same StrBld batch, so the INSERT must come
				// first.
				StrBld.AppendFormat("INSERT INTO {0} SET CompanyID = {1}, TransID = {2};\r\n", transTable, companyID, transID);
				#endregion
				
				#region Update Supplier DueDate
				if (supplierID_Purchase > 0)
				{
					// The non-short-circuit | is used here; with two plain comparisons it gives
					// the same result as ||.
					if (transType == TransType.CreditPurchase | transType == TransType.CashPurchase)
					{
						string SQLStrQuery = string.Empty;
						string supplierTransDateStr = string.Empty;
						string supplierTransDate = string.Empty;
						
						if (transType == TransType.CashPurchase) {
							supplierTransDateStr = "LastCashPurchaseDate";
						} else if (transType == TransType.CreditPurchase) {
							supplierTransDateStr = "LastAccountPurchaseDate";
							// Only a credit purchase raises the supplier's TotalDue. Spaces are
							// stripped from the label text so that, for example, "1 250.00"
							// becomes the literal 1250.00.
							supplierTransDate = string.Format(", TotalDue = TotalDue + {0}", LblTrans_Total.Text.Replace(" ", ""));
						}
						
						SQLStrQuery = string.Format("{0} = NOW(), LastTransDate = NOW()", supplierTransDateStr);
						StrBld.AppendFormat("UPDATE suppliers SET {0}{1} WHERE SupplierID = {2} AND CompanyID = {3};", SQLStrQuery, supplierTransDate, supplierID_Purchase, companyID);
					}
				}
				#endregion
				#region UpdateItem
				#region TransactionDetails
				// Each field is appended as "column = value, ". The last one, TotalIncl, has no
				// trailing comma, so the SET list ends cleanly.
				TransItemsStrBld.AppendFormat("CompanyID = '{0}', ", companyID);
				TransItemsStrBld.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
				TransItemsStrBld.AppendFormat("ComputerName = '{0}', ", GetComputerName());
				TransItemsStrBld.AppendFormat("`User` = '{0}', ", isMultiUser ? currentUserName : string.Empty);
				TransItemsStrBld.AppendFormat("SupplierID = '{0}', ", supplierID_Purchase);
				TransItemsStrBld.AppendFormat("SupplierName = '{0}', ", MySqlHelper.EscapeString(supplierName_Purchase));
				TransItemsStrBld.AppendFormat("SupplierNumber = '{0}', ", MySqlHelper.EscapeString(supplierNumber_Purchase));
				
				// A typed custom value takes priority over the button caption. Line breaks are
				// removed before escaping, so "a\r\nb" is stored as "ab".
				if (txtCustom1.Text.Length > 0) TransItemsStrBld.AppendFormat("Custom1 = '{0}', ", MySqlHelper.EscapeString(Regex.Replace(txtCustom1.Text, @"\r\n?|\n", "")));
				else if (btnCustom1.Text.Length > 0) TransItemsStrBld.AppendFormat("Custom1 = '{0}', ", MySqlHelper.EscapeString(btnCustom1.Text));
				if (txtCustom2.Text.Length > 0) TransItemsStrBld.AppendFormat("Custom2 = '{0}', ", MySqlHelper.EscapeString(Regex.Replace(txtCustom2.Text, @"\r\n?|\n", "")));
				else if (btnCustom2.Text.Length > 0) TransItemsStrBld.AppendFormat("Custom2 = '{0}', ", MySqlHelper.EscapeString(btnCustom2.Text));
				if (txtCustom3.Text.Length > 0) TransItemsStrBld.AppendFormat("Custom3 = '{0}', ", MySqlHelper.EscapeString(Regex.Replace(txtCustom3.Text, @"\r\n?|\n", "")));
				else if (btnCustom3.Text.Length > 0) TransItemsStrBld.AppendFormat("Custom3 = '{0}', ", MySqlHelper.EscapeString(btnCustom3.Text));
				if (txtCustom4.Text.Length > 0) TransItemsStrBld.AppendFormat("Custom4 = '{0}', ", MySqlHelper.EscapeString(Regex.Replace(txtCustom4.Text, @"\r\n?|\n", "")));
				else if (btnCustom4.Text.Length > 0) TransItemsStrBld.AppendFormat("Custom4 = '{0}', ", MySqlHelper.EscapeString(btnCustom4.Text));
				if (txtCustom5.Text.Length > 0) TransItemsStrBld.AppendFormat("Custom5 = '{0}', ", MySqlHelper.EscapeString(Regex.Replace(txtCustom5.Text, @"\r\n?|\n", "")));
				else if (btnCustom5.Text.Length > 0) TransItemsStrBld.AppendFormat("Custom5 = '{0}', ", MySqlHelper.EscapeString(btnCustom5.Text));
				if (txtCustom6.Text.Length > 0) TransItemsStrBld.AppendFormat("Custom6 = '{0}', ", MySqlHelper.EscapeString(Regex.Replace(txtCustom6.Text, @"\r\n?|\n", "")));
				else if (btnCustom6.Text.Length > 0) TransItemsStrBld.AppendFormat("Custom6 = '{0}', ", MySqlHelper.EscapeString(btnCustom6.Text));
				
				// Purchases store an invoice number and date. Purchase orders reuse the same text
				// box as RefNo and add a delivery address instead.
				if (transType == TransType.CreditPurchase | transType == TransType.CashPurchase) {
					TransItemsStrBld.AppendFormat("InvoiceNo = '{0}', ", MySqlHelper.EscapeString(TxtTrans_InvoiceNo.Text));
					TransItemsStrBld.AppendFormat("InvoiceDate = '{0}', ", DtpTrans_InvoiceDate.Value.ToString("yyyy-MM-dd HH:mm:ss"));
				} else if (transType == TransType.PurchaseOrder) {
					TransItemsStrBld.AppendFormat("RefNo = '{0}', ", MySqlHelper.EscapeString(TxtTrans_InvoiceNo.Text));
					TransItemsStrBld.AppendFormat("DeliveryAddress = '{0}', ", MySqlHelper.EscapeString(txtDeliveryAddress.Text));
				}
				
				// On a cash purchase, the amount paid is recorded as the full invoice total.
				if (transType == TransType.CashPurchase) TransItemsStrBld.AppendFormat("TotalPaid = '{0}', ", LblTrans_Total.Text.Replace(" ", ""));
				if (transType == TransType.CreditPurchase) TransItemsStrBld.AppendFormat("StatementNote = 'GRV - {0}', ", MySqlHelper.EscapeString(txtFlyOutStatementNote.Text));
				
				TransItemsStrBld.AppendFormat("TotalExcl = '{0}', ", LblTrans_SubTotal.Text.Replace(" ", ""));
				TransItemsStrBld.AppendFormat("TotalVAT = '{0}', ", LblTrans_TotalVat.Text.Replace(" ", ""));
				TransItemsStrBld.AppendFormat("TotalIncl = '{0}'", LblTrans_Total.Text.Replace(" ", ""));
				#endregion
				
				StrBld.AppendFormat("UPDATE {0} SET {1} WHERE TransID = {2} AND CompanyID = {3};", transTable, TransItemsStrBld.ToString(), transID, companyID);
				
				string quantity = string.Empty;
				decimal costPrice = 0;
				string newSellingPrice = string.Empty, myRetailInc = string.Empty;
				string updateRelID = string.Empty;
				decimal taxRate = 0;
				
				// Rows with an item code get a full item row and may change stock. Rows with no
				// code, an empty IsProduct and a description become text-only lines. All other
				// rows, such as the blank new row, are skipped.
				foreach (DataGridViewRow row in GrdTrans.Rows)
				{
					if (GrdTrans[cItemCode.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
					{
						#region InsertItemDetails
						insItemsStrBld.AppendFormat("INSERT INTO {0}_items SET RelatedID = '{1}', ", transTable, transID.ToString());
						
						insItemsStrBld.AppendFormat("CompanyID = '{0}', ", companyID);
						insItemsStrBld.AppendFormat("SupplierID = '{0}', ", supplierID_Purchase);
						insItemsStrBld.AppendFormat("ProductID = '{0}', ", MySqlHelper.EscapeString(GrdTrans[cItemID.Index, row.Index].EditedFormattedValue.ToString()));
						insItemsStrBld.AppendFormat("`User` = '{0}', ", isMultiUser ? currentUserName : string.Empty);
						insItemsStrBld.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
						if (transType == TransType.CreditPurchase | transType == TransType.CashPurchase) insItemsStrBld.AppendFormat("InvoiceDate = '{0}', ", DtpTrans_InvoiceDate.Value.ToString("yyyy-MM-dd HH:mm:ss"));
						insItemsStrBld.AppendFormat("IsProduct = {0}, ", GrdTrans[cIsProduct.Index, row.Index].EditedFormattedValue.ToString());
						insItemsStrBld.AppendFormat("ProductCode = '{0}', ", MySqlHelper.EscapeString(GrdTrans[cItemCode.Index, row.Index].EditedFormattedValue.ToString()));
						insItemsStrBld.AppendFormat("Description = '{0}', ", MySqlHelper.EscapeString(GrdTrans[cDescription.Index, row.Index].EditedFormattedValue.ToString()));
						insItemsStrBld.AppendFormat("Qty = {0}, ", ToSqlDecimal(GrdTrans[cQty.Index, row.Index].EditedFormattedValue.ToString()));
						insItemsStrBld.AppendFormat("QtyAvailable = {0}, ", ToSqlDecimal(GrdTrans[cQtyAvailable.Index, row.Index].EditedFormattedValue.ToString()));
						insItemsStrBld.AppendFormat("OrigUnitPrice = {0}, ", ToSqlDecimal(GrdTrans[cOrigUnitPrice.Index, row.Index].EditedFormattedValue.ToString()));
						
						// For an inclusive supplier, the grid Total already includes tax, so the
						// exclusive amount is derived by subtracting it: Total 115 and tax 15 give
						// 100 and 115. Otherwise Total is exclusive and tax is added: 100 and 15
						// give 100 and 115.
						if (selSupplierTaxStatus == TaxOnInvoice.Inclusive)
						{
							insItemsStrBld.AppendFormat("TotalExcl = {0}, ", (Convert.ToDecimal(GrdTrans[cTotal.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) - Convert.ToDecimal(GrdTrans[cTotTax.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""))).ToString());
							insItemsStrBld.AppendFormat("TotalIncl = {0}, ", ToSqlDecimal(GrdTrans[cTotal.Index, row.Index].EditedFormattedValue.ToString()));
						}
						else
						{
							insItemsStrBld.AppendFormat("TotalExcl = {0}, ", Convert.ToDecimal(GrdTrans[cTotal.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")).ToString());
							insItemsStrBld.AppendFormat("TotalIncl = {0}, ", (Convert.ToDecimal(GrdTrans[cTotal.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) + Convert.ToDecimal(GrdTrans[cTotTax.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""))).ToString());
						}
						
						// When the discount cell is empty, the Discount column is left out of the
						// INSERT entirely.
						if (GrdTrans[cDiscount.Index, row.Index].EditedFormattedValue.ToString().Length > 0) insItemsStrBld.AppendFormat("Discount = {0}, ", ToSqlDecimal(GrdTrans[cDiscount.Index, row.Index].EditedFormattedValue.ToString()));
						// The semicolon ends this INSERT. The product UPDATE for the same row is
						// appended straight after it, so it runs after its item row.
						insItemsStrBld.AppendFormat("TotalVAT = {0};", ToSqlDecimal(GrdTrans[cTotTax.Index, row.Index].EditedFormattedValue.ToString()));
						#endregion
						
						#region UpdateProductCosts
						if (transType == TransType.CreditPurchase | transType == TransType.CashPurchase)
						{
							// The case-insensitive match on "1" limits cost, price and stock
							// changes to product rows.
							if (string.Compare(GrdTrans[cIsProduct.Index, row.Index].EditedFormattedValue.ToString(), "1", true) == 0)
							{
								quantity = ToSqlDecimal(GrdTrans[cQty.Index, row.Index].EditedFormattedValue.ToString());
								costPrice = Convert.ToDecimal(GrdTrans[cUnitPrice.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
								decimal unitTaxRate = Convert.ToDecimal(GrdTrans[cUnitTax.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
								taxRate = Convert.ToDecimal(GrdTrans[cTaxRate.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
								
								// Cost is kept exclusive of VAT when the company is VAT registered
								// and the supplier prices inclusively. For example, a unit price
								// of 115 with unit tax 15 becomes 100.
								if (isVatRegistered & selSupplierTaxStatus == TaxOnInvoice.Inclusive) costPrice -= unitTaxRate;
								// A zero cost falls back to the original unit price. Under the
								// same VAT condition the tax portion is removed: 115 at rate 15
								// gives 115 − 115 × 15/115 = 100.
								if (costPrice == 0) {
									costPrice = Convert.ToDecimal(GrdTrans[cOrigUnitPrice.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
									if (isVatRegistered & selSupplierTaxStatus == TaxOnInvoice.Inclusive) costPrice = costPrice - (costPrice * (taxRate / (100 + taxRate)));
								}
								
								if (UpdateSellingPricesAfterPurchase)
								{
									// Keeps the product's markup ratio and applies it to the new
									// weighted average cost. With CostPrice 10, SellingPrice 15
									// and QtyAvailable 4, buying 6 at 12 gives an average of (40 +
									// 72) / 10 = 11.2, times 1.5, which is 16.8. A zero CostPrice
									// leaves the price unchanged, and stock of zero or less uses
									// the new cost directly.
									newSellingPrice = string.Format("IF(CostPrice = 0, SellingPrice, (1 + (SellingPrice - CostPrice) / CostPrice) * IF(QtyAvailable > 0, ((QtyAvailable * CostPrice) + ({0} * {1})) / (QtyAvailable + {0}), {1}))", quantity, costPrice.ToString());
									// A tax rate of 15 gives SellingPrice × 1.15. MySQL applies
									// single-table SET assignments from left to right, so this
									// reads the SellingPrice just assigned.
									if (taxRate > 0) myRetailInc = string.Format("SellingPrice * (1 + ({0}/100))", taxRate);
									else myRetailInc = "SellingPrice";
									
									updateRelID = string.Format("SellingPrice = {0}, SellingPriceIncl = {1},", newSellingPrice, myRetailInc);
								}
								else
								{
									// The grid selling price is treated as exclusive or inclusive
									// depending on ShowRetailPriceExcl. At 15%, an exclusive 100
									// gives an inclusive 115, and an inclusive 115 gives an
									// exclusive 100.
									if (ShowRetailPriceExcl) {
										newSellingPrice = ToSqlDecimal(GrdTrans[cSellingPrice.Index, row.Index].EditedFormattedValue.ToString());
										myRetailInc = (Convert.ToDecimal(GrdTrans[cSellingPrice.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) * (1 + taxRate / 100)).ToString();
									} else {
										newSellingPrice = (Convert.ToDecimal(GrdTrans[cSellingPrice.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) / (1 + taxRate / 100)).ToString();
										myRetailInc = ToSqlDecimal(GrdTrans[cSellingPrice.Index, row.Index].EditedFormattedValue.ToString());
									}
									
									updateRelID = string.Format("SellingPrice = {0}, SellingPriceIncl = {1},", newSellingPrice, myRetailInc);
								}
								
								// The price assignments are placed before CostPrice, so the markup
								// formula still reads the old cost. QtyAvailable is incremented
								// last, after the average is taken. For example, 4 in stock at 10
								// plus 6 bought at 12 gives a cost of 11.2 and a stock of 10.
								insItemsStrBld.AppendFormat("UPDATE products SET {4} CostPrice = IF(QtyAvailable > 0, ((QtyAvailable * CostPrice) + ({0} * {1})) / (QtyAvailable + {0}), {1}), QtyAvailable = QtyAvailable + {0}, LastDatePurchased = NOW() WHERE ProductID = '{2}' AND CompanyID = {3};", quantity, costPrice.ToString(), MySqlHelper.EscapeString(GrdTrans[cItemID.Index, row.Index].EditedFormattedValue.ToString()), companyID, updateRelID);
							}
							
							// Linked items are read now, inside the transaction, while the main
							// batch is still only being built.
							if (ProcessLinkedItems)
							{
								cmmMySql.CommandText = string.Format("SELECT p.ProductID, p.ProductCode, p.Description, p.QtyAvailable, p.CostPrice, p.SellingPrice, " +
									"p.SellingPriceIncl, p.IsProduct, l.QtyToLink FROM products p, linked_items l WHERE (p.CompanyID = {0} AND l.CompanyID = {0}) AND " +
										"(p.ProductID = l.LinkedItemID) AND l.MainItemID = '{1}'", companyID, MySqlHelper.EscapeString(GrdTrans[cItemID.Index, row.Index].EditedFormattedValue.ToString()));
								
								drMySql = cmmMySql.ExecuteReader();
								bool isLinkedItemExists = false;
								if (drMySql.HasRows)
								{
									isLinkedItemExists = true;
									
									while (drMySql.Read())
									{
										// The quantity per main item is multiplied by the
										// purchased quantity, so a QtyToLink of 2 on a purchase of
										// 3 adds 6.
										linkedItems.Rows.Add(new object[] { drMySql.GetString("ProductID"),
										                     drMySql.GetDecimal("QtyToLink") * Convert.ToDecimal(GrdTrans[cQty.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")),
										                     drMySql.GetString("ProductCode"),
										                     drMySql.GetString("Description"),
										                     drMySql.GetString("CostPrice"),
										                     drMySql.GetString("SellingPrice"),
										                     drMySql.GetString("SellingPriceIncl"),
										                     drMySql.GetDecimal("QtyAvailable"),
										                     drMySql.GetString("IsProduct")});
									}
								}
								// The reader must be closed before cmmMySql is given another
								// command.
								drMySql.Close();
								
								// Process linked items
								if (isLinkedItemExists)
								{
									foreach (DataRow LinkedItemRow in linkedItems.Rows)
									{
										// These stock updates go into StrBld rather than
										// insItemsStrBld, so in the batch they run before every
										// item INSERT.
										StrBld.AppendFormat("UPDATE products SET QtyAvailable = QtyAvailable + {0}, LastDatePurchased = NOW() WHERE CompanyID = {1} AND ProductID = {2};\r\n", (decimal)LinkedItemRow["QtyToLink"], companyID, (string)LinkedItemRow["LinkedItemID"]);
										
										insMaintenanceStrBld.Append("INSERT INTO item_maintenance SET ");
										insMaintenanceStrBld.AppendFormat("ProductID = '{0}', ", (string)LinkedItemRow["LinkedItemID"]);
										insMaintenanceStrBld.AppendFormat("ProductCode = '{0}', ", MySqlHelper.EscapeString((string)LinkedItemRow["ProductCode"]));
										insMaintenanceStrBld.AppendFormat("Description = '{0}', ", MySqlHelper.EscapeString((string)LinkedItemRow["Description"]));
										insMaintenanceStrBld.AppendFormat("CostPrice = {0}, ", (string)LinkedItemRow["CostPrice"]);
										insMaintenanceStrBld.AppendFormat("SellingPrice = {0}, ", (string)LinkedItemRow["SellingPrice"]);
										insMaintenanceStrBld.AppendFormat("SellingPriceIncl = {0}, ", (string)LinkedItemRow["SellingPriceIncl"]);
										insMaintenanceStrBld.AppendFormat("QtyAvailable = {0}, ", (decimal)LinkedItemRow["QtyAvailable"]);
										// Records the stock after the linked quantity is added,
										// e.g. 5 available plus 6 linked gives 11.
										insMaintenanceStrBld.AppendFormat("QtyFound = {0}, ", (decimal)LinkedItemRow["QtyAvailable"] + (decimal)LinkedItemRow["QtyToLink"]);
										insMaintenanceStrBld.AppendFormat("IsProduct = {0}, ", (string)LinkedItemRow["IsProduct"]);
										insMaintenanceStrBld.AppendFormat("CompanyID = '{0}', ", companyID);
										insMaintenanceStrBld.AppendFormat("Reason = 'Linked Item - {0}', ", transTable.Replace("_", " "));
										insMaintenanceStrBld.AppendFormat("Note = '{0}', ", transID.ToString());
										insMaintenanceStrBld.AppendFormat("`Date` = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
										insMaintenanceStrBld.AppendFormat("`User` = '{0}';", isMultiUser ? currentUserName : string.Empty);
									}
									
									// The builder is cleared once its rows are added, so a later
									// grid row does not append them again.
									StrBld.Append(insMaintenanceStrBld.ToString());
									insMaintenanceStrBld.Clear();
									
									// Clearing linkedItems here lets the next grid row start with
									// an empty table. The finally block clears it as well.
									linkedItems.Clear();
								}
							}
						}
						#endregion
					}
					
					else if (string.IsNullOrEmpty(GrdTrans[cIsProduct.Index, row.Index].EditedFormattedValue.ToString()) & GrdTrans[cDescription.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
					{
						// A text-only line stores just its keys, date and description.
						insItemsStrBld.AppendFormat("INSERT INTO {0}_items SET RelatedID = '{1}', ", transTable, transID.ToString());
						insItemsStrBld.AppendFormat("CompanyID = '{0}', ", companyID);
						insItemsStrBld.AppendFormat("SupplierID = '{0}', ", supplierID_Purchase);
						insItemsStrBld.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
						if (transType == TransType.PurchaseOrder) {
							// QtyPurchased is set to -1 only on purchase orders.
							insItemsStrBld.Append("QtyPurchased = -1, ");
						}
						insItemsStrBld.AppendFormat("Description = '{0}';\r\n", MySqlHelper.EscapeString(GrdTrans[cDescription.Index, row.Index].EditedFormattedValue.ToString()));
					}
				}
				
				// All item rows and product updates are added after the header, supplier and
				// linked-item statements.
				StrBld.Append(insItemsStrBld.ToString());
				#endregion
				
				#region Payments
				// Payment rows are written only for cash purchases.
				if (transType == TransType.CashPurchase)
				{
					int paymentID = 0;
					
					foreach (DataGridViewRow paymentRow in GrdPayments.Rows)
					{
						// Payment rows with a zero amount produce no payment record.
						if (Convert.ToDecimal(GrdPayments[cPaymentsAmountPaid.Index, paymentRow.Index].EditedFormattedValue.ToString().Replace(" ", "")) != 0)
						{
							// Payment IDs are numbered among non-account payments for the company,
							// using the same locking read with IFNULL, which starts at 1.
							cmmMySql.CommandText = @"SELECT IFNULL(MAX(TransID) + 1, 1) FROM payments WHERE (IsForAccount = 0) AND CompanyID = " + companyID + " FOR UPDATE";
							paymentID = Convert.ToInt32(cmmMySql.ExecuteScalar());
							
							insPaymentStrBld.AppendFormat("INSERT INTO payments SET CompanyID = '{0}', ", companyID);
							insPaymentStrBld.AppendFormat("PurchasesID = '{0}', ", transID.ToString());
							insPaymentStrBld.AppendFormat("SupplierID = '{0}', ", supplierID_Purchase);
							insPaymentStrBld.AppendFormat("TransID = '{0}', ", paymentID);	
							insPaymentStrBld.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));	
							insPaymentStrBld.AppendFormat("SupplierName = '{0}', ", MySqlHelper.EscapeString(supplierName_Purchase));	
							insPaymentStrBld.AppendFormat("SupplierNumber = '{0}', ", MySqlHelper.EscapeString(supplierNumber_Purchase));	
							
							// For a cash payment when the difference label starts with '-', the
							// difference is added to the amount. For example, 200 paid with a
							// difference of "-50" gives 150, which is stored as -150.
							if (string.Compare(GrdPayments[cPaymentsPaymentMethod.Index, paymentRow.Index].Value.ToString(), "cash", true) == 0 & lblTotDifference.Text[0] == '-')
							{
								insPaymentStrBld.AppendFormat("AmountPaid = -{0}, ", (Convert.ToDecimal(GrdPayments[cPaymentsAmountPaid.Index, paymentRow.Index].Value.ToString().Replace(" ", "")) + Convert.ToDecimal(lblTotDifference.Text.Replace(" ", ""))).ToString());
							}
							else insPaymentStrBld.AppendFormat("AmountPaid = -{0}, ", ToSqlDecimal(GrdPayments[cPaymentsAmountPaid.Index, paymentRow.Index].Value.ToString()));
							
							insPaymentStrBld.AppendFormat("PaymentMethod = '{0}', ", MySqlHelper.EscapeString(GrdPayments[cPaymentsPaymentMethod.Index, paymentRow.Index].Value.ToString()));
							insPaymentStrBld.AppendFormat("`User` = '{0}';\r\n", isMultiUser ? currentUserName : string.Empty);
						}
						
						// Appended and cleared on each grid row, so each payment enters the batch
						// exactly once.
						StrBld.Append(insPaymentStrBld.ToString());
						insPaymentStrBld.Clear();
					}
				}
				#endregion
				
				// Every collected statement runs as one multi-statement command. A failure in any
				// of them throws into the catch block, which rolls the transaction back.
				cmmMySql.CommandText = StrBld.ToString();
				cmmMySql.ExecuteNonQuery();
				
				#region Purchase Orders
				// Purchase-order matching runs after the batch, on the same transaction, and only
				// for purchases.
				if (transType == TransType.CreditPurchase | transType == TransType.CashPurchase)
				{
					decimal maxQty = 0, currentQty = 0, qtyToDeduct = 0;
					string poItemID = string.Empty, orderID = string.Empty;
					bool hasOrderRows = false;
					
					foreach (DataGridViewRow row in GrdTrans.Rows)
					{
						// cRelNo holds the TransID of the purchase order this line came from;
						// lines without one are skipped.
						if (GrdTrans[cRelNo.Index, row.Index].EditedFormattedValue.ToString().Length > 0)
						{
							orderID = MySqlHelper.EscapeString(GrdTrans[cRelNo.Index, row.Index].EditedFormattedValue.ToString());
							qtyToDeduct = Convert.ToDecimal(GrdTrans[cQty.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
							
							cmmMySql.CommandText = string.Format("SELECT ID, Qty, QtyPurchased " +
							                                     "FROM purchase_orders_items WHERE " +
							                                     "`Status` = 'Active' AND RelatedID = '{0}' AND CompanyID = {1} AND ProductID = '{2}'",
							                                     orderID, companyID, MySqlHelper.EscapeString(GrdTrans[cItemID.Index, row.Index].EditedFormattedValue.ToString()));
							
							drMySql = cmmMySql.ExecuteReader();
							if (drMySql.HasRows)
							{
								hasOrderRows = true;
								
								// Only the first active matching order line is read and updated.
								drMySql.Read();
								poItemID = drMySql.GetString("ID");
								
								maxQty = drMySql.GetDecimal("Qty");
								currentQty = drMySql.GetDecimal("QtyPurchased");
							}
							drMySql.Close();
							if (hasOrderRows)
							{
								hasOrderRows = false;
								
								// The line closes once the total received reaches or passes the
								// ordered quantity. For example, Qty 10 with 4 already purchased
								// and 6 now gives 10, so the line becomes InActive.
								if (qtyToDeduct + currentQty >= maxQty)
								{
									cmmMySql.CommandText = string.Format("UPDATE purchase_orders_items SET " +
									                                     "QtyPurchased = QtyPurchased + {0}, `Status` = 'InActive' WHERE ID = {1};",
									                                     qtyToDeduct, poItemID);
								}
								else
								{
									cmmMySql.CommandText = string.Format("UPDATE purchase_orders_items SET " +
									                                     "QtyPurchased = QtyPurchased + {0} WHERE ID = {1};",
									                                     qtyToDeduct, poItemID);
								}
								
								cmmMySql.ExecuteNonQuery();
								
								// The order header closes once none of its lines are still active.
								cmmMySql.CommandText = string.Format("SELECT COUNT(ID) FROM purchase_orders_items WHERE `Status` = 'Active' AND RelatedID = '{0}' AND CompanyID = {1};",
								                                     orderID, companyID);
								
								int rowCount = Convert.ToInt32(cmmMySql.ExecuteScalar());
								
								if (rowCount == 0)
								{
									cmmMySql.CommandText = string.Format("UPDATE purchase_orders SET `Status` = 'InActive' WHERE CompanyID = {0} AND TransID = '{1}';",
									                                     companyID, orderID);
									
									cmmMySql.ExecuteNonQuery();
								}
							}
						}
					}
					
					#region Bookmarks
					// A bookmark loaded into this purchase is removed with its items, inside the
					// same transaction.
					if (selBookmarkID > 0)
					{
						StringBuilder insBookmarkStrBuilder = new StringBuilder();
						insBookmarkStrBuilder.AppendFormat("DELETE FROM bookmarks WHERE TransID = {0} AND CompanyID = {1};", selBookmarkID, companyID);
						insBookmarkStrBuilder.AppendFormat("DELETE FROM bookmarks_items WHERE RelatedID = {0} AND CompanyID = {1};", selBookmarkID, companyID);
						cmmMySql.CommandText = insBookmarkStrBuilder.ToString();
						cmmMySql.ExecuteNonQuery();
					}
					#endregion
				}
				#endregion
				
				// Nothing is made permanent until this commit, so any earlier exception leaves no
				// partial purchase.
				trn.Commit();
				
				return "|" + transID.ToString();
			}
			catch (Exception ex)
			{
				// The reader is closed first because an exception can occur while it is still
				// open.
				Cursor = Cursors.Default;
				
				drMySql.Close();
				trn.Rollback();
				
				try
				{
					// Writes the message to SlipNote for this TransID, with single quotes swapped
					// for backticks so they cannot end the SQL string. The message is returned in
					// place of the ID.
					cmmMySql.CommandText = string.Format(@"UPDATE {3} SET SlipNote = '{0}' WHERE TransID = {1} AND CompanyID = {2}", ex.Message.Replace("'", "`"), transID, companyID, transTable);
					cmmMySql.ExecuteNonQuery();
					return ex.Message;
				}
				catch (MySqlException MySqlEx)
				{
					// If that update itself throws a MySqlException, the same update is tried once
					// more with that error's message.
					cmmMySql.CommandText = string.Format(@"UPDATE {3} SET SlipNote = '{0}' WHERE TransID = {1} AND CompanyID = {2}", MySqlEx.Message.Replace("'", "`"), transID, companyID, transTable);
					cmmMySql.ExecuteNonQuery();
					return MySqlEx.Message;
				}
			}
			finally
			{
				// The builders and the shared linkedItems table are cleared on every exit path, so
				// the next save starts empty.
				Cursor = Cursors.Default;
				
				TransItemsStrBld.Clear();
				insPaymentStrBld.Clear();
				insItemsStrBld.Clear();
				linkedItems.Clear();
				StrBld.Clear();
				insSearchStrBld.Clear();
			}
		}
		
		/// <summary>
		/// Maps a transaction type to its display name and appends addString, e.g. CashPurchase
		/// with " 12" gives "Cash Purchase 12".
		/// </summary>
		private string GetFriendlyNameForTransType(TransType transType, string addString)
		{
			string name = string.Empty;
			
			if (transType == TransType.CreditPurchase) name = "Account Purchase";
			else if (transType == TransType.CashPurchase) name = "Cash Purchase";
			else if (transType == TransType.DebitNote) name = "Debit Note";
			else if (transType == TransType.Claims) name = "Claim";
			else if (transType == TransType.Journal) name = "Creditor Journal";
			else if (transType == TransType.Payment) name = "Payment";
			else if (transType == TransType.PurchaseOrder) name = "Purchase Order";
			else name = "Unknown Transaction";
			
			return name + addString;
		}
		
		#endregion
		
		#region FindPurchases
		/// <summary>
		/// The header checkbox starts hidden and is added as a child of the grid. Its position is
		/// set whenever the header cell is painted.
		/// </summary>
		private void AddHeaderCheckBox()
		{
			HeaderCheckBox = new CheckBox() {Visible = false, Size = new Size(15, 15)};
			GrdTransSearch.Controls.Add(HeaderCheckBox);
		}
		
		private void ResetHeaderCheckBoxLocation(int ColumnIndex, int RowIndex)
		{
			Rectangle oRectangle = this.GrdTransSearch.GetCellDisplayRectangle(ColumnIndex, RowIndex, true);
			Point oPoint = new Point();
			
			// Centres the box in the header cell plus one pixel. In a 40-pixel-wide cell, a
			// 15-pixel box sits (40 − 15) / 2 + 1 = 13 pixels from the left.
			oPoint.X = oRectangle.Location.X + (oRectangle.Width - HeaderCheckBox.Width) / 2 + 1;
			oPoint.Y = oRectangle.Location.Y + (oRectangle.Height - HeaderCheckBox.Height) / 2 + 1;
			
			HeaderCheckBox.Location = oPoint;
		}
		
		private void HeaderCheckBox_MouseClick(object sender, MouseEventArgs e)
		{
			HeaderCheckBoxClick((CheckBox) sender);
		}
		
		private void HeaderCheckBox_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Space)
				HeaderCheckBoxClick((CheckBox)sender);
		}
		
		/// <summary>
		/// The flag makes CellValueChanged ignore the row changes made here. The checked count is
		/// then set in one step, to either all rows or zero.
		/// </summary>
		private void HeaderCheckBoxClick(CheckBox HCheckBox)
		{
			IsHeaderCheckBoxClicked = true;
			
			foreach (DataGridViewRow Row in this.GrdTransSearch.Rows)
				((DataGridViewCheckBoxCell)Row.Cells[cTransSearchCheck.Index]).Value = HCheckBox.Checked;
			
			// RefreshEdit makes the cell being edited show the new value.
			this.GrdTransSearch.RefreshEdit();
			
			TotalCheckedCheckBoxes = HCheckBox.Checked ? TotalCheckBoxes : 0;
			IsHeaderCheckBoxClicked = false;
			
			CalcTotSelected();
		}
		
		private void RowCheckBoxClick(DataGridViewCheckBoxCell RCheckBox)
		{
			if (RCheckBox!= null)
			{
				// The count goes up when the cell reads "1" and is below the total. Otherwise it
				// goes down, but never below zero.
				if (RCheckBox.Value.ToString() == "1" && TotalCheckedCheckBoxes < TotalCheckBoxes)
					TotalCheckedCheckBoxes++;
				else if (TotalCheckedCheckBoxes > 0)
					TotalCheckedCheckBoxes--;
				
				// The header stays checked only while the count equals the number of rows.
				if (TotalCheckedCheckBoxes < TotalCheckBoxes)
					HeaderCheckBox.Checked = false;
				else if (TotalCheckedCheckBoxes == TotalCheckBoxes)
					HeaderCheckBox.Checked = true;
				
				CalcTotSelected();
			}
		}
		
		private void GrdTransSearch_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == cTransSearchCheck.Index)
			{
				if (!IsHeaderCheckBoxClicked)
				{
					// Row -1 is the header row, which has no row checkbox to count.
					if (e.RowIndex < 0)
						return ;
					
					RowCheckBoxClick((DataGridViewCheckBoxCell)GrdTransSearch[e.ColumnIndex, e.RowIndex]);
				}
			}
		}
		
		private void GrdTransSearch_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			// Commits a checkbox edit at once, so CellValueChanged fires on the click rather than
			// when the cell loses focus.
			if (GrdTransSearch.CurrentCell is DataGridViewCheckBoxCell)
				GrdTransSearch.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}
		
		private void GrdTransSearch_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			// Repositions the header checkbox on each header paint, so it follows column resizing
			// and scrolling.
			if (e.RowIndex == -1 && e.ColumnIndex == cTransSearchCheck.Index)
				ResetHeaderCheckBoxLocation(e.ColumnIndex, e.RowIndex);
		}
		
		private void CalcTotSelected()
		{
			decimal totalAmount = 0;
			
			foreach (DataGridViewRow row in GrdTransSearch.Rows)
			{
				// EditedFormattedValue reflects any edit not yet committed. TotDue is summed with
				// its spaces removed.
				if ((bool)GrdTransSearch[cTransSearchCheck.Index, row.Index].EditedFormattedValue) {
					totalAmount += Convert.ToDecimal(GrdTransSearch[cTransSearchTotDue.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""));
				}
			}
			
			LblTransSearchTotDue.Text = FormatToDecimal(totalAmount.ToString(), 2, false);
		}
		#endregion
	}
}
