// Stand-in for the host's data module, which can't be had here: the tables of the project file (a
// DataSet XML file) behind the module's data interfaces.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using LANNOLOR.Welrilio.Infrastructure.Interface;
using LANNOLOR.Welrilio.Infrastructure.Interface.Services;
using Microsoft.Practices.CompositeUI;

namespace LANNOLOR.Welrilio.DataModule.Interface.Services
{
    public interface IDataTableContainer
    {
        IMUTable this[string tableName] { get; }
        IMUTable GetCSTable(string tableName);
        void BeginTransaction();
        void EndTransaction();
    }

    public interface IMUTable
    {
        List<MUColumn> Columns { get; }
        List<string> GetMUIDs();
        List<string> GetMUIDs(string field, string value);
        List<string> GetDistinctStringsFilteredOrder(string field, string filterField, string filterValue);
    }

    public class MUColumn
    {
        public MUColumn(string field)
        {
            Field = field;
        }

        public string Field { get; }
    }

    /// <summary>
    /// The project's tables. Ending a transaction fires "DataTablesValidationCompleted", as the
    /// host's data module does once it has validated the tables.
    /// </summary>
    public class DataTableContainer : IDataTableContainer
    {
        private readonly WorkItem _workItem;
        private readonly DataSet _project;

        public DataTableContainer(WorkItem workItem, DataSet project)
        {
            _workItem = workItem;
            _project = project;
        }

        public IMUTable this[string tableName]
        {
            get { return GetCSTable(tableName); }
        }

        public IMUTable GetCSTable(string tableName)
        {
            return new MUTable(Table(tableName));
        }

        public DataTable Table(string tableName)
        {
            return _project.Tables[tableName];
        }

        public void BeginTransaction()
        {
            HostLog.Write("BeginTransaction");
        }

        public void EndTransaction()
        {
            HostLog.Write("EndTransaction");
            IEnumerable<IMUTable> tables = _project.Tables.Cast<DataTable>().Select(table => (IMUTable)new MUTable(table)).ToList();
            _workItem.EventTopics["DataTablesValidationCompleted"].Fire(this, new EventArgs<IEnumerable<IMUTable>>(tables));
        }
    }

    internal class MUTable : IMUTable
    {
        private readonly DataTable _table;

        public MUTable(DataTable table)
        {
            _table = table;
        }

        public List<MUColumn> Columns
        {
            get { return _table.Columns.Cast<DataColumn>().Select(column => new MUColumn(column.ColumnName)).ToList(); }
        }

        public List<string> GetMUIDs()
        {
            return Values("MUID", _table.Rows.Cast<DataRow>()).ToList();
        }

        public List<string> GetMUIDs(string field, string value)
        {
            return Values("MUID", Rows(field, value)).ToList();
        }

        public List<string> GetDistinctStringsFilteredOrder(string field, string filterField, string filterValue)
        {
            return Values(field, Rows(filterField, filterValue)).Distinct().OrderBy(s => s, StringComparer.Ordinal).ToList();
        }

        private IEnumerable<DataRow> Rows(string field, string value)
        {
            return _table.Rows.Cast<DataRow>().Where(row => Convert.ToString(row[field], CultureInfo.InvariantCulture) == value);
        }

        private static IEnumerable<string> Values(string field, IEnumerable<DataRow> rows)
        {
            return rows.Select(row => Convert.ToString(row[field], CultureInfo.InvariantCulture));
        }
    }
}

namespace LANNOLOR.Welrilio.DataModule.Interface.EventArgs
{
    public class DbCmdEventArgs : System.EventArgs
    {
        public DbCmdEventArgs(Dictionary<string, List<CommandResultInfo>> tableActionMuids)
        {
            TableActionMuids = tableActionMuids;
        }

        public Dictionary<string, List<CommandResultInfo>> TableActionMuids { get; }
    }

    public class CommandResultInfo
    {
    }
}
