// Reemplazo de Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase (Enterprise Library Data).
namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql
{
    public class SqlDatabase : Database
    {
        public SqlDatabase(string connectionString) : base(connectionString)
        {
        }
    }
}
