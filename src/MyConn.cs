using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
    /// <summary>
    /// A new connection to the firm's database as the settings name it (User.Server, User.DataBase,
    /// and the user and password that ConfigData read). Opened and closed by its users.
    /// </summary>
    public class MyConn
    {
        public FbConnection Conn;

        public MyConn()
        {
            Conn = new FbConnection(ConnectionString());
        }

        public static string ConnectionString()
        {
            FbConnectionStringBuilder cs = new FbConnectionStringBuilder();
            cs.DataSource = User.Server;
            cs.Port = ConfigData.Port;
            cs.Database = User.DataBase;
            cs.UserID = ConfigData.DbUser;
            cs.Password = ConfigData.DbPassword;
            cs.Charset = "UTF8";
            cs.Pooling = true;
            return cs.ToString();
        }
    }
}
