// Stand-in for SQL Server (under SQL CE's provider names) over MariaDB: LINQ to SQL under Mono
// asks the provider factory registered as "System.Data.SqlServerCe.3.5" for its connection when
// the connection string's catalog ends in ".sdf"; ADUserGroupDataContext is its caller.
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeProviderFactory : DbProviderFactory
    {
        /// <summary>
        /// The instance DbProviderFactories hands out.
        /// </summary>
        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

        public override DbConnection CreateConnection()
        {
            return new SqlCeConnection();
        }
    }
}
