/*
 * Builds, prints and dispatches transaction documents with FastReport, plus a few form helpers:
 * raising the PPOS window, logging off and configuring the navigation bar. The Prepare methods
 * load a template into the shared report and point its data sources at the transaction, client and
 * company rows. They return an empty string on success and the error message on failure. The Print
 * methods then print that same report, so a Prepare call must come first. PrintDocumentAfterTrans
 * reads the per-type after-transaction list and runs each entry through DoAfterTransAction, which
 * chains the Prepare and Print steps.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace Program
{
	public partial class FrmMain : Form
	{
		
		/// <summary>
		/// Brings every running process named PPOS to the front, not just the first one found, by
		/// passing its main window handle to ShowWindow and SetForegroundWindow.
		/// </summary>
		private void GotoMainMenu()
		{
			foreach (System.Diagnostics.Process Proc in System.Diagnostics.Process.GetProcesses())
			{
				if (Proc.ProcessName == "PPOS")
				{
					ShowWindow(Proc.MainWindowHandle, 3);
					SetForegroundWindow(Proc.MainWindowHandle);
				}
			}
		}
		
		private void LogOff()
		{
			// When isMultiUser is false this does nothing.
			if (isMultiUser) ShowUserLoginScreen();
		}
		
		#region PRINTING
		
		/// <summary>
		/// Loads the template for transType into the shared report and binds its queries to
		/// transID, clientID and companyID. It returns string.Empty on success or the exception
		/// message on failure, and callers treat a zero-length result as the go-ahead to print,
		/// e-mail or save. It also sets the transName and tableName fields, which later steps and
		/// the report name read.
		/// </summary>
		private string PrepareDocument(int transID, TransType transType, int clientID)
		{
			try {
				this.Cursor = Cursors.WaitCursor;
				
				// Registered on every call before any template is loaded, so the MySQL connection
				// type is known when Load reads the file.
				FastReport.Utils.RegisteredObjects.AddConnection(typeof(FastReport.Data.MySqlDataConnection));
				
				// A non-empty override on the printer override button wins over the per-type slip
				// size. For example, a cash invoice with slip size A4 loads
				// Documents\Cash_Invoice_A4.frx under the installation path.
				string slipSize = BtnPrinterOverride_Size.Text;;
				
				// {0} takes tableName and the items query appends _items to it. For a cash invoice
				// with transID 42 the queries read cash_sales and cash_sales_items, the latter
				// matched on RelatedID = 42.
				string transSqlSelect = "SELECT * FROM {0} WHERE CompanyID = {1} AND TransID = {2}";
				string transItemsSqlSelect = "SELECT * FROM {0}_items WHERE CompanyID = {1} AND RelatedID = {2}";
				
				if (transType == TransType.CashInvoice)
				{
					transName = "Cash_Invoice";
					tableName = "cash_sales";
					if (slipSize.Length == 0) slipSize = slipSize_CashInvoice;
					report.Load(pposInstallationPath + @"\Documents\Cash_Invoice_" + slipSize + ".frx");
				}
				else if (transType == TransType.CashRefund)
				{
					transName = "Cash_Refund";
					tableName = "cash_refunds";
					if (slipSize.Length == 0) slipSize = slipSize_Refund;
					report.Load(pposInstallationPath + @"\Documents\Cash_Refund_" + slipSize + ".frx");
				}
				else if (transType == TransType.Payout)
				{
					transName = "Payout";
					tableName = "payouts";
					if (slipSize.Length == 0) slipSize = slipSize_Payout;
					report.Load(pposInstallationPath + @"\Documents\PayOut_" + slipSize + ".frx");
				}
				else if (transType == TransType.CreditInvoice)
				{
					transName = "Account_Invoice";
					tableName = "credit_sales";
					if (slipSize.Length == 0) slipSize = slipSize_AccInvoice;
					report.Load(pposInstallationPath + @"\Documents\Credit_Invoice_" + slipSize + ".frx");
				}
				else if (transType == TransType.CreditNote)
				{
					transName = "Credit_Note";
					tableName = "credit_notes";
					if (slipSize.Length == 0) slipSize = slipSize_CreditNote;
					report.Load(pposInstallationPath + @"\Documents\Credit_Note_" + slipSize + ".frx");
				}
				else if (transType == TransType.ReceiptAccount)
				{
					transName = "Receipt";
					tableName = "receipts";
					if (slipSize.Length == 0) slipSize = slipSize_Receipt;
					report.Load(pposInstallationPath + @"\Documents\Receipt_" + slipSize + ".frx");
				}
				else if (transType == TransType.Journal)
				{
					transName = "Journal";
					tableName = "debtor_journals";
					if (slipSize.Length == 0) slipSize = slipSize_Journal;
					report.Load(pposInstallationPath + @"\Documents\Journal_" + slipSize + ".frx");
				}
				else if (transType == TransType.Quotation)
				{
					// The configurable quotation name has its spaces turned into underscores here,
					// and they are turned back into spaces for the report name at the end.
					transName = quotationDefaultName.Replace(" ", "_");
					tableName = "quotations";
					if (slipSize.Length == 0) slipSize = slipSize_Quotation;
					report.Load(pposInstallationPath + @"\Documents\Quotation_" + slipSize + ".frx");
				}
				else if (transType == TransType.ProformaInvoice)
				{
					transName = proformaDefaultName.Replace(" ", "_");
					tableName = "proforma_invoices";
					if (slipSize.Length == 0) slipSize = slipSize_ProformaInvoice;
					report.Load(pposInstallationPath + @"\Documents\Proforma_" + slipSize + ".frx");
				}
				else if (transType == TransType.IBT)
				{
					transName = "IBT";
					tableName = "ibt";
					if (slipSize.Length == 0) slipSize = slipSize_IBT;
					report.Load(pposInstallationPath + @"\Documents\IBT_" + slipSize + ".frx");
				}
				else if (transType == TransType.IbtReturn)
				{
					transName = "IBT_Return";
					tableName = "ibt_returns";
					if (slipSize.Length == 0) slipSize = slipSize_IBTreturn;
					report.Load(pposInstallationPath + @"\Documents\IBT_Return_" + slipSize + ".frx");
				}
				else if (transType == TransType.SalesOrder)
				{
					transName = "Sales_Order";
					tableName = "sales_orders";
					if (slipSize.Length == 0) slipSize = slipSize_SalesOrder;
					report.Load(pposInstallationPath + @"\Documents\Sales_Order_" + slipSize + ".frx");
				}
				else if (transType == TransType.Deposit || transType == TransType.DepositRefund)
				{
					// No tableName is set for deposits; the trans query built from it is replaced
					// further down with a receipts query.
					transName = "Deposit";
					if (slipSize.Length == 0) slipSize = slipSize_Receipt;
					report.Load(pposInstallationPath + @"\Documents\Deposit_" + slipSize + ".frx");
				}
				
				//trans
				FastReport.Data.TableDataSource transTable = (report.GetDataSource("trans") as FastReport.Data.TableDataSource);
				// For ReceiptAccount, Deposit and DepositRefund this query is overwritten by the
				// receipts branches below, so it only stands for the other types.
				transTable.SelectCommand = string.Format(transSqlSelect, tableName, companyID, transID);
				
				//transItems
				if (transType != TransType.Journal &&
				    transType != TransType.ReceiptAccount &&
				    transType != TransType.Payout &&
				    transType != TransType.Deposit &&
				    transType != TransType.DepositRefund)
				{
					FastReport.Data.TableDataSource transItems = (report.GetDataSource("trans_items") as FastReport.Data.TableDataSource);
					transItems.SelectCommand = string.Format(transItemsSqlSelect, tableName, companyID, transID);
				}
				
				//receipts
				if (transType == TransType.CashInvoice)
				{
					FastReport.Data.TableDataSource receipts = (report.GetDataSource("receipts") as FastReport.Data.TableDataSource);
					// Only cash invoices get this data source: the PaymentMethod of non-account
					// receipts whose SalesID is the invoice's transID.
					receipts.SelectCommand = string.Format("SELECT PaymentMethod FROM receipts WHERE IsForAccount = 0 AND CompanyID = {0} AND SalesID = {1}", companyID, transID);
				}
				
				else if (transType == TransType.ReceiptAccount)
				{
					// Account receipts are rows of the receipts table itself, flagged IsForAccount
					// = 1, so the trans source reads receipts directly.
					transTable.SelectCommand = string.Format("SELECT * FROM receipts WHERE IsForAccount = 1 AND CompanyID = {0} AND TransID = {1}", companyID, transID);
				}
				
				else if (transType == TransType.Deposit || transType == TransType.DepositRefund)
				{
					transTable.SelectCommand = string.Format("SELECT * FROM receipts WHERE IsForDeposit = 1 AND CompanyID = {0} AND TransID = {1}", companyID, transID);
				}
				
				//connection
				report.Dictionary.Connections[0].ConnectionString = string.Format("server={0};port={1};User Id={2};password={3};database={4}", serverName, portName, userName, passWord, databaseName);
				
				//clients
				FastReport.Data.TableDataSource clientsTable = (report.GetDataSource("clients") as FastReport.Data.TableDataSource);
				clientsTable.SelectCommand = string.Format("SELECT * FROM clients WHERE CompanyID = {0} AND ClientID = {1}", companyID, clientID);
				System.Console.WriteLine(clientsTable.SelectCommand);
				
				//companies
				FastReport.Data.TableDataSource companiesTable = (report.GetDataSource("companies") as FastReport.Data.TableDataSource);
				companiesTable.SelectCommand = string.Format("SELECT * FROM companies WHERE ID = {0}", companyID);
				System.Console.WriteLine(companiesTable.SelectCommand);
				
				//params
				report.SetParameterValue("CompanyID", companyID);
				// Passed so the template can resolve paths under the installation folder.
				report.SetParameterValue("MainAppPath", pposInstallationPath);
				System.Console.WriteLine(pposInstallationPath);
				if (transType == TransType.ProformaInvoice) report.SetParameterValue("DefaultName", proformaDefaultName);
				else if (transType == TransType.Quotation) report.SetParameterValue("DefaultName", quotationDefaultName);
					
				
				//update report name
				report.ReportInfo.Name = string.Format(transName.Replace("_", " ") + " #{0}", transID);
				
				this.Cursor = Cursors.Default;
				return string.Empty;
			}
			catch (Exception ex) {
				this.Cursor = Cursors.Default;
				// The tConnectionStatus timer is stopped while the message box is open and started
				// again once it closes.
				tConnectionStatus.Stop();
				ShowMessage("Document loading failed", ex.Message, "OK", string.Empty, true, false, false, MessageColor.Red);
				tConnectionStatus.Start();
				return ex.Message;
			}
		}		
		
		/// <summary>
		/// Works like PrepareDocument but always loads a Picking_Slip template. The size falls back
		/// to slipSize_PickingSlip whatever the type, so transType only selects transName and
		/// tableName. The return value follows the same rule: empty on success, the error message
		/// on failure.
		/// </summary>
		private string PreparePickingSlip(int transID, TransType transType, int clientID)
		{
			try {
				this.Cursor = Cursors.WaitCursor;
				
				FastReport.Utils.RegisteredObjects.AddConnection(typeof(FastReport.Data.MySqlDataConnection));
				
				string slipSize = BtnPrinterOverride_Size.Text;;
				
				string transSqlSelect = "SELECT * FROM {0} WHERE CompanyID = {1} AND TransID = {2}";
				string transItemsSqlSelect = "SELECT * FROM {0}_items WHERE CompanyID = {1} AND RelatedID = {2}";
				
				if (transType == TransType.CashInvoice) {
					transName = "Cash_Invoice";
					tableName = "cash_sales";
				}
				else if (transType == TransType.CreditInvoice) {
					transName = "Account_Invoice";
					tableName = "credit_sales";
				}
				else if (transType == TransType.CreditNote) {
					transName = "Credit_Note";
					tableName = "credit_notes";
				}
				else if (transType == TransType.Quotation) {
					transName = quotationDefaultName.Replace(" ", "_");
					tableName = "quotations";
				}
				else if (transType == TransType.IbtReturn) {
					transName = "IBT_Return";
					tableName = "ibt_returns";
				}
				else if (transType == TransType.ProformaInvoice) {
					transName = proformaDefaultName.Replace(" ", "_");
					tableName = "proforma_invoices";
				}
				else if (transType == TransType.IBT) {
					transName = "IBT";
					tableName = "ibt";
				}
				else if (transType == TransType.SalesOrder) {
					transName = "Sales_Order";
					tableName = "sales_orders";
				}
				
				// For example, with no override and slipSize_PickingSlip set to A4, the file is
				// Documents\Picking_Slip_A4.frx.
				if (slipSize.Length == 0) slipSize = slipSize_PickingSlip;
				report.Load(pposInstallationPath + @"\Documents\Picking_Slip_" + slipSize + ".frx");
				
				//trans and transItems
				FastReport.Data.TableDataSource transTable = (report.GetDataSource("trans") as FastReport.Data.TableDataSource);
				FastReport.Data.TableDataSource transItemsTable = (report.GetDataSource("trans_items") as FastReport.Data.TableDataSource);
				transTable.SelectCommand = string.Format(transSqlSelect, tableName, companyID, transID);
				// Both the header and item queries are always set here, so the picking slip
				// template must define both trans and trans_items.
				transItemsTable.SelectCommand = string.Format(transItemsSqlSelect, tableName, companyID, transID);
				
				//connection
				report.Dictionary.Connections[0].ConnectionString = string.Format("server={0};port={1};User Id={2};password={3};database={4}", serverName, portName, userName, passWord, databaseName);
				
				//clients
				FastReport.Data.TableDataSource clientsTable = (report.GetDataSource("clients") as FastReport.Data.TableDataSource);
				clientsTable.SelectCommand = string.Format("SELECT * FROM clients WHERE CompanyID = {0} AND ClientID = {1}", companyID, clientID);
				System.Console.WriteLine(clientsTable.SelectCommand);
				
				//companies
				FastReport.Data.TableDataSource companiesTable = (report.GetDataSource("companies") as FastReport.Data.TableDataSource);
				companiesTable.SelectCommand = string.Format("SELECT * FROM companies WHERE ID = {0}", companyID);
				System.Console.WriteLine(companiesTable.SelectCommand);
				
				//params
				report.SetParameterValue("CompanyID", companyID);
				report.SetParameterValue("MainAppPath", pposInstallationPath);
				System.Console.WriteLine(pposInstallationPath);
				// Quotation sets tableName above; this branch supplies its DefaultName.
				if (transType == TransType.ProformaInvoice) report.SetParameterValue("DefaultName", proformaDefaultName);
				else if (transType == TransType.Quotation) report.SetParameterValue("DefaultName", quotationDefaultName);
				
				//update report name
				report.ReportInfo.Name = string.Format(transName.Replace("_", " ") + " #{0}", transID);
				
				this.Cursor = Cursors.Default;
				return string.Empty;
			}
			catch (Exception ex) {
				this.Cursor = Cursors.Default;
				tConnectionStatus.Stop();
				ShowMessage("Document loading failed", ex.Message, "OK", string.Empty, true, false, false, MessageColor.Red);
				tConnectionStatus.Start();
				return ex.Message;
			}
		}

		/// <summary>
		/// Prints whatever report currently holds, so PrepareDocument must have been called first
		/// for the same transaction. The copy count and printer come from the settings for
		/// transType.
		/// </summary>
		private void PrintDocument(TransType transType, bool isOriginal)
		{
			try {
				this.Cursor = Cursors.WaitCursor;
				
				string copies, slipSize, printTo;
				List<string> afterTransList;
				
				GetPrintSettingsForTransType(transType, out copies, out slipSize, out printTo, out afterTransList);
				
				report.PrintSettings.Printer = SetPrinterToUse(printTo);
				report.PrintSettings.ShowDialog = false;
				
				// copies is a settings string. "0" prints nothing, and a non-numeric value throws
				// and ends in the error message below. With copies "3" and isOriginal true, the
				// report prints as Original, Copy, Copy.
				for (int i=1; i<=Convert.ToInt32(copies); i++)
				{
					if (i == 1 && isOriginal) report.SetParameterValue("Copy", "Original");
					else report.SetParameterValue("Copy", "Copy");
				
					// The Copy parameter is set before each Print call so every printed copy
					// carries its own label.
					report.Print();
				}
				
				this.Cursor = Cursors.Default;
			}
			catch (Exception ex) {
				tConnectionStatus.Stop();
				ShowMessage("Problem printing document", ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Blue);
				tConnectionStatus.Start();
				this.Cursor = Cursors.Default;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
		
		/// <summary>
		/// Chooses the printer name in two steps. A non-empty printer override button takes
		/// precedence over printTo. Either value, if it matches useDefaultPrinterString ignoring
		/// case, is replaced by the system default printer's name.
		/// </summary>
		private string SetPrinterToUse(string printTo)
		{
			string printer = string.Empty;
			string defaultPrinter = string.Empty;
			
	        System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
	
	        string installedPrinter;
	        // Finds the default printer by trying each installed printer name on a throwaway
	        // PrinterSettings. If none reports IsDefaultPrinter, defaultPrinter stays empty.
	        for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
	        {
	            installedPrinter = PrinterSettings.InstalledPrinters[i];
	            pd.PrinterSettings.PrinterName = installedPrinter;
	            if (pd.PrinterSettings.IsDefaultPrinter)
	                defaultPrinter = pd.PrinterSettings.PrinterName;
	        }
	
	        if (BtnPrinterOverride_Printer.Text.Length > 0) {
	        	// Its "Use Default Printer" entry means the default printer, as in the settings.
	        	if (string.Compare(BtnPrinterOverride_Printer.Text, useDefaultPrinterString, true) == 0) printer = defaultPrinter;
	        	else printer = BtnPrinterOverride_Printer.Text;
	        } else {
		        // No override is set, so the per-type setting applies. For example, printTo equal
		        // to useDefaultPrinterString resolves to the default printer, while any other name
		        // is passed through unchanged.
		        if (string.Compare(printTo, useDefaultPrinterString, true) == 0) printer = defaultPrinter;
		        else printer = printTo;
	        }
	        
	        return printer;
		}

		/// <summary>
		/// Prints the report left by PreparePickingSlip, using the picking slip's own copy count
		/// and printer rather than per-type settings. Unlike PrintDocument, it does not switch to
		/// the wait cursor.
		/// </summary>
		private void PrintPickingSlip(TransType transType, bool isOriginal)
		{
			try {
				string copies = copies_PickingSlip;
				string printTo = printTo_PickingSlip;
				
				report.PrintSettings.Printer = SetPrinterToUse(printTo);
				report.PrintSettings.ShowDialog = false;
				
				// The same Original/Copy labelling as PrintDocument: only the first copy can be
				// Original, and only when isOriginal is true.
				for (int i=1; i<=Convert.ToInt32(copies); i++)
				{
					if (i == 1 && isOriginal) report.SetParameterValue("Copy", "Original");
					else report.SetParameterValue("Copy", "Copy");
				
					report.Print();
				}
				
				this.Cursor = Cursors.Default;
			}
			catch (Exception ex) {
				tConnectionStatus.Stop();
				ShowMessage("Problem printing document", ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Blue);
				tConnectionStatus.Start();
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Runs, in order, each action configured for transType after a transaction is saved. The
		/// whole loop sits in one try block, so an exception in one action skips the remaining
		/// entries.
		/// </summary>
		private void PrintDocumentAfterTrans(TransType transType, int lastInsertID, int clientID)
		{
			try {
				string copies, slipSize, printTo;
				List<string> afterTransList;
				
				GetPrintSettingsForTransType(transType, out copies, out slipSize, out printTo, out afterTransList);
				
				foreach (string afterTransType in afterTransList)
				{
					// Empty entries and the literal "Do nothing" are skipped.
					if (afterTransType.Length >0 && afterTransType != "Do nothing") {
						// Parsed case-insensitively into the afterTrans field. The parse result is
						// not checked; if an entry fails to parse, TryParse leaves afterTrans at
						// AfterTrans's default value and that value is what gets passed on.
						Enum.TryParse(afterTransType, true, out afterTrans);
						DoAfterTransAction(transType, afterTrans, lastInsertID, clientID);
					}
				}
			}
			catch (Exception ex) {
				tConnectionStatus.Stop();
				ShowMessage("Problem printing document", ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Blue);
				tConnectionStatus.Start();
			}
		}
		
		/// <summary>
		/// Each document action first prepares the report and then acts on it. Enum values without
		/// a case here do nothing.
		/// </summary>
		private void DoAfterTransAction(TransType transType, AfterTrans afterTrans, int transID, int clientID)
		{
			switch (afterTrans) {
				case AfterTrans.askToPrint:
					if (ShowMessage("Print document?", "Do you want to print the document?", "&Yes", "&No", true, true, false, MessageColor.Blue) == MessageReturn.OK) {
						// The document is only printed, e-mailed or saved here and in the cases
						// below when PrepareDocument returns an empty string.
						if (PrepareDocument(transID, transType, clientID).Length == 0)
							PrintDocument(transType, true);
					}
					break;
				case AfterTrans.print:
					if (PrepareDocument(transID, transType, clientID).Length == 0)
						PrintDocument(transType, true);
					break;
				case AfterTrans.email:
					if (PrepareDocument(transID, transType, clientID).Length == 0) {
						// selTransID is set before the e-mail options are shown.
						selTransID = transID;
						ShowEmailOptions(transID, clientID, true);
					}
					break;
				case AfterTrans.save:
					if (PrepareDocument(transID, transType, clientID).Length == 0)
						SaveDocumentToPDF(transID, true, "", "");
					break;
				case AfterTrans.askToPrintPickingSlip:
					if (ShowMessage("Print Picking Slip?", "Do you want to print the picking slip?", "&Yes", "&No", true, true, false, MessageColor.Blue) == MessageReturn.OK) {
						// The picking slip follows the same rule: it prints only when
						// PreparePickingSlip returns an empty string.
						if (PreparePickingSlip(transID, transType, clientID).Length == 0)
							PrintPickingSlip(transType, true);
					}
					break;
				case AfterTrans.printPickingSlip:
					if (PreparePickingSlip(transID, transType, clientID).Length == 0)
						PrintPickingSlip(transType, true);
					break;
				case AfterTrans.gotoMainMenu:
					// The only action that touches no report; it switches the screen layout.
					PrepareScreenLayout(ScreenLayout.MainMenu);
					break;
			}			
		}
		
		/// <summary>
		/// Maps a transaction type to its configured copies, slip size, printer and
		/// after-transaction list. Account receipts, deposits and deposit refunds share the receipt
		/// settings. Any other type falls back to one A4 copy on the default printer with the cash
		/// sale action list.
		/// </summary>
		private void GetPrintSettingsForTransType(TransType transType, out string copies, out string slipSize, out string printTo, out List<string> afterTransList)
		{
			if (transType == TransType.CashInvoice) 			{ copies = copies_CashInvoice;			slipSize = slipSize_CashInvoice;		printTo = printTo_CashInvoice;			afterTransList = ListAfterTransDoCashSale;			}
			else if (transType == TransType.CashRefund) 		{ copies = copies_Refund;				slipSize = slipSize_Refund;				printTo = printTo_Refund;				afterTransList = ListAfterTransDoCashSaleReturn;	}
			else if (transType == TransType.Payout) 			{ copies = copies_Payout;				slipSize = slipSize_Payout;				printTo = printTo_Payout;				afterTransList = ListAfterTransDoPayout;			}
			else if (transType == TransType.CreditInvoice)		{ copies = copies_AccInvoice;			slipSize = slipSize_AccInvoice;			printTo = printTo_AccInvoice;			afterTransList = ListAfterTransDoCreditSale;		}
			else if (transType == TransType.CreditNote)			{ copies = copies_CreditNote;			slipSize = slipSize_CreditNote;			printTo = printTo_CreditNote;			afterTransList = ListAfterTransDoCreditNote;		}
			else if (transType == TransType.ReceiptAccount || 
			         transType == TransType.Deposit || 
			         transType == TransType.DepositRefund)		{ copies = copies_Receipt;				slipSize = slipSize_Receipt;			printTo = printTo_Receipt;				afterTransList = ListAfterTransDoDebtorPayment;		}
			else if (transType == TransType.Journal)			{ copies = copies_Journal;				slipSize = slipSize_Journal;			printTo = printTo_Journal;				afterTransList = ListAfterTransDoDebtorJournal;		}
			else if (transType == TransType.Quotation)			{ copies = copies_Quotation;			slipSize = slipSize_Quotation;			printTo = printTo_Quotation;			afterTransList = ListAfterTransDoQuotation;			}
			else if (transType == TransType.ProformaInvoice)	{ copies = copies_ProformaInvoice;		slipSize = slipSize_ProformaInvoice;	printTo = printTo_ProformaInvoice;		afterTransList = ListAfterTransDoProformaInvoice;	}
			else if (transType == TransType.IBT)				{ copies = copies_IBT;					slipSize = slipSize_IBT;				printTo = printTo_IBT;					afterTransList = ListAfterTransDoIBT;				}
			else if (transType == TransType.IbtReturn)			{ copies = copies_IBTreturn;			slipSize = slipSize_IBTreturn;			printTo = printTo_IBTreturn;			afterTransList = ListAfterTransDoIBTReturn;			}
			else if (transType == TransType.SalesOrder)			{ copies = copies_SalesOrder;			slipSize = slipSize_SalesOrder;			printTo = printTo_SalesOrder;			afterTransList = ListAfterTransDoSalesOrder;		}
			else												{ copies = "1";							slipSize = "A4";						printTo = useDefaultPrinterString;		afterTransList = ListAfterTransDoCashSale;			}
		}
		
		#endregion
		
		/// <summary>
		/// Sets the navigation bar's visibility, title and each button in one call, so every screen
		/// states the complete bar state rather than changing only part of it.
		/// </summary>
		private void PrepareNavBar(bool navBarVisible, string title, Image previousImage, string previousText, bool previousVisible, bool editVisible,
		                           bool removeVisible, bool addVisible, bool dividerLeftVisible, bool toolsVisible, bool dividerRightVisible,
		                           Image nextImage, string nextText, bool nextVisible)
		{
			TlpNavBar.Visible = navBarVisible;
			LblNavBar_Title.Text = title;
			
			// Previous and Next take an image, a text and a visibility each, so one call can
			// restyle them per screen; Edit, Remove, Add, Tools and the dividers only toggle
			// visibility.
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
