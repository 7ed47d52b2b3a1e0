/*
 * Loads and saves the per-company settings behind the general, items, email and purchase option
 * pages, and drives the small choice menus on those pages. LoadGeneralOptions and LoadItemsOptions
 * read one row from general_config or items_config through the shared cmmMySql command and drMySql
 * reader, and copy its values into the controls. SaveGeneralOptions and SaveItemsOptions go the
 * other way: they build a "column = value" list from the controls and send it as an INSERT when
 * newConfig is true, or an UPDATE keyed on CompanyID otherwise. Several values are stored as
 * internal codes and shown as display constants, so each load mapping has a matching mapping on
 * save. The button handlers list fixed choices with AddPopupButton and then call ShowPopup over
 * the clicked button.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Data.OleDb;
using MySql.Data.MySqlClient;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text;
using MySqlX.XDevAPI.Relational;
using FastReport;
using FastReport.Data;
using FastReport.Export.Pdf;

namespace Navigator
{
	public partial class MainForm : Form
	{
		#region CONFIGURATIONS - EMAIL
		/// <summary>
		/// Fills the SMTP port and server fields from a fixed table of account names, compared
		/// without regard to case. It also runs when LoadGeneralOptions sets the account text,
		/// which is why the stored SMTP fields are loaded after the account there.
		/// </summary>
		private void BtnConfEmailAccounts_TextChanged(object sender, EventArgs e)
		{
			// Each known name sets both fields together; the first group of names uses port 587
			// and the rest use port 25.
			if (string.Compare(btnConfEmailAccounts.Text, "hotmail", true) == 0) {
				
				txtConfEmailSMTPPort.Text = "587"; 				
				txtConfEmailSMTPAddress.Text = "smtp.live.com";
				
			} else if (string.Compare(btnConfEmailAccounts.Text, "yahoo", true) == 0) {
				
				txtConfEmailSMTPPort.Text = "587"; 				
				txtConfEmailSMTPAddress.Text = "smtp.mail.yahoo.com";
				
			} else if (string.Compare(btnConfEmailAccounts.Text, "gmail", true) == 0) {
				
				txtConfEmailSMTPPort.Text = "587"; 				
				txtConfEmailSMTPAddress.Text = "smtp.gmail.com";
				
			} else if (string.Compare(btnConfEmailAccounts.Text, "telkom", true) == 0) {
				
				txtConfEmailSMTPPort.Text = "25"; 				
				txtConfEmailSMTPAddress.Text = "smtp.saix.net";
				
			} else if (string.Compare(btnConfEmailAccounts.Text, "vodacom", true) == 0) {
				
				txtConfEmailSMTPPort.Text = "25"; 				
				txtConfEmailSMTPAddress.Text = "smtp.vodacom.co.za";
				
			} else if (string.Compare(btnConfEmailAccounts.Text, "mtn", true) == 0) {
				
				txtConfEmailSMTPPort.Text = "25"; 				
				txtConfEmailSMTPAddress.Text = "mail.mtn.co.za";
				
			} else if (string.Compare(btnConfEmailAccounts.Text, "cell", true) == 0) {
				
				txtConfEmailSMTPPort.Text = "25"; 				
				txtConfEmailSMTPAddress.Text = "mail.cmobile.co.za";
				
			} else if (string.Compare(btnConfEmailAccounts.Text, "mweb", true) == 0) {
				
				txtConfEmailSMTPPort.Text = "25"; 				
				txtConfEmailSMTPAddress.Text = "smtp.mweb.net";
				
			} else if (string.Compare(btnConfEmailAccounts.Text, "absa", true) == 0) {
				
				txtConfEmailSMTPPort.Text = "25"; 				
				txtConfEmailSMTPAddress.Text = "mail.absa.co.za";
				
			} else if (string.Compare(btnConfEmailAccounts.Text, "saol", true) == 0) {
				
				txtConfEmailSMTPPort.Text = "25"; 				
				txtConfEmailSMTPAddress.Text = "smtp.saol.co.za";
				
			} else {
				
				// Any name not in the table clears both fields, so typing a custom account name
				// leaves the user to enter the server and port.
				txtConfEmailSMTPPort.Text = string.Empty; 				
				txtConfEmailSMTPAddress.Text = string.Empty;
				
			}
		}
		#endregion
		
		#region CONFIGURATIONS - GENERAL
		/// <summary>
		/// Copies the general_config row for companyID into the controls. If no row exists, every
		/// control keeps its current value.
		/// </summary>
		private void LoadGeneralOptions(int companyID)
		{
            // The query runs on the shared cmmMySql command, and its reader is kept in the shared
            // drMySql field until it is closed at the end.
            cmmMySql.CommandText = string.Format("SELECT * FROM general_config WHERE CompanyID = {0}", companyID.ToString());
			drMySql = cmmMySql.ExecuteReader();
			// Only the first row is read; HasRows guards the Read so an empty result leaves the
			// page untouched.
			if (drMySql.HasRows) {
				drMySql.Read();
				
				btnConfQtyDecimals.Text = drMySql.GetString(_QtyDecimalValue);
				btnLinkedItemsOptions.Text = drMySql.GetString(_LinkedItemsOptions);
				
				txtConfPaymentMethods.Text = drMySql.GetString(_PaymentMethods);
				
				// Flag columns count as on only when their text is exactly "1"; any other text
				// unchecks the box.
				chkIsPortableDatabase.Checked = (drMySql.GetString(_IsPortableDatabase) == "1") ? true : false;
				// Setting this text fires BtnConfEmailAccounts_TextChanged, which overwrites the
				// SMTP fields from its table. The two SMTP assignments below must stay after this
				// line so the stored values replace those defaults.
				btnConfEmailAccounts.Text = drMySql.GetString(_EmailAccount);
				txtConfEmailAddress.Text = drMySql.GetString(_EmailAddress);
				txtConfEmailUserName.Text = drMySql.GetString(_EmailUserName);
				txtConfEmailPassword.Text = drMySql.GetString(_EmailPassword);
				// These stored values take effect only because they are assigned after the account
				// name.
				txtConfEmailSMTPAddress.Text = drMySql.GetString(_EmailSMTPAddress);
				txtConfEmailSMTPPort.Text = drMySql.GetString(_EmailSMTPPort);
				
				// The cash drawer settings are loaded only when IsServer() is true; otherwise the
				// drawer controls keep whatever they held.
				if (IsServer()) {
					string drawerType = drMySql.GetString(_CashDrawerType);
                    System.Console.WriteLine("Cash drawer type:" + drawerType);
                    // Maps the stored drawer code (none, usb, usb_1, rj11) to its display
                    // constant. An unknown code matches no branch and leaves the button text
                    // unchanged. SaveGeneralOptions holds the reverse mapping, so both lists must
                    // change together.
                    if (string.Compare(drawerType, "none", true) == 0) 			btnConfDrawer_Type.Text = conf_DrawerTypeNone;
					else if (string.Compare(drawerType, "usb", true) == 0) 		btnConfDrawer_Type.Text = conf_DrawerTypeUSB;
					else if (string.Compare(drawerType, "usb_1", true) == 0) 	btnConfDrawer_Type.Text = conf_DrawerTypeUSB_1;
					else if (string.Compare(drawerType, "rj11", true) == 0) 	btnConfDrawer_Type.Text = conf_DrawerTypeRJ11;
					// The eight kicker codes and the slip printer are copied as text, with no
					// parsing or range check here.
					txtConfComPort.Text = drMySql.GetString(_CashDrawerComPort);
					txtConfDrawerCode1.Text = drMySql.GetString(_CashDrawerKickerCode1);
					txtConfDrawerCode2.Text = drMySql.GetString(_CashDrawerKickerCode2);
					txtConfDrawerCode3.Text = drMySql.GetString(_CashDrawerKickerCode3);
					txtConfDrawerCode4.Text = drMySql.GetString(_CashDrawerKickerCode4);
					txtConfDrawerCode5.Text = drMySql.GetString(_CashDrawerKickerCode5);
					txtConfDrawerCode6.Text = drMySql.GetString(_CashDrawerKickerCode6);
					txtConfDrawerCode7.Text = drMySql.GetString(_CashDrawerKickerCode7);
					txtConfDrawerCode8.Text = drMySql.GetString(_CashDrawerKickerCode8);
					btnConfDrawerSlipPrinter.Text = drMySql.GetString(_CashDrawerSlipPrinter);
				}
				
				// Interval, full-backup flag and destination are loaded together; the destination
				// is stored with forward slashes.
				chkAutoBackup.Checked = (drMySql.GetString(_AutoBackup) == "1") ? true : false;
				btnAutoBackup.Text = drMySql.GetString(_AutoBackupInterval);
				chkDoCompleteBackup.Checked = (drMySql.GetString(_DoCompleteBackup) == "1") ? true : false;
				btnAutoBackup.Text = drMySql.GetString(_AutoBackupInterval);
				// Saving writes lastBackupFolder back, so the page takes the saved folder on every machine.
				lastBackupFolder = drMySql.GetString(_BackupDestination).Replace("/","\\");
				lblChangeBackupDestination.Text = lastBackupFolder;
			}
			// The reader is closed on every path, including when there is no row, because the
			// shared connection cannot run another command while a reader is still open on it.
			drMySql.Close();
		}
		/// <summary>
		/// Writes the general page back to general_config. newConfig chooses an INSERT for a
		/// company that has no row yet, or an UPDATE of the existing row.
		/// </summary>
		private void SaveGeneralOptions(bool newConfig, int companyID)
		{
			StringBuilder strConfString = new StringBuilder();
			
			// CompanyID is part of the SET list for both INSERT and UPDATE, so an update rewrites
			// it with the same value it is matched on.
			strConfString.AppendFormat("CompanyID = '{0}', ", companyID);
			if (IsServer()) { // CASH DRAWER OPTIONS
				string drawerType = string.Empty;
				// Reverse of the load mapping: a display text that matches none of the four
				// constants saves an empty CashDrawerType, and the load step then leaves the
				// button text unchanged.
				if (string.Compare(btnConfDrawer_Type.Text, conf_DrawerTypeNone, true) == 0) 			drawerType = "none";
				else if (string.Compare(btnConfDrawer_Type.Text, conf_DrawerTypeUSB, true) == 0) 		drawerType = "usb";
				else if (string.Compare(btnConfDrawer_Type.Text, conf_DrawerTypeUSB_1, true) == 0) 		drawerType = "usb_1";
				else if (string.Compare(btnConfDrawer_Type.Text, conf_DrawerTypeRJ11, true) == 0) 		drawerType = "rj11";
				strConfString.AppendFormat("CashDrawerType = '{0}', ", drawerType);
				// Each text value goes through MySqlHelper.EscapeString and is wrapped in single
				// quotes. Every fragment ends in ", " except the last one appended.
				strConfString.AppendFormat("CashDrawerComPort = '{0}', ", MySqlHelper.EscapeString(txtConfComPort.Text));
				strConfString.AppendFormat("CashDrawerKickerCode1 = '{0}', ", MySqlHelper.EscapeString(txtConfDrawerCode1.Text));
				strConfString.AppendFormat("CashDrawerKickerCode2 = '{0}', ", MySqlHelper.EscapeString(txtConfDrawerCode2.Text));
				strConfString.AppendFormat("CashDrawerKickerCode3 = '{0}', ", MySqlHelper.EscapeString(txtConfDrawerCode3.Text));
				strConfString.AppendFormat("CashDrawerKickerCode4 = '{0}', ", MySqlHelper.EscapeString(txtConfDrawerCode4.Text));
				strConfString.AppendFormat("CashDrawerKickerCode5 = '{0}', ", MySqlHelper.EscapeString(txtConfDrawerCode5.Text));
				strConfString.AppendFormat("CashDrawerKickerCode6 = '{0}', ", MySqlHelper.EscapeString(txtConfDrawerCode6.Text));
				strConfString.AppendFormat("CashDrawerKickerCode7 = '{0}', ", MySqlHelper.EscapeString(txtConfDrawerCode7.Text));
				strConfString.AppendFormat("CashDrawerKickerCode8 = '{0}', ", MySqlHelper.EscapeString(txtConfDrawerCode8.Text));
				strConfString.AppendFormat("CashDrawerSlipPrinter = '{0}', ", MySqlHelper.EscapeString(btnConfDrawerSlipPrinter.Text));
			}
			
			strConfString.AppendFormat("QtyDecimalValue = '{0}', ", MySqlHelper.EscapeString(btnConfQtyDecimals.Text));
			strConfString.AppendFormat("LinkedItemsOptions = '{0}', ", MySqlHelper.EscapeString(btnLinkedItemsOptions.Text));
			strConfString.AppendFormat("PaymentMethods = '{0}', ", MySqlHelper.EscapeString(txtConfPaymentMethods.Text));
			strConfString.AppendFormat("EmailAccount = '{0}', ", MySqlHelper.EscapeString(btnConfEmailAccounts.Text));
			strConfString.AppendFormat("EmailAddress = '{0}', ", MySqlHelper.EscapeString(txtConfEmailAddress.Text));
			strConfString.AppendFormat("EmailUserName = '{0}', ", MySqlHelper.EscapeString(txtConfEmailUserName.Text));
			strConfString.AppendFormat("EmailPassword = '{0}', ", MySqlHelper.EscapeString(txtConfEmailPassword.Text));
			strConfString.AppendFormat("EmailSMTPAddress = '{0}', ", MySqlHelper.EscapeString(txtConfEmailSMTPAddress.Text));
			strConfString.AppendFormat("EmailSMTPPort = '{0}', ", MySqlHelper.EscapeString(txtConfEmailSMTPPort.Text));
			// Check boxes are written as bare 1 or 0, which is the "1" text the loader tests for.
			strConfString.Append      (chkAutoBackup.Checked ? "AutoBackup = 1, " : "AutoBackup = 0, ");
			strConfString.AppendFormat("AutoBackupInterval = '{0}', ", MySqlHelper.EscapeString(btnAutoBackup.Text));
			strConfString.Append      (chkDoCompleteBackup.Checked ? "DoCompleteBackup = 1, " : "DoCompleteBackup = 0, ");
			strConfString.AppendFormat("BackupDestination = '{0}', ", MySqlHelper.EscapeString(lastBackupFolder.Replace("\\","/")));
			// This fragment is last and has no trailing comma. A new column added after it needs
			// the comma moved, or the SET list will be malformed.
			strConfString.Append      (chkIsPortableDatabase.Checked ? "IsPortableDatabase = 1" : "IsPortableDatabase = 0");
			
			// "INSERT ... SET" is the MySQL form of INSERT that takes the same column list as
			// UPDATE, so one built string serves both statements.
			if (newConfig) 	cmmMySql.CommandText = string.Format("INSERT INTO general_config SET {0}", strConfString.ToString());
			else 			cmmMySql.CommandText = string.Format("UPDATE general_config SET {0} WHERE CompanyID = {1}", strConfString.ToString(), companyID.ToString());
			cmmMySql.ExecuteNonQuery();
		}
		#endregion
		
		#region CONFIGURATIONS - ITEMS
		/// <summary>
		/// Offers the default item view: details, stock take, or the choose option.
		/// SaveItemsOptions stores these as ItemDetails, StockTake or Choose.
		/// </summary>
		private void BtnConfItems_DefaultTrans_Click(object sender, EventArgs e)
		{
			AddPopupButton(conf_ItemTypeDetails, string.Empty);
			AddPopupButton(conf_ItemTypeStockTake, string.Empty);
			AddPopupButton(conf_TypeChoose, string.Empty);
			ShowPopup(btnConfItems_DefaultTrans, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
			
		}
		
		private void BtnPrintTo_Click(object sender, EventArgs e)
		{
			LoadAvailablePrinters(btnConfLabel_PrintTo, MenuWidth.CallerWidth);
		}

		private void BtnUseThisLabel_Click(object sender, EventArgs e)
		{
			// Label layouts are the files in the Programs\Labels folder under the application base
			// directory. Only files directly in that folder are listed.
			string basePath = AppDomain.CurrentDomain.BaseDirectory + "\\Programs\\Labels";
			if (Directory.Exists(basePath)) {
				
				// Each file is offered by its name without the extension, and that name becomes
				// the button text saved as UseThisLabel. An empty folder still calls ShowPopup
				// after adding no entries.
				string[] files = Directory.GetFiles(basePath);
				foreach(string f in files) {
					AddPopupButton(Path.GetFileNameWithoutExtension(f), string.Empty);
				}
				// The popup is shown only when the folder exists; otherwise the user gets a red
				// message and nothing is added.
				ShowPopup(btnUseThisLabel, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
				
			} else 
				ShowMessage("Cannot find the Labels folder", "The labels folder should be located in the Programs folder.\nIt might have been removed.", "&OK", string.Empty, true, false, false, MessageColor.Red);
		}
		
		/// <summary>
		/// Chooses whether the label shows the retail price and, if it does, whether it is tax
		/// inclusive or exclusive. The chosen text is saved as ShowRetailPrice.
		/// </summary>
		private void BtnConfRetailPrice_Click(object sender, EventArgs e)
		{
			AddPopupButton("Nothing", string.Empty);
			AddPopupButton("Inclusive", string.Empty);
			AddPopupButton("Exclusive", string.Empty);
			ShowPopup(btnConfLabel_RetailPrice, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
		}

		private void BtnConfCustom1_Click(object sender, EventArgs e)
		{
			AddPopupButton("Nothing", string.Empty);
			AddPopupButton("Qty Available", string.Empty);
			ShowPopup(btnConfLabel_Custom1, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
		}

		private void BtnConfCustom2_Click(object sender, EventArgs e)
		{
			AddPopupButton("Nothing", string.Empty);
			AddPopupButton("Current Date", string.Empty);
			ShowPopup(btnConfLabel_Custom2, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
		}

		private void BtnConfCustom3_Click(object sender, EventArgs e)
		{
			AddPopupButton("Nothing", string.Empty);
			AddPopupButton("Location", string.Empty);
			// _SubLocation and _SubCategory are used here both as menu text and, in
			// LoadItemsOptions, as the stored stock-take codes they are compared with.
			AddPopupButton(_SubLocation, string.Empty);
			AddPopupButton("Category", string.Empty);
			AddPopupButton(_SubCategory, string.Empty);
			ShowPopup(btnConfLabel_Custom3, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
		}

		private void BtnConfStockTake_DefaultTrans_Click(object sender, EventArgs e)
		{
			AddPopupButton(conf_StockTakeTypeWall, string.Empty);
			AddPopupButton("Location", string.Empty);
			AddPopupButton(conf_StockTakeTypeSubLocation, string.Empty);
			AddPopupButton("Category", string.Empty);
			AddPopupButton(conf_StockTakeTypeSubCategory, string.Empty);
			ShowPopup(btnConfStockTake_DefaultTrans, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
		}
		
		private void BtnStockTake_AfterSavingSheet_Click(object sender, EventArgs e)
		{
			// These entries pass a second argument while the other menus pass string.Empty. Their
			// visible text keeps two leading spaces.
			AddPopupButton("  Do nothing", "stocktake_do_nothing");
			AddPopupButton("  View variance report", "stocktake_view_variance");
			AddPopupButton("  Print variance report", "stocktake_print_variance");
			ShowPopup(btnStockTake_AfterSavingSheet, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
		}
		
		private void BtnStockTake_VarianceOrderBy_Click(object sender, EventArgs e)
		{
			AddPopupButton("  Order variances by Description", string.Empty);
			AddPopupButton("  Order variances by Item Code", string.Empty);
			ShowPopup(btnStockTake_VarianceOrderBy, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
		}
		
		private void BtnStockTake_VarianceShow_Click(object sender, EventArgs e)
		{
			AddPopupButton("  Show only variances", string.Empty);
			AddPopupButton("  Show all items", string.Empty);
			ShowPopup(btnStockTake_VarianceShow, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
		}
		
		private void BtnLinkedItemsOptions_Click(object sender, EventArgs e)
		{
			AddPopupButton(conf_LinkedItemsHide, string.Empty);
			AddPopupButton(conf_LinkedItemsShow, string.Empty);
			ShowPopup(btnLinkedItemsOptions, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
		}

		private void BtnConfStockTake_OrderBy_CheckedChanged(object sender, EventArgs e)
		{
			AddPopupButton("  Description", string.Empty);
			AddPopupButton("  Item Code", string.Empty);
			ShowPopup(btnConfStockTake_OrderBy, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
		}

		private void BtnConfItemWeight_Click(object sender, EventArgs e)
		{
			AddPopupButton("  kg", string.Empty);
			AddPopupButton("  g", string.Empty);
			AddPopupButton("  mg", string.Empty);
			AddPopupButton("  lb", string.Empty);
			AddPopupButton("  oz", string.Empty);
			AddPopupButton("  t", string.Empty);
			ShowPopup(btnConfItemWeight, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
		}

		/// <summary>
		/// Shows the unit-of-measure box only while its check box is ticked. LoadItemsOptions
		/// repeats this at the end of loading, since setting Checked in code does not raise Click.
		/// </summary>
		private void ChkWorkWithUOM_Click(object sender, EventArgs e)
		{
			TxtUnitOfMeasure.Visible = ChkWorkWithUOM.Checked;
		}

		/// <summary>
		/// Copies the items_config row for companyID into the items, stock-take and label controls.
		/// If no row exists, the controls are left unchanged.
		/// </summary>
		private void LoadItemsOptions(int companyID)
		{
			cmmMySql.CommandText = string.Format("SELECT * FROM items_config WHERE CompanyID = {0}", companyID.ToString());
			drMySql = cmmMySql.ExecuteReader();
			if (drMySql.HasRows) {
				drMySql.Read();
				
				// An empty value or "ItemDetails" shows the details view, "StockTake" shows stock
				// take, and any other value falls back to the choose option.
				if (string.Compare(drMySql.GetString(_DefaultItemType), "ItemDetails", true) == 0 | string.IsNullOrEmpty(drMySql.GetString(_DefaultItemType)))
					btnConfItems_DefaultTrans.Text = conf_ItemTypeDetails;
				else if (string.Compare(drMySql.GetString(_DefaultItemType), "StockTake", true) == 0)
					btnConfItems_DefaultTrans.Text = conf_ItemTypeStockTake;
				else
					btnConfItems_DefaultTrans.Text = conf_TypeChoose;
				
				// Maps the stored stock-take method to its display text. A value matching none of
				// the five leaves the button text as it was.
				string stockTakeMethod = drMySql.GetString(_StockTakeMethod);
				if (string.Compare(stockTakeMethod, "WallToWall", true) == 0) 								btnConfStockTake_DefaultTrans.Text = conf_StockTakeTypeWall;
				else if (string.Compare(stockTakeMethod, "Location", true) == 0) 							btnConfStockTake_DefaultTrans.Text = "Location";
				else if (string.Compare(stockTakeMethod, _SubLocation, true) == 0) 							btnConfStockTake_DefaultTrans.Text = conf_StockTakeTypeSubLocation;
				else if (string.Compare(stockTakeMethod, "Category", true) == 0) 							btnConfStockTake_DefaultTrans.Text = "Category";
				else if (string.Compare(stockTakeMethod, _SubCategory, true) == 0) 							btnConfStockTake_DefaultTrans.Text = conf_StockTakeTypeSubCategory;

				// The stock-take flags follow the same rule as the other flag columns: only the
				// text "1" checks the box.
				chkStockTake_ShowQtyAvailable.Checked = (drMySql.GetString(_StockTake_ShowQtyAvailable) == "1") ? true : false;
				chkStockTake_LoadRecords.Checked = (drMySql.GetString(_StockTake_LoadRecords) == "1") ? true : false;
				chkStockTake_ShowZeroItems.Checked = (drMySql.GetString(_StockTake_LoadRecords_ShowZeroQty) == "1") ? true : false;
				btnConfStockTake_OrderBy.Text = drMySql.GetString(_StockTake_LoadRecords_OrderBy);
				btnStockTake_AfterSavingSheet.Text = drMySql.GetString(_StockTake_AfterSavingSheet);
				btnStockTake_PrintSheetTo.Text = drMySql.GetString(_StockTake_AfterSavingSheet_PrintTo);
				// The print-to button is shown only when the after-saving action equals "print
				// variance report", compared without regard to case.
				btnStockTake_PrintSheetTo.Visible = (string.Compare(btnStockTake_AfterSavingSheet.Text, "print variance report", true) == 0) ? true : false;
				
				btnStockTake_VarianceOrderBy.Text = drMySql.GetString(_StockTake_VarianceOrderBy);
				btnStockTake_VarianceShow.Text = drMySql.GetString(_StockTake_VarianceShow);

				txtItemMaintenanceReasons.Text = drMySql.GetString(_ItemMaintenanceReasons);
			    // When the stored list is empty, nine default reasons separated by CR LF are
			    // shown. They reach the database only when the page is saved.
			    if (txtItemMaintenanceReasons.Text.Length == 0)
			    {
			        txtItemMaintenanceReasons.Text = "Advertising\r\nDamaged\r\nExpired\r\nInitial Stock\r\nOther\r\nOver\r\nShop Use\r\nShort\r\nStock Take";
			    }

				btnConfItemWeight.Text = drMySql.GetString(_ItemWeightMeasuredIn);
				// This flag is read as a 16-bit number and compared with 1, not read as text like
				// the other flags.
				ChkWorkWithGpPerItem.Checked = (drMySql.GetInt16(_WorkWithGpPerItem) == 1) ? true : false;
				ChkConfItem_SubDescription.Checked = (drMySql.GetString(_WorkWithItemSubDescription) == "1") ? true : false;

				TxtUnitOfMeasure.Text = drMySql.GetString(_UnitOfMeasure);
				ChkWorkWithUOM.Checked = (drMySql.GetString(_WorkWithUOM) == "1") ? true : false;
				// Brings the visibility of the unit box in line with the loaded check state.
				TxtUnitOfMeasure.Visible = ChkWorkWithUOM.Checked;
				
				btnConfLabel_PrintTo.Text = drMySql.GetString(_PrintTo);
				btnUseThisLabel.Text = drMySql.GetString(_UseThisLabel);
				btnConfLabel_RetailPrice.Text = drMySql.GetString(_ShowRetailPrice);
				btnConfLabel_Custom1.Text = drMySql.GetString(_Custom1);
				btnConfLabel_Custom2.Text = drMySql.GetString(_Custom2);
				btnConfLabel_Custom3.Text = drMySql.GetString(_Custom3);
			}
			drMySql.Close();
		}
		
		/// <summary>
		/// Writes the items page to items_config as an INSERT when newConfig is true, or an UPDATE
		/// of the row for companyID.
		/// </summary>
		private void SaveItemsOptions(bool newConfig, int companyID)
		{
			StringBuilder strConfString = new StringBuilder();
			
			// Unlike SaveGeneralOptions, CompanyID is added only on insert, so an update leaves
			// that column out of the SET list.
			if (newConfig) {
				strConfString.AppendFormat("CompanyID = '{0}', ", companyID);
			}
			strConfString.AppendFormat("ItemMaintenanceReasons = '{0}', ", MySqlHelper.EscapeString(txtItemMaintenanceReasons.Text));
            strConfString.AppendFormat("ItemWeightMeasuredIn = '{0}', ", MySqlHelper.EscapeString(btnConfItemWeight.Text));
			// The flag fragments contain no format items, so AppendFormat here appends them just
			// as Append would.
			strConfString.AppendFormat(ChkWorkWithGpPerItem.Checked ? "WorkWithGpPerItem = 1, " : "WorkWithGpPerItem = 0, ");
			strConfString.AppendFormat(ChkConfItem_SubDescription.Checked ? "WorkWithItemSubDescription = 1, " : "WorkWithItemSubDescription = 0, ");

			strConfString.Append      (chkStockTake_ShowQtyAvailable.Checked ? "StockTake_ShowQtyAvailable = 1, " : "StockTake_ShowQtyAvailable = 0, ");
			// Reverse of the DefaultItemType mapping in LoadItemsOptions: any text other than the
			// two item-type constants is stored as "Choose".
			if (string.Compare(btnConfItems_DefaultTrans.Text, conf_ItemTypeDetails, true) == 0)
				strConfString.AppendFormat("DefaultItemType = '{0}', ", "ItemDetails");
			else if (string.Compare(btnConfItems_DefaultTrans.Text, conf_ItemTypeStockTake, true) == 0)
				strConfString.AppendFormat("DefaultItemType = '{0}', ", "StockTake");
			else
				strConfString.AppendFormat("DefaultItemType = '{0}', ", "Choose");
			
			// Only a recognised display text adds a StockTakeMethod fragment. Unrecognised text
			// adds nothing, so an UPDATE keeps the stored method and an INSERT leaves the column
			// to its default.
			if (string.Compare(btnConfStockTake_DefaultTrans.Text, conf_StockTakeTypeWall, true) == 0) 							strConfString.Append("StockTakeMethod = 'WallToWall', ");
			else if (string.Compare(btnConfStockTake_DefaultTrans.Text, "Location", true) == 0) 						strConfString.Append("StockTakeMethod = 'Location', ");
			else if (string.Compare(btnConfStockTake_DefaultTrans.Text, conf_StockTakeTypeSubLocation, true) == 0) 		strConfString.Append("StockTakeMethod = 'SubLocation', ");
			else if (string.Compare(btnConfStockTake_DefaultTrans.Text, "Category", true) == 0) 						strConfString.Append("StockTakeMethod = 'Category', ");
			else if (string.Compare(btnConfStockTake_DefaultTrans.Text, conf_StockTakeTypeSubCategory, true) == 0) 		strConfString.Append("StockTakeMethod = 'SubCategory', ");
			// The stock-take options are written before the label fields. Their order in the SET
			// list has no effect on the result.
			strConfString.Append(chkStockTake_LoadRecords.Checked ? "StockTake_LoadRecords = 1, " : "StockTake_LoadRecords = 0, ");
			strConfString.Append(chkStockTake_ShowZeroItems.Checked ? "StockTake_LoadRecords_ShowZeroQty = 1, " : "StockTake_LoadRecords_ShowZeroQty = 0, ");
			strConfString.AppendFormat("StockTake_LoadRecords_OrderBy = '{0}', ", MySqlHelper.EscapeString(btnConfStockTake_OrderBy.Text));
			strConfString.AppendFormat("StockTake_AfterSavingSheet = '{0}', ", MySqlHelper.EscapeString(btnStockTake_AfterSavingSheet.Text));
			strConfString.AppendFormat("StockTake_AfterSavingSheet_PrintTo = '{0}', ", MySqlHelper.EscapeString(btnStockTake_PrintSheetTo.Text));
			strConfString.AppendFormat("StockTake_VarianceOrderBy = '{0}', ", MySqlHelper.EscapeString(btnStockTake_VarianceOrderBy.Text));
			strConfString.AppendFormat("StockTake_VarianceShow = '{0}', ", MySqlHelper.EscapeString(btnStockTake_VarianceShow.Text));
			
			strConfString.AppendFormat("UnitOfMeasure = '{0}', ", MySqlHelper.EscapeString(TxtUnitOfMeasure.Text));
			strConfString.AppendFormat(ChkWorkWithUOM.Checked ? "WorkWithUOM = 1, " : "WorkWithUOM = 0, ");
			
			strConfString.AppendFormat("PrintTo = '{0}', ", MySqlHelper.EscapeString(btnConfLabel_PrintTo.Text));
			strConfString.AppendFormat("UseThisLabel = '{0}', ", MySqlHelper.EscapeString(btnUseThisLabel.Text));
			strConfString.AppendFormat("ShowRetailPrice = '{0}', ", MySqlHelper.EscapeString(btnConfLabel_RetailPrice.Text));
			strConfString.AppendFormat("Custom1 = '{0}', ", MySqlHelper.EscapeString(btnConfLabel_Custom1.Text));
			strConfString.AppendFormat("Custom2 = '{0}', ", MySqlHelper.EscapeString(btnConfLabel_Custom2.Text));
			// Custom3 is the final fragment and has no trailing comma, so any new column must go
			// before it or carry its own comma.
			strConfString.AppendFormat("Custom3 = '{0}'", MySqlHelper.EscapeString(btnConfLabel_Custom3.Text));
			
			// The same built list serves both statements; for an UPDATE, companyID goes only in
			// the WHERE clause.
			if (newConfig) 	cmmMySql.CommandText = string.Format("INSERT INTO items_config SET {0}", strConfString.ToString());
			else 			cmmMySql.CommandText = string.Format("UPDATE items_config SET {0} WHERE CompanyID = {1}", strConfString.ToString(), companyID.ToString());
			cmmMySql.ExecuteNonQuery();
		}
		#endregion
		
		#region CONFIGURATIONS - PURCHASES
		/// <summary>
		/// Offers cash, account, or the choose option as the default purchase transaction type.
		/// </summary>
		private void BtnConfPurchase_DefaultTrans_Click(object sender, EventArgs e)
		{
			AddPopupButton(conf_PurchaseTypeCash, string.Empty);
			AddPopupButton(conf_PurchaseTypeAccount, string.Empty);
			AddPopupButton(conf_TypeChoose, string.Empty);
			ShowPopup(btnConfPurchase_DefaultTrans, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
		}
		
		/// <summary>
		/// Lists the four actions available after a new item is added to the purchase grid: go to
		/// quantity, start a new line, go to price, or go to description.
		/// </summary>
		private void BtnConfAfterAddingNewItemToGridDo_Purchases_Click(object sender, EventArgs e)
		{
			AddPopupButton(afterAddingItemToGrid_GotoQty, string.Empty);
			AddPopupButton(afterAddingItemToGrid_NewLine, string.Empty);
			AddPopupButton(afterAddingItemToGrid_GotoPrice, string.Empty);
			AddPopupButton(afterAddingItemToGrid_GotoDescription, string.Empty);
			ShowPopup(btnConfAfterAddingNewItemToGridDo_Purchases, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
		}

        /// <summary>
        /// Shows the option to print the discount on the purchase document only while purchase
        /// discounts are allowed.
        /// </summary>
        private void ChkAllowPurchaseDiscount_Click(object sender, EventArgs e)
        {
            chkShowDiscountOnPurchaseDocument.Visible = chkAllowPurchaseDiscount.Checked;
            // Turning discounts off also clears the hidden option, so it cannot stay on while the
            // user cannot see it.
            if (!chkAllowPurchaseDiscount.Checked) chkShowDiscountOnPurchaseDocument.Checked = false;
        }
		
		#endregion
	}
}
