/*
 * Builds a MySQL schema script in the shared StringBuilder sbFinal that brings four cashup_addin
 * tables up to an expected layout, without running any of that script. Each method reads its own
 * *_Found flag. When the flag is false, the method assembles one CREATE TABLE statement in
 * newTable and copies it to sbFinal. When the flag is true, it runs SHOW COLUMNS through cmmMySql,
 * marks which expected columns the reader reports, and appends one ALTER TABLE ... ADD COLUMN line
 * for each column that was not reported. Every appended statement ends in a semicolon and CRLF, so
 * after the four calls sbFinal holds one statement per line for the caller to execute.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Program
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Appends either the full CREATE TABLE for cashup_addin or ADD COLUMN lines for whichever
        /// of its 44 flagged columns are absent. The only statement sent to the server here is the
        /// SHOW COLUMNS query.
        /// </summary>
        private void UpdateCashup()
        {
            // cashup_addin_Found is only read here, never set, so it must already say whether the
            // table exists. If it is wrong, sbFinal gets a CREATE for an existing table, or SHOW
            // COLUMNS is sent for a missing table and the server rejects it.
            if (!cashup_addin_Found)
            {
                //Table does not exist as part of POS core. Adding...    
                newTable.Append("CREATE TABLE " + databaseName + ".cashup_addin ");
                // The column list opens right after the table name appended above. ID is the
                // auto_increment key declared in the PRIMARY KEY clause at the end; int(10)
                // unsigned gives it a range of 0 to 4294967295.
                newTable.Append("(`ID` int(10) unsigned NOT NULL auto_increment,");
                newTable.Append("`CompanyID` int(10) unsigned NOT NULL default '0',");
                // Date columns are NOT NULL, so they carry a fixed literal default; a row inserted
                // without a date gets '2000-01-01 01:00:00'.
                newTable.Append("`Date` datetime NOT NULL default '2000-01-01 01:00:00',");
                newTable.Append("`CashUpDataDate` datetime NOT NULL default '2000-01-01 01:00:00',");
                newTable.Append("`User` varchar(245) NOT NULL default '',");
                // decimal(14,2) stores 14 digits with 2 after the point, so each money column
                // holds values up to 999999999999.99 in either sign.
                newTable.Append("`TotalCalculated` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`TotalCounted` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`Difference` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`Note` text NOT NULL default '',");
                // CashVal1 to CashVal5, CashValCoins, CashValOther1 and CashValOther2 give eight
                // cash amount columns in this table. cashup_addin_deposit below uses CashVal1 to
                // CashVal9 instead.
                newTable.Append("`CashVal1` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`CashVal2` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`CashVal3` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`CashVal4` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`CashVal5` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`CashValCoins` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`CashValOther1` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`CashValOther2` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`TotalCash` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`CardSales` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`CardRefunds` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`CardPayments` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`CardOther` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`TotalCards` decimal(14,2) NOT NULL default '0.00',");
                // Reason columns pair by number with the AdditionsVal columns below. Each reason
                // is capped at 45 characters and defaults to an empty string.
                newTable.Append("`AdditionsReason1` varchar(45) NOT NULL default '',");
                newTable.Append("`AdditionsReason2` varchar(45) NOT NULL default '',");
                newTable.Append("`AdditionsReason3` varchar(45) NOT NULL default '',");
                newTable.Append("`AdditionsReason4` varchar(45) NOT NULL default '',");
                newTable.Append("`AdditionsReason5` varchar(45) NOT NULL default '',");
                newTable.Append("`AdditionsVal1` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`AdditionsVal2` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`AdditionsVal3` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`AdditionsVal4` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`AdditionsVal5` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`TotalAdditions` decimal(14,2) NOT NULL default '0.00',");
                // The deductions block mirrors the additions block: five 45-character reasons,
                // five values, then a total.
                newTable.Append("`DeductionsReason1` varchar(45) NOT NULL default '',");
                newTable.Append("`DeductionsReason2` varchar(45) NOT NULL default '',");
                newTable.Append("`DeductionsReason3` varchar(45) NOT NULL default '',");
                newTable.Append("`DeductionsReason4` varchar(45) NOT NULL default '',");
                newTable.Append("`DeductionsReason5` varchar(45) NOT NULL default '',");
                newTable.Append("`DeductionsVal1` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`DeductionsVal2` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`DeductionsVal3` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`DeductionsVal4` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`DeductionsVal5` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`TotalDeductions` decimal(14,2) NOT NULL default '0.00',");               
                // The closing semicolon and CRLF keep this statement separate from whatever the
                // other methods append to sbFinal afterwards. InnoDB is named explicitly rather
                // than left to the server default.
                newTable.Append("PRIMARY KEY  (`ID`)) ENGINE = InnoDB;\r\n");
                // The statement reaches sbFinal only here. newTable serves only as a scratch
                // buffer for building it.
                sbFinal.Append(newTable.ToString());
                // newTable is a field shared by all four methods, so without this Clear the next
                // method's CREATE TABLE would begin with this one's text.
                newTable.Clear();
            }
            else
            {
                // One flag per expected column, all starting false. A flag turns true only when
                // SHOW COLUMNS reports that exact name, and every flag still false below yields an
                // ADD COLUMN line. ID has no flag, so this branch never checks or adds the key
                // column. A new expected column needs a flag here, a branch in the name chain and
                // an ADD COLUMN block, or it is never detected or never added.
                Boolean CompanyID = false;
                Boolean Date = false;
                Boolean CashUpDataDate = false;
                Boolean User = false;
                Boolean TotalCalculated = false;
                Boolean TotalCounted = false;
                Boolean Difference = false;
                Boolean Note = false;
                Boolean CashVal1 = false;
                Boolean CashVal2 = false;
                Boolean CashVal3 = false;
                Boolean CashVal4 = false;
                Boolean CashVal5 = false;
                Boolean CashValCoins = false;
                Boolean CashValOther1 = false;
                Boolean CashValOther2 = false;
                Boolean TotalCash = false;
                Boolean CardSales = false;
                Boolean CardRefunds = false;
                Boolean CardPayments = false;
                Boolean CardOther = false;
                Boolean TotalCards = false;
                Boolean AdditionsReason1 = false;
                Boolean AdditionsReason2 = false;
                Boolean AdditionsReason3 = false;
                Boolean AdditionsReason4 = false;
                Boolean AdditionsReason5 = false;
                Boolean AdditionsVal1 = false;
                Boolean AdditionsVal2 = false;
                Boolean AdditionsVal3 = false;
                Boolean AdditionsVal4 = false;
                Boolean AdditionsVal5 = false;
                Boolean TotalAdditions = false;
                Boolean DeductionsReason1 = false;
                Boolean DeductionsReason2 = false;
                Boolean DeductionsReason3 = false;
                Boolean DeductionsReason4 = false;
                Boolean DeductionsReason5 = false;
                Boolean DeductionsVal1 = false;
                Boolean DeductionsVal2 = false;
                Boolean DeductionsVal3 = false;
                Boolean DeductionsVal4 = false;
                Boolean DeductionsVal5 = false;
                Boolean TotalDeductions = false;
               
                // SHOW COLUMNS returns one row per column of the table. The query goes through the
                // shared SqlQuery and cmmMySql fields, overwriting any text they held before.
                SqlQuery = "SHOW COLUMNS FROM " + databaseName + ".cashup_addin";
                cmmMySql.CommandText = SqlQuery;
                // ExecuteReader needs cmmMySql to have an open connection. The result is kept in
                // the shared drMySql field rather than a local.
                drMySql = cmmMySql.ExecuteReader();
                // When the reader reports no rows, the loop is skipped and every flag stays false,
                // so all 44 ADD COLUMN lines are appended.
                if (drMySql.HasRows)
                {
                    while (drMySql.Read())
                    {
                        // GetString(0) reads the first field of each SHOW COLUMNS row, which is
                        // the column name. The chain below compares with C# ==, which is ordinal
                        // and case-sensitive, so for example a reported name of companyid does not
                        // set CompanyID. Names outside the list, such as ID, match no branch and
                        // are ignored.
                        strName = drMySql.GetString(0);

                        //get names of fields and compare to existing fields
                        if (strName == "CompanyID") CompanyID = true;
                        else if (strName == "Date") Date = true;
                        else if (strName == "CashUpDataDate") CashUpDataDate = true;
                        else if (strName == "User") User = true;
                        else if (strName == "TotalCalculated") TotalCalculated = true;
                        else if (strName == "TotalCounted") TotalCounted = true;
                        else if (strName == "Difference") Difference = true;
                        else if (strName == "Note") Note = true;
                        else if (strName == "CashVal1") CashVal1 = true;
                        else if (strName == "CashVal2") CashVal2 = true;
                        else if (strName == "CashVal3") CashVal3 = true;
                        else if (strName == "CashVal4") CashVal4 = true;
                        else if (strName == "CashVal5") CashVal5 = true;
                        else if (strName == "CashValCoins") CashValCoins = true;
                        else if (strName == "CashValOther1") CashValOther1 = true;
                        else if (strName == "CashValOther2") CashValOther2 = true;
                        else if (strName == "TotalCash") TotalCash = true;
                        else if (strName == "CardSales") CardSales = true;
                        else if (strName == "CardRefunds") CardRefunds = true;
                        else if (strName == "CardPayments") CardPayments = true;
                        else if (strName == "CardOther") CardOther = true;
                        else if (strName == "TotalCards") TotalCards = true;
                        else if (strName == "AdditionsReason1") AdditionsReason1 = true;
                        else if (strName == "AdditionsReason2") AdditionsReason2 = true;
                        else if (strName == "AdditionsReason3") AdditionsReason3 = true;
                        else if (strName == "AdditionsReason4") AdditionsReason4 = true;
                        else if (strName == "AdditionsReason5") AdditionsReason5 = true;
                        else if (strName == "AdditionsVal1") AdditionsVal1 = true;
                        else if (strName == "AdditionsVal2") AdditionsVal2 = true;
                        else if (strName == "AdditionsVal3") AdditionsVal3 = true;
                        else if (strName == "AdditionsVal4") AdditionsVal4 = true;
                        else if (strName == "AdditionsVal5") AdditionsVal5 = true;
                        else if (strName == "TotalAdditions") TotalAdditions = true;
                        else if (strName == "DeductionsReason1") DeductionsReason1 = true;
                        else if (strName == "DeductionsReason2") DeductionsReason2 = true;
                        else if (strName == "DeductionsReason3") DeductionsReason3 = true;
                        else if (strName == "DeductionsReason4") DeductionsReason4 = true;
                        else if (strName == "DeductionsReason5") DeductionsReason5 = true;
                        else if (strName == "DeductionsVal1") DeductionsVal1 = true;
                        else if (strName == "DeductionsVal2") DeductionsVal2 = true;
                        else if (strName == "DeductionsVal3") DeductionsVal3 = true;
                        else if (strName == "DeductionsVal4") DeductionsVal4 = true;
                        else if (strName == "DeductionsVal5") DeductionsVal5 = true;
                        else if (strName == "TotalDeductions") TotalDeductions = true;
                    }
                }
                // The reader is closed before any later command runs on the same connection. The
                // blocks below only build text, but the next Update method sends its own SHOW
                // COLUMNS query.
                drMySql.Close();

                // columnFirstPart is the shared prefix for every line below; each line is this
                // prefix, one column definition and ";\r\n". For example, with databaseName "pos"
                // and Note missing, the appended line is ALTER TABLE pos.cashup_addin ADD COLUMN
                // `Note` text NOT NULL default ''; followed by CRLF.
                columnFirstPart = String.Format("ALTER TABLE {0}.cashup_addin ADD COLUMN", databaseName);

                //checks if all fields exist
                if (CompanyID == false)
                {
                    // The blocks run in a fixed order, and ADD COLUMN without FIRST or AFTER
                    // places each new column at the end of the table. Missing columns therefore
                    // land after the existing ones, in this block order, not in their CREATE TABLE
                    // positions.
                    column = String.Format("{0} `CompanyID` int(10) unsigned NOT NULL default '0';\r\n", columnFirstPart);
                    // column is a shared field that every block overwrites; only the copy appended
                    // to sbFinal is kept.
                    sbFinal.Append(column);

                }
                if (Date == false)
                {
                    // When a NOT NULL column with a default is added, MySQL fills existing rows
                    // with that default, so older rows get '2000-01-01 01:00:00' here.
                    column = String.Format("{0} `Date` datetime NOT NULL default '2000-01-01 01:00:00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (CashUpDataDate == false)
                {
                    column = String.Format("{0} `CashUpDataDate` datetime NOT NULL default '2000-01-01 01:00:00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (User == false)
                {
                    // User is added here as varchar(45), while the CREATE above declares
                    // varchar(245), so the width depends on which branch produced the table.
                    column = String.Format("{0} `User` varchar(45) NOT NULL default '';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (TotalCalculated == false)
                {
                    column = String.Format("{0} `TotalCalculated` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (TotalCounted == false)
                {
                    column = String.Format("{0} `TotalCounted` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (Difference == false)
                {
                    column = String.Format("{0} `Difference` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (Note == false)
                {
                    // Note is added as text with an empty-string default, matching the CREATE
                    // definition.
                    column = String.Format("{0} `Note` text NOT NULL default '';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                // The cash value blocks all follow the same pattern: check the flag, format the
                // prefix with the column definition, append.
                if (CashVal1 == false)
                {
                    column = String.Format("{0} `CashVal1` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (CashVal2 == false)
                {
                    column = String.Format("{0} `CashVal2` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (CashVal3 == false)
                {
                    column = String.Format("{0} `CashVal3` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (CashVal4 == false)
                {
                    column = String.Format("{0} `CashVal4` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (CashVal5 == false)
                {
                    column = String.Format("{0} `CashVal5` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                // CashValCoins sits between CashVal5 and the two "Other" columns, both in the
                // block order and in the CREATE column order.
                if (CashValCoins == false)
                {
                    column = String.Format("{0} `CashValCoins` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (CashValOther1 == false)
                {
                    column = String.Format("{0} `CashValOther1` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (CashValOther2 == false)
                {
                    column = String.Format("{0} `CashValOther2` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                // TotalCash is declared as a plain stored column; no generated expression ties it
                // to the CashVal columns, so whatever writes a row must supply the total.
                if (TotalCash == false)
                {
                    column = String.Format("{0} `TotalCash` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (CardSales == false)
                {
                    column = String.Format("{0} `CardSales` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (CardRefunds == false)
                {
                    column = String.Format("{0} `CardRefunds` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (CardPayments == false)
                {
                    column = String.Format("{0} `CardPayments` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (CardOther == false)
                {
                    column = String.Format("{0} `CardOther` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                // TotalCards likewise has no expression linking it to the four card columns above
                // it.
                if (TotalCards == false)
                {
                    column = String.Format("{0} `TotalCards` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                // Reason columns are added as varchar(45) with an empty-string default, the same
                // definition as in the CREATE.
                if (AdditionsReason1 == false)
                {
                    column = String.Format("{0} `AdditionsReason1` varchar(45) NOT NULL default '';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (AdditionsReason2 == false)
                {
                    column = String.Format("{0} `AdditionsReason2` varchar(45) NOT NULL default '';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (AdditionsReason3 == false)
                {
                    column = String.Format("{0} `AdditionsReason3` varchar(45) NOT NULL default '';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (AdditionsReason4 == false)
                {
                    column = String.Format("{0} `AdditionsReason4` varchar(45) NOT NULL default '';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (AdditionsReason5 == false)
                {
                    column = String.Format("{0} `AdditionsReason5` varchar(45) NOT NULL default '';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                // Value columns default to 0.00, so existing rows read as zero for any value
                // column added here.
                if (AdditionsVal1 == false)
                {
                    column = String.Format("{0} `AdditionsVal1` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (AdditionsVal2 == false)
                {
                    column = String.Format("{0} `AdditionsVal2` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (AdditionsVal3 == false)
                {
                    column = String.Format("{0} `AdditionsVal3` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (AdditionsVal4 == false)
                {
                    column = String.Format("{0} `AdditionsVal4` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (AdditionsVal5 == false)
                {
                    column = String.Format("{0} `AdditionsVal5` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                // TotalAdditions, like the other totals, is a plain stored column with no
                // generated expression.
                if (TotalAdditions == false)
                {
                    column = String.Format("{0} `TotalAdditions` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                // The deductions blocks repeat the additions blocks column for column.
                if (DeductionsReason1 == false)
                {
                    column = String.Format("{0} `DeductionsReason1` varchar(45) NOT NULL default '';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (DeductionsReason2 == false)
                {
                    column = String.Format("{0} `DeductionsReason2` varchar(45) NOT NULL default '';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (DeductionsReason3 == false)
                {
                    column = String.Format("{0} `DeductionsReason3` varchar(45) NOT NULL default '';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (DeductionsReason4 == false)
                {
                    column = String.Format("{0} `DeductionsReason4` varchar(45) NOT NULL default '';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (DeductionsReason5 == false)
                {
                    column = String.Format("{0} `DeductionsReason5` varchar(45) NOT NULL default '';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (DeductionsVal1 == false)
                {
                    column = String.Format("{0} `DeductionsVal1` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (DeductionsVal2 == false)
                {
                    column = String.Format("{0} `DeductionsVal2` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (DeductionsVal3 == false)
                {
                    column = String.Format("{0} `DeductionsVal3` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (DeductionsVal4 == false)
                {
                    column = String.Format("{0} `DeductionsVal4` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                if (DeductionsVal5 == false)
                {
                    column = String.Format("{0} `DeductionsVal5` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }
                // This is the last of the 44 blocks. With none of the flags set, the method
                // appends 44 lines in total.
                if (TotalDeductions == false)
                {
                    column = String.Format("{0} `TotalDeductions` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);
                }

                // newTable is not written in this branch; the Clear leaves the shared buffer empty
                // before the next method appends to it.
                newTable.Clear();
            }
        }
        /// <summary>
        /// Applies the same create-or-add-columns pattern to cashup_addin_config, which has 13
        /// non-key columns: CompanyID, eight CashLabel columns and four CardsButton columns. The
        /// choice depends on cashup_addin_config_Found.
        /// </summary>
        private void UpdateCashupConfig()
        {
            // As with the other flags, cashup_addin_config_Found must be set before this runs; it
            // is only read here.
            if (!cashup_addin_config_Found)
            {
                //Table does not exist as part of POS core. Adding...    
                newTable.Append("CREATE TABLE " + databaseName + ".cashup_addin_config ");
                newTable.Append("(`ID` int(10) unsigned NOT NULL auto_increment,");
                // CompanyID defaults to '1' in this CREATE, but the ADD COLUMN block below uses
                // '0'. Which value fills the config rows depends on the branch taken.
                newTable.Append("`CompanyID` int(10) unsigned NOT NULL default '1',");
                // Each label column has its own literal default, which a row inserted without that
                // label receives. The ADD COLUMN blocks repeat the same literals, so changing a
                // default means editing both places.
                newTable.Append("`CashLabel1` varchar(45) NOT NULL default 'R200',");
                newTable.Append("`CashLabel2` varchar(45) NOT NULL default 'R100',");
                newTable.Append("`CashLabel3` varchar(45) NOT NULL default 'R50',");
                newTable.Append("`CashLabel4` varchar(45) NOT NULL default 'R20',");
                newTable.Append("`CashLabel5` varchar(45) NOT NULL default 'R10',");
                newTable.Append("`CashLabel6` varchar(45) NOT NULL default 'Coins',");
                newTable.Append("`CashLabel7` varchar(45) NOT NULL default 'Other 1',");
                newTable.Append("`CashLabel8` varchar(45) NOT NULL default 'Other 2',");
                // CardsButtonSales defaults to '-' and the other three CardsButton columns to '+'.
                // The ADD COLUMN blocks use the same values.
                newTable.Append("`CardsButtonSales` varchar(45) NOT NULL default '-',");
                newTable.Append("`CardsButtonRefunds` varchar(45) NOT NULL default '+',");
                newTable.Append("`CardsButtonPayments` varchar(45) NOT NULL default '+',");
                newTable.Append("`CardsButtonOther` varchar(45) NOT NULL default '+',");
                newTable.Append("PRIMARY KEY  (`ID`)) ENGINE = InnoDB;\r\n");
                // As in UpdateCashup, the CREATE is copied to sbFinal and newTable is then emptied
                // for the next method.
                sbFinal.Append(newTable.ToString());
                newTable.Clear();
            }
            else
            {
                // One flag per expected column; ID is again left unchecked.
                Boolean CompanyID = false;
                Boolean CashLabel1 = false;
                Boolean CashLabel2 = false;
                Boolean CashLabel3 = false;
                Boolean CashLabel4 = false;
                Boolean CashLabel5 = false;
                Boolean CashLabel6 = false;
                Boolean CashLabel7 = false;
                Boolean CashLabel8 = false;
                Boolean CardsButtonSales = false;
                Boolean CardsButtonRefunds = false;
                Boolean CardsButtonPayments = false;
                Boolean CardsButtonOther = false;
                

                // Reuses the shared SqlQuery, cmmMySql and drMySql, so the previous method's
                // reader must already be closed, which UpdateCashup does before returning.
                SqlQuery = "SHOW COLUMNS FROM " + databaseName + ".cashup_addin_config";
                cmmMySql.CommandText = SqlQuery;
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    while (drMySql.Read())
                    {
                        // Matching uses the same exact, case-sensitive comparison as in
                        // UpdateCashup; ID and any unlisted columns fall through the chain
                        // untouched.
                        strName = drMySql.GetString(0);

                        //get names of fields and compare to existing fields
                        if (strName == "CompanyID") CompanyID = true;
                        else if (strName == "CashLabel1") CashLabel1 = true;
                        else if (strName == "CashLabel2") CashLabel2 = true;
                        else if (strName == "CashLabel3") CashLabel3 = true;
                        else if (strName == "CashLabel4") CashLabel4 = true;
                        else if (strName == "CashLabel5") CashLabel5 = true;
                        else if (strName == "CashLabel6") CashLabel6 = true;
                        else if (strName == "CashLabel7") CashLabel7 = true;
                        else if (strName == "CashLabel8") CashLabel8 = true;
                        else if (strName == "CardsButtonSales") CardsButtonSales = true;
                        else if (strName == "CardsButtonRefunds") CardsButtonRefunds = true;
                        else if (strName == "CardsButtonPayments") CardsButtonPayments = true;
                        else if (strName == "CardsButtonOther") CardsButtonOther = true;
                    }
                }
                // Closed for the same reason as in UpdateCashup: the next method reuses the
                // connection for its own query.
                drMySql.Close();

                // Each block below appends one complete statement built from this prefix.
                columnFirstPart = String.Format("ALTER TABLE {0}.cashup_addin_config ADD COLUMN", databaseName);

                //checks if all fields exist
                if (CompanyID == false)
                {
                    // A missing CompanyID is added with default '0', so existing config rows get 0
                    // at that point.
                    column = String.Format("{0} `CompanyID` int(10) unsigned NOT NULL default '0';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }
                if (CashLabel1 == false)
                {
                    // Label columns added here get the same defaults as in the CREATE. Existing
                    // rows receive those defaults, so a table that gains CashLabel1 late shows
                    // 'R200' in every existing row.
                    column = String.Format("{0} `CashLabel1` varchar(45) NOT NULL default 'R200';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }
                if (CashLabel2 == false)
                {
                    column = String.Format("{0} `CashLabel2` varchar(45) NOT NULL default 'R100';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }
                if (CashLabel3 == false)
                {
                    column = String.Format("{0} `CashLabel3` varchar(45) NOT NULL default 'R50';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }
                if (CashLabel4 == false)
                {
                    column = String.Format("{0} `CashLabel4` varchar(45) NOT NULL default 'R20';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }
                if (CashLabel5 == false)
                {
                    column = String.Format("{0} `CashLabel5` varchar(45) NOT NULL default 'R10';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }
                if (CashLabel6 == false)
                {
                    column = String.Format("{0} `CashLabel6` varchar(45) NOT NULL default 'Coins';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }
                if (CashLabel7 == false)
                {
                    column = String.Format("{0} `CashLabel7` varchar(45) NOT NULL default 'Other 1';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }
                if (CashLabel8 == false)
                {
                    column = String.Format("{0} `CashLabel8` varchar(45) NOT NULL default 'Other 2';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }
                if (CardsButtonSales == false)
                {
                    // CardsButtonSales keeps its '-' default here, matching the CREATE.
                    column = String.Format("{0} `CardsButtonSales` varchar(45) NOT NULL default '-';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }
                if (CardsButtonRefunds == false)
                {
                    column = String.Format("{0} `CardsButtonRefunds` varchar(45) NOT NULL default '+';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }
                if (CardsButtonPayments == false)
                {
                    column = String.Format("{0} `CardsButtonPayments` varchar(45) NOT NULL default '+';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }
                if (CardsButtonOther == false)
                {
                    // CardsButtonOther is the last of the 13 blocks. With no flags set, the method
                    // appends 13 ADD COLUMN lines.
                    column = String.Format("{0} `CardsButtonOther` varchar(45) NOT NULL default '+';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }                

                // Leaves the shared newTable empty, as the CREATE branch does.
                newTable.Clear();
            }
        }
        /// <summary>
        /// Applies the same pattern to cashup_addin_calculated, which has four non-key columns:
        /// CompanyID, RelatedID, PaymentMethod and Total. The choice depends on
        /// cashup_addin_calculated_Found.
        /// </summary>
        private void UpdateCashupCalculated()
        {
            // cashup_addin_calculated_Found is read, never set, here.
            if (!cashup_addin_calculated_Found)
            {
                //Table does not exist as part of POS core. Adding...    
                newTable.Append("CREATE TABLE " + databaseName + ".cashup_addin_calculated ");
                newTable.Append("(`ID` int(10) unsigned NOT NULL auto_increment,");
                // CompanyID defaults to '1'; here the ADD COLUMN block below uses the same
                // default.
                newTable.Append("`CompanyID` int(10) unsigned NOT NULL default '1',");
                // RelatedID is an unsigned int defaulting to 0. The column definition enforces no
                // foreign key.
                newTable.Append("`RelatedID` int(10) unsigned NOT NULL default '0',");
                // PaymentMethod is free text capped at 45 characters; the schema places no
                // restriction on its values.
                newTable.Append("`PaymentMethod` varchar(45) NOT NULL default '',");
                // Total uses the same decimal(14,2) range as the cashup_addin money columns.
                newTable.Append("`Total` decimal(14,2) NOT NULL default '0.00',");                
                newTable.Append("PRIMARY KEY  (`ID`)) ENGINE = InnoDB;\r\n");
                sbFinal.Append(newTable.ToString());
                newTable.Clear();
            }
            else
            {
                // Four flags, one per non-key column.
                Boolean CompanyID = false;
                Boolean RelatedID = false;
                Boolean PaymentMethod = false;
                Boolean Total = false;                

                // Same SHOW COLUMNS pattern, on the shared command and reader.
                SqlQuery = "SHOW COLUMNS FROM " + databaseName + ".cashup_addin_calculated";
                cmmMySql.CommandText = SqlQuery;
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    while (drMySql.Read())
                    {
                        // The first field of each row is matched exactly against the four names.
                        strName = drMySql.GetString(0);

                        //get names of fields and compare to existing fields
                        if (strName == "CompanyID") CompanyID = true;
                        else if (strName == "RelatedID") RelatedID = true;
                        else if (strName == "PaymentMethod") PaymentMethod = true;
                        else if (strName == "Total") Total = true;                       
                    }
                }
                // Closed before UpdateDeposit issues its own query.
                drMySql.Close();

                // Example: if the table reports ID, CompanyID and Total, then RelatedID and
                // PaymentMethod stay false. Exactly two lines are appended, first the RelatedID
                // one and then the PaymentMethod one, and both columns land after Total.
                columnFirstPart = String.Format("ALTER TABLE {0}.cashup_addin_calculated ADD COLUMN", databaseName);

                //checks if all fields exist
                if (CompanyID == false)
                {
                    // Added with default '1', the same default as in the CREATE.
                    column = String.Format("{0} `CompanyID` int(10) unsigned NOT NULL default '1';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }
                if (RelatedID == false)
                {
                    column = String.Format("{0} `RelatedID` int(10) unsigned NOT NULL default '0';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }
                if (PaymentMethod == false)
                {
                    // An added PaymentMethod column leaves existing rows with an empty string.
                    column = String.Format("{0} `PaymentMethod` varchar(45) NOT NULL default '';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }
                if (Total == false)
                {
                    // An added Total column leaves existing rows at 0.00.
                    column = String.Format("{0} `Total` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }                               

                // Keeps newTable empty after this method, as in the CREATE branch.
                newTable.Clear();
            }
        }
        /// <summary>
        /// Applies the same pattern to cashup_addin_deposit, which has 15 non-key columns:
        /// CompanyID, two datetimes, User, Note, CashVal1 to CashVal9 and TotalDeposit. The choice
        /// depends on cashup_addin_deposit_Found.
        /// </summary>
        private void UpdateDeposit()
        {
            // cashup_addin_deposit_Found is only read here.
            if (!cashup_addin_deposit_Found)
            {
                //Table does not exist as part of POS core. Adding...    
                newTable.Append("CREATE TABLE " + databaseName + ".cashup_addin_deposit ");
                newTable.Append("(`ID` int(10) unsigned NOT NULL auto_increment,");
                newTable.Append("`CompanyID` int(10) unsigned NOT NULL default '0',");
                // CashUpDate and DepositDate both default to '2000-01-01 01:00:00', like the date
                // columns in cashup_addin.
                newTable.Append("`CashUpDate` datetime NOT NULL default '2000-01-01 01:00:00',");
                newTable.Append("`DepositDate` datetime NOT NULL default '2000-01-01 01:00:00',");
                // User is varchar(245) in this CREATE; the ADD COLUMN block below uses
                // varchar(45).
                newTable.Append("`User` varchar(245) NOT NULL default '',");
                newTable.Append("`Note` text NOT NULL default '',");                               
                // Nine cash value columns here, compared with eight cash amount columns in
                // cashup_addin.
                newTable.Append("`CashVal1` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`CashVal2` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`CashVal3` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`CashVal4` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`CashVal5` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`CashVal6` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`CashVal7` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`CashVal8` decimal(14,2) NOT NULL default '0.00',");
                newTable.Append("`CashVal9` decimal(14,2) NOT NULL default '0.00',");  
                // TotalDeposit is a plain stored column with no generated expression over CashVal1
                // to CashVal9.
                newTable.Append("`TotalDeposit` decimal(14,2) NOT NULL default '0.00',");       
                newTable.Append("PRIMARY KEY  (`ID`)) ENGINE = InnoDB;\r\n");
                // The deposit CREATE is the last statement any of the four methods appends in its
                // create branch.
                sbFinal.Append(newTable.ToString());
                newTable.Clear();
            }
            else
            {
                // Fifteen flags, one per non-key column.
                Boolean CompanyID = false;
                Boolean CashUpDate = false;
                Boolean DepositDate = false;
                Boolean User = false;
                Boolean Note = false;               
                Boolean CashVal1 = false;
                Boolean CashVal2 = false;
                Boolean CashVal3 = false;
                Boolean CashVal4 = false;
                Boolean CashVal5 = false;
                Boolean CashVal6 = false;
                Boolean CashVal7 = false;
                Boolean CashVal8 = false;
                Boolean CashVal9 = false;
                Boolean TotalDeposit = false;                

                // Same SHOW COLUMNS query against the deposit table, through the shared fields.
                SqlQuery = "SHOW COLUMNS FROM " + databaseName + ".cashup_addin_deposit";
                cmmMySql.CommandText = SqlQuery;
                // The reader from UpdateCashupCalculated must already be closed, which that method
                // does before returning.
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    while (drMySql.Read())
                    {
                        // Exact, case-sensitive match on the column name; unlisted names are
                        // ignored.
                        strName = drMySql.GetString(0);

                        //get names of fields and compare to existing fields
                        if (strName == "CompanyID") CompanyID = true;
                        else if (strName == "CashUpDate") CashUpDate = true;
                        else if (strName == "DepositDate") DepositDate = true;
                        else if (strName == "User") User = true;
                        else if (strName == "Note") Note = true;                        
                        else if (strName == "CashVal1") CashVal1 = true;
                        else if (strName == "CashVal2") CashVal2 = true;
                        else if (strName == "CashVal3") CashVal3 = true;
                        else if (strName == "CashVal4") CashVal4 = true;
                        else if (strName == "CashVal5") CashVal5 = true;
                        else if (strName == "CashVal6") CashVal6 = true;
                        else if (strName == "CashVal7") CashVal7 = true;
                        else if (strName == "CashVal8") CashVal8 = true;
                        else if (strName == "CashVal9") CashVal9 = true;
                        else if (strName == "TotalDeposit") TotalDeposit = true;                        
                    }
                }
                // Closed so the connection is free for whatever the caller runs next, including
                // the script built in sbFinal.
                drMySql.Close();

                // Every missing column below becomes one line built from this prefix.
                columnFirstPart = String.Format("ALTER TABLE {0}.cashup_addin_deposit ADD COLUMN", databaseName);

                if (CompanyID == false)
                {
                    // Added with default '0', the same default as in the CREATE.
                    column = String.Format("{0} `CompanyID` int(10) unsigned NOT NULL default '0';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }
                if (CashUpDate == false)
                {
                    // Existing deposit rows get the fixed date default when this column is added.
                    column = String.Format("{0} `CashUpDate` datetime NOT NULL default '2000-01-01 01:00:00';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }
                if (DepositDate == false)
                {
                    column = String.Format("{0} `DepositDate` datetime NOT NULL default '2000-01-01 01:00:00';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }
                if (User == false)
                {
                    // Added as varchar(45), narrower than the varchar(245) in the CREATE above.
                    column = String.Format("{0} `User` varchar(45) NOT NULL default '';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }
                if (Note == false)
                {
                    // Note is added as text with an empty-string default, as in the CREATE.
                    column = String.Format("{0} `Note` text NOT NULL default '';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }
                if (CashVal1 == false)
                {
                    // The CashVal blocks run from 1 to 9, so any missing ones are appended at the
                    // end of the table in ascending order.
                    column = String.Format("{0} `CashVal1` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }
                if (CashVal2 == false)
                {
                    column = String.Format("{0} `CashVal2` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }
                if (CashVal3 == false)
                {
                    column = String.Format("{0} `CashVal3` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }
                if (CashVal4 == false)
                {
                    column = String.Format("{0} `CashVal4` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }
                if (CashVal5 == false)
                {
                    column = String.Format("{0} `CashVal5` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }
                if (CashVal6 == false)
                {
                    column = String.Format("{0} `CashVal6` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }
                if (CashVal7 == false)
                {
                    column = String.Format("{0} `CashVal7` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }
                if (CashVal8 == false)
                {
                    column = String.Format("{0} `CashVal8` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }
                if (CashVal9 == false)
                {
                    // CashVal9 is the highest-numbered cash column; the table has no other cash
                    // value columns.
                    column = String.Format("{0} `CashVal9` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }
                if (TotalDeposit == false)
                {
                    // TotalDeposit is checked last; with no flags set, the method appends 15
                    // lines.
                    column = String.Format("{0} `TotalDeposit` decimal(14,2) NOT NULL default '0.00';\r\n", columnFirstPart);
                    sbFinal.Append(column);

                }                

                // Leaves the shared newTable empty on this branch too.
                newTable.Clear();
            }
        }
        
    }
}
