/*
 * Builds MySQL table-creation text and applies colour schemes for the main form. LoadScheme
 * records the requested scheme name, runs the matching SetScheme_ method to fill the shared scheme
 * colour fields, and then repaints the buttons named in SkinOtherControls with the resulting
 * button colour. Each CreateTable_ method writes one CREATE TABLE statement into the shared
 * newTable builder, copies it onto sbFinal and empties newTable, so any number of them can run in
 * sequence and sbFinal collects one statement per line. Each UpdateTable_ method lists one table's
 * column names, filters them with RemoveMatchingColumnsFromDictionary and passes the result to
 * AddMissingColumnsToTable under the same table name. Both kinds take column definitions from
 * dicDefaultColumns, so every name they use must already be a key there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using FastReport;
using System.Collections.Generic;
using FastReport.Data;
using System.Linq;
using System.IO.Compression;
using Accounting;
using MySqlBackup;

namespace Navigator
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Directory the current application domain was loaded from. It is read once by the static
        /// initializer, before the class is first used, and every MainForm instance shares the same
        /// value.
        /// </summary>
        private static string mainPath = AppDomain.CurrentDomain.BaseDirectory;

        #region "Form Events"

        #region "Schemes"

        #region "Black"

        /// <summary>
        /// Fills the shared scheme colour fields with black-based values and then skins the control
        /// passed in. LoadScheme passes the form itself. The background colour is always set on
        /// this form, even when a different control is passed.
        /// </summary>
        private void SetScheme_Black(Control control)
        {
            // Records the active scheme as an enum value, separate from the lastLoadedScheme
            // string that LoadScheme stores.
            scheme = Scheme.Black;

            this.BackColor = Color.FromArgb(0, 0, 0);

            // The derived shades below start from this copy. Setting the form colour first keeps
            // schemeBackColor equal to what the form shows.
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(20, 20, 20);
            schemeMouseDown = Color.FromArgb(10, 10, 10);
            schemeCheckedColor = Color.FromArgb(236, 160, 16);
            // The button colour is computed from the background by StyleColorPlusX with an offset
            // of 20, so it moves with any change to the background line above.
            schemeButtonColor = StyleColorPlusX(20, schemeBackColor);

            //apply to all controls
            SkinControl(control);
        }

        #endregion

       /// <summary>
       /// Gives the listed buttons the current schemeButtonColor. It runs after a scheme method, so
       /// a button added to the form needs a line here to follow scheme changes.
       /// </summary>
       private void SkinOtherControls()
        {
            btnClearLogo.BackColor = schemeButtonColor;
            btnClearStyle.BackColor = schemeButtonColor;
            btnAddLogo.BackColor = schemeButtonColor;
            btnAddStyle.BackColor = schemeButtonColor;
            btnDrawerTest.BackColor = schemeButtonColor;
            btnConfDrawerReset.BackColor = schemeButtonColor;
            btnUserPicChange.BackColor = schemeButtonColor;
            BtnRenewLicence.BackColor = schemeButtonColor;
            btnChangeBackupDestination.BackColor = schemeButtonColor;
            btnDashB_Items_GPperc.BackColor = schemeButtonColor;
            BtnLicense_Print.BackColor = schemeButtonColor;
        }

        /// <summary>
        /// Chooses a scheme by name and applies it, then repaints the extra buttons. The name is
        /// compared case-insensitively against eight fixed names, and the first match wins. For
        /// example, "Blue" compares equal to "blue", so SetScheme_Blue(this) runs and no later
        /// branch is tested.
        /// </summary>
        private void LoadScheme(string scheme)
        {
            // The name is stored before matching, so an unknown name such as "purple" is still
            // recorded even though no scheme method runs for it.
            lastLoadedScheme = scheme;

            // String.Compare with ignoreCase true returns 0 only for an equal string under the
            // current culture. A null name compares unequal to every literal here, so it selects
            // no scheme and throws nothing.
            if (String.Compare(scheme, "default", true) == 0) SetScheme_Default(this);
            else if (String.Compare(scheme, "blue", true) == 0) SetScheme_Blue(this);
            else if (String.Compare(scheme, "brown", true) == 0) SetScheme_Brown(this);
            else if (String.Compare(scheme, "green", true) == 0) SetScheme_Green(this);
            else if (String.Compare(scheme, "red", true) == 0) SetScheme_Red(this);
            else if (String.Compare(scheme, "pink", true) == 0) SetScheme_Pink(this);
            else if (String.Compare(scheme, "bonsai", true) == 0) SetScheme_Bonsai(this);
            else if (String.Compare(scheme, "black", true) == 0) SetScheme_Black(this);

            // This runs even when no name matched, so the buttons then take whatever
            // schemeButtonColor the previous scheme left.
            SkinOtherControls();
        }

        #endregion 

        #endregion "Schemes"

        #region CREATE sql
        /// <summary>
        /// Appends a CREATE TABLE statement for clients to sbFinal. It keys the table on ID and
        /// indexes ClientID and CompanyID. Those names must match the column names inside the
        /// dicDefaultColumns fragments.
        /// </summary>
        public void CreateTable_clients()
        {
            // The database name is joined directly in front of the table name. For a database
            // named db, the statement starts "CREATE TABLE db.clients (".
            newTable.Append("CREATE TABLE " + databaseName + ".clients (");

            // Each column is the text stored in dicDefaultColumns under that name, followed by ",
            // ". A name missing from the dictionary throws KeyNotFoundException here, before
            // anything reaches sbFinal.
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_MainClientID] + ", ");
            newTable.Append(dicDefaultColumns[_ClientID] + ", ");
            newTable.Append(dicDefaultColumns[_ClientNumber] + ", ");
            newTable.Append(dicDefaultColumns[_Name] + ", ");
            newTable.Append(dicDefaultColumns[_Email] + ", ");
            newTable.Append(dicDefaultColumns[_BillingAddress] + ", ");
            newTable.Append(dicDefaultColumns[_ContactNo] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ", ");
            newTable.Append(dicDefaultColumns[_LastCashTransDate] + ", ");
            newTable.Append(dicDefaultColumns[_LastCashInvoiceDate] + ", ");
            newTable.Append(dicDefaultColumns[_LastCashRefundDate] + ", ");
            newTable.Append(dicDefaultColumns[_LastAccountTransDate] + ", ");
            newTable.Append(dicDefaultColumns[_LastAccountInvoiceDate] + ", ");
            newTable.Append(dicDefaultColumns[_LastCreditNoteDate] + ", ");
            newTable.Append(dicDefaultColumns[_LastReceiptDate] + ", ");
            newTable.Append(dicDefaultColumns[_LastJournalDate] + ", ");
            newTable.Append(dicDefaultColumns[_TotalDue] + ", ");
            newTable.Append(dicDefaultColumns[_PriceOverrideRule] + ", ");
            newTable.Append(dicDefaultColumns[_PriceOverrideValue] + ", ");
            newTable.Append(dicDefaultColumns[_Note] + ", ");
            newTable.Append(dicDefaultColumns[_InterestOver] + ", ");
            newTable.Append(dicDefaultColumns[_InterestValue] + ", ");
            newTable.Append(dicDefaultColumns[_Area] + ", ");
            newTable.Append(dicDefaultColumns[_City] + ", ");
            newTable.Append(dicDefaultColumns[_Industry] + ", ");
            newTable.Append(dicDefaultColumns[_CreditLimit] + ", ");
            newTable.Append(dicDefaultColumns[_Status] + ", ");
            newTable.Append(dicDefaultColumns[_DeliveryAddress] + ", ");
            newTable.Append(dicDefaultColumns[_HideFromSales] + ", ");
            newTable.Append(dicDefaultColumns[_IsMainAccount] + ", ");
            newTable.Append(dicDefaultColumns[_PictureName] + ", ");
            // The trailing ", " on the last column line separates it from this PRIMARY KEY clause.
            // A new column therefore goes above this line with the same suffix. The CRLF ends the
            // statement so sbFinal holds one statement per line.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `ClientID` (`ClientID`), INDEX `CompanyID` (`CompanyID`)) ENGINE = InnoDB;" + "\r\n");

            // newTable is shared by every create method. Copying and then clearing it leaves the
            // builder empty for the next call, so each statement is appended once.
            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }
        /// <summary>
        /// Appends a CREATE TABLE statement for companies. It is keyed on ID and, unlike most
        /// tables here, has no secondary index and no CompanyID column.
        /// </summary>
        public void CreateTable_companies()
        {
            // Same prefix pattern as the other create methods: database name, a dot, then the
            // table name.
            newTable.Append("CREATE TABLE " + databaseName + ".companies (");

            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_Name] + ", ");
            newTable.Append(dicDefaultColumns[_Email] + ", ");
            newTable.Append(dicDefaultColumns[_Address] + ", ");
            newTable.Append(dicDefaultColumns[_RegNo] + ", ");
            newTable.Append(dicDefaultColumns[_VATno] + ", ");
            newTable.Append(dicDefaultColumns[_VATrate] + ", ");
            newTable.Append(dicDefaultColumns[_ContactNo] + ", ");
            newTable.Append(dicDefaultColumns[_AltNo] + ", ");
            newTable.Append(dicDefaultColumns[_FaxNo] + ", ");
            newTable.Append(dicDefaultColumns[_CellNo] + ", ");
            newTable.Append(dicDefaultColumns[_LogoPath] + ", ");
            newTable.Append(dicDefaultColumns[_InvoiceStylePath] + ", ");
            newTable.Append(dicDefaultColumns[_InvoiceSize] + ", ");
            newTable.Append(dicDefaultColumns[_BankingDetails] + ", ");
            newTable.Append(dicDefaultColumns[_FinYearStartMonth] + ", ");
            newTable.Append(dicDefaultColumns[_Scheme] + ", ");
            newTable.Append(dicDefaultColumns[_Status] + ", ");
            newTable.Append(dicDefaultColumns[_IsMultiUser] + ", ");
            // Only the primary key is declared, so lookups on any column other than ID are not
            // backed by an index from this statement.
            newTable.Append("PRIMARY KEY  (`ID`)) ENGINE = InnoDB;" + "\r\n");

            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }
        /// <summary>
        /// Appends a CREATE TABLE statement for event_log, keyed on ID and indexed on CompanyID and
        /// ProductID.
        /// </summary>
        public void CreateTable_event_log()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".event_log (");

            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_CostPrice] + ", ");
            newTable.Append(dicDefaultColumns[_PreviousValue] + ", ");
            newTable.Append(dicDefaultColumns[_CurrentValue] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ", ");
            newTable.Append(dicDefaultColumns[_ProductID] + ", ");
            newTable.Append(dicDefaultColumns[_Client_SupplierID] + ", ");
            newTable.Append(dicDefaultColumns[_EventID] + ", ");
            newTable.Append(dicDefaultColumns[_Event] + ", ");
            newTable.Append(dicDefaultColumns[_Date] + ", ");
            newTable.Append(dicDefaultColumns[_User] + ", ");
            newTable.Append(dicDefaultColumns[_ComputerName] + ", ");
            // Both indexed columns must appear among the fragments above, or MySQL rejects the
            // statement when it runs.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `CompanyID` (`CompanyID`), INDEX `ProductID` (`ProductID`)) ENGINE = InnoDB;" + "\r\n");

            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }
        /// <summary>
        /// Appends a CREATE TABLE statement for label_generator_batch. It carries a CompanyID
        /// column but declares only the primary key.
        /// </summary>
        public void CreateTable_label_generator_batch()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".label_generator_batch (");

            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_ProductCode] + ", ");
            newTable.Append(dicDefaultColumns[_AltProductCode] + ", ");
            newTable.Append(dicDefaultColumns[_Description] + ", ");
            newTable.Append(dicDefaultColumns[_RetailPrice] + ", ");
            newTable.Append(dicDefaultColumns[_Custom1] + ", ");
            newTable.Append(dicDefaultColumns[_Custom2] + ", ");
            newTable.Append(dicDefaultColumns[_Custom3] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ", ");

            // As in the other create methods, the ", " after the CompanyID fragment is what keeps
            // this clause a valid next list item.
            newTable.Append("PRIMARY KEY  (`ID`)) ENGINE = InnoDB;" + "\r\n");

            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }
        /// <summary>
        /// Appends a CREATE TABLE statement for linked_items. It indexes both item ID columns and
        /// CompanyID alongside the ID primary key.
        /// </summary>
        public void CreateTable_linked_items()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".linked_items (");

            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_MainItemID] + ", ");
            newTable.Append(dicDefaultColumns[_LinkedItemID] + ", ");
            newTable.Append(dicDefaultColumns[_QtyToLink] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ", ");
            newTable.Append(dicDefaultColumns[_Description] + ", ");
            // Three secondary indexes are declared here, each naming a column added above.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `MainItemID` (`MainItemID`), INDEX `LinkedItemID` (`LinkedItemID`), INDEX `CompanyID` (`CompanyID`)) ENGINE = InnoDB;" + "\r\n");

            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }
        /// <summary>
        /// Appends the CREATE TABLE statement for products, the longest column list in this class.
        /// It is keyed on ID and indexed on CompanyID and ProductID.
        /// </summary>
        public void CreateTable_products()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".products (");

            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_ProductCode] + ", ");
            newTable.Append(dicDefaultColumns[_Description] + ", ");
            newTable.Append(dicDefaultColumns[_SubDescription] + ", ");
            newTable.Append(dicDefaultColumns[_CostPrice] + ", ");
            newTable.Append(dicDefaultColumns[_SellingPrice] + ", ");
            newTable.Append(dicDefaultColumns[_VatRate] + ", ");
            newTable.Append(dicDefaultColumns[_SellingPriceIncl] + ", ");
            newTable.Append(dicDefaultColumns[_QtyAvailable] + ", ");
            newTable.Append(dicDefaultColumns[_IsProduct] + ", ");
            newTable.Append(dicDefaultColumns[_HideFromSales] + ", ");
            newTable.Append(dicDefaultColumns[_HideFromPurchases] + ", ");
            newTable.Append(dicDefaultColumns[_IsNegativeItem] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ", ");
            newTable.Append(dicDefaultColumns[_ProductID] + ", ");
            // This key is a literal string rather than a name field, so it must match the
            // dictionary key exactly as written.
            newTable.Append(dicDefaultColumns["Category"] + ", ");
            newTable.Append(dicDefaultColumns[_SubCategory] + ", ");
            // Also a literal key, looked up the same way as Category.
            newTable.Append(dicDefaultColumns["Location"] + ", ");
            newTable.Append(dicDefaultColumns[_SubLocation] + ", ");
            newTable.Append(dicDefaultColumns[_MinQty] + ", ");
            newTable.Append(dicDefaultColumns[_MaxQty] + ", ");
            newTable.Append(dicDefaultColumns[_CaseQty] + ", ");
            newTable.Append(dicDefaultColumns[_PromotionFromDate] + ", ");
            newTable.Append(dicDefaultColumns[_PromotionToDate] + ", ");
            newTable.Append(dicDefaultColumns[_PromotionPriceIncl] + ", ");
            newTable.Append(dicDefaultColumns[_MainSupplierID] + ", ");
            newTable.Append(dicDefaultColumns[_MaxDiscount] + ", ");
            newTable.Append(dicDefaultColumns[_MinGP] + ", ");
            newTable.Append(dicDefaultColumns[_PictureName] + ", ");
            newTable.Append(dicDefaultColumns[_Note] + ", ");
            newTable.Append(dicDefaultColumns[_DateCreated] + ", ");
            newTable.Append(dicDefaultColumns[_LastDateSold] + ", ");
            newTable.Append(dicDefaultColumns[_LastDatePurchased] + ", ");
            newTable.Append(dicDefaultColumns[_QtyCounted] + ", ");
            newTable.Append(dicDefaultColumns[_QtyBackup] + ", ");
            newTable.Append(dicDefaultColumns[_ChangePrice] + ", ");
            newTable.Append(dicDefaultColumns[_ChangeDescription] + ", ");
            newTable.Append(dicDefaultColumns[_AddToCurrentDescription] + ", ");
            newTable.Append(dicDefaultColumns[_Status] + ", ");
            newTable.Append(dicDefaultColumns[_Weight] + ", ");
            newTable.Append(dicDefaultColumns[_UnitOfMeasure] + ", ");
            newTable.Append(dicDefaultColumns[_PriceOverrideExcl1] + ", ");
            newTable.Append(dicDefaultColumns[_PriceOverrideExcl2] + ", ");
            newTable.Append(dicDefaultColumns[_PriceOverrideExcl3] + ", ");
            // The three PriceOverrideExcl fragments end the column list. Their trailing separator
            // leads into this key and index clause.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `CompanyID` (`CompanyID`), INDEX `ProductID` (`ProductID`)) ENGINE = InnoDB;" + "\r\n");

            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }
        /// <summary>
        /// Appends a CREATE TABLE statement for purchase_orders, keyed on ID and indexed on
        /// TransID, CompanyID and SupplierID.
        /// </summary>
        public void CreateTable_purchase_orders()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".purchase_orders (");

            newTable.Append(dicDefaultColumns[_ID] + ", ");
            // From this column on, the separator is "," with no space. The generated SQL is
            // equivalent, because whitespace between list items does not matter to MySQL.
            newTable.Append(dicDefaultColumns[_CompanyID] + ",");
            newTable.Append(dicDefaultColumns[_Date] + ",");
            newTable.Append(dicDefaultColumns[_ComputerName] + ",");
            newTable.Append(dicDefaultColumns[_User] + ",");
            newTable.Append(dicDefaultColumns[_SupplierID] + ",");
            newTable.Append(dicDefaultColumns[_SupplierNumber] + ",");
            newTable.Append(dicDefaultColumns[_SupplierName] + ",");
            newTable.Append(dicDefaultColumns[_SlipNote] + ",");
            newTable.Append(dicDefaultColumns[_Custom1] + ",");
            newTable.Append(dicDefaultColumns[_Custom2] + ",");
            newTable.Append(dicDefaultColumns[_Custom3] + ",");
            newTable.Append(dicDefaultColumns[_Custom4] + ",");
            newTable.Append(dicDefaultColumns[_Custom5] + ",");
            newTable.Append(dicDefaultColumns[_Custom6] + ",");
            newTable.Append(dicDefaultColumns[_RefNo] + ",");
            newTable.Append(dicDefaultColumns[_TotalExcl] + ",");
            newTable.Append(dicDefaultColumns[_TotalVAT] + ",");
            newTable.Append(dicDefaultColumns[_TotalIncl] + ",");
            newTable.Append(dicDefaultColumns[_TransID] + ",");
            newTable.Append(dicDefaultColumns[_DeliveryAddress] + ",");
            newTable.Append(dicDefaultColumns[_Status] + ",");

            // Four keys are declared, each naming a column from the list above.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `TransID` (`TransID`), INDEX `CompanyID` (`CompanyID`), INDEX `SupplierID` (`SupplierID`)) ENGINE = InnoDB;" + "\r\n");

            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }
        /// <summary>
        /// Appends a CREATE TABLE statement for purchase_orders_items. It indexes SupplierID,
        /// RelatedID, CompanyID and ProductID besides the ID primary key.
        /// </summary>
        public void CreateTable_purchase_orders_items()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".purchase_orders_items (");

            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ",");
            newTable.Append(dicDefaultColumns[_RelatedID] + ",");
            newTable.Append(dicDefaultColumns[_SupplierID] + ",");
            newTable.Append(dicDefaultColumns[_ProductID] + ",");
            newTable.Append(dicDefaultColumns[_Date] + ",");
            newTable.Append(dicDefaultColumns[_IsProduct] + ",");
            newTable.Append(dicDefaultColumns[_ProductCode] + ",");
            newTable.Append(dicDefaultColumns[_Description] + ",");
            newTable.Append(dicDefaultColumns[_Qty] + ",");
            newTable.Append(dicDefaultColumns[_QtyPurchased] + ",");
            newTable.Append(dicDefaultColumns[_QtyAvailable] + ",");
            newTable.Append(dicDefaultColumns[_TotalExcl] + ",");
            newTable.Append(dicDefaultColumns[_TotalVAT] + ",");
            newTable.Append(dicDefaultColumns[_TotalIncl] + ",");
            newTable.Append(dicDefaultColumns[_OrigUnitPrice] + ",");
            newTable.Append(dicDefaultColumns[_Discount] + ",");
            newTable.Append(dicDefaultColumns[_User] + ",");
            newTable.Append(dicDefaultColumns[_UnitOfMeasure] + ",");
            newTable.Append(dicDefaultColumns[_Status] + ",");

            // Every index here names a column present in the list above. Dropping one of those
            // columns would also require removing its index.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `SupplierID` (`SupplierID`), INDEX `RelatedID` (`RelatedID`), INDEX `CompanyID` (`CompanyID`), INDEX `ProductID` (`ProductID`)) ENGINE = InnoDB;" + "\r\n");

            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }
        /// <summary>
        /// Appends a CREATE TABLE statement for suppliers, keyed on ID and indexed on SupplierID
        /// and CompanyID.
        /// </summary>
        public void CreateTable_suppliers()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".suppliers (");

            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_SupplierID] + ", ");
            newTable.Append(dicDefaultColumns[_SupplierNumber] + ", ");
            newTable.Append(dicDefaultColumns[_Name] + ", ");
            newTable.Append(dicDefaultColumns[_Email] + ", ");
            newTable.Append(dicDefaultColumns[_BillingAddress] + ", ");
            newTable.Append(dicDefaultColumns[_ContactNo] + ", ");
            newTable.Append(dicDefaultColumns[_BankingDetails] + ", ");
            newTable.Append(dicDefaultColumns[_TaxOnInvoice] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ", ");
            newTable.Append(dicDefaultColumns[_LastTransDate] + ", ");
            newTable.Append(dicDefaultColumns[_LastCashPurchaseDate] + ", ");
            newTable.Append(dicDefaultColumns[_LastCashPurchaseReturnDate] + ", ");
            newTable.Append(dicDefaultColumns[_LastAccountPurchaseDate] + ", ");
            newTable.Append(dicDefaultColumns[_LastDebitNoteDate] + ", ");
            newTable.Append(dicDefaultColumns[_LastPaymentDate] + ", ");
            newTable.Append(dicDefaultColumns[_LastJournalDate] + ", ");
            newTable.Append(dicDefaultColumns[_TotalDue] + ", ");
            newTable.Append(dicDefaultColumns[_Note] + ", ");
            newTable.Append(dicDefaultColumns[_DeliveryAddress] + ", ");
            newTable.Append(dicDefaultColumns[_Status] + ", ");

            // Same closing pattern: primary key, secondary indexes, InnoDB engine, CRLF.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `SupplierID` (`SupplierID`), INDEX `CompanyID` (`CompanyID`)) ENGINE = InnoDB;" + "\r\n");

            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }
        /// <summary>
        /// Appends a CREATE TABLE statement for users, keyed on ID and indexed on CompanyID and
        /// UserID.
        /// </summary>
        public void CreateTable_users()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".users (");

            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ", ");
            newTable.Append(dicDefaultColumns[_UserName] + ", ");
            newTable.Append(dicDefaultColumns[_Password] + ", ");
            newTable.Append(dicDefaultColumns[_NickName] + ", ");
            newTable.Append(dicDefaultColumns[_ProgramsToUse] + ", ");
            newTable.Append(dicDefaultColumns[_UserRights] + ", ");
            newTable.Append(dicDefaultColumns[_UserID] + ", ");
            newTable.Append(dicDefaultColumns[_PictureName] + ", ");
            // This is the last create method in this class. Like the others it leaves newTable
            // empty once its statement is on sbFinal.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `CompanyID` (`CompanyID`), INDEX `UserID` (`UserID`)) ENGINE = InnoDB;" + "\r\n");

            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }
        #endregion

        #region UPDATE sql
        /// <summary>
        /// Checks the clients table against the column names used by CreateTable_clients, excluding
        /// ID, and hands the filtered set to AddMissingColumnsToTable. Keep this list in step with
        /// the create method: a column added there but not here is never passed on for this table.
        /// </summary>
        public void UpdateTable_clients()
        {
            // Every value starts as false. A collection initializer calls Add for each entry, so
            // listing the same name twice throws ArgumentException when the method runs.
            Dictionary<string, bool> dicDefaultColumnsToaddToTable = new Dictionary<string, bool>()
            {
                {_MainClientID, false},
                {_ClientID, false},
                {_ClientNumber, false},
                {_Name, false},
                {_Email, false},
                {_BillingAddress, false},
                {_ContactNo, false},
                {_CompanyID, false},
                {_LastCashTransDate, false},
                {_LastCashInvoiceDate, false},
                {_LastCashRefundDate, false},
                {_LastAccountTransDate, false},
                {_LastAccountInvoiceDate, false},
                {_LastCreditNoteDate, false},
                {_LastReceiptDate, false},
                {_LastJournalDate, false},
                {_TotalDue, false},
                {_PriceOverrideRule, false},
                {_PriceOverrideValue, false},
                {_Note, false},
                {_InterestOver, false},
                {_InterestValue, false},
                {_Area, false},
                {_City, false},
                {_Industry, false},
                {_CreditLimit, false},
                {_Status, false},
                {_DeliveryAddress, false},
                {_HideFromSales, false},
                {_IsMainAccount, false},
                {_PictureName, false}
            };

            // The table name passed here must match the one passed to AddMissingColumnsToTable on
            // the next line and the one used in CreateTable_clients.
            Dictionary<string, bool> dicColumnsToAddToTable = RemoveMatchingColumnsFromDictionary(dicDefaultColumnsToaddToTable, "clients");
            // Only the dictionary returned by the filter step is passed on. The original list is
            // not used again after that call.
            AddMissingColumnsToTable(dicColumnsToAddToTable, "clients");
        }
        /// <summary>
        /// Same two-step pattern for companies. The names mirror CreateTable_companies without ID.
        /// </summary>
        public void UpdateTable_companies()
        {
            Dictionary<string, bool> dicDefaultColumnsToaddToTable = new Dictionary<string, bool>()
            {
                {_Name, false},
                {_Email, false},
                {_Address, false},
                {_RegNo, false},
                {_VATno, false},
                {_VATrate, false},
                {_ContactNo, false},
                {_AltNo, false},
                {_FaxNo, false},
                {_CellNo, false},
                {_LogoPath, false},
                {_InvoiceStylePath, false},
                {_InvoiceSize, false},
                {_BankingDetails, false},
                {_FinYearStartMonth, false},
                {_Scheme, false},
                {_Status, false},
                {_IsMultiUser, false}
            };

            // Both calls name companies, the same table name CreateTable_companies writes.
            Dictionary<string, bool> dicColumnsToAddToTable = RemoveMatchingColumnsFromDictionary(dicDefaultColumnsToaddToTable, "companies");
            AddMissingColumnsToTable(dicColumnsToAddToTable, "companies");
        }
        /// <summary>
        /// Same pattern for event_log. The list holds the eleven non-ID columns of
        /// CreateTable_event_log.
        /// </summary>
        public void UpdateTable_event_log()
        {
            Dictionary<string, bool> dicDefaultColumnsToaddToTable = new Dictionary<string, bool>()
            {
                {_CostPrice, false},
                {_PreviousValue, false},
                {_CurrentValue, false},
                {_CompanyID, false},
                {_ProductID, false},
                {_Client_SupplierID, false},
                {_EventID, false},
                {_Event, false},
                {_Date, false},
                {_User, false},
                {_ComputerName, false}
            };

            // The filter step runs first because AddMissingColumnsToTable receives only its
            // result.
            Dictionary<string, bool> dicColumnsToAddToTable = RemoveMatchingColumnsFromDictionary(dicDefaultColumnsToaddToTable, "event_log");
            AddMissingColumnsToTable(dicColumnsToAddToTable, "event_log");
        }
        /// <summary>
        /// Same pattern for label_generator_batch, with the eight non-ID columns of its create
        /// method.
        /// </summary>
        public void UpdateTable_label_generator_batch()
        {
            Dictionary<string, bool> dicDefaultColumnsToaddToTable = new Dictionary<string, bool>()
            {
                {_ProductCode, false},
                {_AltProductCode, false},
                {_Description, false},
                {_RetailPrice, false},
                {_Custom1, false},
                {_Custom2, false},
                {_Custom3, false},
                {_CompanyID, false}
            };

            Dictionary<string, bool> dicColumnsToAddToTable = RemoveMatchingColumnsFromDictionary(dicDefaultColumnsToaddToTable, "label_generator_batch");
            AddMissingColumnsToTable(dicColumnsToAddToTable, "label_generator_batch");
        }
        /// <summary>
        /// Same pattern for linked_items, with its five non-ID columns.
        /// </summary>
        public void UpdateTable_linked_items()
        {
            Dictionary<string, bool> dicDefaultColumnsToaddToTable = new Dictionary<string, bool>()
            {
                {_MainItemID, false},
                {_LinkedItemID, false},
                {_QtyToLink, false},
                {_CompanyID, false},
                {_Description, false}
            };

            Dictionary<string, bool> dicColumnsToAddToTable = RemoveMatchingColumnsFromDictionary(dicDefaultColumnsToaddToTable, "linked_items");
            AddMissingColumnsToTable(dicColumnsToAddToTable, "linked_items");
        }
        /// <summary>
        /// Same pattern for products. The list includes the literal Category and Location keys,
        /// which must match the keys used in CreateTable_products.
        /// </summary>
        public void UpdateTable_products()
        {
            Dictionary<string, bool> dicDefaultColumnsToaddToTable = new Dictionary<string, bool>()
            {
                {_ProductCode, false},
                {_Description, false},
                {_SubDescription, false},
                {_CostPrice, false},
                {_SellingPrice, false},
                {_VatRate, false},
                {_SellingPriceIncl, false},
                {_QtyAvailable, false},
                {_IsProduct, false},
                {_HideFromSales, false},
                {_HideFromPurchases, false},
                {_IsNegativeItem, false},
                {_CompanyID, false},
                {_ProductID, false},
                {"Category", false},
                {_SubCategory, false},
                {"Location", false},
                {_SubLocation, false},
                {_MinQty, false},
                {_MaxQty, false},
                {_CaseQty, false},
                {_PromotionFromDate, false},
                {_PromotionToDate, false},
                {_PromotionPriceIncl, false},
                {_MainSupplierID, false},
                {_MaxDiscount, false},
                {_MinGP, false},
                {_PictureName, false},
                {_Note, false},
                {_DateCreated, false},
                {_LastDateSold, false},
                {_LastDatePurchased, false},
                {_QtyCounted, false},
                {_QtyBackup, false},
                {_ChangePrice, false},
                {_ChangeDescription, false},
                {_AddToCurrentDescription, false},
                {_Status, false},
                {_Weight, false},
                {_UnitOfMeasure, false},
                {_PriceOverrideExcl1, false},
                {_PriceOverrideExcl2, false},
                {_PriceOverrideExcl3, false}
            };

            // With over forty names this is the largest list passed through the filter. A
            // duplicate among them would throw before this line is reached.
            Dictionary<string, bool> dicColumnsToAddToTable = RemoveMatchingColumnsFromDictionary(dicDefaultColumnsToaddToTable, "products");
            AddMissingColumnsToTable(dicColumnsToAddToTable, "products");
        }
        /// <summary>
        /// Same pattern for purchase_orders, listing its columns without ID.
        /// </summary>
        public void UpdateTable_purchase_orders()
        {
            Dictionary<string, bool> dicDefaultColumnsToaddToTable = new Dictionary<string, bool>()
            {
                {_CompanyID, false},
                {_Date, false},
                {_ComputerName, false},
                {_User, false},
                {_SupplierID, false},
                {_SupplierNumber, false},
                {_SupplierName, false},
                {_SlipNote, false},
                {_Custom1, false},
                {_Custom2, false},
                {_Custom3, false},
                {_Custom4, false},
                {_Custom5, false},
                {_Custom6, false},
                {_RefNo, false},
                {_TotalExcl, false},
                {_TotalVAT, false},
                {_TotalIncl, false},
                {_TransID, false},
                {_DeliveryAddress, false},
                {_Status, false}
            };

            Dictionary<string, bool> dicColumnsToAddToTable = RemoveMatchingColumnsFromDictionary(dicDefaultColumnsToaddToTable, "purchase_orders");
            AddMissingColumnsToTable(dicColumnsToAddToTable, "purchase_orders");
        }
        /// <summary>
        /// Same pattern for purchase_orders_items, listing its columns without ID.
        /// </summary>
        public void UpdateTable_purchase_orders_items()
        {
            Dictionary<string, bool> dicDefaultColumnsToaddToTable = new Dictionary<string, bool>()
            {
                {_CompanyID, false},
                {_RelatedID, false},
                {_SupplierID, false},
                {_ProductID, false},
                {_Date, false},
                {_IsProduct, false},
                {_ProductCode, false},
                {_Description, false},
                {_Qty, false},
                {_QtyPurchased, false},
                {_QtyAvailable, false},
                {_TotalExcl, false},
                {_TotalVAT, false},
                {_TotalIncl, false},
                {_OrigUnitPrice, false},
                {_Discount, false},
                {_User, false},
                {_UnitOfMeasure, false},
                {_Status, false}
            };

            Dictionary<string, bool> dicColumnsToAddToTable = RemoveMatchingColumnsFromDictionary(dicDefaultColumnsToaddToTable, "purchase_orders_items");
            AddMissingColumnsToTable(dicColumnsToAddToTable, "purchase_orders_items");
        }
        /// <summary>
        /// Same pattern for suppliers. Unlike the other update lists, this one starts with _ID.
        /// </summary>
        public void UpdateTable_suppliers()
        {
            // The comma after the last entry is allowed in a C# collection initializer and adds no
            // entry.
            Dictionary<string, bool> dicDefaultColumnsToaddToTable = new Dictionary<string, bool>()
            {
                {_ID, false},
                {_SupplierID, false},
                {_SupplierNumber, false},
                {_Name, false},
                {_Email, false},
                {_BillingAddress, false},
                {_ContactNo, false},
                {_BankingDetails, false},
                {_TaxOnInvoice, false},
                {_CompanyID, false},
                {_LastTransDate, false},
                {_LastCashPurchaseDate, false},
                {_LastCashPurchaseReturnDate, false},
                {_LastAccountPurchaseDate, false},
                {_LastDebitNoteDate, false},
                {_LastPaymentDate, false},
                {_LastJournalDate, false},
                {_TotalDue, false},
                {_Note, false},
                {_DeliveryAddress, false},
                {_Status, false},
            };

            Dictionary<string, bool> dicColumnsToAddToTable = RemoveMatchingColumnsFromDictionary(dicDefaultColumnsToaddToTable, "suppliers");
            AddMissingColumnsToTable(dicColumnsToAddToTable, "suppliers");
        }
        /// <summary>
        /// Same pattern for users, listing its eight non-ID columns.
        /// </summary>
        public void UpdateTable_users()
        {
            Dictionary<string, bool> dicDefaultColumnsToaddToTable = new Dictionary<string, bool>()
            {
                {_CompanyID, false},
                {_UserName, false},
                {_Password, false},
                {_NickName, false},
                {_ProgramsToUse, false},
                {_UserRights, false},
                {_UserID, false},
                {_PictureName, false}
            };

            Dictionary<string, bool> dicColumnsToAddToTable = RemoveMatchingColumnsFromDictionary(dicDefaultColumnsToaddToTable, "users");
            AddMissingColumnsToTable(dicColumnsToAddToTable, "users");
        }
        #endregion


        #region ENUMS

        /// <summary>
        /// Choices for what follows adding an item to a grid. NewLine is the first member, so it is
        /// the default value of this enum.
        /// </summary>
        private enum AfterAddingItemToGrid
        {
            NewLine,
            QtyColumn,
            PriceColumn,
            DescriptionColumn
        }

        /// <summary>
        /// Active is the first member and therefore the default value.
        /// </summary>
        private enum CompanyStatus  //this is for the company - owner of program to user
        {
            Active,
            InActive
        }

        /// <summary>
        /// Configure is the first member and therefore the default value.
        /// </summary>
        private enum ConnectionState  //water down version of DbType - only used for configuration
        {
            Configure,
            Change,
            NA
        }

        /// <summary>
        /// Local is the first member, so an unassigned DbType field reads as Local.
        /// </summary>
        private enum DbType
        {
            Local,
            Online
        }

        /// <summary>
        /// Member names are lower case with underscores and so differ from the table names used by
        /// the SQL methods. They run from sale types through purchase types to six custom entries.
        /// </summary>
        private enum DropDownCheckBoxClicked
        {
            cash_sale,
            cash_sale_return,
            credit_sale,
            credit_note,
            debtor_payment,
            debtor_journal,
            sales_order,
            ibt,
            ibt_return,
            payout,
            quotation,
            proforma_invoice,
            cash_purchase,
            cash_purchase_return,
            credit_purchase,
            debit_note,
            creditor_payment,
            creditor_journal,
            purchase_order,
            /// <summary>
            /// The six custom members follow purchase_order, so their underlying values come after
            /// all the named document types.
            /// </summary>
            custom1,
            custom2,
            custom3,
            custom4,
            custom5,
            custom6
        }

        /// <summary>
        /// Kinds of entry a menu can contain. Button is the first member and the default value.
        /// </summary>
        private enum MenuItemType
        {
            Button,
            Label,
            Divider,
            TextBox,
            CheckBox
        }

        /// <summary>
        /// Vertical placement of a menu relative to the control that opened it. The member names
        /// are used exactly as declared.
        /// </summary>
        private enum MenuLocation
        {
            OverCaller,
            BellowCaller
        }

        /// <summary>
        /// Horizontal side used when offsetting a menu.
        /// </summary>
        private enum MenuOffset
        {
            Left,
            Right
        }

        /// <summary>
        /// Auto is the first member and the default value.
        /// </summary>
        private enum MenuWidth
        {
            Auto,
            CallerWidth
        }

        /// <summary>
        /// Same three colour names as NotificationColor, declared as a separate type, so values of
        /// one cannot be assigned to the other without a cast.
        /// </summary>
        private enum MessageColor
        {
            Green,
            Blue,
            Red
        }

        /// <summary>
        /// NA is the last member, so a default MessageReturn value is OK rather than NA.
        /// </summary>
        private enum MessageReturn
        {
            OK,
            Cancel,
            NA
        }

        /// <summary>
        /// States of the navigation bar. The configuration steps come first, then the startup,
        /// login and main screens, with NA last.
        /// </summary>
        private enum NavBarStates
        {
            /// <summary>
            /// Conf_Welcome is the first member, so an unassigned NavBarStates value reads as
            /// Conf_Welcome, not NA.
            /// </summary>
            Conf_Welcome,
            Conf_ServerType,
            Conf_CompanyInfo,
            Conf_Styles,
            Conf_SalesOptions,
            Conf_PurchaseOptions,
            Conf_ItemsOptions,
            Conf_GeneralOptions,
            Conf_Users,
            Conf_Final,
            /// <summary>
            /// This configuration step comes after Conf_Final in declaration order, so its
            /// underlying value does not follow the on-screen step order.
            /// </summary>
            Conf_ClientsOptions,
            StartUp,
            Login,
            UserLogin,
            Companies,
            Information,
            MainMenu,
            ChangeCompany,
            Backup,
            Dashboard,
            ConfConnections,
            ConnectionDetails,
            ChangeConnection,
            Conf_Menu,
            License,
            /// <summary>
            /// Assigning NA explicitly is the only way to reach this member; the default value is
            /// Conf_Welcome.
            /// </summary>
            NA
        }

        /// <summary>
        /// Same members as MessageColor, kept as a distinct type.
        /// </summary>
        private enum NotificationColor
        {
            Green,
            Blue,
            Red
        }

        private enum OperationMode  //used for letting lower class know if it must add or edit (pnlAddAccount)
        {
            Add,
            Edit,
            /// <summary>
            /// As in MessageReturn, NA is last, so the default OperationMode value is Add.
            /// </summary>
            NA
        }

        #endregion ENUMS

    }
}
