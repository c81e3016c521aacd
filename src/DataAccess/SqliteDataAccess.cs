using Dapper;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace scoreboard_2019.DataAccess
{
    /// <summary>
    /// Runs SQL on the season database named by the view model's ConnectionString. The
    /// connection name is kept for the callers; every season has its own database file.
    /// </summary>
    public static class SqliteDataAccess
    {
        public static List<T> LoadData<T>(TotalVariables viewModel, string sql, Dictionary<string, object> parameters = null, string connectionStringName = "Default")
        {
            using (SQLiteConnection connection = new SQLiteConnection(viewModel.ConnectionString))
            {
                return connection.Query<T>(sql, new DynamicParameters(parameters)).ToList();
            }
        }

        public static void SaveData(TotalVariables viewModel, string sql, Dictionary<string, object> parameters, string connectionStringName = "Default")
        {
            using (SQLiteConnection connection = new SQLiteConnection(viewModel.ConnectionString))
            {
                connection.Execute(sql, new DynamicParameters(parameters));
            }
        }
    }
}
