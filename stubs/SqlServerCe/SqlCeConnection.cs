// Stand-in for SQL Server (under SQL CE's provider names) over MariaDB: the connection LINQ to SQL
// opens for ADUserGroupDataContext. It opens a MySqlConnector connection to MariaDB, with the
// catalog's ".sdf" ending dropped, and sets MariaDB's MSSQL sql_mode so the T-SQL that LINQ to SQL
// writes ([name] quoting) is understood.
using System.Data.Common;
using MySqlConnector;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : DbConnection
    {
        private string connectionString;

        internal MySqlConnection Inner { get; } = new MySqlConnection();

        public override string ConnectionString
        {
            get
            {
                return connectionString;
            }
            set
            {
                connectionString = value;
                MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder(value);
                if (builder.Database.EndsWith(".sdf", StringComparison.OrdinalIgnoreCase))
                {
                    builder.Database = builder.Database.Substring(0, builder.Database.Length - 4);
                }
                // See EnlistTransaction.
                builder.AutoEnlist = false;
                Inner.ConnectionString = builder.ConnectionString;
            }
        }

        public override string Database
        {
            get { return Inner.Database; }
        }

        public override string DataSource
        {
            get { return Inner.DataSource; }
        }

        public override string ServerVersion
        {
            get { return Inner.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return Inner.State; }
        }

        public override void Open()
        {
            Inner.Open();
            using (MySqlCommand command = new MySqlCommand("SET SESSION sql_mode = 'MSSQL,STRICT_TRANS_TABLES'", Inner))
            {
                command.ExecuteNonQuery();
            }
        }

        public override void Close()
        {
            Inner.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            Inner.ChangeDatabase(databaseName);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new SqlCeTransaction(this, Inner.BeginTransaction(isolationLevel));
        }

        /// <summary>
        /// Joins no System.Transactions transaction. The program opens none, but Mono's WCF leaves
        /// one as the ambient transaction of the thread that opened a service's listener, and LINQ
        /// to SQL hands it here when it runs on that thread; joined, the statements would never be
        /// committed. SubmitChanges then writes without a transaction of its own.
        /// </summary>
        public override void EnlistTransaction(Transactions.Transaction transaction)
        {
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlCeCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
