/*
 * Edits an existing transaction record inside one MySQL transaction, and runs the product search
 * screen. UpdateTrans works in a fixed order. For acc_inv, cash_inv and ibt it first queues
 * statements that put the old lines' stock back, including linked items. It then queues the header
 * update, deletes and reinserts every item line from grdTrans, deducts stock for the new lines,
 * rewrites cash receipts and shifts the client balance. The SELECTs it runs while building see the
 * data as it was, because the queued writes only run together at the end on the shared cmmMySql.
 * The search methods build product queries capped at 100 rows and hand them to FillItemSearchGrid,
 * and the grid's key and mouse handlers route to btnNext or btnEdit.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using MySql.Data.MySqlClient;
using System.Text;
using System.Data;
using System.Globalization;
using AForge;
using AForge.Video;
using AForge.Video.DirectShow;
using Microsoft.Win32;

namespace Program {
	public partial class frmMain : System.Windows.Forms.Form {
		
		
		#region Manage Transactions
		/// <summary>
		/// Escapes text so it can sit inside a single-quoted MySQL literal. A null value stays
		/// null, and AppendFormat then writes it as nothing.
		/// </summary>
		static string SqlEscape(string value) {
			return value == null ? null : MySqlHelper.EscapeString(value);
		}
		
		/// <summary>
		/// Parses with the current culture and writes the result back in invariant form, so under a
		/// comma-decimal culture "12,50" becomes "12.50" for MySQL. Empty or non-numeric text
		/// throws a FormatException, which in UpdateTrans reaches the catch and rolls back.
		/// </summary>
		static string SqlNumber(string value) {
			return Convert.ToDecimal(value).ToString(CultureInfo.InvariantCulture);
		}
		
		/// <summary>
		/// Checkbox cells format as "True" or "False", which become 1 or 0. Any other text, such as
		/// "1", goes through SqlNumber instead.
		/// </summary>
		static string SqlFlag(string value) {
			bool flag;
			return bool.TryParse(value, out flag) ? (flag ? "1" : "0") : SqlNumber(value);
		}
		
		/// <summary>
		/// Returns "|" plus the transaction id on success, or the bare error message on failure, so
		/// callers can tell the two apart by the leading pipe. selTransTotIncl is the record's
		/// previous total and is used only for acc_inv and ibt. For example, old 100 and new 130
		/// adds 30 to the client's TotalDue.
		/// </summary>
		public string UpdateTrans(string tableName, decimal selTransTotIncl = 0) {
			this.Cursor = Cursors.WaitCursor;
			
			StringBuilder transQueryStr = new StringBuilder();
			StringBuilder transitemStr = new StringBuilder();
			StringBuilder itemsStr = new StringBuilder();
			StringBuilder changedItemsStr = new StringBuilder();
			StringBuilder paymentStr = new StringBuilder();
			
			// The transaction is bound to the shared command, so every lookup below and the final
			// batch run under it, and Rollback in the catch discards the whole batch.
			MySqlTransaction transaction = this.cnnMySql.BeginTransaction();
			this.cmmMySql.Connection = this.cnnMySql;
			this.cmmMySql.Transaction = transaction;
			
			
			try {
				// Only these three types move stock. Quotations and proformas skip the reversal
				// and all stock updates further down.
				if (CurrTransType == frmMain.transType.acc_inv | CurrTransType == frmMain.transType.cash_inv | CurrTransType == frmMain.transType.ibt) {
					// The old lines are copied out first because the reader must be closed before
					// the same command can run the linked-item query for each line.
					DataTable tblOldQtysAndIds = new DataTable();
					tblOldQtysAndIds.Columns.Add("ProductID", Type.GetType("System.String"));
					tblOldQtysAndIds.Columns.Add("Qty", Type.GetType("System.String"));
					cmmMySql.CommandText = string.Format("SELECT ProductID, Qty FROM {0}_items WHERE CompanyID = {1} AND RelatedID = {2}", tableName, companyID, Rightflyout.selTransID);
					drMySql = this.cmmMySql.ExecuteReader();
					if (drMySql.HasRows) {
						while (drMySql.Read()) {
							tblOldQtysAndIds.Rows.Add(new string[] {drMySql.GetString("ProductID"), drMySql.GetString("Qty")});
						}
					}
					drMySql.Close();
					
					foreach (DataRow o_qty_and_id_row in tblOldQtysAndIds.Rows) {
						// Puts the old quantity back, for real products only. An old line of qty 3
						// queues QtyAvailable + 3.
						transQueryStr.AppendFormat("UPDATE products SET QtyAvailable = QtyAvailable + {0} WHERE IsProduct = 1 AND ProductID = {1} AND CompanyID = {2};", o_qty_and_id_row["Qty"],o_qty_and_id_row["ProductID"], companyID);
						
						//check for linked items
						cmmMySql.CommandText = 
							string.Format("SELECT p.ProductID, p.ProductCode, p.Description, p.QtyAvailable, p.CostPrice, p.SellingPrice, p.SellingPriceIncl, p.IsProduct, l.QtyToLink FROM products p, linked_items l WHERE (p.CompanyID = {0} AND l.CompanyID = {0}) AND (p.ProductID = l.LinkedItemID) AND l.MainItemID = {1}", companyID, o_qty_and_id_row["ProductID"]);
						// Each linked item's quantity is multiplied by the old line quantity, so
						// QtyToLink 2 on a line of qty 3 stores 6.
						drMySql = this.cmmMySql.ExecuteReader();
						bool linkedItemsExist = false;
						if (drMySql.HasRows) {
							linkedItemsExist = true;
							while (drMySql.Read()) {
								Console.WriteLine("EditTransaction - EditLinkedItemsToDataTable: " + drMySql.GetString("ProductCode"));
								linkedItems.Rows.Add(new object[] {drMySql.GetString("ProductID"),
											 		drMySql.GetDecimal("QtyToLink") * Convert.ToDecimal(o_qty_and_id_row["Qty"]),
											 		drMySql.GetString("ProductCode"), drMySql.GetString("Description"),
											 		drMySql.GetString("CostPrice"),
											 		drMySql.GetString("SellingPrice"),
											 		drMySql.GetString("SellingPriceIncl"),
											 		drMySql.GetString("QtyAvailable"),
											 		drMySql.GetString("IsProduct")});
							}
						}
						drMySql.Close();
						     
						//Update Stock based on linked items from DataTable
						if (linkedItemsExist) {
							foreach (DataRow rLinkedItem in linkedItems.Rows) {
								Console.WriteLine("EditTransaction - EditItemToLinkedHistory_StringBuilder: " + rLinkedItem["ProductCode"]);
								// The linked quantity is added back, reversing the deduction made
								// when the record was last saved.
								transQueryStr.AppendFormat("UPDATE products SET QtyAvailable = QtyAvailable + {0} WHERE CompanyID = {1} AND ProductID = {2};\r\n",
												rLinkedItem["QtyToLink"], companyID, rLinkedItem["LinkedItemID"]);
												
								// Each reversal also logs an item_maintenance row. QtyFound is the
								// stock after the add, for example QtyAvailable 10 plus 6 gives
								// 16. QtyAvailable here is the value read before any queued update
								// has run.
								changedItemsStr.Append("INSERT INTO item_maintenance SET ");
								changedItemsStr.AppendFormat("ProductID = '{0}', ", rLinkedItem["LinkedItemID"]);
								changedItemsStr.AppendFormat("ProductCode = '{0}', ", SqlEscape((string)rLinkedItem["ProductCode"]));
								changedItemsStr.AppendFormat("Description = '{0}', ", SqlEscape((string)rLinkedItem["Description"]));
								changedItemsStr.AppendFormat("CostPrice = {0}, ", rLinkedItem["CostPrice"]);
								changedItemsStr.AppendFormat("SellingPrice = {0}, ", rLinkedItem["SellingPrice"]);
								changedItemsStr.AppendFormat("SellingPriceIncl = {0}, ", rLinkedItem["SellingPriceIncl"]);
								changedItemsStr.AppendFormat("QtyAvailable = {0}, ", rLinkedItem["QtyAvailable"]);
								changedItemsStr.AppendFormat("QtyFound = {0}, ", Convert.ToDecimal(rLinkedItem["QtyAvailable"]) + Convert.ToDecimal(rLinkedItem["QtyToLink"]));
								changedItemsStr.AppendFormat("IsProduct = {0}, ", rLinkedItem["IsProduct"]);
								changedItemsStr.AppendFormat("CompanyID = '{0}', ", companyID);
								changedItemsStr.AppendFormat("Reason = 'Linked Item - {0} Edit Reversal', ", tableName);
								changedItemsStr.AppendFormat("Note = '{0}', ", Rightflyout.selTransID.ToString());
								changedItemsStr.AppendFormat("`Date` = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
								changedItemsStr.AppendFormat("`User` = '{0}';\r\n", isMultiUser==true?SqlEscape(currentUserName):string.Empty);
							}
							// Both buffers are emptied after each old line. Without this, the next
							// line would reverse and log the same linked items again.
							transQueryStr.Append(changedItemsStr.ToString());
							changedItemsStr.Clear();
							
							linkedItems.Clear();
						}
					}
					
					if (CurrTransType == frmMain.transType.cash_inv) {
						// This sale's cash receipts are dropped here and written again further
						// down from the payments grid.
						transQueryStr.AppendFormat("DELETE FROM receipts WHERE IsForAccount = 0 AND SalesID = {0} AND CompanyID = {1};", Rightflyout.selTransID, companyID);
					}
				}
				
				//information
				transitemStr.AppendFormat("CompanyID = '{0}', ", companyID);
				transitemStr.AppendFormat("ComputerName = '{0}', ", SqlEscape(computerName));
				transitemStr.AppendFormat("SalesRep = '{0}', ", isMultiUser==true?SqlEscape(currentUserName):string.Empty);
				transitemStr.AppendFormat("ClientID = '{0}', ", clientID_Invoice);
				transitemStr.AppendFormat("ClientName = '{0}', ", SqlEscape(clientName_Invoice));
				transitemStr.AppendFormat("SlipNote = '{0}', ", SqlEscape(lblTransSlipNote.Text));
				transitemStr.AppendFormat("Custom1 = '{0}', ", SqlEscape(Rightflyout.txtCustom1.Text));
				transitemStr.AppendFormat("Custom2 = '{0}', ", SqlEscape(Rightflyout.txtCustom2.Text));
				transitemStr.AppendFormat("Custom3 = '{0}', ", SqlEscape(Rightflyout.txtCustom3.Text));
				transitemStr.AppendFormat("Custom4 = '{0}', ", SqlEscape(Rightflyout.txtCustom4.Text));
				transitemStr.AppendFormat("Custom5 = '{0}', ", SqlEscape(Rightflyout.txtCustom5.Text));
				transitemStr.AppendFormat("Custom6 = '{0}', ", SqlEscape(Rightflyout.txtCustom6.Text));
				
				// ibt stores only a cost total, while the other types store excl, VAT and incl
				// totals. Spaces are stripped from the label text, so "1 250.00" is written as
				// '1250.00'.
				if (CurrTransType == frmMain.transType.ibt) {
					transitemStr.AppendFormat("TotalCost = '{0}', ", lblTotal.Text.Replace(" ", ""));
				} else {
					transitemStr.AppendFormat("TotalExcl = '{0}', ", lblSubTotal.Text.Replace(" ", ""));
					transitemStr.AppendFormat("TotalVAT = '{0}', ", lblTotVat.Text.Replace(" ", ""));
					transitemStr.AppendFormat("TotalIncl = '{0}', ", lblTotal.Text.Replace(" ", ""));
				}
				
				if (CurrTransType == frmMain.transType.cash_inv) transitemStr.AppendFormat("TotalPaid = '{0}', ", Rightflyout.lblSplitTotPaid.Text.Replace(" ", ""));
				transitemStr.AppendFormat("DeliveryAddress = '{0}'", SqlEscape(Rightflyout.txtDeliveryAddress.Text));
				
				// After the header update, all old item lines are deleted. The lines are then
				// reinserted from the grid rather than matched one by one, so their Date becomes
				// now.
				transQueryStr.AppendFormat("UPDATE {0} SET {1} WHERE TransID = {2} AND CompanyID = {3};", tableName, transitemStr.ToString(), Rightflyout.selTransID, companyID);				
				transQueryStr.AppendFormat("DELETE FROM {0}_items WHERE RelatedID = '{1}' AND CompanyID = {2};", tableName, Rightflyout.selTransID, companyID);
				
				// A grid holding only one row writes no item lines at all, while the header update
				// and delete above still run.
				if (this.grdTrans.RowCount > 1) {
					foreach (DataGridViewRow row in this.grdTrans.Rows) {
						// A row with an item code becomes a full line. A row with no IsProduct
						// value but a description becomes a text-only line in the else branch
						// below.
						if (this.grdTrans[cItemCode.Index, row.Index].EditedFormattedValue.ToString().Length > 0) {
							itemsStr.AppendFormat("INSERT INTO {0}_items SET RelatedID = '{1}', ", tableName, Rightflyout.selTransID);
							itemsStr.AppendFormat("CompanyID = '{0}', ", companyID);
							itemsStr.AppendFormat("ClientID = '{0}', ", clientID_Invoice);
							itemsStr.AppendFormat("ProductID = '{0}', ", SqlNumber(this.grdTrans[cProductID.Index, row.Index].EditedFormattedValue.ToString()));
							itemsStr.AppendFormat("SalesRep = '{0}', ", isMultiUser==true?SqlEscape(currentUserName):string.Empty);							
							itemsStr.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
							itemsStr.AppendFormat("IsProduct = {0}, ", SqlNumber(this.grdTrans[cIsProduct.Index, row.Index].EditedFormattedValue.ToString()));
							itemsStr.AppendFormat("ProductCode = '{0}', ", SqlEscape(this.grdTrans[this.cItemCode.Index, row.Index].EditedFormattedValue.ToString()));
							itemsStr.AppendFormat("Description = '{0}', ", SqlEscape(this.grdTrans[this.cDescription.Index, row.Index].EditedFormattedValue.ToString()));
							itemsStr.AppendFormat("Qty = {0}, ", SqlNumber(this.grdTrans[this.cQty.Index, row.Index].EditedFormattedValue.ToString()));
							itemsStr.AppendFormat("QtyAvailable = {0}, ", SqlNumber(this.grdTrans[this.cQtyAvailable.Index, row.Index].EditedFormattedValue.ToString()));
							if (CurrTransType == frmMain.transType.ibt) {
								// For ibt the statement ends here, and TotalCost is cost times
								// qty, so 12.50 × 3 gives 37.50.
								itemsStr.AppendFormat("TotalCost = {0};\r\n", Convert.ToDecimal(this.grdTrans[this.cCostPrice.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) * Convert.ToDecimal(this.grdTrans[this.cQty.Index, row.Index].EditedFormattedValue.ToString()));
							} else {
								itemsStr.AppendFormat("TotalCost = {0}, ", Convert.ToDecimal(this.grdTrans[this.cCostPrice.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) * Convert.ToDecimal(this.grdTrans[this.cQty.Index, row.Index].EditedFormattedValue.ToString()));
								itemsStr.AppendFormat("OrigUnitPrice = {0}, ", SqlNumber(this.grdTrans[this.cOrigUnitPrice.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));
								if (this.grdTrans[this.cDiscount.Index, row.Index].EditedFormattedValue.ToString().Length > 0) itemsStr.AppendFormat("Discount = {0}, ", SqlNumber(this.grdTrans[this.cDiscount.Index, row.Index].EditedFormattedValue.ToString()));					
								// With confShowExcl, cTotal holds the excl amount, so incl is
								// total plus tax; otherwise cTotal is incl and excl is total minus
								// tax. For total 100 and tax 15 that gives incl 115 in the first
								// case or excl 85 in the second.
								if (confShowExcl) {
									itemsStr.AppendFormat("TotalSellingExcl = {0}, ", SqlNumber(this.grdTrans[this.cTotal.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));
									itemsStr.AppendFormat("TotalSellingIncl = {0}, ", (Convert.ToDecimal(this.grdTrans[this.cTotal.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) + Convert.ToDecimal(this.grdTrans[this.cTotTax.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""))).ToString());
								} else {
									itemsStr.AppendFormat("TotalSellingExcl = {0}, ", (Convert.ToDecimal(this.grdTrans[this.cTotal.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")) - Convert.ToDecimal(this.grdTrans[this.cTotTax.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", ""))).ToString());
									itemsStr.AppendFormat("TotalSellingIncl = {0}, ", SqlNumber(this.grdTrans[this.cTotal.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));
								}
								itemsStr.AppendFormat("IsOnPromotion = {0}, ", SqlFlag(this.grdTrans[this.cIsOnPromotion.Index, row.Index].EditedFormattedValue.ToString()));
								itemsStr.AppendFormat("TotalVAT = {0};\r\n", SqlNumber(this.grdTrans[this.cTotTax.Index, row.Index].EditedFormattedValue.ToString().Replace(" ", "")));
							}
							
							Console.WriteLine(itemsStr.ToString());
							
							// New quantities are deducted after the earlier reversal, so the net
							// stock change is new minus old. Old 3 and new 5 queue +3 then −5, a
							// net −2.
							if (CurrTransType == frmMain.transType.acc_inv | CurrTransType == frmMain.transType.cash_inv | CurrTransType == frmMain.transType.ibt) {
								if (string.Compare(this.grdTrans[cIsProduct.Index, row.Index].EditedFormattedValue.ToString(), "1", true) == 0) {
									transQueryStr.AppendFormat("UPDATE products SET QtyAvailable = QtyAvailable - {0} WHERE ProductID = {1} AND CompanyID = {2};",
									                             Convert.ToDecimal(this.grdTrans[this.cQty.Index, row.Index].EditedFormattedValue.ToString()),
									                             SqlNumber(this.grdTrans[this.cProductID.Index, row.Index].EditedFormattedValue.ToString()), companyID);
								}
								
								//check for linked items
								cmmMySql.CommandText = 
									string.Format("SELECT p.ProductID, p.ProductCode, p.Description, p.QtyAvailable, p.CostPrice, p.SellingPrice, p.SellingPriceIncl, p.IsProduct, l.QtyToLink FROM products p, linked_items l WHERE (p.CompanyID = {0} AND l.CompanyID = {0}) AND (p.ProductID = l.LinkedItemID) AND l.MainItemID = {1}", companyID, SqlNumber(this.grdTrans[cProductID.Index, row.Index].EditedFormattedValue.ToString()));
								// Looks up this line's linked items. Their quantity is QtyToLink
								// times the new grid quantity.
								drMySql = cmmMySql.ExecuteReader();
								bool linkedItemsExist = false;
								if (drMySql.HasRows) {
									linkedItemsExist = true;
									while (drMySql.Read()) {
										Console.WriteLine("EditTransaction - EditLinkedItemsToDataTable: " + drMySql.GetString("ProductCode"));
										linkedItems.Rows.Add(new object[] {drMySql.GetString("ProductID"),
									                         				drMySql.GetDecimal("QtyToLink") * Convert.ToDecimal(grdTrans[cQty.Index, row.Index].EditedFormattedValue.ToString()),
									     				 					drMySql.GetString("ProductCode"), drMySql.GetString("Description"),
									     				 					drMySql.GetString("CostPrice"),
									     				 					drMySql.GetString("SellingPrice"),
									     				 					drMySql.GetString("SellingPriceIncl"),
									     				 					drMySql.GetString("QtyAvailable"),
									     				 					drMySql.GetString("IsProduct")});
									}
								}
								drMySql.Close();
								
								//Update Stock based on linked items from DataTable
								if (linkedItemsExist) {
									foreach (DataRow rLinkedItem in linkedItems.Rows) {
										Console.WriteLine("EditTransaction - EditItemToLinkedHistory_StringBuilder: " + rLinkedItem["ProductCode"]);
										// Deducts the linked stock. The history row carries
										// negated prices, QtyFound as QtyAvailable minus the
										// linked qty, and a Reason without the reversal wording.
										transQueryStr.AppendFormat("UPDATE products SET QtyAvailable = QtyAvailable - {0} WHERE CompanyID = {1} AND ProductID = {2};\r\n",
														rLinkedItem["QtyToLink"], companyID, rLinkedItem["LinkedItemID"]);
										
										changedItemsStr.Append("INSERT INTO item_maintenance SET ");
										changedItemsStr.AppendFormat("ProductID = '{0}', ", rLinkedItem["LinkedItemID"]);
										changedItemsStr.AppendFormat("ProductCode = '{0}', ", SqlEscape((string)rLinkedItem["ProductCode"]));
										changedItemsStr.AppendFormat("Description = '{0}', ", SqlEscape((string)rLinkedItem["Description"]));
										changedItemsStr.AppendFormat("CostPrice = -{0}, ", rLinkedItem["CostPrice"]);
										changedItemsStr.AppendFormat("SellingPrice = -{0}, ", rLinkedItem["SellingPrice"]);
										changedItemsStr.AppendFormat("SellingPriceIncl = -{0}, ", rLinkedItem["SellingPriceIncl"]);
										changedItemsStr.AppendFormat("QtyAvailable = {0}, ", rLinkedItem["QtyAvailable"]);
										changedItemsStr.AppendFormat("QtyFound = {0}, ", Convert.ToDecimal(rLinkedItem["QtyAvailable"]) - Convert.ToDecimal(rLinkedItem["QtyToLink"]));
										changedItemsStr.AppendFormat("IsProduct = {0}, ", rLinkedItem["IsProduct"]);
										changedItemsStr.AppendFormat("CompanyID = '{0}', ", companyID);
										changedItemsStr.AppendFormat("Reason = 'Linked Item - {0}', ", tableName);								
										changedItemsStr.AppendFormat("Note = '{0}', ", Rightflyout.selTransID.ToString());								
										changedItemsStr.AppendFormat("`Date` = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
										changedItemsStr.AppendFormat("`User` = '{0}';\r\n", isMultiUser==true?SqlEscape(currentUserName):string.Empty);
									}
									// The buffers are cleared per grid row for the same reason as
									// in the reversal loop.
									transQueryStr.Append(changedItemsStr.ToString());
									changedItemsStr.Clear();
									
									linkedItems.Clear();
								}
							}
						}
						else if (this.grdTrans[cIsProduct.Index, row.Index].EditedFormattedValue.ToString() == string.Empty & this.grdTrans[this.cDescription.Index, row.Index].EditedFormattedValue.ToString().Length > 0) {
							// Text-only lines carry just the description and no product, quantity
							// or stock effect.
							itemsStr.AppendFormat("INSERT INTO {0}_items SET RelatedID = '{1}', ", tableName, Rightflyout.selTransID);
							itemsStr.AppendFormat("CompanyID = '{0}', ", companyID);
							itemsStr.AppendFormat("ClientID = '{0}', ", clientID_Invoice);
							itemsStr.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
							itemsStr.AppendFormat("Description = '{0}';\r\n", SqlEscape(this.grdTrans[this.cDescription.Index, row.Index].EditedFormattedValue.ToString()));
						}
					}
					// The inserts are appended after the DELETE, so the batch removes the old
					// lines before adding the new ones.
					transQueryStr.Append(itemsStr.ToString());
				}
				
				if (CurrTransType == frmMain.transType.cash_inv) {
					// The receipt number is read as MAX+1 on the first payment row and then
					// counted up for each payment written. If MAX is 41, the payments get 42, 43
					// and so on. The DELETE queued above has not run yet, so MAX still includes
					// this sale's old receipts.
					int accountTransID = 0;
					foreach (DataGridViewRow row in Rightflyout.grdPayments.Rows)
					{
						// The next receipt number is read once inside the transaction and then
						// counted up for each written payment.
						if (accountTransID == 0) {
							cmmMySql.CommandText = "SELECT IFNULL(MAX(TransID) + 1, 1) FROM receipts WHERE CompanyID = " + companyID;
							accountTransID = Convert.ToInt32(cmmMySql.ExecuteScalar());
						}
						
						paymentStr.Clear();
						// Rows without a paid date produce no statement, and the cleared buffer
						// appends nothing.
						if (Rightflyout.grdPayments[this.Rightflyout.cPaymentsDatePaid.Index, row.Index].EditedFormattedValue.ToString().Length > 0) {
							paymentStr.AppendFormat("INSERT INTO receipts SET CompanyID = '{0}', ", companyID);
							paymentStr.AppendFormat("SalesID = '{0}', ", Rightflyout.selTransID.ToString());
							paymentStr.AppendFormat("ClientID = '{0}', ", clientID_Invoice);
							paymentStr.AppendFormat("TransID = '{0}', ", accountTransID);
							paymentStr.AppendFormat("Date = '{0}', ", SqlEscape(Rightflyout.grdPayments[this.Rightflyout.cPaymentsDatePaid.Index, row.Index].Value.ToString()));
							paymentStr.AppendFormat("ClientName = '{0}', ", SqlEscape(clientName_Invoice));
							paymentStr.AppendFormat("AmountPaid = {0}, ", SqlNumber(Rightflyout.grdPayments[this.Rightflyout.cPaymentsAmountPaid.Index, row.Index].Value.ToString().Replace(" ", "")));
							paymentStr.AppendFormat("PaymentMethod = '{0}', ", SqlEscape(Rightflyout.grdPayments[this.Rightflyout.cPaymentsPaymentMethod.Index, row.Index].Value.ToString()));
							paymentStr.AppendFormat("SalesRep = '{0}', ", isMultiUser==true?SqlEscape(currentUserName):string.Empty);
							paymentStr.Append("IsForAccount = 0;\r\n");
							accountTransID++;
						}
						transQueryStr.Append(paymentStr.ToString());
					}
				}
				
				if (CurrTransType == frmMain.transType.acc_inv | CurrTransType == frmMain.transType.ibt) {
					// Only the difference to the previous total is added to the balance, so saving
					// with the same total leaves TotalDue unchanged.
					decimal totToBeChanged = Convert.ToDecimal(this.lblTotal.Text.Replace(" ", "")) - selTransTotIncl;
					transQueryStr.AppendFormat("UPDATE clients SET TotalDue = TotalDue + {0} WHERE ClientID = {1} AND CompanyID = {2};", totToBeChanged, clientID_Invoice, companyID);
				}
				
				// The whole batch runs as one command. Any failing statement throws, and nothing
				// is committed.
				cmmMySql.CommandText = transQueryStr.ToString();
				cmmMySql.ExecuteNonQuery();
				transaction.Commit();
				this.Cursor = Cursors.Default;
				
				this.LastTransID = Rightflyout.selTransID;
				this.lastTransClientID = clientID_Invoice;
				// Maps the table name to a transaction type for LastTransType. An unlisted table
				// name leaves the previous value in place.
				if (tableName == "quotations") {
					LastTransType = frmMain.transType.qtn;
				} else if (tableName == "proforma_invoices") {
					LastTransType = frmMain.transType.prof;
				} else if (tableName == "cash_sales") {
					LastTransType = frmMain.transType.cash_inv;
				} else if (tableName == "credit_sales") {
					LastTransType = frmMain.transType.acc_inv;
				} else if (tableName == "ibt") {
					LastTransType = frmMain.transType.ibt;
				}
				return '|' + Rightflyout.selTransID.ToString();
			} catch (Exception err) {
				this.Cursor = Cursors.Default;
				// After rollback, the error text is written into the record's SlipNote. Single
				// quotes become backticks so the message fits inside the quoted literal.
				transaction.Rollback();
				
				try {
					cmmMySql.CommandText = string.Format("UPDATE {0} SET SlipNote = '{1}' WHERE TransID = {2} AND CompanyID = {3}", tableName, err.Message.Replace("'", "`"), Rightflyout.selTransID, companyID);
					cmmMySql.ExecuteNonQuery();
					
					return err.Message;
				} catch (MySqlException errNew) {
					cmmMySql.CommandText = string.Format("UPDATE {0} SET SlipNote = '{1}' WHERE TransID = {2} AND CompanyID = {3}", tableName, errNew.Message.Replace("'", "`"), Rightflyout.selTransID, companyID);
					try { cmmMySql.ExecuteNonQuery(); } catch (MySqlException) { }
					
					return errNew.Message;
				}
			}
		}
		#endregion


		#region Item Search
		/// <summary>
		/// Opens the item search, or the new-item screen when the company has no active product,
		/// which shows as MAX(ProductID) of 0.
		/// </summary>
		void SearchForItems() {
			this.Cursor = Cursors.WaitCursor;
			
			int checkProds = 0;
			cmmMySql.CommandText = "SELECT IFNULL(MAX(ProductID), 0) FROM products WHERE CompanyID = " + companyID + " AND Status = '" + frmMain.Status.Active + "'";
			checkProds = Convert.ToInt32(cmmMySql.ExecuteScalar());
			
			if (checkProds == 0) {
				ShowNewItemSreen(true);
			} else {
				// PrevTransType keeps the current type so it is available after leaving the search
				// screen. DoEvents lets the new layout paint before the query runs.
				this.PrevTransType = this.CurrTransType;
				this.CurrScreenLayout = screenLayout.ItemSearch;
				this.SetButtonBarState();
				System.Windows.Forms.Application.DoEvents();
	
				if (this.txtItemSearch.Text.Length == 0) {
					// PriceInclOnPromotion is PromotionPriceIncl while the current minute lies
					// within the promotion window, otherwise 0.
					string priceInclOnPromotion = "If(date_format(NOW(),'%Y-%m-%d %H:%i') BETWEEN date_format(PromotionFromDate,'%Y-%m-%d %H:%i') AND date_format(PromotionToDate,'%Y-%m-%d %H:%i'), PromotionPriceIncl, 0) as PriceInclOnPromotion";
					FillItemSearchGrid(string.Format("SELECT *, {1} FROM products WHERE CompanyID = {0} AND Status = '{2}' ORDER BY Description LIMIT 100", companyID.ToString(), priceInclOnPromotion, frmMain.Status.Active));
	
					// If the results need a scrollbar, focus goes to the text box for narrowing
					// the search; otherwise the first cell is selected and the grid gets focus. If
					// the grid has no VScrollBar child, neither happens.
					foreach ( VScrollBar vScrlBar in this.grdItemSearch.Controls.OfType<VScrollBar>()){
						if (vScrlBar.Visible) {
							this.txtItemSearch.Text = string.Empty;
							this.txtItemSearch.Focus();
						} else {
	                  		if (this.grdItemSearch.RowCount != 0) this.grdItemSearch.CurrentCell = this.grdItemSearch[0, 0];
	                   		this.grdItemSearch.Focus();
						}
					}
				} else {
					// With text already present, the existing results are kept and the text is
					// selected so typing replaces it.
					this.txtItemSearch.SelectAll();
					this.txtItemSearch.Focus();
				}
			}
			
			this.Cursor = Cursors.Default;
		}
		
		void txtItemSearch_TextChanged(object sender, EventArgs e)
		{
			// Searches only while the search tab is showing, so setting the text elsewhere runs no
			// query.
			if (this.tabMain.SelectedTab == pItemSearch) {
				SearchForItemFromItemSearch();
			}
		}

		void txtItemSearch_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter with exactly one result acts as Next; otherwise it runs the search again.
			if (e.KeyCode == Keys.Return) {
				if (this.grdItemSearch.RowCount == 1) {
					btnNext.PerformClick();
				} else {
					SearchForItemFromItemSearch();
				}
			}
		}

		void SearchForItemFromItemSearch() {
			string priceInclOnPromotion = "If(date_format(NOW(),'%Y-%m-%d %H:%i') BETWEEN date_format(PromotionFromDate,'%Y-%m-%d %H:%i') AND date_format(PromotionToDate,'%Y-%m-%d %H:%i'), PromotionPriceIncl, 0) as PriceInclOnPromotion";
			// Matches the escaped text anywhere in the product code or the description, among
			// active products only, capped at 100 rows.
			FillItemSearchGrid(string.Format("SELECT *, {2} FROM products WHERE CompanyID = {0} AND Status = '{3}' AND (ProductCode LIKE '%{1}%' OR Description LIKE '%{1}%') ORDER BY Description LIMIT 100", companyID, SqlEscape(txtItemSearch.Text), priceInclOnPromotion, frmMain.Status.Active));
		}

		void grdProductSearch_MouseDoubleClick(object sender, MouseEventArgs e) {
			// A double-click prefers Next, as used when picking an item, over Edit.
			if (btnNext.Visible) btnNext.PerformClick();
			else if (btnEdit.Visible) btnEdit.PerformClick();
		}
		
		void grdProductSearch_SelectionChanged(object sender, EventArgs e) {
			// Edit and Remove are shown only while a row is selected.
			if (this.grdItemSearch.SelectedRows.Count > 0) {
				btnEdit.Visible = true;
				btnRemove.Visible = true;
			} else {
				btnEdit.Visible = false;
				btnRemove.Visible = false;
			}
		}
			
		void grdProductSearch_KeyDown(object sender, KeyEventArgs e) {
			// Enter is marked handled before the click, which stops the grid's own Enter handling
			// such as moving down a row.
			if (this.grdItemSearch.SelectedRows.Count > 0 & e.KeyCode == Keys.Return) {
				if (btnNext.Visible) {
					e.Handled = true;
					btnNext.PerformClick();
				} else if (btnEdit.Visible) {
					e.Handled = true;
					btnEdit.PerformClick();
				}
			}
		}
		#endregion
	}
}
