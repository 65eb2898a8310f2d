using CalriRix.Dependency;
using SQLite;
using Xamarin.Forms;

namespace CalriRix.DbLocal
{
    /// <summary>
    /// The session token, kept in the app's SQLite database.
    /// </summary>
    public static class TokenStore
    {
        static SQLiteConnection Open()
        {
            var connection = new SQLiteConnection(DependencyService.Get<IFilePath>().GetPath());
            connection.CreateTable<TableToken>();
            return connection;
        }

        public static string GetToken()
        {
            using (var connection = Open())
            {
                return connection.Table<TableToken>().FirstOrDefault()?.Token;
            }
        }

        /// <summary>
        /// Replaces the stored token, so only the last session's stays.
        /// </summary>
        public static void Save(TableToken token)
        {
            using (var connection = Open())
            {
                connection.DeleteAll<TableToken>();
                connection.Insert(token);
            }
        }
    }
}
