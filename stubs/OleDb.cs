// STAND-IN for System.Data.OleDb with the Access engine (Microsoft.ACE.OLEDB.12.0 provider), which
// Mono does not implement. It holds only the classes and members that cls_OLEDB calls and hands the
// work on to SQLite through Mono.Data.Sqlite: the .accdb file it opens is a SQLite file. It takes the
// connection strings as cls_OLEDB writes them (Data Source, Jet OLEDB:Database Password) and keeps
// the database password in the table MSysPassword: "ALTER DATABASE PASSWORD [new] [old]" sets it,
// and an open with another password fails, also when a data adapter opens the connection again.
// Compiled into the program, these types win over Mono's classes of the same names.
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal SqliteConnection _Inner;
        string _Password;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder oBuilder = new DbConnectionStringBuilder();
            oBuilder.ConnectionString = connectionString;
            _Password = oBuilder.ContainsKey("Jet OLEDB:Database Password") ? (string)oBuilder["Jet OLEDB:Database Password"] : "";
            SqliteConnectionStringBuilder oSqliteBuilder = new SqliteConnectionStringBuilder();
            oSqliteBuilder.DataSource = oBuilder.ContainsKey("Data Source") ? (string)oBuilder["Data Source"] : "";
            oSqliteBuilder.FailIfMissing = true;
            _Inner = new SqliteConnection(oSqliteBuilder.ConnectionString);
        }

        public void Open()
        {
            _Inner.Open();
            if (StoredPassword() != _Password)
            {
                Close();
                throw new InvalidOperationException("Not a valid password.");
            }
        }

        public void Close()
        {
            _Inner.Close();
        }

        internal string StoredPassword()
        {
            using (SqliteCommand oCommand = new SqliteCommand("SELECT Password FROM MSysPassword WHERE EXISTS (SELECT 1 FROM sqlite_master WHERE name = 'MSysPassword')", _Inner))
            {
                try
                {
                    return Convert.ToString(oCommand.ExecuteScalar()) ?? "";
                }
                catch (SqliteException)
                {
                    return "";
                }
            }
        }
    }

    public class OleDbCommand
    {
        static readonly Regex rAlterPassword = new Regex(@"^\s*ALTER\s+DATABASE\s+PASSWORD\s+\[([^\]]*)\]\s+\[([^\]]*)\]\s*;?\s*$", RegexOptions.IgnoreCase);

        OleDbConnection _Connection;
        string _CommandText;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            _Connection = connection;
            _CommandText = cmdText;
        }

        internal OleDbCommand(SqliteCommand inner)
        {
            Parameters = new OleDbParameterCollection(inner.Parameters);
        }

        public OleDbParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            Match oAlter = rAlterPassword.Match(_CommandText);
            if (!oAlter.Success)
            {
                return new SqliteCommand(_CommandText, _Connection._Inner).ExecuteNonQuery();
            }

            if (_Connection.StoredPassword() != oAlter.Groups[2].Value)
            {
                throw new InvalidOperationException("Not a valid password.");
            }
            SqliteCommand oSet = new SqliteCommand("CREATE TABLE IF NOT EXISTS MSysPassword (Password TEXT); DELETE FROM MSysPassword; INSERT INTO MSysPassword (Password) VALUES (@Password);", _Connection._Inner);
            oSet.Parameters.AddWithValue("@Password", oAlter.Groups[1].Value);
            return oSet.ExecuteNonQuery();
        }
    }

    // OLE DB fills the "?" placeholders in the order the parameters are added, whatever their names.
    public class OleDbParameterCollection
    {
        SqliteParameterCollection _Inner;

        internal OleDbParameterCollection(SqliteParameterCollection inner)
        {
            _Inner = inner;
        }

        public SqliteParameter AddWithValue(string parameterName, object value)
        {
            return _Inner.AddWithValue(null, value);
        }
    }

    public class OleDbDataAdapter
    {
        internal SqliteDataAdapter _Inner;
        OleDbConnection _Connection;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            _Inner = new SqliteDataAdapter(selectCommandText, selectConnection._Inner);
            _Connection = selectConnection;
        }

        // Like OLE DB, a closed connection is opened again with its password.
        void OpenConnection()
        {
            if (_Connection._Inner.State != ConnectionState.Open)
            {
                _Connection.Open();
            }
        }

        public OleDbCommand SelectCommand { get { return new OleDbCommand(_Inner.SelectCommand); } }

        public int Fill(DataSet dataSet, string srcTable)
        {
            OpenConnection();
            return _Inner.Fill(dataSet, srcTable);
        }

        public int Update(DataSet dataSet, string srcTable)
        {
            OpenConnection();
            return _Inner.Update(dataSet, srcTable);
        }
    }

    public class OleDbCommandBuilder
    {
        SqliteCommandBuilder _Inner;

        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            _Inner = new SqliteCommandBuilder(adapter._Inner);
        }
    }
}
