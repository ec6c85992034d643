// Stands in for Oracle.ManagedDataAccess (only the .NET Core build is served, which does not run on
// net48): OracleConnection as a DbConnection. It keeps the connection string; it has no Oracle
// driver, so Open throws.
using System;
using System.Data;
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client
{
    public class OracleConnection : DbConnection
    {
        private ConnectionState state = ConnectionState.Closed;

        public OracleConnection()
        {
        }

        public override string ConnectionString { get; set; } = string.Empty;
        public override string Database { get { return string.Empty; } }
        public override string DataSource { get { return string.Empty; } }
        public override string ServerVersion { get { return string.Empty; } }
        public override ConnectionState State { get { return state; } }

        public override void Open()
        {
            throw new NotSupportedException("No Oracle driver is available in this build.");
        }

        public override void Close()
        {
            state = ConnectionState.Closed;
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException("No Oracle driver is available in this build.");
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            throw new NotSupportedException("No Oracle driver is available in this build.");
        }

        protected override DbCommand CreateDbCommand()
        {
            throw new NotSupportedException("No Oracle driver is available in this build.");
        }
    }
}
