/*
 * Holds the colour schemes and the private enums of the main form. Each SetScheme_ method sets the
 * form's BackColor, copies it into schemeBackColor, sets the hover, pressed and checked colours,
 * derives schemeButtonColor from the base, and then calls SkinControl(this). The scheme fields are
 * shared state that SkinControl reads, so all of them are assigned before that call.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Program {
    public partial class frmMain : Form {
        /// <summary>
        /// schemeBackColor is read back from this.BackColor, so BackColor must be assigned first.
        /// In every scheme, schemeMouseOver is the base plus 20 per channel: here 75,75,75 becomes
        /// 95,95,95.
        /// </summary>
        private void SetScheme_Default() {
            this.BackColor = Color.FromArgb(75, 75, 75);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(95, 95, 95);
            schemeMouseDown = Color.Gray;
            schemeCheckedColor = Color.Gray;
            // StyleColorPlusX takes schemeBackColor as an argument, so this line must come after
            // that field is assigned.
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);
            // SkinControl comes last so that it sees every scheme field already set for this
            // scheme; calling it earlier would apply the previous scheme's colours.
            SkinControl(this);
        }
        private void SetScheme_Brown() {
            this.BackColor = Color.FromArgb(140, 97, 59);
            schemeBackColor = this.BackColor;
            // The hover colour follows the same plus-20 rule: 140,97,59 becomes 160,117,79.
            schemeMouseOver = Color.FromArgb(160, 117, 79);
            schemeMouseDown = Color.FromArgb(120, 77, 39);
            schemeCheckedColor = Color.FromArgb(115, 78, 64);
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);
            SkinControl(this);
        }
        private void SetScheme_Blue() {
            this.BackColor = Color.FromArgb(0, 88, 95);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(20, 108, 115);
            schemeMouseDown = Color.FromArgb(23, 174, 191);
            schemeCheckedColor = Color.FromArgb(255, 56, 0);
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);
            SkinControl(this);
        }
        private void SetScheme_Green() {
            this.BackColor = Color.FromArgb(44, 94, 46);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(64, 114, 66);
            schemeMouseDown = Color.FromArgb(102, 174, 83);
            schemeCheckedColor = Color.FromArgb(84, 189, 227);
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);
            SkinControl(this);
        }
        private void SetScheme_Red() {
            this.BackColor = Color.FromArgb(96, 0, 0);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(116, 20, 20);
            schemeMouseDown = Color.FromArgb(172, 17, 17);
            schemeCheckedColor = Color.FromArgb(9, 109, 172);
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);
            SkinControl(this);
        }
        private void SetScheme_Pink() {
            this.BackColor = Color.FromArgb(178, 24, 65);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(198, 44, 85);
            schemeMouseDown = Color.FromArgb(200, 50, 40);
            schemeCheckedColor = Color.FromArgb(99, 166, 159);
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);
            SkinControl(this);
        }
        private void SetScheme_Bonsai() {
            this.BackColor = Color.FromArgb(127, 119, 52);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(147, 139, 72);
            schemeMouseDown = Color.FromArgb(165, 155, 75);
            schemeCheckedColor = Color.FromArgb(63, 82, 43);
            schemeButtonColor = StyleColorPlusX(10, schemeBackColor);
            SkinControl(this);
        }
        /// <summary>
        /// Black starts at 0,0,0, so the plus-20 rule gives a hover colour of 20,20,20 with no
        /// channel clipping.
        /// </summary>
        private void SetScheme_Black() {
            this.BackColor = Color.FromArgb(0, 0, 0);
            schemeBackColor = this.BackColor;
            schemeMouseOver = Color.FromArgb(20, 20, 20);
            schemeMouseDown = Color.FromArgb(10, 10, 10);
            schemeCheckedColor = Color.FromArgb(236, 160, 16);
            // Black passes 20 to StyleColorPlusX instead of the 10 used by every other scheme.
            schemeButtonColor = StyleColorPlusX(20, schemeBackColor);
            SkinControl(this);
        }

        #region Fields

        /// <summary>
        /// Enum members without explicit values are numbered from 0 in declaration order. Inserting
        /// or reordering members therefore changes the integer value of every later member.
        /// </summary>
        private enum ProductStates      { Add, Edit, Remove, NA };
        private enum MessageReturn      { OK, Cancel, NA };
        private enum MessageColor       { Green, Blue, Red };
        private enum ScreenLayout       { Login, ItemDetails, ConfProgram, Maintenance, Label_Generator, BulkChanges, TransChoose, StockTake_Menu, StockTake, StockTake_ProductSearch, StockTake_Location, QtyConverter, ManufactureItems, StockTake_Adjustments, StockTake_Transfer, StockTake_Restore, NA };
        private enum SearchType         { all, category, subcategory, location, sublocation, description_start, itemcode_equals, itemcode_start, invoice_number, main_supplier, altcode_contains };
        private enum ReportType         { ItemSummary, NA };
        private enum NotificationColor  { Green, Blue, Red };
        private enum StockTakeMethod    { WallToWall, Location, SubLocation, Category, SubCategory };
        private enum StockTake_AfterSavingSheet        { DoNothing, ViewVariance, PrintVariance };
        private enum StockTake_VarianceShow            { VariancesOnly, AllItems };
        private enum StockTake_VarianceOrderBy         { Description, ItemCode };
        private enum StockTake_LoadRecordsOrderBy      { Description, ItemCode };
        /// <summary>
        /// The members are in the same order and use the same names as the SetScheme_ methods
        /// above, so a new scheme needs both a member here and its own method.
        /// </summary>
        private enum SchemeName         { Default, Brown, Blue, Green, Red, Pink, Bonsai, Black };
        private enum AppState           { ItemDetails, Maintenance, Labels, BulkChanges, choose, StockTake, QtyConverter, ManufactureItems, NA };
        private enum DefaultItemType    { ItemDetails, StockTake, Choose };
        private enum MenuItemType       { Button, Label, Divider, TextBox };
        private enum MenuOffset         { Left, Right };
        private enum MenuLocation       { OverCaller, BellowCaller };
        private enum MenuWidth          { Auto, CallerWidth };
        /// <summary>
        /// EventCode is the only enum with explicit values, 2 and 3, so its integers do not depend
        /// on member order.
        /// </summary>
        private enum EventCode          { ItemCodeChanged = 2, ItemQtyAvailableChanged = 3 };
        #endregion

    }
}
