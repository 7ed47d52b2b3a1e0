/*
 * Moves one company's sales and purchases settings between a single database row and the option
 * controls, in both directions. Loading runs a parameterised SELECT on the shared command and
 * reads the row through the shared reader, which it then closes. The values go into controls and
 * into list fields. Saving collects every control into a dictionary of column to value, and
 * SaveOptionsRow turns that into one INSERT or UPDATE. Per-document column names join a prefix to
 * a document name, and the matching controls are found at run time by the same joined name, so a
 * document name, its columns and its controls must all agree. The click handlers fill popup menus
 * with the same texts that the load and save code compares against.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Navigator
{
    // The sales and purchases option screens: loading and saving sales_config and
    // purchases_config, and the handlers the designer code wires to their buttons.
    public partial class MainForm
    {
        // Document names as they stand in the PrintTo_, Copies_ and SlipSize_ columns and in the
        // control names (btnConfPrintTo_X, txtConfCopies_X, btnConfSize_X).
        private static readonly string[] salesDocuments = { "CashInvoice", "Refund", "Payout", "AccInvoice", "CreditNote", "Receipt", "Journal", "Quotation", "ProformaInvoice", "IBT", "IBTreturn", "SalesOrder", "PickingSlip" };
        /// <summary>
        /// Purchase document names, used the same way as the sales names above. LoadDocumentOptions
        /// and AddDocumentOptions build column and control names from each entry, so adding a name
        /// here needs the three columns and the three controls to exist.
        /// </summary>
        private static readonly string[] purchasesDocuments = { "CashPurchase", "CashPurchaseReturn", "AccPurchase", "DebitNote", "Payment", "CreditorJournal", "PurchaseOrder" };

        /// <summary>
        /// Maps each document name to the list field that holds its after-transaction entries. The
        /// dictionary is new on each call, but the lists are the existing fields, so FillList
        /// changes those fields in place. PickingSlip has no entry, so no AfterTransDo_PickingSlip
        /// column is read or written.
        /// </summary>
        private Dictionary<string, List<string>> SalesAfterTransLists()
        {
            return new Dictionary<string, List<string>> {
                { "CashInvoice", ListAfterTransDoCashSale }, { "Refund", ListAfterTransDoCashSaleReturn }, { "Payout", ListAfterTransDoPayout },
                { "AccInvoice", ListAfterTransDoCreditSale }, { "CreditNote", ListAfterTransDoCreditNote }, { "Receipt", ListAfterTransDoDebtorPayment },
                { "Journal", ListAfterTransDoDebtorJournal }, { "Quotation", ListAfterTransDoQuotation }, { "ProformaInvoice", ListAfterTransDoProformaInvoice },
                { "IBT", ListAfterTransDoIBT }, { "IBTreturn", ListAfterTransDoIBTReturn }, { "SalesOrder", ListAfterTransDoSalesOrder } };
        }

        /// <summary>
        /// Purchase counterpart of SalesAfterTransLists, with one entry for every purchase
        /// document. The values are the existing list fields, not copies.
        /// </summary>
        private Dictionary<string, List<string>> PurchasesAfterTransLists()
        {
            return new Dictionary<string, List<string>> {
                { "CashPurchase", ListAfterTransDoCashPurchase }, { "CashPurchaseReturn", ListAfterTransDoCashPurchaseReturn }, { "AccPurchase", ListAfterTransDoCreditPurchase },
                { "DebitNote", ListAfterTransDoDebitNote }, { "Payment", ListAfterTransDoCreditorPayment }, { "CreditorJournal", ListAfterTransDoCreditorJournal },
                { "PurchaseOrder", ListAfterTransDoPurchaseOrder } };
        }

        /// <summary>
        /// Index 0 is custom field 1, up to index 5 for field 6. The load, save and check loops add
        /// 1 to the index to build the column and control names.
        /// </summary>
        private List<string>[] CustomRequiredLists()
        {
            return new[] { ListCustom1RequiredFor, ListCustom2RequiredFor, ListCustom3RequiredFor, ListCustom4RequiredFor, ListCustom5RequiredFor, ListCustom6RequiredFor };
        }

        /// <summary>
        /// Searches the whole control tree, including nested containers. If no control has the
        /// name, the empty result makes the [0] index throw, so every generated name must match a
        /// designer control.
        /// </summary>
        private Control ConfControl(string name)
        {
            return Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Clears and refills the same list instead of replacing it, so callers that hold the field
        /// see the new contents.
        /// </summary>
        private static void FillList(List<string> list, string value)
        {
            list.Clear();
            // Empty pieces are dropped and spaces are kept. "A,,B" gives [A, B], "" gives an empty
            // list, and "A, B" gives "A" and " B". string.Join(",") in the save path reverses
            // this.
            list.AddRange(value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>
        /// Fills the controls from the option row's columns: PrintTo_, Copies_ and SlipSize_ per
        /// document, the after-transaction lists, and the six custom labels and values.
        /// </summary>
        private void LoadDocumentOptions(MySqlDataReader dr, string[] documents, Dictionary<string, List<string>> afterTransLists, string customSuffix)
        {
            // For sales, "CashInvoice" reads the columns PrintTo_CashInvoice, Copies_CashInvoice
            // and SlipSize_CashInvoice into btnConfPrintTo_CashInvoice, txtConfCopies_CashInvoice
            // and btnConfSize_CashInvoice.
            foreach (string doc in documents)
            {
                // Paths are stored with forward slashes and shown with backslashes, so
                // "//server/slips" appears as "\\server\slips". AddDocumentOptions does the
                // reverse.
                ConfControl("btnConfPrintTo_" + doc).Text = dr.GetString("PrintTo_" + doc).Replace("/", "\\");
                ConfControl("txtConfCopies_" + doc).Text = dr.GetString("Copies_" + doc);
                ConfControl("btnConfSize_" + doc).Text = dr.GetString("SlipSize_" + doc);
            }
            // The key supplies the column suffix, so "Refund" fills ListAfterTransDoCashSaleReturn
            // from AfterTransDo_Refund.
            foreach (KeyValuePair<string, List<string>> afterTrans in afterTransLists)
                FillList(afterTrans.Value, dr.GetString("AfterTransDo_" + afterTrans.Key));
            // The columns are CustomLabel1..6 in both tables. Only the control names carry the
            // suffix, so purchases use txtConfCustomLabel1_Purchases while sales use
            // txtConfCustomLabel1.
            for (int i = 1; i <= 6; i++)
            {
                ConfControl("txtConfCustomLabel" + i + customSuffix).Text = dr.GetString("CustomLabel" + i);
                ConfControl("txtConfCustomValue" + i + customSuffix).Text = dr.GetString("CustomValue" + i);
            }
        }

        /// <summary>
        /// Mirror of LoadDocumentOptions. It writes each control's text under the same column name
        /// it was read from, so a load followed by a save leaves these columns unchanged.
        /// Dictionary.Add throws on a repeated key, so no generated name may match a key the caller
        /// already added.
        /// </summary>
        private void AddDocumentOptions(Dictionary<string, object> values, string[] documents, Dictionary<string, List<string>> afterTransLists, string customSuffix)
        {
            foreach (string doc in documents)
            {
                // Backslashes are turned back into forward slashes, which undoes the change made
                // on load.
                values.Add("PrintTo_" + doc, ConfControl("btnConfPrintTo_" + doc).Text.Replace("\\", "/"));
                values.Add("Copies_" + doc, ConfControl("txtConfCopies_" + doc).Text);
                values.Add("SlipSize_" + doc, ConfControl("btnConfSize_" + doc).Text);
            }
            // The list is joined with commas, so [CashInvoice, Quotation] is stored as
            // "CashInvoice,Quotation". An empty list is stored as an empty string.
            foreach (KeyValuePair<string, List<string>> afterTrans in afterTransLists)
                values.Add("AfterTransDo_" + afterTrans.Key, string.Join(",", afterTrans.Value));
            for (int i = 1; i <= 6; i++)
            {
                values.Add("CustomLabel" + i, ConfControl("txtConfCustomLabel" + i + customSuffix).Text);
                values.Add("CustomValue" + i, ConfControl("txtConfCustomValue" + i + customSuffix).Text);
            }
        }

        /// <summary>
        /// Inserts the company's option row, or updates it, with the values as parameters.
        /// </summary>
        private void SaveOptionsRow(string table, bool newConfig, int companyID, Dictionary<string, object> values)
        {
            // The command object is shared with the load methods, so it is cleared before use to
            // drop any parameters left from an earlier statement.
            cmmMySql.Parameters.Clear();
            // CompanyID sits in the SET list for both statements. An INSERT needs it to own the
            // new row, and in an UPDATE it writes back the same value the WHERE matched.
            StringBuilder setList = new StringBuilder("CompanyID = @CompanyID");
            cmmMySql.Parameters.AddWithValue("@CompanyID", companyID);
            foreach (KeyValuePair<string, object> value in values)
            {
                // Each key appears in the SQL text as a back-quoted column name and as a parameter
                // name, so keys must be valid identifiers. Values only ever travel as parameters.
                // With the single key Copies_Refund the list reads "CompanyID = @CompanyID,
                // `Copies_Refund` = @Copies_Refund".
                setList.AppendFormat(", `{0}` = @{0}", value.Key);
                cmmMySql.Parameters.AddWithValue("@" + value.Key, value.Value);
            }
            // Uses the MySQL INSERT ... SET form, so one column list serves both INSERT and
            // UPDATE. The newConfig flag decides which one runs.
            if (newConfig) cmmMySql.CommandText = string.Format("INSERT INTO {0} SET {1}", table, setList);
            else cmmMySql.CommandText = string.Format("UPDATE {0} SET {1} WHERE CompanyID = @CompanyID", table, setList);
            cmmMySql.ExecuteNonQuery();
            // Clears again so the shared command does not carry this row's parameters into the
            // next statement. If the execute throws, this line is skipped, but every user of the
            // command clears it first.
            cmmMySql.Parameters.Clear();
        }

        /// <summary>
        /// Turns the stored enum name into its menu text. Parsing ignores case. Unparseable text,
        /// including an empty string, falls back to NewLine. A value with no entry in
        /// dictAfterAddingItemToGrid shows afterAddingItemToGrid_NewLine.
        /// </summary>
        private string AfterAddingItemToGridText(string stored)
        {
            AfterAddingItemToGrid afterAdding;
            if (!Enum.TryParse(stored, true, out afterAdding)) afterAdding = AfterAddingItemToGrid.NewLine;
            return dictAfterAddingItemToGrid.ContainsKey(afterAdding) ? dictAfterAddingItemToGrid[afterAdding] : afterAddingItemToGrid_NewLine;
        }

        /// <summary>
        /// Reverse of AfterAddingItemToGridText. The menu text is compared without case against the
        /// dictionary texts, the first match gives the enum name, and unknown text saves as
        /// "NewLine".
        /// </summary>
        private string AfterAddingItemToGridValue(string text)
        {
            foreach (KeyValuePair<AfterAddingItemToGrid, string> option in dictAfterAddingItemToGrid)
                if (string.Compare(option.Value, text, true) == 0) return option.Key.ToString();
            return AfterAddingItemToGrid.NewLine.ToString();
        }

        // The under-cost and over-qty options are stored as ignore, warn or prevent.
        private string SellingOptionText(string stored)
        {
            // Comparison ignores case, so "WARN" also shows as "Warn". "ignore", and any other
            // value, shows as conf_DoNothing.
            if (string.Compare(stored, "warn", true) == 0) return "Warn";
            if (string.Compare(stored, "prevent", true) == 0) return "Prevent";
            return conf_DoNothing;
        }

        /// <summary>
        /// Any text other than Warn or Prevent saves as "ignore", so the conf_DoNothing menu entry
        /// stores "ignore".
        /// </summary>
        private string SellingOptionValue(string text)
        {
            if (string.Compare(text, "Warn", true) == 0) return "warn";
            if (string.Compare(text, "Prevent", true) == 0) return "prevent";
            return "ignore";
        }

        /// <summary>
        /// Reads the company's sales_config row into the sales controls and list fields. With no
        /// row, every control keeps its current value. The reader is kept in the shared drMySql
        /// field and closed at the end, because the connection can hold only one open reader.
        /// </summary>
        private void LoadSalesOptions(int companyID)
        {
            cmmMySql.Parameters.Clear();
            cmmMySql.CommandText = "SELECT * FROM sales_config WHERE CompanyID = @CompanyID";
            cmmMySql.Parameters.AddWithValue("@CompanyID", companyID);
            drMySql = cmmMySql.ExecuteReader();
            // Parameters can be cleared here because the SELECT has already run.
            cmmMySql.Parameters.Clear();
            if (drMySql.HasRows) {
                drMySql.Read();

                btnConfSales_UnderCost.Text = SellingOptionText(drMySql.GetString(_SellingUnderCostOption));
                btnConfSales_SellingOverQty.Text = SellingOptionText(drMySql.GetString(_SellingOverQtyOption));
                // Flags are stored as 1/0 and compared as text. "1" means Excluding VAT, and any
                // other value means Including VAT.
                btnConfSales_ShowVAT.Text = (drMySql.GetString(_InvShowRetailPriceExcl) == "1") ? "Excluding VAT" : "Including VAT";
                string defaultInvoiceType = drMySql.GetString(_DefaultInvoiceType);
                // Stored type names differ from the menu texts. "CashInvoice" shows as "Cash
                // Invoice" and "AccInvoice" as "Account Invoice". Anything else shows
                // conf_TypeChoose, which the save writes back as "Choose".
                if (string.Compare(defaultInvoiceType, "CashInvoice", true) == 0) btnConfSales_DefaultTrans.Text = "Cash Invoice";
                else if (string.Compare(defaultInvoiceType, "AccInvoice", true) == 0) btnConfSales_DefaultTrans.Text = "Account Invoice";
                else btnConfSales_DefaultTrans.Text = conf_TypeChoose;
                chkShowAmountDueOnInvoices.Checked = (drMySql.GetString(_ShowAmountDueOnInvoices) == "1");
                btnConfAfterAddingNewItemToGridDo.Text = AfterAddingItemToGridText(drMySql.GetString(_AfterAddingItemToGridDo));
                txtConfSlipNote_Invoices.Text = drMySql.GetString(_InvSlipNote);
                txtConfSlipNote_Quotations.Text = drMySql.GetString(_QuotationSlipNote);
                txtConfStatementNote.Text = drMySql.GetString(_StatementNote);
                txtPriceOverridePassword.Text = drMySql.GetString(_PriceOverridePassword);
                ChkShowTransactionDetailsFirstOnOK.Checked = (drMySql.GetString(_ShowTransDetailsFirstOnOK) == "1");
                ChkExportQuoteToSalesOrderOnly.Checked = (drMySql.GetString(_ExportQuoteToSalesOrderOnly) == "1");
                ChkExportSalesOrderToInvoiceOnly.Checked = (drMySql.GetString(_ExportSalesOrderToInvoiceOnly) == "1");
                btnPriceEmbeddedPrefix.Text = drMySql.GetString(_PriceEmbeddedPrefix);
                btnItemCodeLength.Text = drMySql.GetString(_ItemCodeLength);
                // Sales controls carry no suffix. This also refills the twelve sales
                // after-transaction lists from their columns.
                LoadDocumentOptions(drMySql, salesDocuments, SalesAfterTransLists(), string.Empty);
                List<string>[] customRequired = CustomRequiredLists();
                // CustomRequired1..6 fill the six lists in order. RequiredFieldsMissing and the
                // save read these lists later.
                for (int i = 0; i < 6; i++) FillList(customRequired[i], drMySql.GetString("CustomRequired" + (i + 1)));
                txtConfPayOutReasons.Text = drMySql.GetString(_PayOutReasons);
                chkAllowDiscount.Checked = (drMySql.GetString(_AllowDiscount) == "1");
                chkShowDiscountOnDocument.Checked = (drMySql.GetString(_ShowDiscountOnDocument) == "1");
                // Visibility follows the allow-discount box after both values are loaded. The
                // stored show-discount value is kept even when the box is hidden.
                chkShowDiscountOnDocument.Visible = chkAllowDiscount.Checked;
                btnRoundToValue.Text = drMySql.GetString(_RoundToValue);
                txtQuotationDefaultName.Text = drMySql.GetString(_QuotationDefaultName);
                txtProformaDefaultName.Text = drMySql.GetString(_ProformaDefaultName);
                chkShowSidePanelPicture.Checked = (drMySql.GetString(_ShowSidePanelPicture) == "1");
                chkShowSidePanelNote.Checked = (drMySql.GetString(_ShowSidePanelNote) == "1");
                chkShowSidePanelItemDetails.Checked = (drMySql.GetString(_ShowSidePanelItemDetails) == "1");
                chkShowSidePanelAltItems.Checked = (drMySql.GetString(_ShowSidePanelAltItems) == "1");
            }
            drMySql.Close();
        }

        /// <summary>
        /// Writes every sales control into sales_config for the company. newConfig picks INSERT or
        /// UPDATE in SaveOptionsRow.
        /// </summary>
        private void SaveSalesOptions(bool newConfig, int companyID)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            values.Add(_SellingUnderCostOption, SellingOptionValue(btnConfSales_UnderCost.Text));
            values.Add(_SellingOverQtyOption, SellingOptionValue(btnConfSales_SellingOverQty.Text));
            // Saved as the integer 1 or 0. The load treats the text "1" as true.
            values.Add(_InvShowRetailPriceExcl, (string.Compare(btnConfSales_ShowVAT.Text, "Excluding VAT", true) == 0) ? 1 : 0);
            // The menu text is mapped back to the stored type name, with case ignored. Any text
            // other than the two invoice names saves as "Choose".
            if (string.Compare(btnConfSales_DefaultTrans.Text, "Cash Invoice", true) == 0) values.Add(_DefaultInvoiceType, "CashInvoice");
            else if (string.Compare(btnConfSales_DefaultTrans.Text, "Account Invoice", true) == 0) values.Add(_DefaultInvoiceType, "AccInvoice");
            else values.Add(_DefaultInvoiceType, "Choose");
            values.Add(_ShowAmountDueOnInvoices, chkShowAmountDueOnInvoices.Checked ? 1 : 0);
            values.Add(_AfterAddingItemToGridDo, AfterAddingItemToGridValue(btnConfAfterAddingNewItemToGridDo.Text));
            values.Add(_InvSlipNote, txtConfSlipNote_Invoices.Text);
            values.Add(_QuotationSlipNote, txtConfSlipNote_Quotations.Text);
            values.Add(_StatementNote, txtConfStatementNote.Text);
            values.Add(_PriceOverridePassword, txtPriceOverridePassword.Text);
            values.Add(_ShowTransDetailsFirstOnOK, ChkShowTransactionDetailsFirstOnOK.Checked ? 1 : 0);
            values.Add(_ExportQuoteToSalesOrderOnly, ChkExportQuoteToSalesOrderOnly.Checked ? 1 : 0);
            values.Add(_ExportSalesOrderToInvoiceOnly, ChkExportSalesOrderToInvoiceOnly.Checked ? 1 : 0);
            values.Add(_PriceEmbeddedPrefix, btnPriceEmbeddedPrefix.Text);
            int itemCodeLength;
            // Text that is not a number, including an empty button, saves as 6. The menu offers 4
            // to 7.
            values.Add(_ItemCodeLength, int.TryParse(btnItemCodeLength.Text, out itemCodeLength) ? itemCodeLength : 6);
            AddDocumentOptions(values, salesDocuments, SalesAfterTransLists(), string.Empty);
            List<string>[] customRequired = CustomRequiredLists();
            // Joins each list with commas into CustomRequired1..6. FillList splits them again on
            // load.
            for (int i = 0; i < 6; i++) values.Add("CustomRequired" + (i + 1), string.Join(",", customRequired[i]));
            values.Add(_PayOutReasons, txtConfPayOutReasons.Text);
            values.Add(_AllowDiscount, chkAllowDiscount.Checked ? 1 : 0);
            values.Add(_ShowDiscountOnDocument, chkShowDiscountOnDocument.Checked ? 1 : 0);
            int roundToValue;
            // Text that is not a number saves as 0. For example "" becomes 0 and "50" becomes 50.
            values.Add(_RoundToValue, int.TryParse(btnRoundToValue.Text, out roundToValue) ? roundToValue : 0);
            values.Add(_QuotationDefaultName, txtQuotationDefaultName.Text);
            values.Add(_ProformaDefaultName, txtProformaDefaultName.Text);
            values.Add(_ShowSidePanelPicture, chkShowSidePanelPicture.Checked ? 1 : 0);
            values.Add(_ShowSidePanelNote, chkShowSidePanelNote.Checked ? 1 : 0);
            values.Add(_ShowSidePanelItemDetails, chkShowSidePanelItemDetails.Checked ? 1 : 0);
            values.Add(_ShowSidePanelAltItems, chkShowSidePanelAltItems.Checked ? 1 : 0);
            SaveOptionsRow("sales_config", newConfig, companyID, values);
        }

        /// <summary>
        /// Reads the company's purchases_config row. It follows the same pattern as
        /// LoadSalesOptions, sharing the command and reader, keeping controls unchanged when there
        /// is no row, and closing the reader afterwards.
        /// </summary>
        private void LoadPurchasesOptions(int companyID)
        {
            cmmMySql.Parameters.Clear();
            cmmMySql.CommandText = "SELECT * FROM purchases_config WHERE CompanyID = @CompanyID";
            cmmMySql.Parameters.AddWithValue("@CompanyID", companyID);
            drMySql = cmmMySql.ExecuteReader();
            cmmMySql.Parameters.Clear();
            if (drMySql.HasRows) {
                drMySql.Read();

                string defaultPurchaseType = drMySql.GetString(_DefaultPurchaseType);
                // Stored "CashPurchase" and "AccPurchase" show as the conf_PurchaseType texts. Any
                // other value shows conf_TypeChoose.
                if (string.Compare(defaultPurchaseType, "CashPurchase", true) == 0) btnConfPurchase_DefaultTrans.Text = conf_PurchaseTypeCash;
                else if (string.Compare(defaultPurchaseType, "AccPurchase", true) == 0) btnConfPurchase_DefaultTrans.Text = conf_PurchaseTypeAccount;
                else btnConfPurchase_DefaultTrans.Text = conf_TypeChoose;
                btnConfAfterAddingNewItemToGridDo_Purchases.Text = AfterAddingItemToGridText(drMySql.GetString(_AfterAddingItemToGridDo));
                // The suffix selects the _Purchases custom controls. The CustomLabel and
                // CustomValue columns are read from purchases_config.
                LoadDocumentOptions(drMySql, purchasesDocuments, PurchasesAfterTransLists(), "_Purchases");
                chkAllowPurchaseDiscount.Checked = (drMySql.GetString(_AllowDiscount) == "1");
                chkShowDiscountOnPurchaseDocument.Checked = (drMySql.GetString(_ShowDiscountOnDocument) == "1");
                // As on the sales side, visibility follows allow-discount and the stored checked
                // state is kept.
                chkShowDiscountOnPurchaseDocument.Visible = chkAllowPurchaseDiscount.Checked;
                chkShowPurchasesSidePanelPicture.Checked = (drMySql.GetString(_ShowSidePanelPicture) == "1");
                chkShowPurchasesSidePanelNote.Checked = (drMySql.GetString(_ShowSidePanelNote) == "1");
                chkShowPurchasesSidePanelItemDetails.Checked = (drMySql.GetString(_ShowSidePanelItemDetails) == "1");
                chkShowPurchasesSidePanelAltItems.Checked = (drMySql.GetString(_ShowSidePanelAltItems) == "1");
                chkUpdateSellingPriceAfterPurchase.Checked = (drMySql.GetString(_UpdateSellingPricesAfterPurchase) == "1");
                chkProcessLinkedItems.Checked = (drMySql.GetString(_ProcessLinkedItems) == "1");
                chkUseFirstAltCode.Checked = (drMySql.GetString(_UseFirstAltCodeForPurchaseOrder) == "1");
            }
            drMySql.Close();
        }

        /// <summary>
        /// Writes the purchase controls into purchases_config. The keys here and in
        /// AddDocumentOptions share one dictionary, so none may repeat.
        /// </summary>
        private void SavePurchasesOptions(bool newConfig, int companyID)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            // The comparison uses the same conf_PurchaseType texts that the load sets, so a loaded
            // value saves back unchanged. Unmatched text saves as "Choose".
            if (string.Compare(btnConfPurchase_DefaultTrans.Text, conf_PurchaseTypeCash, true) == 0) values.Add(_DefaultPurchaseType, "CashPurchase");
            else if (string.Compare(btnConfPurchase_DefaultTrans.Text, conf_PurchaseTypeAccount, true) == 0) values.Add(_DefaultPurchaseType, "AccPurchase");
            else values.Add(_DefaultPurchaseType, "Choose");
            values.Add(_AfterAddingItemToGridDo, AfterAddingItemToGridValue(btnConfAfterAddingNewItemToGridDo_Purchases.Text));
            AddDocumentOptions(values, purchasesDocuments, PurchasesAfterTransLists(), "_Purchases");
            values.Add(_AllowDiscount, chkAllowPurchaseDiscount.Checked ? 1 : 0);
            values.Add(_ShowDiscountOnDocument, chkShowDiscountOnPurchaseDocument.Checked ? 1 : 0);
            values.Add(_ShowSidePanelPicture, chkShowPurchasesSidePanelPicture.Checked ? 1 : 0);
            values.Add(_ShowSidePanelNote, chkShowPurchasesSidePanelNote.Checked ? 1 : 0);
            values.Add(_ShowSidePanelItemDetails, chkShowPurchasesSidePanelItemDetails.Checked ? 1 : 0);
            values.Add(_ShowSidePanelAltItems, chkShowPurchasesSidePanelAltItems.Checked ? 1 : 0);
            values.Add(_UpdateSellingPricesAfterPurchase, chkUpdateSellingPriceAfterPurchase.Checked ? 1 : 0);
            values.Add(_ProcessLinkedItems, chkProcessLinkedItems.Checked ? 1 : 0);
            values.Add(_UseFirstAltCodeForPurchaseOrder, chkUseFirstAltCode.Checked ? 1 : 0);
            SaveOptionsRow("purchases_config", newConfig, companyID, values);
        }

        /// <summary>
        /// A custom field that is required for some document needs a default value.
        /// </summary>
        private bool RequiredFieldsMissing()
        {
            // Only the sales custom fields are checked, because the control names have no suffix.
            // For example, if ListCustom2RequiredFor holds ["Quotation"] and txtConfCustomValue2
            // contains only spaces, the result is true. A field with an empty list never counts as
            // missing.
            List<string>[] customRequired = CustomRequiredLists();
            for (int i = 0; i < 6; i++)
                if (customRequired[i].Count > 0 && ConfControl("txtConfCustomValue" + (i + 1)).Text.Trim().Length == 0) return true;
            return false;
        }

        /// <summary>
        /// The older two-argument form: an entry of the caller's width.
        /// </summary>
        void AddPopupButton(string menuItemName, string menuItemTag)
        {
            // Passes 0 as the third argument. Every two-argument call in this file comes through
            // here.
            AddPopupButton(menuItemName, menuItemTag, 0);
        }

        private void BtnConfAfterAddingNewItemToGridDo_Click(object sender, EventArgs e)
        {
            // The entries are added before ShowPopup, which displays them. These texts match the
            // dictionary that AfterAddingItemToGridValue searches when saving.
            AddPopupButton(afterAddingItemToGrid_GotoQty, string.Empty);
            AddPopupButton(afterAddingItemToGrid_NewLine, string.Empty);
            AddPopupButton(afterAddingItemToGrid_GotoPrice, string.Empty);
            AddPopupButton(afterAddingItemToGrid_GotoDescription, string.Empty);
            ShowPopup(btnConfAfterAddingNewItemToGridDo, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }

        private void BtnConfSales_DefaultTrans_Click(object sender, EventArgs e)
        {
            // The save compares the button text against "Cash Invoice", "Account Invoice" and
            // conf_TypeChoose, so these texts must stay in step with SaveSalesOptions.
            AddPopupButton("Cash Invoice", string.Empty);
            AddPopupButton("Account Invoice", string.Empty);
            AddPopupButton(conf_TypeChoose, string.Empty);
            ShowPopup(btnConfSales_DefaultTrans, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }

        private void BtnConfSales_ShowVAT_Click(object sender, EventArgs e)
        {
            // Matches the save, which stores 1 only for "Excluding VAT".
            AddPopupButton("Including VAT", string.Empty);
            AddPopupButton("Excluding VAT", string.Empty);
            ShowPopup(btnConfSales_ShowVAT, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }

        /// <summary>
        /// Shared by the under-cost and over-qty buttons. The three texts are the ones
        /// SellingOptionValue maps to "ignore", "warn" and "prevent".
        /// </summary>
        private void ShowSellingOptions(Control caller)
        {
            AddPopupButton(conf_DoNothing, string.Empty);
            AddPopupButton("Warn", string.Empty);
            AddPopupButton("Prevent", string.Empty);
            ShowPopup(caller, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }

        private void BtnConfSales_SellingOverQty_Click(object sender, EventArgs e)
        {
            ShowSellingOptions(btnConfSales_SellingOverQty);
        }

        private void BtnConfSales_UnderCost_Click(object sender, EventArgs e)
        {
            ShowSellingOptions(btnConfSales_UnderCost);
        }

        /// <summary>
        /// The documents a custom field can be required for; the tags are the sales program's
        /// document type names.
        /// </summary>
        private void BtnCustomRequired_Click(object sender, EventArgs e)
        {
            // Reads the clicked button's Tag into the dropDownCheckBoxClicked field. The Tag must
            // not be null. If the text names no enum member, TryParse sets the field to the enum's
            // default.
            Enum.TryParse<DropDownCheckBoxClicked>(((Button)sender).Tag.ToString(), out dropDownCheckBoxClicked);
            // The tags here use different spellings from the salesDocuments names, for example
            // "CreditInvoice" instead of "AccInvoice" and "IbtReturn" instead of "IBTreturn", so
            // the two sets cannot be used in place of each other.
            AddPopupCheckBox("Cash Invoice", "CashInvoice", 0);
            AddPopupCheckBox("Cash Refund", "CashRefund", 0);
            AddPopupCheckBox("Account Invoice", "CreditInvoice", 0);
            AddPopupCheckBox("Credit Note", "CreditNote", 0);
            AddPopupCheckBox("Quotation", "Quotation", 0);
            AddPopupCheckBox(customRequiredForProformaInvoice, "ProformaInvoice", 0);
            AddPopupCheckBox(customRequiredForSalesOrder, "SalesOrder", 0);
            AddPopupCheckBox("IBT", "IBT", 0);
            AddPopupCheckBox("IBT Return", "IbtReturn", 0);
            ShowPopup((Button)sender, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.Auto);
            // Runs after the boxes are added and the popup is shown.
            CheckDropDownCheckBoxOptionsAsConfigured();
        }

        /// <summary>
        /// Adds one entry for each string in the order given, then opens the popup at the caller's
        /// width.
        /// </summary>
        private void ShowNumberOptions(Control caller, params string[] numbers)
        {
            foreach (string number in numbers) AddPopupButton(number, string.Empty);
            ShowPopup(caller, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }

        private void BtnItemCodeLength_Click(object sender, EventArgs e)
        {
            // Any choice here parses as a number, so the save never needs the fallback of 6 for
            // these values.
            ShowNumberOptions(btnItemCodeLength, "4", "5", "6", "7");
        }

        private void BtnPriceEmbeddedPrefix_Click(object sender, EventArgs e)
        {
            // The prefix is saved as the button's text, not parsed as a number.
            ShowNumberOptions(btnPriceEmbeddedPrefix, "0", "1", "2", "3", "4", "5", "6", "7", "8", "9");
        }

        private void BtnRoundToValue_Click(object sender, EventArgs e)
        {
            // These values are what the save parses into RoundToValue, and text that is not a
            // number saves as 0.
            ShowNumberOptions(btnRoundToValue, "0", "5", "10", "50", "100");
        }

        private void BtnConfQtyDecimals_Click(object sender, EventArgs e)
        {
            ShowNumberOptions(btnConfQtyDecimals, "0", "1", "2", "3");
        }

        /// <summary>
        /// Showing the discount on the document makes sense only while discounts are allowed.
        /// </summary>
        private void ChkAllowSalesDiscount_Click(object sender, EventArgs e)
        {
            // Checking allow-discount only shows the box and leaves it unchecked. Unchecking also
            // clears it, so a hidden box always saves as 0.
            chkShowDiscountOnDocument.Visible = chkAllowDiscount.Checked;
            if (!chkAllowDiscount.Checked) chkShowDiscountOnDocument.Checked = false;
        }
    }
}
