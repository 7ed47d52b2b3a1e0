// Replacement for MySqlBackup.NET (MySql.Data.MySqlClient.MySqlBackup), which is not served for
// MySql.Data: ExportToFile writes each table's CREATE TABLE (SHOW CREATE TABLE) and INSERT statements,
// then each view's CREATE VIEW, to a .sql file; ImportFromFile runs a .sql file's statements. Both use
// the open connection of Command, raise the progress events every IntervalForProgressReport ms, keep
// the last exception in LastError (and rethrow it), and stop early after StopAllProcess.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using MySql.Data.Types;

namespace MySql.Data.MySqlClient
{
    /// <summary>
    /// Holds only these two settings. MySqlBackup.NET's ExportInformations also chooses which
    /// tables and which kinds of objects go into the dump.
    /// </summary>
    public class ExportInformations
    {
        public int IntervalForProgressReport { get; set; } = 100;
        public bool GetTotalRowsBeforeExport { get; set; }
    }

    public class ImportInformations
    {
        public int IntervalForProgressReport { get; set; } = 100;
    }

    public class ExportProgressArgs : EventArgs
    {
        public string CurrentTableName { get; internal set; }
        public long TotalRowsInCurrentTable { get; internal set; }
        public long TotalRowsInAllTables { get; internal set; }
        public long CurrentRowIndexInCurrentTable { get; internal set; }
        public long CurrentRowIndexInAllTables { get; internal set; }
        public int TotalTables { get; internal set; }
        public int CurrentTableIndex { get; internal set; }
    }

    public class ImportProgressArgs : EventArgs
    {
        public long CurrentBytes { get; internal set; }
        public long TotalBytes { get; internal set; }
        public int PercentageCompleted { get { return TotalBytes == 0 ? 0 : (int)(CurrentBytes * 100 / TotalBytes); } }
    }

    public class MySqlBackup : IDisposable
    {
        public delegate void exportProgressChange(object sender, ExportProgressArgs e);
        public delegate void importProgressChange(object sender, ImportProgressArgs e);
        public event exportProgressChange ExportProgressChanged;
        public event importProgressChange ImportProgressChanged;

        public MySqlCommand Command { get; set; }
        public ExportInformations ExportInfo { get; } = new ExportInformations();
        public ImportInformations ImportInfo { get; } = new ImportInformations();
        public Exception LastError { get; private set; }

        private volatile bool stop;

        public MySqlBackup() { }
        public MySqlBackup(MySqlCommand cmd) { Command = cmd; }

        public void StopAllProcess() { stop = true; }

        public void Dispose() { }

        public void ExportToFile(string filePath)
        {
            stop = false;
            LastError = null;
            try
            {
                using (StreamWriter w = new StreamWriter(Stubs.StandInLog.LocalPath(filePath), false, new UTF8Encoding(false))) Export(w);
            }
            catch (Exception ex) { LastError = ex; throw; }
        }

        public void ImportFromFile(string filePath)
        {
            stop = false;
            LastError = null;
            try
            {
                byte[] bytes = File.ReadAllBytes(Stubs.StandInLog.LocalPath(filePath));
                Import(Encoding.UTF8.GetString(bytes), bytes.LongLength);
            }
            catch (Exception ex) { LastError = ex; throw; }
        }

        private List<string> Names(string sql)
        {
            List<string> names = new List<string>();
            Command.CommandText = sql;
            using (MySqlDataReader r = Command.ExecuteReader()) while (r.Read()) names.Add(r.GetString(0));
            return names;
        }

        private string Scalar(string sql, int column)
        {
            Command.CommandText = sql;
            using (MySqlDataReader r = Command.ExecuteReader()) return r.Read() ? r.GetString(column) : null;
        }

