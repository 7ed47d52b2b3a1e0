// Stand-in for FastReport .NET's Report (FastReport.Report) and its settings classes. Not a report
// engine: Load reads the .frx file's connections, data sources and parameters; Prepare runs each data
// source's SelectCommand against MariaDB through MySql.Data into a DataTable; Show lists the rows in a
// plain window (one grid per data source), Print records them in printer.log in the stand-ins' log
// folder ($POS_STUBS_DIR, else /tmp/pos-stubs), Export writes them to the export file (PDFExport: a
// plain PDF with the rows as text), and Design opens the .frx in a plain text window. Show and Design
// also record what they showed in preview.log there; with $POS_STUBS_NO_WINDOWS set they open no window.
//
// The .frx format it reads (FastReport's own XML; everything not named here is ignored):
//
//   <?xml version="1.0" encoding="utf-8"?>
//   <Report ReportInfo.Name="Item Summary">
//     <Dictionary>
//       <MySqlDataConnection Name="Connection" ConnectionString="server=127.0.0.1;port=3306;User Id=pos;password=pos;database=pos">
//         <TableDataSource Name="products" TableName="products"
//                          SelectCommand="SELECT * FROM products WHERE CompanyID = @CompanyID AND ProductID = @ProductID">
//           <CommandParameter Name="CompanyID" DataType="3" Expression="[CompanyID]"/>
//           <CommandParameter Name="ProductID" DataType="253" Expression="[ProductID]" DefaultValue="0"/>
//         </TableDataSource>
//       </MySqlDataConnection>
//       <Parameter Name="CompanyID" DataType="System.Int32" Expression="1"/>
//       <Parameter Name="ProductID" DataType="System.String"/>
//     </Dictionary>
//   </Report>
//
// - Any element whose name ends in "DataConnection" (MySqlDataConnection, MsSqlDataConnection) is a
//   connection; Dictionary.Connections keeps the file's order. Its TableDataSource children are the
//   data sources (GetDataSource finds them by Name or Alias). An empty SelectCommand means
//   SELECT * FROM `TableName` (or `Name`).
// - Query parameters are the TableDataSource's <CommandParameter> (or <Parameter>) children, passed to
//   the SelectCommand as @Name (or ?Name). A parameter's value is the Value the caller set
//   (Parameters.FindByName(..).Value), else its Expression, else its DefaultValue.
// - Expressions: [Name] is the report parameter Name; "text" is a string; anything else is taken as
//   the literal text (numbers, dates).
// - Report parameters are the <Parameter> children of <Dictionary>; SetParameterValue sets (or adds)
//   one, and its Expression is its value until then.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using FastReport.Data;
using FastReport.Export;
using FastReport.Export.Pdf;
using MySql.Data.MySqlClient;
using Stubs;

namespace FastReport
{
    public class Report : Component
    {
        public Dictionary Dictionary { get; private set; } = new Dictionary();
        public PrintSettings PrintSettings { get; } = new PrintSettings();
        public ReportInfo ReportInfo { get; } = new ReportInfo();
        public string FileName { get; set; } = string.Empty;
        /// <summary>The report parameters' values at the last Prepare (shown and printed with the rows).</summary>
        internal List<KeyValuePair<string, string>> PreparedParameters { get; } = new List<KeyValuePair<string, string>>();
        internal bool IsPrepared { get; private set; }

