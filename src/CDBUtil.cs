using MySql.Data.MySqlClient;

namespace POSMySQL.POSControl
{
    /// <summary>
    /// The program's database helper.
    /// </summary>
    public class CDBUtil
    {
        /// <summary>
        /// Runs the given SQL on the given open connection and returns its reader; the caller
        /// closes the reader.
        /// </summary>
        public MySqlDataReader sqlRetrive(string sql, MySqlConnection conn) {
            MySqlCommand command = new MySqlCommand(sql, conn);
            return command.ExecuteReader();
        }
    }
}
