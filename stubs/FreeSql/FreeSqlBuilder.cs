// Stand-in for FreeSql (FreeSql): DataType, FreeSqlBuilder, IFreeSql and the Aop event, doing the work as
// parameterised SQL on an ADO.NET connection of the chosen database type.
using System;
using System.Data.Common;

namespace FreeSql
{
    public enum DataType { MySql, SqlServer, Sqlite }

    public class FreeSqlBuilder
    {
        private DataType _type;
        private string _connectionString;
        private Action<DbCommand> _monitor;
        private bool _autoSync;

        public FreeSqlBuilder UseConnectionString(DataType dataType, string connectionString)
        {
            _type = dataType;
            _connectionString = connectionString;
            return this;
        }

        /// <summary>Called with each command before it runs.</summary>
        public FreeSqlBuilder UseMonitorCommand(Action<DbCommand> executing)
        {
            _monitor = executing;
            return this;
        }

        /// <summary>Creates each entity's table (and its missing columns) on first use.</summary>
        public FreeSqlBuilder UseAutoSyncStructure(bool value)
        {
            _autoSync = value;
            return this;
        }

        /// <summary>As in FreeSql, a builder without a connection string does not build.</summary>
        public IFreeSql Build()
        {
            if (string.IsNullOrEmpty(_connectionString))
            {
                throw new ArgumentException("FreeSql: UseConnectionString was not called with a connection string");
            }
            return new FreeSqlOrm(_type, _connectionString, _monitor, _autoSync, null);
        }
    }

    public interface IFreeSql : IDisposable
    {
        ISelect<T> Select<T>() where T : class;
        IInsert<T> Insert<T>(T source) where T : class;
        IInsert<T> Insert<T>(System.Collections.Generic.List<T> source) where T : class;
        IUpdate<T> Update<T>() where T : class;
        IDelete<T> Delete<T>() where T : class;
        IAop Aop { get; }
        /// <summary>FreeSql.Repository extension in the real library.</summary>
        IUnitOfWork CreateUnitOfWork();
        /// <summary>FreeSql.Repository extension in the real library.</summary>
        IBaseRepository<T> GetRepository<T>() where T : class;
    }

    public interface IAop
    {
        event EventHandler<Aop.CurdAfterEventArgs> CurdAfter;
    }
}

namespace FreeSql.Aop
{
    public class CurdAfterEventArgs : EventArgs
    {
        public string Sql { get; internal set; }
        public long ElapsedMilliseconds { get; internal set; }
        public Exception Exception { get; internal set; }
    }
}