        public void Load(string fileName)
        {
            string path = StandInLog.LocalPath(fileName);
            XDocument doc = XDocument.Load(path);
            FileName = path;
            Dictionary = new Dictionary();
            IsPrepared = false;
            XElement root = doc.Root;
            string name = (string)root.Attribute("ReportInfo.Name");
            ReportInfo.Name = string.IsNullOrEmpty(name) ? Path.GetFileNameWithoutExtension(path) : name;
            XElement dict = root.Element("Dictionary");
            if (dict == null) return;
            foreach (XElement e in dict.Elements())
            {
                string tag = e.Name.LocalName;
                if (tag.EndsWith("DataConnection"))
                {
                    DataConnectionBase conn = tag == "MsSqlDataConnection" ? new MsSqlDataConnection()
                        : tag == "MySqlDataConnection" ? new MySqlDataConnection() : new DataConnectionBase();
                    conn.Name = (string)e.Attribute("Name");
                    conn.ConnectionString = (string)e.Attribute("ConnectionString");
                    foreach (XElement t in e.Elements("TableDataSource"))
                    {
                        TableDataSource ds = new TableDataSource
                        {
                            Name = (string)t.Attribute("Name"),
                            Alias = (string)t.Attribute("Alias") ?? (string)t.Attribute("Name"),
                            TableName = (string)t.Attribute("TableName"),
                            SelectCommand = (string)t.Attribute("SelectCommand"),
                            Connection = conn
                        };
                        foreach (XElement p in t.Elements().Where(x => x.Name.LocalName == "CommandParameter" || x.Name.LocalName == "Parameter"))
                        {
                            int dataType;
                            int.TryParse((string)p.Attribute("DataType"), out dataType);
                            ds.Parameters.Add(new CommandParameter
                            {
                                Name = (string)p.Attribute("Name"),
                                DataType = dataType,
                                Expression = (string)p.Attribute("Expression"),
                                DefaultValue = (string)p.Attribute("DefaultValue")
                            });
                        }
                        conn.Tables.Add(ds);
                        Dictionary.DataSources.Add(ds);
                    }
                    Dictionary.Connections.Add(conn);
                }
                else if (tag == "Parameter")
                {
                    Dictionary.Parameters.Add(new Parameter
                    {
                        Name = (string)e.Attribute("Name"),
                        DataType = (string)e.Attribute("DataType"),
                        Expression = (string)e.Attribute("Expression")
                    });
                }
            }
        }

        public DataSourceBase GetDataSource(string alias)
        {
            return Dictionary.DataSources.Find(d => string.Equals(d.Alias, alias, StringComparison.OrdinalIgnoreCase))
                ?? Dictionary.DataSources.Find(d => string.Equals(d.Name, alias, StringComparison.OrdinalIgnoreCase));
        }

        public void SetParameterValue(string complexName, object value)
        {
            Parameter p = Dictionary.Parameters.FindByName(complexName);
            if (p == null) { p = new Parameter { Name = complexName }; Dictionary.Parameters.Add(p); }
            p.Value = value;
        }

        /// <summary>[Name] = report parameter, "text" = string, else the text itself.</summary>
        private object Evaluate(string expression, int depth)
        {
            if (string.IsNullOrEmpty(expression)) return null;
            string x = expression.Trim();
            if (x.StartsWith("[") && x.EndsWith("]"))
            {
                Parameter p = Dictionary.Parameters.FindByName(x.Substring(1, x.Length - 2));
                if (p == null) return null;
                return p.Value ?? (depth < 10 ? Evaluate(p.Expression, depth + 1) : null);
            }
            if (x.Length >= 2 && x.StartsWith("\"") && x.EndsWith("\"")) return x.Substring(1, x.Length - 2);
            return x;
        }

        /// <summary>Runs every data source's query against the database; throws what MySql.Data throws.</summary>
        public bool Prepare()
        {
            foreach (DataConnectionBase conn in Dictionary.Connections)
            {
                if (conn.Tables.Count == 0) continue;
                MySqlConnectionStringBuilder csb = new MySqlConnectionStringBuilder(conn.ConnectionString ?? string.Empty)
                {
                    AllowUserVariables = true,
                    ConvertZeroDateTime = true
                };
                using (MySqlConnection db = new MySqlConnection(csb.ConnectionString))
                {
                    db.Open();
                    foreach (TableDataSource ds in conn.Tables)
                    {
                        if (!ds.Enabled) continue;
                        string sql = ds.SelectCommand;
                        if (string.IsNullOrEmpty(sql)) sql = "SELECT * FROM `" + (ds.TableName ?? ds.Name) + "`";
                        using (MySqlCommand cmd = new MySqlCommand(sql, db))
                        {
                            foreach (CommandParameter cp in ds.Parameters)
                            {
                                object v = cp.Value ?? Evaluate(cp.Expression, 0) ?? cp.DefaultValue;
                                cmd.Parameters.AddWithValue("@" + cp.Name, v ?? DBNull.Value);
                            }
                            DataTable table = new DataTable(ds.Name);
                            using (MySqlDataAdapter da = new MySqlDataAdapter(cmd)) da.Fill(table);
                            ds.Table = table;
                        }
                    }
                }
            }
            PreparedParameters.Clear();
            foreach (Parameter p in Dictionary.Parameters)
                PreparedParameters.Add(new KeyValuePair<string, string>(p.Name, Convert.ToString(p.Value ?? Evaluate(p.Expression, 0))));
            IsPrepared = true;
            return true;
        }

