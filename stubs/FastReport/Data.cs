// Stand-in for FastReport .NET's data classes (FastReport.Data): connections, table data sources,
// command parameters and report parameters, read from the .frx file by FastReport.Report.Load.
// Not the real library: only the members the parts use. See Report.cs for the .frx format.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace FastReport.Data
{
    /// <summary>A report connection (any *DataConnection element of the .frx); queries run through MySql.Data.</summary>
    public class DataConnectionBase
    {
        public string Name { get; set; }
        public string ConnectionString { get; set; }
        public List<TableDataSource> Tables { get; } = new List<TableDataSource>();
    }

    /// <summary>Stand-in for FastReport's MySQL connection (FastReport.Data.MySqlDataConnection).</summary>
    public class MySqlDataConnection : DataConnectionBase { }

    /// <summary>Stand-in for FastReport's MS SQL connection; the stand-in runs it against MariaDB like the MySQL one.</summary>
    public class MsSqlDataConnection : DataConnectionBase { }

    public class DataSourceBase
    {
        public string Name { get; set; }
        public string Alias { get; set; }
        public bool Enabled { get; set; } = true;
        /// <summary>The rows the last Prepare got (empty before).</summary>
        public DataTable Table { get; set; } = new DataTable();
        public int RowCount { get { return Table.Rows.Count; } }
    }

    public class TableDataSource : DataSourceBase
    {
        public string TableName { get; set; }
        public string SelectCommand { get; set; }
        public CommandParameterCollection Parameters { get; } = new CommandParameterCollection();
        public DataConnectionBase Connection { get; set; }
    }

    /// <summary>A query parameter: Value when set by the caller, else Expression, else DefaultValue.</summary>
    public class CommandParameter
    {
        public string Name { get; set; }
        public int DataType { get; set; }
        public string Expression { get; set; }
        public string DefaultValue { get; set; }
        public object Value { get; set; }
    }

    public class CommandParameterCollection : IEnumerable<CommandParameter>
    {
        private readonly List<CommandParameter> items = new List<CommandParameter>();
        public int Count { get { return items.Count; } }
        public CommandParameter this[int index] { get { return items[index]; } }
        public void Add(CommandParameter p) { items.Add(p); }
        public CommandParameter FindByName(string name)
        {
            return items.Find(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }
        public IEnumerator<CommandParameter> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>A report parameter (Dictionary/Parameter in the .frx), set with Report.SetParameterValue.</summary>
    public class Parameter
    {
        public string Name { get; set; }
        public string DataType { get; set; }
        public string Expression { get; set; }
        public object Value { get; set; }
    }

    public class ConnectionCollection : List<DataConnectionBase>
    {
        public DataConnectionBase FindByName(string name) { return Find(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase)); }
    }

    public class ParameterCollection : List<Parameter>
    {
        public Parameter FindByName(string name) { return Find(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)); }
    }
}

namespace FastReport
{
    using FastReport.Data;

    /// <summary>The report's data dictionary: its connections, data sources and parameters.</summary>
    public class Dictionary
    {
        public ConnectionCollection Connections { get; } = new ConnectionCollection();
        public ParameterCollection Parameters { get; } = new ParameterCollection();
        public List<DataSourceBase> DataSources { get; } = new List<DataSourceBase>();
    }
}
