// Stand-in for SQL Server (under SQL CE's provider names) over MariaDB: the commands LINQ to SQL
// runs for ADUserGroupDataContext, passed on to MySqlConnector. MariaDB's MSSQL sql_mode
// (set by SqlCeConnection) takes the [name] quoting as it is; only the identity select after an
// insert is T-SQL that MariaDB lacks. Parameters are MySqlConnector's own.
using System.Data.Common;
using MySqlConnector;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeCommand : DbCommand
    {
        /// <summary>
        /// How LINQ to SQL reads the id of the row it has just inserted.
        /// </summary>
        private const string TsqlIdentity = "CONVERT(Int,@@IDENTITY)";

        private readonly MySqlCommand inner = new MySqlCommand();
        private string commandText;
        private SqlCeConnection connection;
        private SqlCeTransaction transaction;

        public override string CommandText
        {
            get
            {
                return commandText;
            }
            set
            {
                commandText = value;
                inner.CommandText = value == null ? null : value.Replace(TsqlIdentity, "LAST_INSERT_ID()");
            }
        }

        public override int CommandTimeout
        {
            get { return inner.CommandTimeout; }
            set { inner.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return inner.CommandType; }
            set { inner.CommandType = value; }
        }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return inner.UpdatedRowSource; }
            set { inner.UpdatedRowSource = value; }
        }

        protected override DbConnection DbConnection
        {
            get
            {
                return connection;
            }
            set
            {
                connection = (SqlCeConnection)value;
                inner.Connection = connection == null ? null : connection.Inner;
            }
        }

        protected override DbTransaction DbTransaction
        {
            get
            {
                return transaction;
            }
            set
            {
                transaction = (SqlCeTransaction)value;
                inner.Transaction = transaction == null ? null : transaction.Inner;
            }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return inner.Parameters; }
        }

        protected override DbParameter CreateDbParameter()
        {
            return inner.CreateParameter();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return new SqlCeDataReader(inner.ExecuteReader(behavior));
        }

        public override int ExecuteNonQuery()
        {
            return inner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return inner.ExecuteScalar();
        }

        public override void Prepare()
        {
            inner.Prepare();
        }

        public override void Cancel()
        {
            inner.Cancel();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