        public void Show() { Show(true, null); }
        public void Show(bool modal) { Show(modal, null); }
        public void Show(bool modal, IWin32Window owner)
        {
            if (!Prepare()) return;
            Record("preview.log", "PREVIEW");
            if (NoWindows) return;
            ReportPreviewForm f = new ReportPreviewForm(this);
            if (modal) f.ShowDialog(owner);
            else if (owner != null) f.Show(owner);
            else f.Show();
        }

        /// <summary>Records the rows for the chosen printer in printer.log (the printer dialog is not shown).</summary>
        public void Print()
        {
            if (!Prepare()) return;
            Record("printer.log", "REPORT");
        }

        /// <summary>$POS_STUBS_NO_WINDOWS set (e.g. in tests): Show and Design only record, and open no window.</summary>
        private static bool NoWindows { get { return !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("POS_STUBS_NO_WINDOWS")); } }

        private void Record(string file, string what)
        {
            string printer = string.IsNullOrEmpty(PrintSettings.Printer) ? "(default printer)" : PrintSettings.Printer;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Format("=== {0:yyyy-MM-dd HH:mm:ss} {1} printer={2} copies={3} report={4} file={5}",
                DateTime.Now, what, printer, PrintSettings.Copies, ReportInfo.Name, FileName));
            foreach (string line in TextLines()) sb.AppendLine(line);
            StandInLog.Append(file, sb.ToString());
        }

        public void Export(ExportBase export, string fileName)
        {
            if (!IsPrepared) Prepare();
            string path = StandInLog.LocalPath(fileName);
            using (FileStream fs = File.Create(path)) export.Export(this, fs);
        }

        public void Design() { Design(true); }
        public bool Design(bool modal)
        {
            StandInLog.Append("preview.log", string.Format("=== {0:yyyy-MM-dd HH:mm:ss} DESIGN file={1}{2}", DateTime.Now, FileName, Environment.NewLine));
            if (NoWindows) return true;
            ReportDesignForm f = new ReportDesignForm(FileName);
            if (modal) f.ShowDialog(); else f.Show();
            return true;
        }

        /// <summary>The prepared report as text: title, parameters, then each data source's rows.</summary>
        internal List<string> TextLines()
        {
            List<string> lines = new List<string> { ReportInfo.Name ?? string.Empty };
            foreach (KeyValuePair<string, string> p in PreparedParameters) lines.Add(p.Key + " = " + p.Value);
            foreach (DataSourceBase ds in Dictionary.DataSources)
            {
                lines.Add(string.Empty);
                lines.Add("[" + ds.Name + "] " + ds.Table.Rows.Count + " row(s)");
                lines.Add(string.Join(" | ", ds.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow r in ds.Table.Rows)
                    lines.Add(string.Join(" | ", r.ItemArray.Select(v => v is byte[] ? "[" + ((byte[])v).Length + " bytes]" : Convert.ToString(v))));
            }
            return lines;
        }
    }

    public class PrintSettings
    {
        public string Printer { get; set; } = string.Empty;
        public bool ShowDialog { get; set; } = true;
        public int Copies { get; set; } = 1;
    }

    public class ReportInfo
    {
        public string Name { get; set; } = string.Empty;
    }

    public class ReportSettings
    {
        public bool ShowProgress { get; set; } = true;
    }

    public class EmailSettings
    {
        public string Address { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public string MessageTemplate { get; set; } = string.Empty;
        public string Host { get; set; } = string.Empty;
        public int Port { get; set; } = 25;
        public string UserName { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        public bool EnableSSL { get; set; }
    }

    /// <summary>As in FastReport, the settings are shared by every EnvironmentSettings instance.</summary>
    public class EnvironmentSettings : Component
    {
        private static readonly ReportSettings reportSettings = new ReportSettings();
        private static readonly EmailSettings emailSettings = new EmailSettings();
        public ReportSettings ReportSettings { get { return reportSettings; } }
        public EmailSettings EmailSettings { get { return emailSettings; } }
        internal static EmailSettings SharedEmailSettings { get { return emailSettings; } }
    }

    [Flags]
    public enum PreviewButtons
    {
        None = 0, Print = 1, Open = 2, Save = 4, Email = 8, Find = 16, Zoom = 32, Outline = 64,
        PageSetup = 128, Edit = 256, Watermark = 512, Navigator = 1024, Close = 2048, Design = 4096, CopyPage = 8192,
        DeletePage = 16384, About = 32768, All = 65535
    }

    public class PreviewSettings
    {
        public PreviewButtons Buttons { get; set; } = PreviewButtons.All;
        public bool ShowInTaskbar { get; set; } = true;
        public string Text { get; set; } = string.Empty;
    }
}
