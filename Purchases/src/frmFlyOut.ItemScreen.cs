/*
 * Records payments against a supplier's account and runs the item-detail screen of the flyout, all
 * through the main form's shared MySQL connection, command and reader. A payment starts in
 * DoTrans_AccPayment, which opens a transaction and, inside it, calls AddPayment to write the
 * payment heading and UpdateRelPaymentID once per checked invoice or journal row in the main
 * form's search grid, then commits or rolls back. The item screen's Enter, KeyPress and Leave
 * handlers keep cost price, markup, selling excl and selling incl in step, each Enter saving the
 * text that Leave restores if the box is left empty. HandelItemDetailsOKButton checks the item
 * code, then calls SaveItemDetails, which inserts or updates a products row according to
 * mainForm.itemState. Because every query reuses mainForm.cmmMySql, methods clear its parameters
 * before adding their own.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using MySql.Data.MySqlClient;

namespace Program
{
	public partial class frmFlyOut : Form
	{
		#region Command Panel
		/// <summary>
		/// Records one payment against the checked rows of mainForm.grdTransSearch. On success it
		/// returns "|" followed by the payment TransID; on failure it returns the error message
		/// text, so a caller can tell the two apart by the leading pipe. The amount paid comes from
		/// txtAmountPaid and the total due from mainForm.lblTransSearchTotDue.
		/// </summary>
		private string DoTrans_AccPayment(int purchaseID)
		{
			//SQL TRANSACTION START
			//==========================================================================================================
			int LastInsertPayID = 0;
			
			using (MySqlTransaction myTrans = mainForm.cnnMySql.BeginTransaction()) {
				// Binding the shared command to this transaction puts every statement run by
				// AddPayment and UpdateRelPaymentID inside it, so one Commit or Rollback covers
				// all of them.
				mainForm.cmmMySql.Connection = mainForm.cnnMySql;
				mainForm.cmmMySql.Transaction = myTrans;
				try
				{
					// Spaces are stripped before conversion because the displayed amounts may
					// contain them, e.g. "1 250.00" becomes 1250.00.
					decimal balanceDue = Convert.ToDecimal(mainForm.lblTransSearchTotDue.Text.Replace(" ", ""));
					decimal amountPaid = Convert.ToDecimal(this.txtAmountPaid.Text.Replace(" ", ""));
					decimal rowBalanceDue = 0;
					// rowTransType and rowPendingID are declared outside the loops, so after a
					// loop they still hold the last checked row; the debited-change branch below
					// relies on that.
					string rowTransType = string.Empty;
					int rowPendingID = 0;
					
					// Full payment: one heading for the whole balance due, and each checked row is
					// then credited with its own full due amount.
					if (amountPaid >= balanceDue) {
						//Heading
						LastInsertPayID = AddPayment(purchaseID, balanceDue);
						//Detail
						foreach(DataGridViewRow dgRow in mainForm.grdTransSearch.Rows)
						{
							// EditedFormattedValue is read so that a tick the user has just made
							// counts even before the cell edit is committed.
							if((bool)mainForm.grdTransSearch[mainForm.cTransSearchCheck.Index, dgRow.Index].EditedFormattedValue)
							{
								rowBalanceDue = Convert.ToDecimal(mainForm.grdTransSearch[mainForm.cTransSearchTotDue.Index, dgRow.Index].Value.ToString().Replace(" ", ""));
								rowTransType = mainForm.grdTransSearch[mainForm.cTransSearchTransType.Index, dgRow.Index].EditedFormattedValue.ToString();
								rowPendingID = Convert.ToInt32(mainForm.grdTransSearch[mainForm.cTransSearchDocNo.Index, dgRow.Index].EditedFormattedValue);
								
								UpdateRelPaymentID(LastInsertPayID, rowTransType, rowPendingID, rowBalanceDue);
							}
						}
						
						//if change given show a dialog box
						if (amountPaid > balanceDue) {
							decimal changeAmt = amountPaid - balanceDue;
							// Example: paid 150 against 120 due gives a difference of 30. Choosing
							// the OK button ("Given change") records nothing more; the other
							// button adds a second payment of the difference.
							if (mainForm.ShowMessage("Difference of " + changeAmt.ToString(),
							                         "Did you receive change, \nor was your account debited?",
							                         "Given change", "Debited acc.",
							                         true, true, false, frmMain.MessageColor.Blue) == frmMain.MessageReturn.OK) {
								//received change
							} else {
								//debited amount get added to last transaction.
								LastInsertPayID = AddPayment(purchaseID, changeAmt);
								// The extra payment is linked to the last checked row visited by
								// the loop above.
								UpdateRelPaymentID(LastInsertPayID, rowTransType, rowPendingID, changeAmt);
							}
						}
					} else { //amount paid is insufficient
						// Partial payment: the heading carries only the amount paid, and the loop
						// below spreads it over the checked rows in grid order.
						LastInsertPayID = AddPayment(purchaseID, amountPaid);
						//Detail
						foreach(DataGridViewRow dgRow in mainForm.grdTransSearch.Rows)
						{
							if((bool)mainForm.grdTransSearch[mainForm.cTransSearchCheck.Index, dgRow.Index].EditedFormattedValue)
							{
								rowBalanceDue = Convert.ToDecimal(mainForm.grdTransSearch[mainForm.cTransSearchTotDue.Index, dgRow.Index].Value.ToString().Replace(" ", ""));
								rowTransType = mainForm.grdTransSearch[mainForm.cTransSearchTransType.Index, dgRow.Index].EditedFormattedValue.ToString();
								rowPendingID = Convert.ToInt32(mainForm.grdTransSearch[mainForm.cTransSearchDocNo.Index, dgRow.Index].EditedFormattedValue);
								decimal amtToBePaid = 0;
								
								// Example: paid 100, checked rows due 60 then 70. The first row
								// gets 60 and 40 remains; the second gets 40 and nothing remains;
								// any later checked row computes 0 and is passed over by the test
								// below.
								if (amountPaid > rowBalanceDue) {
									amtToBePaid = rowBalanceDue;
								} else {
									amtToBePaid = amountPaid;
								}
								
								// A zero share is not linked, so rows reached after the money runs
								// out get no reference to this payment.
								if (amtToBePaid != 0) {
									UpdateRelPaymentID(LastInsertPayID, rowTransType, rowPendingID, amtToBePaid);
								}

								// Only a positive row due reduces the amount left to spread; a row
								// due of zero or less leaves amountPaid unchanged.
								if (rowBalanceDue > 0) {
									if (amountPaid > rowBalanceDue) {
										amountPaid -= rowBalanceDue;
									} else {
										amountPaid = 0;
									}
								}
							}
						}
					}
					
					//======================================================
					// TRANSACTION END
					//------------------------------------------------------
					myTrans.Commit();
					// Runs only after a successful commit, telling the main form which payment,
					// supplier and transaction type were recorded last.
					mainForm.LastTransID = LastInsertPayID;
					mainForm.lastTransSupplierID = mainForm.supplierID_Payment;
					mainForm.LastTransType = frmMain.transType.pmnt;
					return ("|" + LastInsertPayID.ToString());
				}
				catch (Exception myTransErr)
				{
					// Rollback undoes every statement since BeginTransaction. The error text is
					// then written into SupplierName of the payments row with TransID
					// LastInsertPayID for this company, and the original message is returned.
					myTrans.Rollback();
					try {
						mainForm.cmmMySql.CommandText = ("UPDATE payments SET SupplierName = @ErrMessage"
						                                 + " WHERE TransID = " + LastInsertPayID + " AND CompanyID = " + mainForm.companyID);
						mainForm.cmmMySql.Parameters.Clear();
						mainForm.cmmMySql.Parameters.AddWithValue("@ErrMessage", myTransErr.Message);
						mainForm.cmmMySql.ExecuteNonQuery();
						return myTransErr.Message;
					} catch (MySqlException mySqlExp) {
						// If writing the error fails with a MySQL error, the same update is tried
						// once more with that error's message, single quotes turned into
						// backticks; any failure of this retry is ignored and the MySQL message is
						// returned.
						mainForm.cmmMySql.CommandText = ("UPDATE payments SET SupplierName = @ErrMessage"
						                                 + " WHERE TransID = " + LastInsertPayID + " AND CompanyID = " + mainForm.companyID);
						mainForm.cmmMySql.Parameters.Clear();
						mainForm.cmmMySql.Parameters.AddWithValue("@ErrMessage", mySqlExp.Message.Replace("'", "`"));
						try { mainForm.cmmMySql.ExecuteNonQuery(); } catch (MySqlException) { }
						return mySqlExp.Message;
					}
				}
			}
			//SQL TRANSACTION END
			//==========================================================================================================
		}
		
		/// <summary>
		/// Writes one account payment for the current supplier and returns its TransID. The shared
		/// command's transaction, set by the caller, covers all three statements here.
		/// </summary>
		private int AddPayment(int PurchasesID, decimal Amount)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// Numbering counts only IsForAccount = 1 rows of this company. Example: highest such
			// TransID 41 gives 42; with no rows IFNULL yields 1.
			mainForm.cmmMySql.CommandText = ("SELECT IFNULL(MAX(TransID) + 1, 1) FROM payments WHERE IsForAccount = 1 AND CompanyID = " + mainForm.companyID);
			int PaymentID = Convert.ToInt32(mainForm.cmmMySql.ExecuteScalar());
			// A bare row holding only company and TransID is inserted first; the UPDATE below
			// fills in the other columns by that key.
			mainForm.cmmMySql.CommandText = ("INSERT INTO payments SET CompanyID = " + mainForm.companyID
			                                 + ", TransID = " + PaymentID);
			mainForm.cmmMySql.ExecuteNonQuery();
			
			sb.AppendFormat("CompanyID = '{0}', ", mainForm.companyID);
			sb.AppendFormat("PurchasesID = '{0}', ", PurchasesID);
			sb.AppendFormat("SupplierID = '{0}', ", mainForm.supplierID_Payment);
			// Date is the local clock time in MySQL's yyyy-MM-dd HH:mm:ss form.
			sb.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
			sb.Append("SupplierName = @SupplierName, ");
			sb.AppendFormat("AmountPaid = {0}, ", Amount.ToString());
			sb.Append("PaymentMethod = @PaymentMethod, ");
			sb.Append("IsForAccount = 1, ");
			sb.Append("`User` = @User, ");
			// The user's statement note is stored with the prefix "PMNT - ".
			sb.Append("StatementNote = CONCAT('PMNT - ', @StatementNote)");
			
			mainForm.cmmMySql.CommandText = ("UPDATE payments SET " + sb.ToString() + " WHERE TransID = "
			                                 + PaymentID + " AND CompanyID = " + mainForm.companyID);
			mainForm.cmmMySql.Parameters.Clear();
			mainForm.cmmMySql.Parameters.AddWithValue("@SupplierName", mainForm.supplierName_Payment);
			mainForm.cmmMySql.Parameters.AddWithValue("@PaymentMethod", btnPaymentMethod.Text);
			// In single-user mode the User column is left empty.
			mainForm.cmmMySql.Parameters.AddWithValue("@User", (mainForm.isMultiUser) ? mainForm.currentUserName : string.Empty);
			mainForm.cmmMySql.Parameters.AddWithValue("@StatementNote", txtPaymentStatementNote.Text);
			mainForm.cmmMySql.ExecuteNonQuery();
			mainForm.cmmMySql.Parameters.Clear();
			
			//Update Supplier totals
			mainForm.cmmMySql.CommandText = ("UPDATE suppliers SET TotalDue = TotalDue - " + Amount.ToString()
			                                 + ", LastPaymentDate = NOW(), LastTransDate = NOW() "
			                                 + " WHERE SupplierID = " + mainForm.supplierID_Payment
			                                 + " AND CompanyID = " + mainForm.companyID);
			// The supplier's TotalDue drops by Amount on every call, so the second call for a
			// debited difference lowers it again by that difference.
			mainForm.cmmMySql.ExecuteNonQuery();
			
			return PaymentID;
		}

		/// <summary>
		/// Links payment LastInsertID to one purchase document: only "INV" selects credit_purchases
		/// and only "JNL" selects creditor_journals. The ID is appended with a leading space, so
		/// RelPaymentIDs grows like " 41" then " 41 42", and TotalPaid grows by Amount.
		/// </summary>
		private void UpdateRelPaymentID(int LastInsertID, string TransType, int RelatedID, decimal Amount)
		{
			if (TransType == "INV") {
				mainForm.cmmMySql.CommandText = "UPDATE credit_purchases SET ";
			} else if (TransType == "JNL") {
				mainForm.cmmMySql.CommandText = "UPDATE creditor_journals SET ";
			}
			mainForm.cmmMySql.CommandText += ("RelPaymentIDs = CONCAT(RelPaymentIDs, ' "
			                                  + LastInsertID.ToString() + "'), TotalPaid = TotalPaid + "
			                                  + Amount.ToString() + " WHERE TransID = " + RelatedID
			                                  + " AND CompanyID = " + mainForm.companyID);
			mainForm.cmmMySql.ExecuteNonQuery();
		}
		
		/// <summary>
		/// For a cash payment the paid amount is not asked for: the hidden box is preset to the
		/// main form's total with spaces removed, so paid equals due. The payment method button is
		/// filled by the main form and the statement note is hidden.
		/// </summary>
		public void PrepareScreenForCashPayments()
		{
			this.lblAmountDue.Text = string.Format("Amount Due: {0}", mainForm.lblTotal.Text);
			this.lblAmountPaid.Visible = false;
			this.txtAmountPaid.Visible = false;
			this.txtAmountPaid.Text = mainForm.lblTotal.Text.Replace(" ", "");
			this.lblPaymentMethod.Visible = true;
			this.btnPaymentMethod.Visible = true;
			mainForm.GetFirstPaymentMethod(this.btnPaymentMethod);
			this.lblPaymentStatementNote.Visible = false;
			this.txtPaymentStatementNote.Visible = false;
		}
		#endregion
		
		#region Item Screen Events
		/// <summary>
		/// Validates the code, saves the item, then updates the screen that opened the flyout: the
		/// transaction grid on the main tab, or the item search list.
		/// </summary>
		public void HandelItemDetailsOKButton()
		{
			if (txtItemCode.Text.Length == 0) {
				// hideFlyout is false while the message box is open and set back to true once it
				// is closed.
				hideFlyout = false;
				mainForm.ShowMessage("Empty Item Code", "Please provide an item code", "OK", string.Empty, true, false, false, frmMain.MessageColor.Blue);
				txtItemCode.Focus();
				hideFlyout = true;
			} else {
				// lblItemExist is shown by CheckForDuplicateItem when the code box loses focus and
				// already matches an active product.
				if (lblItemExist.Visible) {
					hideFlyout = false;
					string notificationMessage = string.Empty;
					if (optProduct.Checked) notificationMessage = "a Product with this code already exist";
					else notificationMessage = "a Service with this code already exist. ";
					
					mainForm.ShowMessage(notificationMessage, "Please provide a unique item code", "OK", string.Empty, true, false, false, frmMain.MessageColor.Blue);
					txtItemCode.Focus();
					hideFlyout = true;
				} else {
					int result = SaveItemDetails();
					// SaveItemDetails returns 0 after showing its own error, so a failed save does
					// nothing further here.
					if (result > 0) {
						if (mainForm.itemState == frmMain.ItemState.Add) {
							// On the main tab a new item goes straight into the transaction grid,
							// the totals are recalculated and the item state is reset to NA.
							if (mainForm.tabMain.SelectedTab == mainForm.pMain) {
								mainForm.AddItemDetailsToTransGrid();
								mainForm.CalcTotalDue();
								mainForm.CurrScreenLayout = frmMain.screenLayout.Main;
								mainForm.SetButtonBarState();
								mainForm.itemState = frmMain.ItemState.NA;
								mainForm.grdTrans.Focus();
								
							} else if (mainForm.tabMain.SelectedTab == mainForm.pItemSearch) {
								// On the item search tab the flyout stays open and is cleared so
								// another item can be entered.
								string msgType = "Product item ";
								if (optService.Checked) msgType = "Service ";
								mainForm.ShowNotification(msgType + " - " + txtItemCode.Text + " created", string.Empty, frmMain.NotificationColor.Green);
								ReflectItemUpdate(result.ToString());
								
								ClearItemDetails();
								txtItemCode.Focus();
							}
							
						} else if (mainForm.itemState == frmMain.ItemState.Edit) {
							string msgType = "Product item ";
							if (optService.Checked) msgType = "Service ";
							mainForm.ShowNotification(msgType + " - " + txtItemCode.Text + " updated", string.Empty, frmMain.NotificationColor.Green);
							ReflectItemUpdate(result.ToString());
							mainForm.txtItemSearch.Focus();
							// With no transaction in progress the divider and the Next button are
							// hidden.
							if (mainForm.CurrTransType == frmMain.transType.NA) {
								mainForm.lblDivider1.Visible = false;
								mainForm.btnNext.Visible = false;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Quantity, cost price and markup only apply to products, so they are hidden for services.
		/// </summary>
		private void optProduct_CheckedChanged(object sender, EventArgs e)
		{
			lblQty.Visible = optProduct.Checked;
			txtQty.Visible = optProduct.Checked;
			lblCostPrice.Visible = optProduct.Checked;
			txtCostPrice.Visible = optProduct.Checked;
			lblMup.Visible = optProduct.Checked;
			txtMup.Visible = optProduct.Checked;
			lblMupPerc.Visible = optProduct.Checked;
			
			if (optProduct.Checked) lblItemCode.Text = "Product Code";
			else lblItemCode.Text = "Service Code";
			
			txtItemCode.Focus();
		}
		
		private void txtItemCode_Leave(object sender, EventArgs e)
		{
			//check for duplicates
			if ((mainForm.itemState == frmMain.ItemState.Add) | mainForm.itemState == frmMain.ItemState.Edit) {
				CheckForDuplicateItem();
			}
		}
		
		/// <summary>
		/// Compares against origItemCode, so an item being edited whose code is unchanged is not
		/// reported as a duplicate of itself. Only products with Active status count as matches.
		/// </summary>
		public void CheckForDuplicateItem()
		{
			if (txtItemCode.Text != origItemCode) {
				mainForm.cmmMySql.CommandText = string.Format("SELECT ProductID FROM products "
				                                              + "WHERE CompanyID = {0} AND ProductCode = @ProductCode "
				                                              + "AND `Status` = '{1}'", mainForm.companyID,
				                                              frmMain.Status.Active);
				mainForm.cmmMySql.Parameters.Clear();
				mainForm.cmmMySql.Parameters.AddWithValue("@ProductCode", txtItemCode.Text);
				// ExecuteScalar returns the first ProductID found, not a row count, so a match is
				// detected by a value greater than 0. A null result converts to 0.
				int totRows = Convert.ToInt32(mainForm.cmmMySql.ExecuteScalar());
				mainForm.cmmMySql.Parameters.Clear();
				if (totRows > 0) {
					// The code is selected in full so the user can type over it at once.
					this.lblItemExist.Visible = true;
					this.txtItemCode.Focus();
					this.txtItemCode.SelectAll();
				} else {
					this.lblItemExist.Visible = false;
				}
			} else {
				this.lblItemExist.Visible = false;
			}
		}
		
		private void btnScan_Click(object sender, EventArgs e)
		{
			// flyOutReason is set before the scanner screen opens; the close button then becomes a
			// "Prev" button.
			flyOutReason = Caller.BarcodeScanner_Items;
			InitializeBarcodeScanner();
			ShowBarcodeScannerScreen();
			this.btnClose.Text = "Prev";
			this.btnClose.Image = Purchases.Properties.Resources.Previous;
			this.btnClose.Visible = true;
		}
		
		private void txtQty_Enter(object sender, EventArgs e)
		{
			origQty = txtQty.Text;
			this.txtQty.SelectAll();
		}
		
		/// <summary>
		/// Lets through digits, control keys such as Backspace, and one decimal point; every other
		/// key is discarded by setting Handled.
		/// </summary>
		private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '.') {
				if (txtQty.Text.Contains('.')) e.Handled = true;
			} else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) {
				e.Handled = true;
			}
		}
		
		private void txtQty_Leave(object sender, EventArgs e)
		{
			// An empty box gets back the value saved on Enter; otherwise the text is reformatted
			// by the main form.
			if (txtQty.Text.Length == 0) txtQty.Text = origQty;
			else txtQty.Text = mainForm.FormatQty(txtQty.Text);
		}
		
		private void txtMaxDiscount_Enter(object sender, EventArgs e)
		{
			origDiscount = txtMaxDiscount.Text;
			txtMaxDiscount.SelectAll();
		}
		
		private void txtMaxDiscount_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '.') {
				if (txtMaxDiscount.Text.Contains('.')) e.Handled = true;
			} else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) {
				e.Handled = true;
			}
		}
		
		private void txtMaxDiscount_Leave(object sender, EventArgs e)
		{
			// An empty box restores the value saved on Enter; otherwise the text is formatted to
			// two decimals.
			if (txtMaxDiscount.Text.Length == 0) txtMaxDiscount.Text = origDiscount;
			else txtMaxDiscount.Text = mainForm.FormatToDecimal(txtMaxDiscount.Text, 2, true);
		}
		
		private void txtCostPrice_Enter(object sender, EventArgs e)
		{
			origCostPrice = txtCostPrice.Text;
			txtCostPrice.SelectAll();
		}
		
		private void txtCostPrice_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '.') {
				if (txtCostPrice.Text.Contains('.')) e.Handled = true;
			} else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) {
				e.Handled = true;
			}
		}
		
		private void txtCostPrice_Leave(object sender, EventArgs e)
		{
			//cost price
			if (txtCostPrice.Text.Length == 0) txtCostPrice.Text = origCostPrice;
			else txtCostPrice.Text = mainForm.FormatToDecimal(txtCostPrice.Text, 2, true);
			
			// Selling prices are recalculated only when both cost price and markup are above 0.
			if (Convert.ToDecimal(txtCostPrice.Text.Replace(" ", "")) > 0 & Convert.ToDecimal(txtMup.Text.Replace(" ", "")) > 0) CalcSellingPrices();
		}
		
		private void txtMup_Enter(object sender, EventArgs e)
		{
			origMup = txtMup.Text;
			txtMup.SelectAll();
		}
		
		private void txtMup_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '.') {
				if (txtMup.Text.Contains('.')) e.Handled = true;
			} else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) {
				e.Handled = true;
			}
		}
		
		private void txtMup_Leave(object sender, EventArgs e)
		{
			//mup
			if (txtMup.Text.Length == 0) txtMup.Text = origMup;
			else txtMup.Text = mainForm.FormatToDecimal(txtMup.Text, 2, true);
			
			// Same rule as for cost price: both values must be above 0 before selling prices are
			// recalculated.
			if (Convert.ToDecimal(txtCostPrice.Text.Replace(" ", "")) > 0 & Convert.ToDecimal(txtMup.Text.Replace(" ", "")) > 0) CalcSellingPrices();
		}
		
		private void txtSellingPrice_Enter(object sender, EventArgs e)
		{
			origSelling = txtSellingPrice.Text;
			txtSellingPrice.SelectAll();
		}
		
		private void txtSellingPrice_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '.') {
				if (txtSellingPrice.Text.Contains('.')) e.Handled = true;
				
			} else if (e.KeyChar == '-') {
				if (txtSellingPrice.Text.Contains('-')) {
					e.Handled = true;
				} else {
					// A minus sign is accepted once, and only for a service in single-user mode;
					// otherwise it is discarded.
					if (!(mainForm.isMultiUser) & (optService.Checked)) e.Handled = false;
					else e.Handled = true;
				}
				
			} else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) {
				e.Handled = true;
			}
		}
		
		private void txtSellingPrice_Leave(object sender, EventArgs e)
		{
			//selling excl
			if (txtSellingPrice.Text.Length == 0) txtSellingPrice.Text = origSelling;
			else txtSellingPrice.Text = mainForm.FormatToDecimal(txtSellingPrice.Text, 2, true);
			
			// Example: 100.00 excl with VAT 15 gives 100 × 1.15 = 115.00 incl. The markup is then
			// recalculated from cost and the new selling price.
			decimal sellingIncl = Convert.ToDecimal(txtSellingPrice.Text.Replace(" ", "")) * (1 + (Convert.ToDecimal(txtVAT.Text) / 100));
			txtSellingIncl.Text = mainForm.FormatToDecimal(sellingIncl.ToString(), 2, true);
			if (Convert.ToDecimal(txtCostPrice.Text.Replace(" ", "")) > 0 & Convert.ToDecimal(txtSellingPrice.Text.Replace(" ", "")) > 0) CalcMup();
		}
		
		private void chkTaxable_CheckedChanged(object sender, EventArgs e)
		{
			// The incl price and VAT boxes show only when the item is taxable.
			lblSellingIncl.Visible = chkTaxable.Checked;
			txtSellingIncl.Visible = chkTaxable.Checked;
			lblVATperc.Visible = chkTaxable.Checked;
			txtVAT.Visible = chkTaxable.Checked;
			
			if (chkTaxable.Checked) {
				lblSellingPrice.Text = "Selling Excl";
				// The VAT box is set from vatRate when ticked and to 0 when cleared before prices
				// are recalculated.
				txtVAT.Text = vatRate.ToString();
				lblSellingIncl.Text = "Selling Incl";
				
				txtSellingIncl.Focus();
			} else {
				lblSellingPrice.Text = "Selling Price";
				txtVAT.Text = "0";
				txtSellingPrice.Focus();
			}
			
			// CalcSellingPrices changes nothing when cost price is 0, so the selling boxes keep
			// their values in that case.
			CalcSellingPrices();
		}
		
		private void txtVAT_Enter(object sender, EventArgs e)
		{
			origVatRate = txtVAT.Text;
			txtVAT.SelectAll();
		}
		
		private void txtVAT_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '.') {
				if (txtVAT.Text.Contains('.')) e.Handled = true;
			} else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) {
				e.Handled = true;
			}
		}
		
		private void txtVAT_Leave(object sender, EventArgs e)
		{
			// The VAT rate is not reformatted; only the incl price is recomputed from the excl
			// price, and the markup stays as it was.
			if (txtVAT.Text.Length == 0) txtVAT.Text = origVatRate;
			
			if (txtSellingPrice.Text.Length > 0) {
				if (chkTaxable.Checked)
					txtSellingIncl.Text = mainForm.FormatToDecimal((Convert.ToDecimal(txtSellingPrice.Text.Replace(" ", "")) * (1 + (Convert.ToDecimal(txtVAT.Text) / 100))).ToString(), 2, true);
				else
					txtSellingIncl.Text = txtSellingPrice.Text;
			}
		}

		private void txtSellingIncl_Enter(object sender, EventArgs e)
		{
			origSellingIncl = txtSellingIncl.Text;
			txtSellingIncl.SelectAll();
		}
		
		private void txtSellingIncl_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '.') {
				if (txtSellingIncl.Text.Contains('.')) e.Handled = true;
				
			} else if (e.KeyChar == '-') {
				if (txtSellingIncl.Text.Contains('-')) {
					e.Handled = true;
				} else {
					// Same minus-sign rule as the excl price: once, and only for a service in
					// single-user mode.
					if (!(mainForm.isMultiUser) & (optService.Checked)) e.Handled = false;
					else e.Handled = true;
				}
				
			} else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) {
				e.Handled = true;
			}
		}
		
		private void txtSellingIncl_Leave(object sender, EventArgs e)
		{
			//selling incl
			if (txtSellingIncl.Text.Length == 0) txtSellingIncl.Text = origSellingIncl;
			else txtSellingIncl.Text = mainForm.FormatToDecimal(txtSellingIncl.Text, 2, true);
			
			// Works back from incl to excl: 115.00 with VAT 15 gives 115 / 1.15 = 100.00, after
			// which the markup is recalculated.
			decimal sellingExcl = Convert.ToDecimal(txtSellingIncl.Text.Replace(" ", "")) / (1 + (Convert.ToDecimal(txtVAT.Text) / 100));
			txtSellingPrice.Text = mainForm.FormatToDecimal(sellingExcl.ToString(), 2, true);
			if (Convert.ToDecimal(txtCostPrice.Text.Replace(" ", "")) > 0 & Convert.ToDecimal(txtSellingPrice.Text.Replace(" ", "")) > 0) CalcMup();
		}
		
		/// <summary>
		/// Sets both selling prices from cost and markup. Example: cost 80, markup 25 gives factor
		/// 1.25 and 100.00 excl; with VAT 15 the incl price is 80 × 1.25 × 1.15 = 115.00. The incl
		/// value is computed from the unrounded product, not from the rounded excl text.
		/// </summary>
		private void CalcSellingPrices()
		{
			if (Convert.ToDecimal(txtCostPrice.Text.Replace(" ", "")) > 0) {
				decimal cp = Convert.ToDecimal(txtCostPrice.Text.Replace(" ", ""));
				decimal markupFactor = 1 + (Convert.ToDecimal(txtMup.Text.Replace(" ", "")) / 100);
				txtSellingPrice.Text = mainForm.FormatToDecimal((cp * markupFactor).ToString(), 2, true);
				
				if (chkTaxable.Checked)
					txtSellingIncl.Text = mainForm.FormatToDecimal((cp * markupFactor * (1 + (Convert.ToDecimal(txtVAT.Text) / 100))).ToString(), 2, true);
				else
					txtSellingIncl.Text = txtSellingPrice.Text;
			}
		}
		
		/// <summary>
		/// Markup is a percentage of cost: selling 100, cost 80 gives (100 − 80) / 80 × 100 =
		/// 25.00. A cost of 0 sets "0.00" and avoids dividing by zero.
		/// </summary>
		private void CalcMup()
		{
			decimal cp = Convert.ToDecimal(txtCostPrice.Text.Replace(" ", ""));
			if (cp != 0) {
				decimal sp = Convert.ToDecimal(txtSellingPrice.Text.Replace(" ", ""));
				//CALC MUP
				txtMup.Text = mainForm.FormatToDecimal((((sp - cp) / cp * 100)).ToString(), 2, true);
			} else {
				txtMup.Text = "0.00";
			}
		}
		
		public void ClearItemDetails()
		{
			txtItemCode.Text = string.Empty;
			txtDescription.Text = string.Empty;
			txtQty.Text = mainForm.FormatQty("0");
			txtMaxDiscount.Text = "0.00";
			txtCostPrice.Text = "0.00";
			txtMup.Text = "0.00";
			txtSellingPrice.Text = "0.00";
			// Whether the item is taxable, and the starting VAT rate, follow the company's VAT
			// registration.
			chkTaxable.Checked = isVatRegistered;
			chkTaxable.Visible = isVatRegistered;
			if (isVatRegistered) txtVAT.Text = vatRate.ToString();
			else txtVAT.Text = "0";
			txtSellingIncl.Text = "0.00";
		}
		
		/// <summary>
		/// Fills the item boxes from the products row selectedItemID for this company, but only
		/// when the search grid has a selected row.
		/// </summary>
		public void LoadSelectedItemDetails(int selectedItemID)
		{
			//need to fill up txt boxes so we can update
			if (mainForm.grdItemSearch.SelectedRows.Count > 0) {
				mainForm.cmmMySql.CommandText = string.Format("SELECT * FROM products WHERE ProductID = {0} AND CompanyID = {1}",
				                                              selectedItemID, mainForm.companyID);
				mainForm.drMySql = mainForm.cmmMySql.ExecuteReader();
				if (mainForm.drMySql.HasRows) {
					mainForm.drMySql.Read();
					
					// IsProduct is read as text, so only "1" marks a product; any other value
					// selects Service.
					if (mainForm.drMySql.GetString("IsProduct") == "1") optProduct.Checked = true;
					else optService.Checked = true;
					// The taxable checkbox follows the company's registration, not the stored
					// item. Setting it runs chkTaxable_CheckedChanged, so the item's VatRate is
					// loaded after it, before the prices below are set.
					chkTaxable.Checked = isVatRegistered;
					chkTaxable.Visible = isVatRegistered;
					txtVAT.Text = mainForm.drMySql.GetString("VatRate");
					txtItemCode.Text = mainForm.drMySql.GetString("ProductCode");
					// origItemCode is what CheckForDuplicateItem compares against while this item
					// is edited.
					origItemCode = txtItemCode.Text;
					txtDescription.Text = mainForm.drMySql.GetString("Description");
					txtQty.Text = mainForm.FormatQty(mainForm.drMySql.GetString("QtyAvailable"));
					txtMaxDiscount.Text = mainForm.FormatToDecimal(mainForm.drMySql.GetString("MaxDiscount"), 2, true);
					txtCostPrice.Text = mainForm.FormatToDecimal(mainForm.drMySql.GetString("CostPrice"), 2, true);
					txtSellingPrice.Text = mainForm.FormatToDecimal(mainForm.drMySql.GetString("SellingPrice"), 2, true);
					txtSellingIncl.Text = mainForm.FormatToDecimal(mainForm.drMySql.GetString("SellingPriceIncl"), 2, true);
					
					// Markup is not read from the row; it is derived from the loaded cost and
					// selling prices.
					CalcMup();
				}
				// The shared reader is closed here so the shared command can run other queries.
				mainForm.drMySql.Close();
			}
		}
		
		/// <summary>
		/// Writes the item boxes to products and returns the ProductID written, or 0 after showing
		/// an error message. Only the Add path opens a transaction; lastItemInsertID keeps the
		/// newly taken ID.
		/// </summary>
		public int SaveItemDetails()
		{
			int IncrementalID = 0;
			MySql.Data.MySqlClient.MySqlTransaction itemTrans = null;
			this.Cursor = Cursors.WaitCursor;
			if (mainForm.itemState == frmMain.ItemState.Add) {
				// The new ProductID is the highest one for this company plus 1, or 1 when there
				// are none. The read and the insert run in one transaction that holds the
				// company's products locked, so two users cannot take one ID.
				itemTrans = mainForm.cnnMySql.BeginTransaction();
				mainForm.cmmMySql.Transaction = itemTrans;
				mainForm.cmmMySql.CommandText = ("SELECT IFNULL(MAX(ProductID) + 1, 1) FROM products WHERE CompanyID = "
				                                 + mainForm.companyID + " FOR UPDATE");
				lastItemInsertID = Convert.ToInt32(mainForm.cmmMySql.ExecuteScalar());
				IncrementalID = lastItemInsertID;
				// INSERT ... SET uses the same column list that the UPDATE path uses, built below.
				mainForm.cmmMySql.CommandText = ("INSERT INTO products SET ");
			} else if (mainForm.itemState == frmMain.ItemState.Edit) {
				IncrementalID = selectedItemID;
				mainForm.cmmMySql.CommandText = "UPDATE products SET ";
			}
			
			try {
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				// ProductID is written in both modes; when editing it is the item's existing ID.
				sb.AppendFormat("ProductID = '{0}', ", IncrementalID.ToString());
				sb.Append("ProductCode = @ProductCode, ");
				sb.Append("Description = @Description, ");
				sb.Append("MaxDiscount = @MaxDiscount, ");
				sb.Append("CostPrice = @CostPrice, ");
				sb.Append("SellingPrice = @SellingPrice, ");
				sb.Append("VatRate = @VatRate, ");
				sb.Append("SellingPriceIncl = @SellingPriceIncl, ");
				sb.Append("QtyAvailable = @QtyAvailable, ");
				if (optProduct.Checked) sb.Append("IsProduct = 1, ");
				else sb.Append("IsProduct = 0, ");
				sb.AppendFormat("CompanyID = '{0}'", mainForm.companyID);
				
				mainForm.cmmMySql.CommandText += sb.ToString();
				
				if (mainForm.itemState == frmMain.ItemState.Edit) {
					// Only the UPDATE gets a WHERE clause, limiting it to the edited item of this
					// company.
					mainForm.cmmMySql.CommandText += string.Format(" WHERE ProductID = {0} AND CompanyID = {1}", IncrementalID, mainForm.companyID);
				}
				
				mainForm.cmmMySql.Parameters.Clear();
				mainForm.cmmMySql.Parameters.AddWithValue("@ProductCode", txtItemCode.Text);
				mainForm.cmmMySql.Parameters.AddWithValue("@Description", txtDescription.Text);
				// Price fields are sent as text with spaces removed; VAT rate and quantity are
				// sent exactly as typed.
				mainForm.cmmMySql.Parameters.AddWithValue("@MaxDiscount", txtMaxDiscount.Text.Replace(" ", ""));
				mainForm.cmmMySql.Parameters.AddWithValue("@CostPrice", txtCostPrice.Text.Replace(" ", ""));
				mainForm.cmmMySql.Parameters.AddWithValue("@SellingPrice", txtSellingPrice.Text.Replace(" ", ""));
				mainForm.cmmMySql.Parameters.AddWithValue("@VatRate", txtVAT.Text);
				mainForm.cmmMySql.Parameters.AddWithValue("@SellingPriceIncl", txtSellingIncl.Text.Replace(" ", ""));
				mainForm.cmmMySql.Parameters.AddWithValue("@QtyAvailable", txtQty.Text);
				mainForm.cmmMySql.ExecuteNonQuery();
				// Committing releases the products lock taken by the FOR UPDATE read.
				if (itemTrans != null) itemTrans.Commit();
				
				return IncrementalID;
			} catch (Exception fileErr) {
				// The transaction is undone before the error message is shown, and 0 tells the
				// caller that nothing was saved.
				if (itemTrans != null) itemTrans.Rollback();
				//determine error message
				this.Cursor = Cursors.Default;
				string errMessage = string.Empty;
				if (mainForm.itemState == frmMain.ItemState.Add) {
					if (optProduct.Checked) errMessage = "Problem Adding new Product";
					else errMessage = "Problem Adding new Service";
					
				} else {
					if (optProduct.Checked) errMessage = "Problem Updating Product";
					else errMessage = "Problem Updating Service";
				}
				mainForm.ShowMessage(errMessage, "Error Message: " + fileErr.Message, "OK", string.Empty, true, false, false, frmMain.MessageColor.Red);
				return 0;
			} finally {
				// Runs on success and on failure, leaving the shared command without parameters
				// and the cursor back to normal.
				mainForm.cmmMySql.Parameters.Clear();
				this.Cursor = Cursors.Default;
			}
		}
		#endregion
	}
}
