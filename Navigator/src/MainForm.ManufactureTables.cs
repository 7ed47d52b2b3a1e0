/*
 * Builds and extends the schema of two tables, manufacture and manufacture_items. Each CreateTable
 * method assembles a CREATE TABLE statement in the shared builder newTable from column definitions
 * looked up in dicDefaultColumns. It then appends that statement to sbFinal and clears newTable,
 * so statements accumulate in sbFinal rather than being run here. Each UpdateTable method lists
 * the table's expected columns and passes them through RemoveMatchingColumnsFromDictionary and
 * AddMissingColumnsToTable for that table name.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Navigator
{
    public partial class MainForm : Form
    {
        public void CreateTable_manufacture()
        {
            // newTable must be empty on entry, because text is appended to whatever it already
            // holds.
            newTable.Append("CREATE TABLE " + databaseName + ".manufacture (");
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_ManufactureItemID] + ", ");
            newTable.Append(dicDefaultColumns[_ManufactureQty] + ", ");
            newTable.Append(dicDefaultColumns[_LastManufactureDate] + ", ");
            newTable.Append(dicDefaultColumns[_LastManufactureQty] + ", ");
            newTable.Append(dicDefaultColumns[_ComputerName] + ", ");
            newTable.Append(dicDefaultColumns[_SalesRep] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ", ");
            // The _ID column becomes the primary key, and ManufactureItemID and CompanyID get
            // indexes. The trailing line break separates this statement from the others collected
            // in sbFinal.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `ManufactureItemID` (`ManufactureItemID`), INDEX `CompanyID` (`CompanyID`)) ENGINE = InnoDB;\r\n");

            sbFinal.Append(newTable.ToString());
            // Clearing leaves newTable empty for the next CreateTable call.
            newTable.Clear();
        }

        public void UpdateTable_manufacture()
        {

            // ID is absent from this list, so only the other columns of CreateTable_manufacture
            // are checked against the table. Every value starts false.
            Dictionary<string, bool> dicColumns = new Dictionary<string, bool>
            {
                {_ManufactureItemID, false},
                {_ManufactureQty, false},
                {_LastManufactureDate, false},
                {_LastManufactureQty, false},
                {_ComputerName, false},
                {_SalesRep, false},
                {_CompanyID, false}
            };

            // AddMissingColumnsToTable receives the dictionary returned for "manufacture", so both
            // calls must use the same table name as the CREATE statement.
            Dictionary<string, bool> dicNewColumns = RemoveMatchingColumnsFromDictionary(dicColumns, "manufacture");

            AddMissingColumnsToTable(dicNewColumns, "manufacture");
        }

        public void CreateTable_manufacture_items()
        {
            newTable.Append("CREATE TABLE " + databaseName + ".manufacture_items (");
            newTable.Append(dicDefaultColumns[_ID] + ", ");
            newTable.Append(dicDefaultColumns[_ManufactureItemID] + ", ");
            newTable.Append(dicDefaultColumns[_LinkedItemID] + ", ");
            newTable.Append(dicDefaultColumns[_LinkedItemQty] + ", ");
            newTable.Append(dicDefaultColumns[_CompanyID] + ", ");
            // Follows the same pattern as manufacture, with LinkedItemID also given its own index.
            newTable.Append("PRIMARY KEY  (`ID`), INDEX `ManufactureItemID` (`ManufactureItemID`), INDEX `LinkedItemID` (`LinkedItemID`), INDEX `CompanyID` (`CompanyID`)) ENGINE = InnoDB;\r\n");

            sbFinal.Append(newTable.ToString());
            newTable.Clear();
        }

        public void UpdateTable_manufacture_items()
        {
            // The list matches the columns of CreateTable_manufacture_items, except for ID.
            Dictionary<string, bool> dicColumns = new Dictionary<string, bool>
            {
                {_ManufactureItemID, false},
                {_LinkedItemID, false},
                {_LinkedItemQty, false},
                {_CompanyID, false}
            };

            Dictionary<string, bool> dicNewColumns = RemoveMatchingColumnsFromDictionary(dicColumns, "manufacture_items");

            AddMissingColumnsToTable(dicNewColumns, "manufacture_items");
        }
    }
}
