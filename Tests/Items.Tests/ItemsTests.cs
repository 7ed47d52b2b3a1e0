extern alias Items;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;
using frmMain = Items::Program.frmMain;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The tests share one static message list and change environment variables and config rows, so
    /// they rely on the test run being serial.
    /// </summary>
    public class ItemsTests
    {
        /// <summary>What the form's messages said ("heading: sub-heading"); Start answers them with answers in turn, then OK.</summary>
        static List<string> seen;

        /// <summary>
        /// stockTakeMethod is written into items_config before the form opens. The answers are
        /// handed to Ui.Answer for the messages this form shows.
        /// </summary>
        static frmMain Start(string stockTakeMethod = "WallToWall", params string[] answers)
        {
            TestDb.EnsureSetup();
            // The report stand-in records previews instead of opening windows, in a folder of this run.
            string logs = Path.Combine(Path.GetTempPath(), "items-tests");
            // The folder is deleted first, so preview.log holds only the previews of the current
            // test.
            if (Directory.Exists(logs)) Directory.Delete(logs, true);
            Environment.SetEnvironmentVariable("POS_STUBS_DIR", logs);
            Environment.SetEnvironmentVariable("POS_STUBS_NO_WINDOWS", "1");
            // The tests' own items and alternative codes (IT-...) from an earlier run are removed first.
            Ui.Exec("DELETE FROM products WHERE ProductCode LIKE 'IT-%'; DELETE FROM item_maintenance WHERE ProductCode LIKE 'IT-%'; DELETE FROM alt_supplier_codes WHERE AltCode LIKE 'IT-%'; " +
                "UPDATE items_config SET DefaultItemType = 'Choose', UseThisLabel = 'A4_4X11_Labels_With_Barcode', ShowRetailPrice = 'Nothing', StockTakeMethod = '" + stockTakeMethod + "', StockTake_AfterSavingSheet = 'Do nothing'");
            // The form is created without a Start of its own. Ui.Answer is attached before Show,
            // so messages raised while the form opens are answered and recorded as well.
            frmMain f = new frmMain();
            seen = Ui.Answer(f, answers);
            f.Show();
            Ui.Pump();
            // The templates ship beside Items.exe in Programs/ of the install folder that the form found.
            string install = Ui.Get<string>(f, "pposInstallationPath");
            foreach (string sub in new[] { "Reports", "Labels" })
            {
                Directory.CreateDirectory(Path.Combine(install, "Programs", sub));
                foreach (string frx in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sub), "*.frx"))
                    File.Copy(frx, Path.Combine(install, "Programs", sub, Path.GetFileName(frx)), true);
            }
            return f;
        }

        /// <summary>
        /// Reads the form's private companyID. Every product insert and query in these tests is
        /// limited to it.
        /// </summary>
        static int Company(frmMain f) => Ui.Get<int>(f, "companyID");

        /// <summary>
        /// Inserts an item straight into products, without the form, so the form sees it only after
        /// a search. The id is one more than the company's highest ProductID, or 1 when it has
        /// none. The prices come from the cost: a cost of 100 gives a selling price of 125 and,
        /// with VAT at 15, a price incl of 143.75 (100 × 1.25 × 1.15).
        /// </summary>
        static int AddProduct(frmMain f, string code, string description, decimal qty, decimal cost, string location = "")
        {
            int id = Convert.ToInt32(Ui.Scalar("SELECT IFNULL(MAX(ProductID) + 1, 1) FROM products WHERE CompanyID = " + Company(f)));
            Ui.Exec(string.Format("INSERT INTO products SET CompanyID = {0}, ProductID = {1}, ProductCode = '{2}', Description = '{3}', QtyAvailable = {4}, CostPrice = {5}, SellingPrice = {5} * 1.25, VatRate = 15, SellingPriceIncl = {5} * 1.4375, IsProduct = 1, Location = '{6}', `Status` = 'Active'",
                Company(f), id, code, description, qty, cost, location));
            return id;
        }

        /// <summary>
        /// Shorthand for reading a private control or field of the form by name.
        /// </summary>
        static T C<T>(frmMain f, string name) => Ui.Get<T>(f, name);

        /// <summary>Item details in Add mode, with the new item's code and description typed in.</summary>
        static void NewItem(frmMain f, string code, string description)
        {
            // The mode radio is set as a click on it would set it, and then its handler is called.
            C<RadioButton>(f, "btnAdd").Checked = true;
            Ui.Click(f, "BtnAdd_Click");
            C<TextBox>(f, "txtItemCode").Text = code;
            C<TextBox>(f, "txtDescription").Text = description;
        }

        /// <summary>Closes the form; its item grid is emptied first, as its selection handler does not expect to run while the form is disposed.</summary>
        static void End(frmMain f)
        {
            C<DataGridView>(f, "grdItemSearch").Rows.Clear();
            f.Dispose();
        }

        /// <summary>Clicks the button with this tag on the start menu (or the stock-take menu, or the drop-down menu).</summary>
        static void Tile(frmMain f, string tag, string panel = "flpMain")
        {
            // Tiles are matched by Tag, not by caption. The short pump lets the screen switch
            // finish.
            foreach (Control c in C<FlowLayoutPanel>(f, panel).Controls)
                if (c is Button && (string)c.Tag == tag) { ((Button)c).PerformClick(); Ui.Pump(50); return; }
            throw new InvalidOperationException("no tile " + tag);
        }

        /// <summary>Types text into the grid's cell and ends the edit, as Return does on the grid's last line.</summary>
        static void Type(frmMain f, string grid, string column, int row, string text)
        {
            DataGridView g = C<DataGridView>(f, grid);
            // The column's position comes from the form's own column object, so a reordered grid
            // still types into the right cell.
            g.CurrentCell = g[C<DataGridViewColumn>(f, column).Index, row];
            // BeginEdit creates the editing control that takes the text, and EndEdit commits the
            // text, which starts the grid's own end-of-edit handling.
            g.BeginEdit(false);
            g.EditingControl.Text = text;
            g.EndEdit();
            Ui.Pump(100);
        }

        /// <summary>Searches the item grid as the user does: a search mode from the search button's drop-down, the text, Return.</summary>
        static void Search(frmMain f, string mode, string text)
        {
            Ui.Click(f, "BtnItemSearch_Click");
            // The search mode is chosen by the tag of its button on the drop-down, and Return in
            // the text box then runs the search.
            Tile(f, mode, "flpDropDownMenu");
            C<TextBox>(f, "txtItemsSearch").Text = text;
            Key(C<TextBox>(f, "txtItemsSearch"), Keys.Return);
        }

        /// <summary>Presses a key on the control as the keyboard does: the control takes the focus, the form's command keys, then its key preview and the control's own.</summary>
        static void Key(Control c, Keys key)
        {
            c.Focus();
            // 0x100 is the Windows WM_KEYDOWN message. PreProcessMessage returns true when command
            // keys or key preview consumed the key, and only when it returns false does the
            // control's WndProc get the message.
            Message m = Message.Create(c.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
            if (!c.PreProcessMessage(ref m)) Ui.Call(c, "WndProc", m);
            Ui.Pump(100);
        }

        [Fact]
        public void StartConnectsAndShowsTheTileMenu()
        {
            frmMain f = Start();
            Assert.True(Ui.Get<bool>(f, "isConnected"));
            Assert.Contains("Items", f.Text);
            // The item details tile opens, the tools drop-down shows, and Prev goes back to the
            // tile menu.
            Tile(f, "goto_item_details");
            C<Button>(f, "btnTools").PerformClick();
            Assert.True(C<Form>(f, "frmDropDownMenu").Visible);
            C<Button>(f, "btnPrev").PerformClick();
            Tile(f, "goto_stock_taking");
            // CurrTransType is compared by name, which works whatever its type is.
            Assert.Equal("StockTake", Ui.Get<object>(f, "CurrTransType").ToString());
            End(f);
            // The screen it opens on comes from items_config.
            Ui.Exec("UPDATE items_config SET DefaultItemType = 'ItemDetails'");
            // This form is made without Start, so the cleanup and environment from the first Start
            // still apply.
            f = new frmMain();
            f.Show();
            Ui.Pump();
            Assert.Equal("ItemDetails", Ui.Get<object>(f, "CurrTransType").ToString());
            End(f);
        }
    
        [Fact]
        public void ItemDetailsAddEditAndRemove()
        {
            frmMain f = Start("WallToWall", "BtnMessageOK", "BtnMessageCancel");
            Tile(f, "goto_item_details");
            NewItem(f, "IT-ADD1", "Test added item");
            C<TextBox>(f, "txtCostPrice").Text = "10.00";
            C<TextBox>(f, "txtQty").Text = "3";
            // Another station is saving an item at the same moment.
            int stationID = TestDb.HoldNextProductID(Company(f), "IT-STATION");
            Ui.Click(f, "BtnNext_Click");
            string where = " FROM products WHERE ProductCode = 'IT-ADD1' AND `Status` = 'Active' AND CompanyID = " + Company(f);
            Assert.Equal(10m, Convert.ToDecimal(Ui.Scalar("SELECT CostPrice" + where)));
            int id = Convert.ToInt32(Ui.Scalar("SELECT ProductID" + where));
            Assert.NotEqual(stationID, id);

            // Older log rows for this id are removed, so the count checked after the edit covers
            // this edit only.
            Ui.Exec("DELETE FROM event_log WHERE ProductID = " + id + " AND CompanyID = " + Company(f));
            Search(f, "itemcode_equals", "IT-ADD1");
            Assert.Equal("Items found: 1", C<Label>(f, "lblItemsFound").Text);
            C<RadioButton>(f, "btnEdit").Checked = true;
            Ui.Click(f, "BtnEdit_Click");
            C<TextBox>(f, "txtItemCode").Text = "IT-ADD2";
            C<TextBox>(f, "txtQty").Text = "0";
            Ui.Click(f, "BtnNext_Click");
            Assert.Equal("IT-ADD2", Ui.Scalar("SELECT ProductCode FROM products WHERE ProductID = " + id + " AND CompanyID = " + Company(f)));
            // Exactly two event_log rows must be written for this edit, which changed both the
            // code and the qty.
            Assert.Equal(2L, Convert.ToInt64(Ui.Scalar("SELECT COUNT(*) FROM event_log WHERE ProductID = " + id + " AND CompanyID = " + Company(f))));

            // The item picked, then another Ctrl+clicked on and off: the other stays the current row.
            int other = AddProduct(f, "IT-ADD3", "Test other item", 0, 1);
            Search(f, "itemcode_start", "IT-ADD");
            DataGridView items = C<DataGridView>(f, "grdItemSearch");
            items.CurrentCell = items[C<DataGridViewColumn>(f, "cItemCode").Index, 1];
            items.Rows[1].Selected = false;
            items.Rows[0].Selected = true;
            C<TextBox>(f, "txtDescription").Text = "Test edited item";   // an edit goes to the picked item too
            Ui.Click(f, "BtnNext_Click");
            // The new description must go to the picked item (the edited IT-ADD2) and not to
            // IT-ADD3, the current row.
            Assert.Equal("Test edited item|Test other item", Ui.Scalar("SELECT GROUP_CONCAT(Description ORDER BY ProductID SEPARATOR '|') FROM products WHERE ProductID IN (" + id + ", " + other + ") AND CompanyID = " + Company(f)));
            // Removal asks first: Cancel keeps the item, OK removes it, and the form and its menus take input again.
            C<RadioButton>(f, "btnRemove").Checked = true;
            Ui.Click(f, "BtnRemove_Click");
            // Each Next asks for confirmation. After each answer the status must be as listed:
            // Active after the first, InActive after the second.
            foreach (string status in new[] { "Active", "InActive" })
            {
                C<Button>(f, "btnNext").PerformClick();
                Assert.Equal(status, Ui.Scalar("SELECT `Status` FROM products WHERE ProductID = " + id + " AND CompanyID = " + Company(f)));
            }
            // With the picked row Ctrl+clicked off, nothing is picked to remove.
            items.Rows[0].Selected = true;
            // Selecting and then clearing row 0 leaves no row selected.
            items.Rows[0].Selected = false;
            C<Button>(f, "btnNext").PerformClick();
            // This last attempt only reports that no item is selected, so two confirmations in
            // total were asked.
            Assert.StartsWith("No item selected.", seen.Last());
            // The current row's item is still Active, so nothing was removed through the current
            // row.
            Assert.Equal("Active", Ui.Scalar("SELECT `Status` FROM products WHERE ProductID = " + other + " AND CompanyID = " + Company(f)));
            Assert.Equal(2, seen.Count(m => m.StartsWith("Confirm Removal")));
            Assert.True(Ui.Enabled(f));
            C<Button>(f, "btnTools").PerformClick();
            Assert.True(C<Form>(f, "frmDropDownMenu").Visible && Ui.Enabled(C<Form>(f, "frmDropDownMenu")));
            End(f);
        }
    
        [Fact]
        public void SearchByPurchaseInvoiceAndMainSupplier()
        {
            frmMain f = Start();
            int id = AddProduct(f, "IT-SR1", "Test searched", 2, 5);
            // Links the item to supplier 9101 as its main supplier, and to credit purchase 9101
            // with invoice IT-INV1 through RelatedID.
            Ui.Exec(string.Format("DELETE FROM suppliers WHERE Name = 'IT-Supplier'; INSERT INTO suppliers SET CompanyID = {0}, SupplierID = 9101, Name = 'IT-Supplier', `Status` = 'Active'; " +
                "UPDATE products SET MainSupplierID = '9101' WHERE ProductID = {1} AND CompanyID = {0}; " +
                "DELETE FROM credit_purchases WHERE InvoiceNo = 'IT-INV1'; INSERT INTO credit_purchases SET CompanyID = {0}, TransID = 9101, InvoiceNo = 'IT-INV1'; " +
                "DELETE FROM credit_purchases_items WHERE RelatedID = 9101; INSERT INTO credit_purchases_items SET CompanyID = {0}, RelatedID = 9101, ProductID = {1}, Qty = 4", Company(f), id));
            Tile(f, "goto_item_details");
            C<TextBox>(f, "txtItemsSearch").Text = "IT-SR";
            // The search for the text IT-Supp under the main_supplier mode finds the item through
            // its supplier's name.
            Search(f, "main_supplier", "IT-Supp");
            Assert.Equal("Items found: 1", C<Label>(f, "lblItemsFound").Text);
            Assert.Equal("IT-SR1", C<TextBox>(f, "txtItemCode").Text);
            Search(f, "invoice_number", "IT-INV1");
            Assert.Equal("Items found: 1", C<Label>(f, "lblItemsFound").Text);
            Assert.Equal("IT-SR1", C<TextBox>(f, "txtItemCode").Text);
            // An item added next has no main supplier of its own.
            NewItem(f, "IT-SR2", "Test added after");
            Ui.Click(f, "BtnNext_Click");
            // A MainSupplierID of 0 shows that the new item does not take supplier 9101 from the
            // item shown before it.
            Assert.Equal(0L, Convert.ToInt64(Ui.Scalar("SELECT MainSupplierID FROM products WHERE ProductCode = 'IT-SR2' AND CompanyID = " + Company(f))));
            End(f);
        }

        [Fact]
        public void QtyMaintenanceWritesTheReasonAndTheNewQty()
        {
            frmMain f = Start();
            // Both items have 7 available.
            int id = AddProduct(f, "IT-MT1", "Test maintained", 7, 3);
            int other = AddProduct(f, "IT-MT2", "Test other maintained", 7, 3);
            Tile(f, "goto_maintenance");
            Search(f, "itemcode_start", "IT-MT");
            // The item picked, then the other Ctrl+clicked on and off: the other stays the current row.
            DataGridView items = C<DataGridView>(f, "grdItemSearch");
            items.CurrentCell = items[C<DataGridViewColumn>(f, "cItemCode").Index, 1];
            items.Rows[1].Selected = false;
            items.Rows[0].Selected = true;
            // 5 found against 7 available.
            C<TextBox>(f, "txtMaintenanceQtyFound").Text = "5";
            C<Button>(f, "btnMaintenanceReason").Text = "Damaged";
            Ui.Click(f, "BtnNext_Click");
            string where = " WHERE ProductID = " + id + " AND CompanyID = " + Company(f);
            Assert.Equal(5m, Convert.ToDecimal(Ui.Scalar("SELECT QtyAvailable FROM products" + where)));
            // The maintenance row keeps the old qty of 7 next to the 5 found, with the reason
            // chosen.
            Assert.Equal("Damaged", Ui.Scalar("SELECT Reason FROM item_maintenance" + where + " AND QtyAvailable = 7 AND QtyFound = 5"));
            // The current row's item is unchanged, so maintenance goes to the picked item only.
            Assert.Equal(7m, Qty(f, other));
            End(f);
        }

        [Fact]
        public void BulkChangeOnSelectedItemsWithAFilter()
        {
            frmMain f = Start();
            int a = AddProduct(f, "IT-BK1", "Test bulk one", 1, 100, "IT-LOC1");
            int b = AddProduct(f, "IT-BK2", "Test bulk two", 1, 100, "IT-LOC2");
            Tile(f, "goto_bulk_changes");
            Search(f, "itemcode_start", "IT-BK");
            DataGridView grid = C<DataGridView>(f, "grdItemSearch");
            C<RadioButton>(f, "optBulkSelItems").Checked = true;
            // MultiSelect is switched on so both rows can be selected at once.
            grid.MultiSelect = true;
            foreach (DataGridViewRow r in grid.Rows) r.Selected = true;
            C<Button>(f, "btnBulkChange").Text = "Mark Up%";
            C<TextBox>(f, "txtBulkTo").Text = "30";
            C<Button>(f, "btnBulkWhere").Text = "Location";
            // The Location filter narrows the two selected items to IT-LOC1 only.
            C<Button>(f, "btnBulkEquals").Text = "IT-LOC1";
            Ui.Click(f, "BtnNext_Click");
            // A 30 % markup on a cost of 100 gives 130, and with VAT at 15 the price incl is
            // 149.5.
            Assert.Equal(130m, Convert.ToDecimal(Ui.Scalar("SELECT SellingPrice FROM products WHERE ProductID = " + a + " AND CompanyID = " + Company(f))));
            Assert.Equal(149.5m, Convert.ToDecimal(Ui.Scalar("SELECT SellingPriceIncl FROM products WHERE ProductID = " + a + " AND CompanyID = " + Company(f))));
            // The item filtered out keeps the 125 it was given by AddProduct.
            Assert.Equal(125m, Convert.ToDecimal(Ui.Scalar("SELECT SellingPrice FROM products WHERE ProductID = " + b + " AND CompanyID = " + Company(f))));
            // A GP of 100 gives no selling price, so the prices stay.
            C<Button>(f, "btnBulkChange").Text = "GP%";
            C<TextBox>(f, "txtBulkTo").Text = "100";
            // The GP of 100 runs on the same filter and selection.
            Ui.Click(f, "BtnNext_Click");
            Assert.Equal(130m, Convert.ToDecimal(Ui.Scalar("SELECT SellingPrice FROM products WHERE ProductID = " + a + " AND CompanyID = " + Company(f))));
            End(f);
        }

        [Fact]
        public void BulkTaxRateOnAllItemsRepricesOnlyTheFilteredItems()
        {
            frmMain f = Start();
            int a = AddProduct(f, "IT-TX1", "Test taxed here", 1, 100, "IT-LOC3");
            int b = AddProduct(f, "IT-TX2", "Test taxed elsewhere", 1, 100, "IT-LOC4");
            Tile(f, "goto_bulk_changes");
            // All items are chosen, and the Location filter alone decides which of them change.
            C<RadioButton>(f, "optBulkAllItems").Checked = true;
            C<Button>(f, "btnBulkChange").Text = "Tax Rate (Update Selling Price Incl)";
            C<TextBox>(f, "txtBulkTo").Text = "20";
            C<Button>(f, "btnBulkWhere").Text = "Location";
            C<Button>(f, "btnBulkEquals").Text = "IT-LOC3";
            Ui.Click(f, "BtnNext_Click");
            // A tax rate of 20 on the selling price of 125 gives 150 incl.
            Assert.Equal(150m, Convert.ToDecimal(Ui.Scalar("SELECT SellingPriceIncl FROM products WHERE ProductID = " + a + " AND CompanyID = " + Company(f))));
            // The other location keeps its incl price of 143.75 (125 at 15 %).
            Assert.Equal(143.75m, Convert.ToDecimal(Ui.Scalar("SELECT SellingPriceIncl FROM products WHERE ProductID = " + b + " AND CompanyID = " + Company(f))));
            End(f);
        }

        [Fact]
        public void LabelGeneratorFillsTheBatchAndPreviewsIt()
        {
            frmMain f = Start();
            AddProduct(f, "IT-LB1", "Test label", 2, 8);
            AddProduct(f, "IT-LB2", "Test label other", 2, 8);
            Tile(f, "goto_labels");
            Search(f, "itemcode_start", "IT-LB");
            // The item picked, then the other Ctrl+clicked on and off: the other stays the current row.
            DataGridView items = C<DataGridView>(f, "grdItemSearch");
            items.CurrentCell = items[C<DataGridViewColumn>(f, "cItemCode").Index, 1];
            items.Rows[1].Selected = false;
            items.Rows[0].Selected = true;
            Ui.Click(f, "BtnAddOne_Click");
            // One label position is skipped at the start of the sheet.
            C<TextBox>(f, "txtSkipLabels").Text = "1";
            Ui.Click(f, "BtnNext_Click");
            // The batch must hold three rows, and the preview log must name the picked item
            // IT-LB1.
            Assert.Equal(3L, Convert.ToInt64(Ui.Scalar("SELECT COUNT(*) FROM label_generator_batch WHERE CompanyID = " + Company(f))));
            string log = Ui.Log("preview.log");
            Assert.Contains("[Batch] 3 row(s)", log);
            Assert.Contains("IT-LB1", log);
            End(f);
        }

        [Fact]
        public void ItemSummaryReportOnF3()
        {
            frmMain f = Start();
            AddProduct(f, "IT-RS1", "Test summary", 2, 8);
            AddProduct(f, "IT-RS2", "Test summary other", 2, 8);
            Tile(f, "goto_item_details");
            Search(f, "itemcode_start", "IT-RS");
            // The item picked, then the other Ctrl+clicked on and off: the other stays the current row.
            DataGridView items = C<DataGridView>(f, "grdItemSearch");
            items.CurrentCell = items[C<DataGridViewColumn>(f, "cItemCode").Index, 1];
            items.Rows[1].Selected = false;
            items.Rows[0].Selected = true;
            // F3 goes through Key, so the form's command-key and key-preview handling sees it as
            // it would a real keypress.
            Key(C<DataGridView>(f, "grdItemSearch"), Keys.F3);
            string log = Ui.Log("preview.log");
            // The report covers only the picked item: one row, IT-RS1.
            Assert.Contains("[products] 1 row(s)", log);
            Assert.Contains("IT-RS1 | Test summary", log);
            End(f);
        }
    
        /// <summary>
        /// Reads an item's available qty back from the database.
        /// </summary>
        static decimal Qty(frmMain f, int id) => Convert.ToDecimal(Ui.Scalar("SELECT QtyAvailable FROM products WHERE ProductID = " + id + " AND CompanyID = " + Company(f)));

        [Fact]
        public void QtyConverterMovesStockToTheUnits()
        {
            frmMain f = Start();
            int box = AddProduct(f, "IT-CV1", "Test box", 10, 120);
            int unit = AddProduct(f, "IT-CV2", "Test unit", 1, 10);
            // One box converts into 12 units.
            Ui.Exec(string.Format("DELETE FROM convert_items WHERE CompanyID = {0} AND MainItemID = {1}; INSERT INTO convert_items SET CompanyID = {0}, MainItemID = {1}, ConvertItemID = {2}, QtyToConvert = 12", Company(f), box, unit));
            Tile(f, "goto_qty_converter");
            Search(f, "itemcode_start", "IT-CV");
            // The box picked, then the unit Ctrl+clicked on and off: the unit stays the current row, and the box's line edited is the box's.
            DataGridView items = C<DataGridView>(f, "grdItemSearch");
            items.CurrentCell = items[C<DataGridViewColumn>(f, "cItemCode").Index, 1];
            items.Rows[1].Selected = false;
            items.Rows[0].Selected = true;
            Type(f, "grdQtyConverter", "cConvertQty", 0, "12");
            // No conversion row is stored under the unit's id, so the edited line belongs to the
            // box, the picked row.
            Assert.Equal(0L, Convert.ToInt64(Ui.Scalar("SELECT COUNT(*) FROM convert_items WHERE MainItemID = " + unit + " AND CompanyID = " + Company(f))));
            C<TextBox>(f, "txtQtyToConvert").Text = "2";
            // Converting 2 boxes takes the box qty from 10 to 8 and the units from 1 to 25 (1 + 2
            // × 12).
            Ui.Click(f, "BtnNext_Click");
            Assert.Equal(8m, Qty(f, box));
            Assert.Equal(25m, Qty(f, unit));
            Assert.Equal("Item Qty Converted", Ui.Scalar("SELECT Reason FROM item_maintenance WHERE ProductID = " + box + " AND CompanyID = " + Company(f)));
            End(f);
        }

        [Fact]
        public void ManufacturingUsesTheBillOfMaterials()
        {
            frmMain f = Start();
            int made = AddProduct(f, "IT-MF1", "Test made", 1, 50);
            int part = AddProduct(f, "IT-MF2", "Test part", 12, 5);
            // The bill of materials uses 2.5 parts for each item made.
            Ui.Exec(string.Format("DELETE FROM manufacture WHERE CompanyID = {0} AND ManufactureItemID = {1}; DELETE FROM manufacture_items WHERE CompanyID = {0} AND ManufactureItemID = {1}; " +
                "INSERT INTO manufacture SET CompanyID = {0}, ManufactureItemID = {1}, LastManufactureDate = NOW(); INSERT INTO manufacture_items SET CompanyID = {0}, ManufactureItemID = {1}, LinkedItemID = {2}, LinkedItemQty = 2.5", Company(f), made, part));
            Tile(f, "goto_manufacturing");
            DataGridView bom = C<DataGridView>(f, "grdBOM");
            // Only the BOM row whose main item id is the made item is left selected.
            foreach (DataGridViewRow r in bom.Rows) r.Selected = r.Cells[C<DataGridViewColumn>(f, "cBOM_MainItemID").Index].Value.ToString() == made.ToString();
            C<TextBox>(f, "txtManufactureQty").Text = "4";
            // Making 4 raises the made item from 1 to 5 and uses 4 × 2.5 = 10 parts, which leaves
            // 2 of 12.
            Ui.Click(f, "BtnNext_Click");
            Assert.Equal(5m, Qty(f, made));
            Assert.Equal(2m, Qty(f, part));
            Assert.Equal(4m, Convert.ToDecimal(Ui.Scalar("SELECT LastManufactureQty FROM manufacture WHERE ManufactureItemID = " + made + " AND CompanyID = " + Company(f))));
            End(f);
        }

        /// <summary>Types text into the box and moves on to the next control, as the user does.</summary>
        static void TypeAndLeave(TextBox box, string text, Control next)
        {
            box.Focus();
            box.Text = text;
            next.Focus();
            Ui.Pump(50);
        }

        [Fact]
        public void ManufacturingAThousandShownWithADigitSpace()
        {
            frmMain f = Start();
            int made = AddProduct(f, "IT-MF3", "Test made by the thousand", 0, 50);
            int part = AddProduct(f, "IT-MF4", "Test part by the thousand", 2500, 5);
            Ui.Exec(string.Format("DELETE FROM manufacture WHERE CompanyID = {0} AND ManufactureItemID = {1}; DELETE FROM manufacture_items WHERE CompanyID = {0} AND ManufactureItemID = {1}; " +
                "INSERT INTO manufacture SET CompanyID = {0}, ManufactureItemID = {1}, LastManufactureDate = NOW(); INSERT INTO manufacture_items SET CompanyID = {0}, ManufactureItemID = {1}, LinkedItemID = {2}, LinkedItemQty = 2", Company(f), made, part));
            Tile(f, "goto_manufacturing");
            DataGridView bom = C<DataGridView>(f, "grdBOM");
            foreach (DataGridViewRow r in bom.Rows) r.Selected = r.Cells[C<DataGridViewColumn>(f, "cBOM_MainItemID").Index].Value.ToString() == made.ToString();
            // Leaving the box reformats 1000 with a space between the thousands, as the next
            // assert shows.
            TypeAndLeave(C<TextBox>(f, "txtManufactureQty"), "1000", bom);
            Assert.Equal("1 000", C<TextBox>(f, "txtManufactureQty").Text);
            // The formatted "1 000" must still be read back as 1000: the made item goes from 0 to
            // 1000, and the parts from 2500 to 500 (2500 − 1000 × 2).
            Ui.Click(f, "BtnNext_Click");
            Assert.Equal(1000m, Qty(f, made));
            Assert.Equal(500m, Qty(f, part));
            End(f);
        }

        /// <summary>Types an unknown code and then a known one on the grid's new line, as the user does after the message.</summary>
        static void TypeWrongThenRightCode(frmMain f, string grid, string column, string code)
        {
            // NewRowIndex is read again for each code, so both codes go onto the grid's new line.
            foreach (string typed in new[] { "IT-NONE", code })
                Type(f, grid, column, C<DataGridView>(f, grid).NewRowIndex, typed);
            // Only the unknown code raises a message, which is answered before the right code is
            // typed.
            Assert.StartsWith("Cannot find this item: IT-NONE", Assert.Single(seen));
        }

        [Fact]
        public void ManufactureHeaderIsSavedAfterAnUnknownCodeTypedFirst()
        {
            frmMain f = Start();
            AddProduct(f, "IT-UC1", "Test component", 10, 2);
            // Manufacture headers whose item no longer exists are removed first.
            Ui.Exec("DELETE FROM manufacture WHERE ManufactureItemID NOT IN (SELECT ProductID FROM products)");
            Tile(f, "goto_item_details");
            NewItem(f, "IT-UC2", "Test made after a wrong code");
            TypeWrongThenRightCode(f, "grdManufactureItem", "cManufactureItem_Code", "IT-UC1");
            Ui.Click(f, "BtnNext_Click");
            // Exactly one header must be saved for the new item, joined to products by its id.
            Assert.Equal(1L, Convert.ToInt64(Ui.Scalar("SELECT COUNT(*) FROM manufacture m, products p WHERE m.ManufactureItemID = p.ProductID AND p.ProductCode = 'IT-UC2' AND m.CompanyID = " + Company(f))));
            End(f);
        }

        [Fact]
        public void QtyConverterConvertsAfterAnUnknownCodeTypedFirst()
        {
            frmMain f = Start();
            int unit = AddProduct(f, "IT-UC3", "Test loose unit", 0, 1);
            int box = AddProduct(f, "IT-UC4", "Test box of units", 5, 12);
            // The box starts without conversion lines, so the only line is the one typed here.
            Ui.Exec("DELETE FROM convert_items WHERE MainItemID = " + box + " AND CompanyID = " + Company(f));
            Tile(f, "goto_qty_converter");
            Search(f, "itemcode_equals", "IT-UC4");
            TypeWrongThenRightCode(f, "grdQtyConverter", "cConvertItemCode", "IT-UC3");
            Type(f, "grdQtyConverter", "cConvertQty", 0, "12");
            C<TextBox>(f, "txtQtyToConvert").Text = "1";
            // Converting 1 box of 12 takes the loose units from 0 to 12.
            Ui.Click(f, "BtnNext_Click");
            Assert.Equal(12m, Qty(f, unit));
            End(f);
        }

        [Fact]
        public void StockTakeCountByProductSearch()
        {
            frmMain f = Start();
            AddProduct(f, "IT-ST1", "Test counted quince", 5, 2, "IT-SHELF");
            AddProduct(f, "IT-ST2", "Test counted pear", 5, 2, "IT-SHELF");
            Tile(f, "goto_stock_taking");
            Tile(f, "take_stock", "flpStockTakeMenu");
            // The sheet is taken for items whose location is IT-SHELF.
            C<TextBox>(f, "txtStockTakeMethodValue").Text = "IT-SHELF";
            Ui.Click(f, "BtnNext_Click");
            // A code typed on the sheet is looked up; one that matches no item exactly opens the
            // product search, where typing narrows the list and Next adds the item as a new line.
            Type(f, "grdStockTake", "cStockTake_ItemCode", 0, "IT-ST2");
            Type(f, "grdStockTake", "cStockTake_QtyCounted", 0, "4");
            // IT-ST matches both items only in part, so the product search opens with both of them
            // listed.
            Type(f, "grdStockTake", "cStockTake_ItemCode", 1, "IT-ST");
            DataGridView found = C<DataGridView>(f, "grdProductSearch");
            Assert.Equal(2, found.Rows.Count);
            C<TextBox>(f, "txtItemSearch").Text = "quince";
            Ui.Pump();
            Assert.Equal(1, found.Rows.Count);
            C<Button>(f, "btnNext").PerformClick();
            Type(f, "grdStockTake", "cStockTake_QtyCounted", 1, "3");
            // The sheet is saved. Ordered by code, the counts read 3.00 for IT-ST1 and 4.00 for
            // IT-ST2.
            C<Button>(f, "btnNext").PerformClick();
            Assert.Equal("3.00 4.00", Ui.Scalar("SELECT GROUP_CONCAT(QtyCounted ORDER BY ProductCode SEPARATOR ' ') FROM products WHERE ProductCode LIKE 'IT-ST%' AND CompanyID = " + Company(f)));
            End(f);
        }

        [Fact]
        public void StockTakeBackupTransferAndRestoreByLocation()
        {
            frmMain f = Start("Location");
            int a = AddProduct(f, "IT-SF1", "Test finalized", 5, 2, "IT-SHELF2");
            int other = AddProduct(f, "IT-SF2", "Test elsewhere", 7, 2, "IT-SHELF3");
            // Both items are counted at 3, but only IT-SHELF2 is named in the steps below.
            Ui.Exec("UPDATE products SET QtyCounted = 3 WHERE ProductID IN (" + a + ", " + other + ") AND CompanyID = " + Company(f));
            Tile(f, "goto_stock_taking");
            // The backup runs first, so restore_qty has the earlier qty of 5 to put back.
            Tile(f, "backup_qty", "flpStockTakeMenu");
            foreach (string step in new[] { "transfer_qty", "restore_qty" })
            {
                Tile(f, step, "flpStockTakeMenu");
                C<TextBox>(f, "txtStockTakeMethodValue").Text = "IT-SHELF2";
                Ui.Click(f, "BtnNext_Click");
                // The transfer sets IT-SF1 to its count of 3, and the restore puts back 5. The
                // item on IT-SHELF3 keeps 7 through both steps.
                Assert.Equal(step == "transfer_qty" ? 3m : 5m, Qty(f, a));
                Assert.Equal(7m, Qty(f, other));
                C<Button>(f, "btnPrev").PerformClick();
            }
            // The transfer logged the old and the counted qty of the one product it changed.
            Assert.Equal("IT-SF1 5.00 3.00 Stock Take", Ui.Scalar("SELECT GROUP_CONCAT(ProductCode, ' ', QtyAvailable, ' ', QtyFound, ' ', Reason) FROM item_maintenance WHERE ProductCode LIKE 'IT-SF%'"));
            End(f);
        }

        [Fact]
        public void StockTakeReportsComeFromTheDatabase()
        {
            frmMain f = Start();
            AddProduct(f, "IT-SR1", "Test on sheet", 5, 2, "IT-SHELF4");
            Ui.Exec("UPDATE products SET QtyCounted = 2 WHERE ProductCode = 'IT-SR1' AND CompanyID = " + Company(f));
            Tile(f, "goto_stock_taking");
            // Each tile previews its report into the log.
            foreach (string report in new[] { "print_labels", "print_summary", "print_sheets", "variance_report" })
                Tile(f, report, "flpStockTakeMenu");
            string log = Ui.Log("preview.log");
            Assert.Contains("report=Location Labels", log);
            // Location IT-SHELF4, with 1 item counted at 2.
            Assert.Contains("IT-SHELF4 | 1 | 2", log);
            Assert.Contains("IT-SHELF4 | IT-SR1 | Test on sheet", log);
            // The variance is the count less the qty available: 2 − 5 = −3.
            Assert.Contains("IT-SR1 | Test on sheet | 5.00 | 2.00 | -3.00", log);
            End(f);
        }
    
        [Fact]
        public void ItemDetailsTabsAreSavedWithTheItem()
        {
            frmMain f = Start();
            int id = AddProduct(f, "IT-TB1", "Test tabs", 0, 4);
            int linked = AddProduct(f, "IT-TB2", "Test linked", 0, 1);
            Tile(f, "goto_item_details");
            Search(f, "itemcode_equals", "IT-TB1");
            C<RadioButton>(f, "btnEdit").Checked = true;
            // Without a column that an item's details are read with, they fail to load; with it back, they load again.
            Ui.Exec("ALTER TABLE products RENAME COLUMN MinGP TO IT_MinGP");
            // The rename makes Edit throw IndexOutOfRangeException. The finally block puts the
            // column back with its type and default even if the assert fails.
            try { Assert.Throws<IndexOutOfRangeException>(() => Ui.Click(f, "BtnEdit_Click")); }
            finally { Ui.Exec("ALTER TABLE products CHANGE COLUMN IF EXISTS IT_MinGP MinGP decimal(14,2) NOT NULL DEFAULT 0.00"); }
            Ui.Click(f, "BtnEdit_Click");
            Type(f, "grdAltSupplierCodes", "cAltSupplierCode", 0, "IT-ALT9");
            // Links IT-TB2 to this item with a qty of 2 on the linked items tab.
            Type(f, "grdLinkedItems", "cLink_ItemCode", 0, "IT-TB2");
            Type(f, "grdLinkedItems", "cLink_QtyToLink", 0, "2");
            C<TextBox>(f, "TxtPriceExcl1").Text = "9.99";
            // A GP of 100 leaves no price to sell at, so its override stays 0.
            C<Button>(f, "btnTabOptions").PerformClick();
            Tile(f, "price_overrides", "flpDropDownMenu");
            // The GP goes into price level 2. Leaving for TxtMup2 runs the recalculation.
            TypeAndLeave(C<TextBox>(f, "TxtGp2"), "100", C<TextBox>(f, "TxtMup2"));
            C<TextBox>(f, "txtNote").Text = "Test note";
            Ui.Click(f, "BtnNext_Click");
            string where = " WHERE CompanyID = " + Company(f) + " AND ";
            Assert.Equal(9.99m, Convert.ToDecimal(Ui.Scalar("SELECT PriceOverrideExcl1 FROM products" + where + "ProductID = " + id)));
            Assert.Equal(0m, Convert.ToDecimal(Ui.Scalar("SELECT PriceOverrideExcl2 FROM products" + where + "ProductID = " + id)));
            Assert.Equal("Test note", Ui.Scalar("SELECT Note FROM products" + where + "ProductID = " + id));
            Assert.Equal(2m, Convert.ToDecimal(Ui.Scalar("SELECT QtyToLink FROM linked_items" + where + "MainItemID = " + id + " AND LinkedItemID = " + linked)));
            // The alternative code saved with the item now finds it in a search.
            Search(f, "altcode_contains", "IT-ALT9");
            Assert.Equal("IT-TB1", C<TextBox>(f, "txtItemCode").Text);
            End(f);
        }
    
        [Fact]
        public void AddingADuplicateCodeIsRefused()
        {
            frmMain f = Start();
            AddProduct(f, "IT-DUP1", "Test first", 0, 1);
            Tile(f, "goto_item_details");
            NewItem(f, "IT-DUP1", "Test second");
            Ui.Click(f, "BtnNext_Click");
            // seen[0] is the message from the add, and seen[1] is the message from the edit below.
            Assert.StartsWith("Duplicate item code.", seen[0]);
            Assert.Equal(1L, Convert.ToInt64(Ui.Scalar("SELECT COUNT(*) FROM products WHERE ProductCode = 'IT-DUP1' AND CompanyID = " + Company(f))));
            // Another item edited to the same code is refused as well.
            AddProduct(f, "IT-DUP2", "Test other", 0, 1);
            Search(f, "itemcode_equals", "IT-DUP2");
            C<RadioButton>(f, "btnEdit").Checked = true;
            Ui.Click(f, "BtnEdit_Click");
            C<TextBox>(f, "txtItemCode").Text = "IT-DUP1";
            Ui.Click(f, "BtnNext_Click");
            Assert.StartsWith("Duplicate item code.", seen[1]);
            Assert.Equal(1L, Convert.ToInt64(Ui.Scalar("SELECT COUNT(*) FROM products WHERE ProductCode = 'IT-DUP1' AND CompanyID = " + Company(f))));
            End(f);
        }

        [Fact]
        public void SellingPriceFromTheMarkupIsRounded()
        {
            TestDb.EnsureSetup();
            // The rounding value must be set before Start, and the finally block sets it back to 0
            // for the other tests.
            Ui.Exec("UPDATE sales_config SET RoundToValue = 10");
            try
            {
                frmMain f = Start();
                AddProduct(f, "IT-RD1", "Test rounded", 0, 10);
                Tile(f, "goto_item_details");
                Search(f, "itemcode_equals", "IT-RD1");
                C<RadioButton>(f, "btnEdit").Checked = true;
                Ui.Click(f, "BtnEdit_Click");
                // 10.00 with 33.3 % is 13.33, which a rounding value of 10 takes down to 13.30.
                TypeAndLeave(C<TextBox>(f, "txtMup"), "33.3", C<TextBox>(f, "txtCostPrice"));
                Assert.Equal("13.30", C<TextBox>(f, "txtSellingIncl").Text.Trim());
                End(f);
            }
            finally { Ui.Exec("UPDATE sales_config SET RoundToValue = 0"); }
        }

        [Fact]
        public void PictureChosenForAnItemIsSavedAndShown()
        {
            frmMain f = Start();
            AddProduct(f, "IT-PC1", "Test picture", 0, 1);
            string picture = Path.Combine(Path.GetTempPath(), "it-picture.png");
            // A 3×2 PNG is used, so a loaded width of 3 proves the stored file was the one shown.
            using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(3, 2)) b.Save(picture, System.Drawing.Imaging.ImageFormat.Png);
            // The install folder holds Resources/Pictures, which the Navigator's build ships.
            Directory.CreateDirectory(Path.Combine(Ui.Get<string>(f, "pposInstallationPath"), "Resources", "Pictures"));
            Tile(f, "goto_item_details");
            Search(f, "itemcode_equals", "IT-PC1");
            C<RadioButton>(f, "btnEdit").Checked = true;
            Ui.Click(f, "BtnEdit_Click");
            C<Button>(f, "btnTabOptions").PerformClick();
            Tile(f, "picture", "flpDropDownMenu");
            // The file dialog is answered as a user does: the file's name typed, then Open.
            Timer t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                // The file dialog is recognized as the open form that contains a ComboBox.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(d => d.Controls.OfType<ComboBox>().Any());
                if (dialog == null) return;
                // The timer stops before it answers, so the dialog is answered only once.
                t.Stop();
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = picture;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            };
            t.Start();
            // The click returns only after the timer has closed the dialog.
            C<Button>(f, "btnPicAssign").PerformClick();
            t.Dispose();
            Ui.Click(f, "BtnNext_Click");
            Assert.Equal("it-picture.png", Ui.Scalar("SELECT PictureName FROM products WHERE ProductCode = 'IT-PC1' AND CompanyID = " + Company(f)));
            Search(f, "itemcode_equals", "IT-PC1");
            // Searching again reloads the item, and the picture box shows the 3-pixel-wide file.
            Assert.Equal(3, C<PictureBox>(f, "picItem").Image.Width);
            // An item added next has no picture of its own.
            NewItem(f, "IT-PC2", "Test added after");
            Ui.Click(f, "BtnNext_Click");
            // The new item's PictureName is empty, not the name of the picture shown before it.
            Assert.Equal("", Ui.Scalar("SELECT PictureName FROM products WHERE ProductCode = 'IT-PC2' AND CompanyID = " + Company(f)));
            End(f);
        }

        [Fact]
        public void ReconnectsByItselfWhenTheConnectionIsLost()
        {
            frmMain f = Start();
            // The helper's result must be null, and the one message shown must be the
            // lost-connection message.
            Assert.Null(Ui.LoseConnection(f, C<MySqlConnection>(f, "cnnMySql")));
            Assert.StartsWith("Connection with database is lost!", Assert.Single(seen));
            End(f);
        }
    }
}
