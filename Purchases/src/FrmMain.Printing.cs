/*
 * Posts creditor journals and turns saved purchase transactions into printed, emailed or PDF
 * documents through FastReport templates, alongside several menu and grid shortcuts. A posting
 * step such as DoTrans_Journal returns "|" plus the new TransID. PrintDocumentAfterTrans then
 * reads the per-type settings from GetPrintSettingsForTransType and hands each configured action
 * to DoAfterTransAction. Every action first calls PrepareDocument, which loads a template into the
 * form-level report and points its data sources at the transaction's rows; PrintDocument or the
 * email and save steps then use that loaded report. The shared cmmMySql command, report, transName
 * and tableName are form state reused across calls, and the printer override buttons' text, when
 * not empty, overrides both the printer and the slip size.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using MySql.Data.MySqlClient;
using FastReport;
using FastReport.Data;
using Purchases.Properties;

namespace Program
{
	public partial class FrmMain : Form
	{
		/// <summary>
		/// Function to post a Credit Journal to the database
		/// </summary>
		/// <returns>String with TransID included</returns>
		private string DoTrans_Journal()
		{
			// The next TransID is the highest one for this company plus one. With no rows, IFNULL
			// makes it 1, so a company with journals 1 to 7 gets 8.
			// The read locks the company's rows until the placeholder below is committed, so two
			// workstations cannot take the same TransID.
			MySqlTransaction claimTrans = mySqlConnection.BeginTransaction();

			// The shared command is bound to the short claim transaction here and rebound to the
			// main transaction further down, so both steps run on the same connection.
			cmmMySql.Transaction = claimTrans;

			int transID;

			try
			{
				cmmMySql.CommandText = "SELECT IFNULL(MAX(TransID) + 1, 1) FROM creditor_journals WHERE CompanyID = " + companyID + " FOR UPDATE";

				transID = Convert.ToInt32(cmmMySql.ExecuteScalar());

				// This placeholder row claims the TransID before the main transaction starts, so the
				// UPDATE below fills it in. Because the insert runs outside the main transaction, a
				// rollback leaves the row in place.
				cmmMySql.CommandText = "INSERT INTO creditor_journals SET CompanyID = " + companyID + ", TransID = " + transID;

				cmmMySql.ExecuteNonQuery();

				claimTrans.Commit();
			}
			catch
			{
				claimTrans.Rollback();

				// A failure while claiming the TransID is rethrown to the caller. A failure in the
				// main step below comes back as a returned message instead.
				throw;
			}

			// The journal details and the supplier balance change run in one transaction, so
			// either both apply or neither does.
			MySqlTransaction MysqlTrans = mySqlConnection.BeginTransaction();

			// The command is pointed at the form's connection before it is bound to the new
			// transaction.
			cmmMySql.Connection = mySqlConnection;

			cmmMySql.Transaction = MysqlTrans;

			try
			{
				StringBuilder sbSQL = new StringBuilder();

				sbSQL.AppendFormat("CompanyID = '{0}', ", companyID);
				sbSQL.AppendFormat("SupplierID = '{0}', ", supplierID_Journal);
				// The journal date is backdated by the ageing bucket chosen on the Apply To
				// button. For example, "90 Days" run on 15 May stores 15 February at the current
				// time. AddMonths clamps the day, so 31 May minus three months gives the last day
				// of February. Any other text, including empty, uses the current time.
				if (BtnJournal_ApplyTo.Text == "120+ Days")
				{
					sbSQL.AppendFormat("Date = '{0}', ", DateTime.Now.AddMonths(-4).ToString("yyyy-MM-dd HH:mm:ss"));
				}
				else if (BtnJournal_ApplyTo.Text == "90 Days")
				{
					sbSQL.AppendFormat("Date = '{0}', ", DateTime.Now.AddMonths(-3).ToString("yyyy-MM-dd HH:mm:ss"));
				}
				else if (BtnJournal_ApplyTo.Text == "60 Days")
				{
					sbSQL.AppendFormat("Date = '{0}', ", DateTime.Now.AddMonths(-2).ToString("yyyy-MM-dd HH:mm:ss"));
				}
				else if (BtnJournal_ApplyTo.Text == "30 Days")
				{
					sbSQL.AppendFormat("Date = '{0}', ", DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd HH:mm:ss"));
				}
				else
				{
					sbSQL.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
				}
				sbSQL.Append("SupplierName = @SupplierName, ");
				sbSQL.Append("SupplierNumber = @SupplierNumber, ");
				sbSQL.Append("Amount = @Amount, ");
				sbSQL.Append("Reason = @Reason, ");
				sbSQL.Append("`User` = @User, ");
				sbSQL.Append("StatementNote = @StatementNote");

				// The shared command may still hold parameters from an earlier query, so they are
				// cleared before this statement's own values are added.
				cmmMySql.Parameters.Clear();
				cmmMySql.Parameters.AddWithValue("@SupplierName", supplierName_Journal);
				cmmMySql.Parameters.AddWithValue("@SupplierNumber", supplierNumber_Journal);
				// Spaces are stripped from the amount, so a typed "1 250.00" is sent as "1250.00".
				cmmMySql.Parameters.AddWithValue("@Amount", TxtJournal_Amount.Text.Replace(" ", ""));
				cmmMySql.Parameters.AddWithValue("@Reason", TxtJournal_Reason.Text);
				// The user name is recorded only in multi-user mode. Otherwise the column gets an
				// empty string.
				cmmMySql.Parameters.AddWithValue("@User", isMultiUser ? currentUserName : string.Empty);
				// The statement note always gets the "JNL - " prefix, so a note "Rebate" is stored
				// as "JNL - Rebate".
				cmmMySql.Parameters.AddWithValue("@StatementNote", "JNL - " + TxtJournal_StatementNote.Text);

				cmmMySql.CommandText = "UPDATE creditor_journals SET " + sbSQL.ToString() + " WHERE TransID = " + transID + " AND CompanyID = " + companyID;

				cmmMySql.ExecuteNonQuery();

				// This statement reuses the @Amount parameter still on the command from the
				// journal update, so the supplier's TotalDue moves by the same value. An amount of
				// -50 lowers TotalDue by 50.
				cmmMySql.CommandText = "UPDATE suppliers SET TotalDue = TotalDue + @Amount, LastJournalDate = NOW(), LastTransDate = NOW()  WHERE SupplierID = " + supplierID_Journal + " AND CompanyID = " + companyID;

				cmmMySql.ExecuteNonQuery();

				cmmMySql.Parameters.Clear();

				MysqlTrans.Commit();

				// A successful post returns "|" followed by the TransID, for example "|8". A
				// failure returns the bare exception message, so the leading "|" tells the two
				// outcomes apart.
				return "|" + transID.ToString();
			}
			catch (Exception exeption)
			{
				try
				{
					MysqlTrans.Rollback();

					cmmMySql.Parameters.Clear();
					cmmMySql.Parameters.AddWithValue("@Message", exeption.Message);

					// After the rollback, the error text is written into SupplierName of the
					// claimed placeholder row. That row was committed separately and stays in
					// place.
					cmmMySql.CommandText = "UPDATE creditor_journals SET SupplierName = @Message WHERE TransID = " + transID + " AND CompanyID = " + companyID;

					cmmMySql.ExecuteNonQuery();

					cmmMySql.Parameters.Clear();

					return exeption.Message;
				}
				catch (MySqlException mysqlExeption)
				{
					cmmMySql.Parameters.Clear();
					// Single quotes in the message are turned into backticks before the message is
					// stored.
					cmmMySql.Parameters.AddWithValue("@Message", mysqlExeption.Message.Replace("'", "`"));

					cmmMySql.CommandText = "UPDATE creditor_journals SET SupplierName = @Message WHERE TransID = " + transID + " AND CompanyID = " + companyID;

					cmmMySql.ExecuteNonQuery();

					cmmMySql.Parameters.Clear();

					return mysqlExeption.Message;
				}
			}
		}

		private void BtnPrinterOverride_Printer_Click(object sender, EventArgs e)
		{
			LoadAvailablePrinters(BtnPrinterOverride_Printer);
		}

		private void BtnPrinterOverride_Size_Click(object sender, EventArgs e)
		{
			ShowSlipSizeOptions(BtnPrinterOverride_Size);
		}

		private void BtnPrinterOverride_Reset_Click(object sender, EventArgs e)
		{
			// An empty override text means "no override". SetPrinterToUse and PrepareDocument fall
			// back to the configured printer and slip size only when these texts are empty.
			BtnPrinterOverride_Printer.Text = string.Empty;

			BtnPrinterOverride_Size.Text = string.Empty;
		}

		/// <summary>
		/// Clears both override texts the same way as the Reset button, for callers outside the
		/// override page.
		/// </summary>
		public void ResetPrinterOverride()
		{
			BtnPrinterOverride_Printer.Text = string.Empty;

			BtnPrinterOverride_Size.Text = string.Empty;
		}

		public void PrevTrans()
		{
			// The Choose setting is handled like a cash purchase, so the search screen opens on
			// cash purchases.
			if (defaultPurchaseType == DefaultPurchaseType.CashPurchase)
			{
				transType = TransType.CashPurchase;

				Prev_CashPurchases();

				BtnTransSearchSelection.Text = "Cash Purchases  ";
			} 
			else if (defaultPurchaseType == DefaultPurchaseType.AccPurchase)
			{
				transType = TransType.CreditPurchase;

				Prev_AccPurchases();

				BtnTransSearchSelection.Text = "Account Purchases  ";
			}
			else if (defaultPurchaseType == DefaultPurchaseType.Choose)
			{
				transType = TransType.CashPurchase;

				Prev_CashPurchases();

				BtnTransSearchSelection.Text = "Cash Purchases  ";
			}

			// Whichever purchase type was picked, the form then enters search state with the
			// selection button styled as a drop-down.
			transState = TransState.Search;

			BtnTransSearchSelection.Image = Resources.Down;

			BtnTransSearchSelection.TextAlign = ContentAlignment.MiddleLeft;

			BtnTransSearchSelection.FlatAppearance.BorderSize = 2;

			LblTransactionsFor.Visible = false;

			PrepareScreenLayout(ScreenLayout.TransSearch);
		}

		public void LoadPrevPurchaseOrders()
		{
			PrepareSearchScreen();

			GrdTransSearch.Rows.Clear();

			// Lists at most the 200 most recent purchase orders for the company, newest first.
			LoadPreviousTransactions(string.Format("SELECT * FROM purchase_orders WHERE CompanyID = {0} ORDER BY `Date` DESC LIMIT 200", companyID));
		}

		public void OverridePrinter()
		{
			TabControl.SelectedTab = TabPage_PrinterOverride;

			BtnPrinterOverride_Printer.Focus();
		}

		public void ReprintLastTrans()
		{
			// Any transaction type not matched by the switch falls back to cash_purchases.
			string Tablename = "cash_purchases";

			switch (transType)
			{
				case TransType.CashPurchase :
					Tablename = "cash_purchases";
					break;
				case TransType.CashReturn:
					Tablename = "cash_purchases_returns";
					break;
				case TransType.CreditPurchase:
					Tablename = "credit_purchases";
					break;
				case TransType.DebitNote:
					Tablename = "debit_notes";
					break;
				case TransType.Payment:
					Tablename = "payments";
					break;
				case TransType.Journal:
					Tablename = "creditor_journals";
					break;
				case TransType.PurchaseOrder:
					Tablename = "purchase_orders";
					break;
			}

			string user = string.Empty;

			// The query is narrowed to the current user's transactions only when a user name is
			// set. The @User parameter is added either way and is simply unused otherwise.
			if (currentUserName != string.Empty)
			{
				user = " AND User = @User";
			}

			cmmMySql.Parameters.Clear();
			cmmMySql.Parameters.AddWithValue("@User", currentUserName);

			// IFNULL returns 0 when the table has no matching rows. The SupplierID lookup below
			// then decides whether anything can be printed.
			cmmMySql.CommandText = string.Format("SELECT IFNULL(MAX(TransID), 0) FROM {0} WHERE CompanyID = {1}{2}", Tablename, companyID, user);

			int transId = Convert.ToInt32(cmmMySql.ExecuteScalar());

			cmmMySql.Parameters.Clear();

			bool itemAvailable = false;

			int supplierID = 0;

			cmmMySql.CommandText = string.Format("SELECT SupplierID FROM {0} WHERE TransID = {1} AND CompanyID = {2}", Tablename, transId, companyID);

			drMySql = cmmMySql.ExecuteReader();

			if (drMySql.HasRows)
			{
				drMySql.Read();

				// A row whose SupplierID is NULL counts as no transaction, just like a missing
				// row.
				if (!drMySql.IsDBNull(0))
				{
					itemAvailable = true;

					supplierID = drMySql.GetInt32("SupplierID");
				}
			}

			drMySql.Close();

			if (itemAvailable)
			{
				PrepareDocument(transId, transType, supplierID);

				// PrepareDocument must run first because PrintDocument prints whatever report is
				// currently loaded.
				PrintDocument(transType);
			}
			else
			{
				// The connection-status timer is paused while the modal message is shown and
				// restarted afterwards.
				tConnectionStatus.Stop();

				ShowMessage("No transactions", "There are no transactions available to print.", "&OK", string.Empty, true, false, false, MessageColor.Blue);

				tConnectionStatus.Start();
			}
		}

		public void RemoveSelGridLine()
		{
			// A line is removed only when the grid is visible and has a current cell that is not
			// being edited.
			if (GrdTrans.Visible && GrdTrans.CurrentCell != null && !GrdTrans.CurrentCell.IsInEditMode) RemoveSelectedGridItem();
		}

		public void InsertGridLine()
		{
			// Rows.Insert at the current row's index puts a blank row above the current row and
			// pushes the current row down.
			if (GrdTrans.CurrentRow != null) GrdTrans.Rows.Insert(GrdTrans.CurrentRow.Index, new object[] { });
		}

		public void GotoVoidTrans()
		{
			if (TabControl.SelectedTab == TabPage_TransMain)
			{
				// After voiding, the purchase kinds with no supplier chosen reopen the supplier
				// search. Other kinds put the cursor in the grid's first cell, which requires the
				// grid to have at least one row.
				VoidTransaction();
				if (transType == TransType.CashPurchase || transType == TransType.CreditPurchase || transType == TransType.PurchaseOrder)
				{
					if (supplierID_Purchase == 0)
					{
						BtnTrans_SupplierSearch.PerformClick();
					}
				}
				else
				{
					GrdTrans.CurrentCell = GrdTrans[0, 0];
					GrdTrans.Focus();
				}
			}
			else
			{
				// Outside the transaction tab, this action returns to the main menu layout instead
				// of voiding.
				PrepareScreenLayout(ScreenLayout.MainMenu);
			}
		}

		public void GotoMainMenu()
		{
			// Every running process named PPOS has its main window shown and brought to the
			// foreground.
			foreach (Process proc in Process.GetProcesses())
			{
				if (proc.ProcessName == "PPOS")
				{
					ShowWindow(proc.MainWindowHandle, 3);
					SetForegroundWindow(proc.MainWindowHandle);
				}
			}
		}

		private string PrepareDocument(int transID, TransType transType, int supplierID)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;

				// The MySQL connection type is registered with FastReport on each call, before the
				// templates that use it are loaded.
				FastReport.Utils.RegisteredObjects.AddConnection(typeof(FastReport.Data.MySqlDataConnection));

				// A slip size chosen on the override page takes priority. Otherwise each branch
				// falls back to the configured size for its type.
				string slipSizeToUse = BtnPrinterOverride_Size.Text;

				string mainSql = "SELECT * FROM {0} WHERE CompanyID = {1} AND TransID = {2}";

				string itemSql = "SELECT * FROM {0}_items WHERE CompanyID = {1} AND RelatedID = {2}";

				if (transType == TransType.CashPurchase)
				{
					transName = "Cash_Purchase";

					tableName = "cash_purchases";
					if (slipSizeToUse.Length == 0) slipSizeToUse = slipSize_CashPurchase;
					// Templates are found by name under the installation's Documents folder. For
					// example, a cash purchase with slip size "A4" loads
					// Documents\Cash_Purchase_A4.frx.
					report.Load(pposInstallationPath + "\\Documents\\Cash_Purchase_" + slipSizeToUse + ".frx");
				}
				else if (transType == TransType.CashReturn)
				{
					transName = "Cash_Purchase_Return";

					tableName = "cash_purchases_returns";
					if (slipSizeToUse.Length == 0) slipSizeToUse = slipSize_CashPurchase_Return;
					report.Load(pposInstallationPath + "\\Documents\\Cash_Purchase_Return_" + slipSizeToUse + ".frx");
				}
				else if (transType == TransType.CreditPurchase)
				{
					transName = "Credit_Purchase";

					tableName = "credit_purchases";
					if (slipSizeToUse.Length == 0) slipSizeToUse = slipSize_AccPurchase;
					report.Load(pposInstallationPath + "\\Documents\\Credit_Purchase_" + slipSizeToUse + ".frx");
				}
				else if (transType == TransType.DebitNote)
				{
					transName = "Debit_Note";

					tableName = "debit_notes";
					if (slipSizeToUse.Length == 0) slipSizeToUse = slipSize_DebitNote;
					report.Load(pposInstallationPath + "\\Documents\\Debit_Note_" + slipSizeToUse + ".frx");
				}
				else if (transType == TransType.Payment)
				{
					transName = "Creditor_Payment";

					tableName = "payments";
					if (slipSizeToUse.Length == 0) slipSizeToUse = slipSize_Payment;
					report.Load(pposInstallationPath + "\\Documents\\Creditor_Payment_" + slipSizeToUse + ".frx");
				}
				else if (transType == TransType.Journal)
				{
					transName = "Creditor_Journals";

					tableName = "creditor_journals";
					if (slipSizeToUse.Length == 0) slipSizeToUse = slipSize_Journal;
					// The journal template file uses the singular "Creditor_Journal_" prefix,
					// while transName is "Creditor_Journals".
					report.Load(pposInstallationPath + "\\Documents\\Creditor_Journal_" + slipSizeToUse + ".frx");
				}
				else if (transType == TransType.PurchaseOrder)
				{
					transName = "Purchase_Order";

					tableName = "purchase_orders";
					if (slipSizeToUse.Length == 0) slipSizeToUse = slipSize_PurchaseOrder;
					report.Load(pposInstallationPath + "\\Documents\\Purchase_Order_" + slipSizeToUse + ".frx");
				}

				// report, transName and tableName are form fields. For a transaction type none of
				// the branches match, they keep the values from the previous call.
				TableDataSource mainData = report.GetDataSource("trans") as TableDataSource;

				mainData.SelectCommand = string.Format(mainSql, tableName, companyID, transID);

				// Journals and payments have no item source. Other types read lines from the table
				// name plus "_items", such as credit_purchases_items, filtered by RelatedID.
				if (transType != TransType.Journal && transType != TransType.Payment)
				{
					TableDataSource itemData = report.GetDataSource("trans_items") as TableDataSource;

					itemData.SelectCommand = string.Format(itemSql, tableName, companyID, transID);
				}

				if (transType == TransType.CashPurchase)
				{
					// For a cash purchase, the tender lines are the payments rows not marked for
					// account whose PurchasesID is this transaction.
					TableDataSource tenderData = report.GetDataSource("payments") as TableDataSource;

					tenderData.SelectCommand = string.Format("SELECT PaymentMethod FROM payments WHERE IsForAccount = 0 AND CompanyID = {0} AND PurchasesID = {1}", companyID, transID);
				}
				else if (transType == TransType.Payment)
				{
					// For a creditor payment, the main query is replaced so that only rows marked
					// IsForAccount = 1 are read.
					mainData.SelectCommand = string.Format("SELECT * FROM payments WHERE IsForAccount = 1 AND CompanyID = {0} AND TransID = {1}", companyID, transID);
				}

				TableDataSource supplierData = report.GetDataSource("suppliers") as TableDataSource;

				supplierData.SelectCommand = string.Format("SELECT * FROM suppliers WHERE CompanyID = {0} AND SupplierID = {1}", companyID, supplierID);

				TableDataSource companyData = report.GetDataSource("companies") as TableDataSource;

				companyData.SelectCommand = string.Format("SELECT * FROM companies WHERE ID = {0}", companyID);

				// The template's first connection is rewritten with the form's server settings, so
				// the report queries the same database the form uses.
				report.Dictionary.Connections[0].ConnectionString = string.Format("server={0};port={1};User Id={2};password={3};database={4}", serverName, portName, userName, passWord, databaseName);

				report.SetParameterValue("CompanyID", companyID);

				report.SetParameterValue("MainAppPath", pposInstallationPath);

				// The report title swaps underscores for spaces and appends the ID, for example
				// "Credit Purchase #42".
				report.ReportInfo.Name = string.Format(transName.Replace("_", " ") + " #{0}", transID);

				this.Cursor = Cursors.Default;

				// The method returns an empty string on success. On failure it shows the error and
				// returns its message.
				return string.Empty;
			}
			catch (Exception exeption)
			{
				this.Cursor = Cursors.Default;

				ShowMessage("Report loading failed", exeption.Message, "OK", string.Empty, true, false, false, MessageColor.Red);

				return exeption.Message;
			}
		}

		private void PrintDocument(TransType transType)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;

				string copies;

				string slipSize;

				string printTo;

				List<string> afterTransList;

				GetPrintSettingsForTransType(transType, out copies, out slipSize, out printTo, out afterTransList);

				// The printer comes from the override button or the configured name; see
				// SetPrinterToUse.
				report.PrintSettings.Printer = SetPrinterToUse(printTo);

				report.PrintSettings.ShowDialog = false;

				// The copies setting is a string. "2" prints twice, "0" prints nothing, and
				// non-numeric text throws into the catch below.
				for (int i = 1; i <= Convert.ToInt32(copies); i++ )
				{
					report.Print();
				}
			}
			catch (Exception eException)
			{
				ShowMessage("Problem printing document", eException.Message, "&OK", string.Empty, true, false, false, MessageColor.Blue);

				this.Cursor = Cursors.Default;
			}
			finally
			{
				// The finally block restores the cursor on every path, including after the error
				// message.
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Returns the printer name to use. The override button text comes first, else the
		/// configured name; either equal to useDefaultPrinterString (ignoring case) means the
		/// Windows default printer. If no printer is marked as default, that choice
		/// is an empty string.
		/// </summary>
		private string SetPrinterToUse(string printTo)
		{
			string targetPrinter = string.Empty;

			string defaultPrinter = string.Empty;

			PrintDocument pd = new PrintDocument();

			// Each installed printer is assigned in turn so that the one flagged as default can be
			// found.
			foreach (string printerName in PrinterSettings.InstalledPrinters)
			{
				pd.PrinterSettings.PrinterName = printerName;

				if (pd.PrinterSettings.IsDefaultPrinter) defaultPrinter = pd.PrinterSettings.PrinterName;
			}

			if (BtnPrinterOverride_Printer.Text.Length > 0)
			{
				printTo = BtnPrinterOverride_Printer.Text;
			}

			if (string.Compare(printTo, useDefaultPrinterString, true) == 0)
				targetPrinter = defaultPrinter;
			else
				targetPrinter = printTo;

			return targetPrinter;
		}

		private void PrintDocumentAfterTrans(TransType transType, int lastInsertID, int supplierID)
		{
			try
			{
				string copies;

				string slipSize;

				string printTo;

				List<string> afterTransList;

				GetPrintSettingsForTransType(transType, out copies, out slipSize, out printTo, out afterTransList);

				// The list entries are run in order, skipping empty entries and "Do nothing". For
				// example, ["print", "email"] prints first and then opens the email options. Each
				// entry is matched to an AfterTrans value ignoring case.
				foreach (string afterTransAct in afterTransList)
				{
					if (afterTransAct.Length > 0 & afterTransAct != "Do nothing")
					{
						Enum.TryParse(afterTransAct, true, out afterTrans);

						DoAfterTransAction(transType, afterTrans, lastInsertID, supplierID);
					}
				}
			}
			catch (Exception eException)
			{
				ShowMessage("Problem printing document", eException.Message, "&OK", string.Empty, true, false, false, MessageColor.Blue);

				return;
			}
		}

		private void DoAfterTransAction(TransType transType, AfterTrans afterTrans, int transID, int supplierID)
		{						
			switch (afterTrans)
			{
				case AfterTrans.askToPrint :
					// Printing happens only when the user picks the first button, Yes.
					if (ShowMessage("Print document?", "Do you want to print the document?", "&Yes", "&No", true, true, false, MessageColor.Blue) == MessageReturn.OK)
					{
						PrepareDocument(transID, transType, supplierID);

						PrintDocument(transType);
					}

					break;
				case AfterTrans.print:
					PrepareDocument(transID, transType, supplierID);

					PrintDocument(transType);
					
					break;
				case AfterTrans.email:
					PrepareDocument(transID, transType, supplierID);

					// selTransID is set before the email options open.
					selTransID = transID;

					ShowEmailOptions(transID, supplierID, true);

					break;
				case AfterTrans.save :
					PrepareDocument(transID, transType, supplierID);

					SaveDocumentToPDF(transID);

					break;
			}
		}

		/// <summary>
		/// Selects the copies, slip size, printer and after-transaction list that belong to the
		/// transaction type.
		/// </summary>
		private void GetPrintSettingsForTransType(TransType transType, out string Copies, out string SlipSize, out string PrintTo, out List<string> afterTransList)
		{
			if (transType == TransType.CashPurchase)
			{
				Copies = copies_CashPurchase;

				SlipSize = slipSize_CashPurchase;

				PrintTo = printTo_CashPurchase;

				afterTransList = ListAfterTransDoCashPurchase;
			}
			else if (transType == TransType.CashReturn)
			{
				Copies = copies_CashPurchase_Return;

				SlipSize = slipSize_CashPurchase_Return;

				PrintTo = printTo_CashPurchase_Return;

				afterTransList = ListAfterTransDoCashPurchaseReturn;
			}
			else if (transType == TransType.CreditPurchase)
			{
				Copies = copies_AccPurchase;

				SlipSize = slipSize_AccPurchase;

				PrintTo = printTo_AccPurchase;

				afterTransList = ListAfterTransDoCreditPurchase;
			}
			else if (transType == TransType.DebitNote)
			{
				Copies = copies_DebitNote;

				SlipSize = slipSize_DebitNote;

				PrintTo = printTo_DebitNote;

				afterTransList = ListAfterTransDoDebitNote;
			}
			else if (transType == TransType.Payment)
			{
				Copies = copies_Payment;

				SlipSize = slipSize_Payment;

				PrintTo = printTo_Payment;

				afterTransList = ListAfterTransDoCreditorPayment;
			}
			else if (transType == TransType.Journal)
			{
				Copies = copies_Journal;

				SlipSize = slipSize_Journal;

				PrintTo = printTo_Journal;

				afterTransList = ListAfterTransDoCreditorJournal;
			}
			else if (transType == TransType.PurchaseOrder)
			{
				Copies = copies_PurchaseOrder;

				SlipSize = slipSize_PurchaseOrder;

				PrintTo = printTo_PurchaseOrder;

				afterTransList = ListAfterTransDoPurchaseOrder;
			}
			else
			{
				// An unmatched type gets one A4 copy on the default printer and borrows the cash
				// purchase action list.
				Copies = "1";

				SlipSize = "A4";

				PrintTo = useDefaultPrinterString;
				
				afterTransList = ListAfterTransDoCashPurchase;
			}
		}

		/// <summary>
		/// Sets the title, button texts and images, and the visibility of every nav bar button and
		/// divider in one call, so each screen layout describes its whole bar at once.
		/// </summary>
		private void PrepareNavBar(bool navBarVisible, string title, Image previousImage, string previousText, bool previousVisible, bool editVisible, bool removeVisible, bool addVisible, bool dividerLeftVisible, bool toolsVisible, bool dividerRightVisible, Image nextImage, string nextText, bool nextVisible)
		{
			TlpNavBar.Visible = navBarVisible;

			LblNavBar_Title.Text = title;

			BtnNavBar_Previous.Image = previousImage;

			BtnNavBar_Previous.Text = previousText;

			BtnNavBar_Previous.Visible = previousVisible;
			
			BtnNavBar_Edit.Visible = editVisible;

			BtnNavBar_Remove.Visible = removeVisible;
			
			BtnNavBar_Add.Visible = addVisible;
			
			LblDividerLeft.Visible = dividerLeftVisible;

			BtnNavBar_Tools.Visible = toolsVisible;

			LblDividerRight.Visible = dividerRightVisible;
			
			BtnNavBar_Next.Image = nextImage;

			BtnNavBar_Next.Text = nextText;

			BtnNavBar_Next.Visible = nextVisible;
		}
	}
}
