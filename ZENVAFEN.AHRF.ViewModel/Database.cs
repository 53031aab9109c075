using System.Data;
using System.Data.Odbc;

namespace ZENVAFEN.AHRF.ViewModel
{
    /// <summary>The data source in use, an Access database opened through ODBC.</summary>
    internal static class Database
    {
        #region Constants

        private const string CONNECTION_STRING = "Driver={Microsoft Access Driver (*.mdb)};Dbq=";

        #endregion

        #region Properties

        /// <summary>The path of the database file loaded.</summary>
        internal static string Path { get; set; }

        #endregion

        #region Methods

        /// <summary>Fills a table with the results of a query on the given file, else on <see cref="Path"/>.</summary>
        internal static DataTable Query(string sql, string path = null)
        {
            var table = new DataTable();
            using (var adapter = new OdbcDataAdapter(sql, CONNECTION_STRING + (path ?? Path)))
            {
                adapter.Fill(table);
            }
            return table;
        }

        /// <summary>Opens a connection to <see cref="Path"/>.</summary>
        internal static OdbcConnection Open()
        {
            var connection = new OdbcConnection(CONNECTION_STRING + Path);
            connection.Open();
            return connection;
        }

        /// <summary>Runs a command on an open connection, with a value for each ? in order.</summary>
        internal static void Execute(OdbcConnection connection, string sql, params object[] values)
        {
            using (var command = new OdbcCommand(sql, connection))
            {
                foreach (var value in values)
                {
                    command.Parameters.AddWithValue("?", value);
                }
                command.ExecuteNonQuery();
            }
        }

        #endregion
    }
}
