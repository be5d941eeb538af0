using System.Data;
using System.Data.SqlClient;

namespace Velmelin
{
    /// <summary>
    /// Runs SQL text as it is given against the database named by setConnStr.
    /// </summary>
    public class BDConn
    {
        private static string connStr;

        /// <summary>
        /// The connection string that every BDConn made after it uses.
        /// </summary>
        public static string setConnStr
        {
            set { connStr = value; }
        }

        public BDConn(bool flag)
        {
        }

        public DataTable ExecuteDataTableQuery(string query)
        {
            DataTable table = new DataTable();
            using (SqlDataAdapter adapter = new SqlDataAdapter(query, connStr))
            {
                adapter.Fill(table);
            }
            return table;
        }

        /// <summary>
        /// The first column of the first row, or null when there is no row.
        /// </summary>
        public object ExecuteElementQuery(string query)
        {
            DataRow row = ExecuteDataRowQuery(query);
            return row == null ? null : row[0];
        }

        /// <summary>
        /// The first row, or null when there is none.
        /// </summary>
        public DataRow ExecuteDataRowQuery(string query)
        {
            DataTable table = ExecuteDataTableQuery(query);
            return table.Rows.Count > 0 ? table.Rows[0] : null;
        }
    }
}
