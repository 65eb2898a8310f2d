/*
 * SQLite table row pairing a token, its key, with a player ID.
 */
using SQLite;

namespace CalriRix.DbLocal
{
   public class TableToken
    {
        [PrimaryKey]
        public  string Token { get; set; }
        public  string PlayerID { get; set; }
    }
}