        private void Export(StreamWriter w)
        {
            // Only base tables and views are listed. Stored procedures, functions, triggers and
            // events, which MySqlBackup.NET can also export, never reach the dump file.
            List<string> tables = Names("SHOW FULL TABLES WHERE Table_type = 'BASE TABLE'");
            List<string> views = Names("SHOW FULL TABLES WHERE Table_type = 'VIEW'");
            ExportProgressArgs p = new ExportProgressArgs { TotalTables = tables.Count };
            Dictionary<string, long> counts = new Dictionary<string, long>();
            if (ExportInfo.GetTotalRowsBeforeExport)
                foreach (string t in tables)
                {
                    Command.CommandText = "SELECT COUNT(*) FROM " + Quote(t);
                    counts[t] = Convert.ToInt64(Command.ExecuteScalar());
                    p.TotalRowsInAllTables += counts[t];
                }
            Stopwatch sw = Stopwatch.StartNew();
            w.WriteLine("-- Dump of database " + Command.Connection.Database + " made " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
            w.WriteLine("/*!40101 SET NAMES utf8mb4 */;");
            w.WriteLine("/*!40014 SET FOREIGN_KEY_CHECKS=0 */;");
            foreach (string t in tables)
            {
                if (stop) return;
                p.CurrentTableIndex++;
                p.CurrentTableName = t;
                p.CurrentRowIndexInCurrentTable = 0;
                long n;
                p.TotalRowsInCurrentTable = counts.TryGetValue(t, out n) ? n : 0;
                w.WriteLine();
                w.WriteLine("DROP TABLE IF EXISTS " + Quote(t) + ";");
                w.WriteLine(Scalar("SHOW CREATE TABLE " + Quote(t), 1) + ";");
                // Date and time columns are read as text, so zero dates and long times come back as stored.
                List<string> names = new List<string>(), select = new List<string>();
                Command.CommandText = "SHOW COLUMNS FROM " + Quote(t);
                using (MySqlDataReader r = Command.ExecuteReader())
                    while (r.Read())
                    {
                        string col = r.GetString(0), type = r.GetString(1).ToLowerInvariant();
                        if (!r.IsDBNull(5) && r.GetString(5).ToUpperInvariant().Contains("GENERATED")) continue;
                        names.Add(Quote(col));
                        select.Add(Regex.IsMatch(type, "^(date|datetime|timestamp|time|year)\\b") ? "CAST(" + Quote(col) + " AS CHAR)" : Quote(col));
                    }
                Command.CommandText = "SELECT " + string.Join(",", select) + " FROM " + Quote(t);
                using (MySqlDataReader r = Command.ExecuteReader())
                {
                    string head = "INSERT INTO " + Quote(t) + " (" + string.Join(",", names) + ") VALUES";
                    StringBuilder sb = new StringBuilder();
                    while (r.Read())
                    {
                        if (stop) return;
                        sb.Append(sb.Length == 0 ? head + "\n(" : ",\n(");
                        for (int i = 0; i < r.FieldCount; i++) sb.Append(i == 0 ? "" : ",").Append(Value(r, i));
                        sb.Append(')');
                        p.CurrentRowIndexInCurrentTable++;
                        p.CurrentRowIndexInAllTables++;
                        // An INSERT statement is cut at a fixed million characters.
                        // MySqlBackup.NET takes this limit from ExportInfo.MaxSqlLength, which
                        // this stub lacks.
                        if (sb.Length > 1000000) { w.WriteLine(sb.Append(';')); sb.Clear(); }
                        if (sw.ElapsedMilliseconds >= ExportInfo.IntervalForProgressReport) { sw.Restart(); ExportProgressChanged?.Invoke(this, p); }
                    }
                    if (sb.Length > 0) w.WriteLine(sb.Append(';'));
                }
                ExportProgressChanged?.Invoke(this, p);
            }
            foreach (string v in views)
            {
                if (stop) return;
                string create = Regex.Replace(Scalar("SHOW CREATE VIEW " + Quote(v), 1), @"DEFINER=`[^`]*`@`[^`]*`\s*", "");
                w.WriteLine();
                w.WriteLine("DROP VIEW IF EXISTS " + Quote(v) + ";");
                w.WriteLine(create + ";");
            }
            w.WriteLine("/*!40014 SET FOREIGN_KEY_CHECKS=1 */;");
        }

        private static string Quote(string name) { return "`" + name.Replace("`", "``") + "`"; }

        /// <summary>A column value as an SQL literal.</summary>
        private static string Value(MySqlDataReader r, int i)
        {
            if (r.IsDBNull(i)) return "NULL";
            object v = r.GetValue(i);
            if (v is byte[] b) return b.Length == 0 ? "''" : "0x" + BitConverter.ToString(b).Replace("-", "");
            if (v is bool x) return x ? "1" : "0";
            if (v is TimeSpan ts)
                return "'" + (ts < TimeSpan.Zero ? "-" : "") + string.Format(CultureInfo.InvariantCulture, "{0:00}:{1:00}:{2:00}.{3:000}", Math.Abs((long)ts.TotalHours), Math.Abs(ts.Minutes), Math.Abs(ts.Seconds), Math.Abs(ts.Milliseconds)) + "'";
            if (v is double dbl) return dbl.ToString("R", CultureInfo.InvariantCulture);
            if (v is float f) return f.ToString("R", CultureInfo.InvariantCulture);
            if (v is decimal || v is sbyte || v is byte || v is short || v is ushort || v is int || v is uint || v is long || v is ulong)
                return Convert.ToString(v, CultureInfo.InvariantCulture);
            StringBuilder sb = new StringBuilder("'");
            foreach (char c in Convert.ToString(v, CultureInfo.InvariantCulture))
            {
                switch (c)
                {
                    case '\\': sb.Append("\\\\"); break;
                    case '\'': sb.Append("\\'"); break;
                    case '\0': sb.Append("\\0"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\x1a': sb.Append("\\Z"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.Append('\'').ToString();
        }

        /// <summary>Splits the text into statements at the delimiter (";" or as a DELIMITER line sets it) outside quotes and comments.</summary>
        private void Import(string text, long totalBytes)
        {
            ImportProgressArgs p = new ImportProgressArgs { TotalBytes = totalBytes };
            Stopwatch sw = Stopwatch.StartNew();
            string delimiter = ";";
            StringBuilder stmt = new StringBuilder();
            char quote = '\0';
            bool blank = true;
            int i = 0;
            while (i < text.Length)
            {
                if (stop) return;
                char c = text[i];
                if (quote != '\0')
                {
                    stmt.Append(c);
                    if (c == '\\' && quote != '`' && i + 1 < text.Length) { stmt.Append(text[i + 1]); i += 2; continue; }
                    if (c == quote) quote = '\0';
                    i++;
                    continue;
                }
                if (blank && string.Compare(text, i, "DELIMITER ", 0, 10, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    int end = text.IndexOf('\n', i);
                    if (end < 0) end = text.Length;
                    delimiter = text.Substring(i + 10, end - i - 10).Trim();
                    stmt.Clear();
                    blank = true;
                    i = end;
                    continue;
                }
                if ((c == '-' && i + 2 < text.Length && text[i + 1] == '-' && char.IsWhiteSpace(text[i + 2])) || c == '#')
                {
                    int end = text.IndexOf('\n', i);
                    i = end < 0 ? text.Length : end;
                    continue;
                }
                if (c == '/' && i + 1 < text.Length && text[i + 1] == '*' && (i + 2 >= text.Length || text[i + 2] != '!'))
                {
                    int end = text.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? text.Length : end + 2;
                    continue;
                }
                if (string.Compare(text, i, delimiter, 0, delimiter.Length, StringComparison.Ordinal) == 0)
                {
                    Run(stmt.ToString());
                    stmt.Clear();
                    blank = true;
                    i += delimiter.Length;
                    p.CurrentBytes = (long)((double)i / text.Length * totalBytes);
                    if (sw.ElapsedMilliseconds >= ImportInfo.IntervalForProgressReport) { sw.Restart(); ImportProgressChanged?.Invoke(this, p); }
                    continue;
                }
                if (c == '\'' || c == '"' || c == '`') quote = c;
                if (!char.IsWhiteSpace(c)) blank = false;
                stmt.Append(c);
                i++;
            }
            Run(stmt.ToString());
            p.CurrentBytes = totalBytes;
            ImportProgressChanged?.Invoke(this, p);
        }

        private void Run(string sql)
        {
            sql = sql.Trim();
            if (sql.Length == 0) return;
            Command.CommandText = sql;
            // The first failing statement ends the import with its exception, which ImportFromFile
            // keeps in LastError and rethrows. This stub has no setting to skip SQL errors, as
            // MySqlBackup.NET's ImportInfo.IgnoreSqlError does.
            Command.ExecuteNonQuery();
        }
    }
}

namespace MySqlBackup
{
    /// <summary>The Navigator imports the namespace MySqlBackup (the real library's assembly name); the type lives in MySql.Data.MySqlClient.</summary>
    public static class MySqlBackupNamespace { }
}
