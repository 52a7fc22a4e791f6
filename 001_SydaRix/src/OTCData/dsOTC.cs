/*
 * Runs MySQL commands against the OTC database. QueriesTableAdapter creates one connection from
 * the configured or supplied connection string on first use, and all of its calls share that
 * connection. Each call becomes a MySqlCommand whose parameters come from a flat array of
 * name/value pairs. The named wrappers pass their arguments to Execute in procedure-parameter
 * order. Fill loads result rows into a DataTable through a MySqlDataAdapter. Dispose releases the
 * connection, and a later call builds a fresh one.
 */
using System;
using System.Data;
using MySqlConnector;

namespace SydaRix.OTCData
{
    /// <summary>
    /// Данные сервера (БД MILEZO_OTC). Из набора используются только хранимые процедуры QueriesTableAdapter.
    /// </summary>
    public class dsOTC : DataSet
    {
        public dsOTC()
        {
            DataSetName = "dsOTC";
        }
    }
}

namespace SydaRix.OTCData.dsOTCTableAdapters
{
    /// <summary>
    /// Хранимые процедуры БД MILEZO_OTC (строка подключения OTCConnString). Аргументы передаются
    /// параметрами в порядке параметров процедуры.
    /// </summary>
    public class QueriesTableAdapter : IDisposable
    {
        /// <summary>
        /// Created on first read of Connection and reused by every command of this adapter until
        /// Dispose.
        /// </summary>
        MySqlConnection _connection;
        /// <summary>
        /// Comes from application settings unless the string-taking constructor replaces it.
        /// </summary>
        readonly string _connectionString = SydaRix.Properties.Settings.Default.OTCConnString;

        public QueriesTableAdapter() { }

        /// <summary>другая БД (MILEZOConnString - БД биржи)</summary>
        public QueriesTableAdapter(string connectionString) { _connectionString = connectionString; }

        public MySqlConnection Connection
        {
            get
            {
                if (_connection == null)
                    _connection = new MySqlConnection(_connectionString);
                return _connection;
            }
        }

        /// <summary>
        /// The result is the count ExecuteNonQuery reports for the procedure call. PeriodFrom and
        /// PeriodTo without a value box to null and are sent as DBNull.
        /// </summary>
        public int spAddTicket(string ID_BrokerOTC, string ID_Arm_OTC, int ListingID, double Price, long Quantity,
            DateTime TermDelivery, DateTime TermPayment, bool IsAddressToBroker, bool IsBuy, int MarketPlaceID,
            DateTime? PeriodFrom, DateTime? PeriodTo, string AddressBrokers, bool IsMILEZOOnly, int ClientID,
            string FileName, string FileExtension, long FileID, byte[] FileData, int OrderTypeID, long MainTicketID,
            bool IsCCP, double NKD, double NKD2, double RepoRate, int RepoPeriod, decimal RepoRateSum,
            DateTime TermPart2, double Price2)
        {
            // Parameter names are literal strings. They must keep matching the stored procedure's
            // parameter names even if the C# arguments are renamed.
            return Execute("spAddTicket", "ID_BrokerOTC", ID_BrokerOTC, "ID_Arm_OTC", ID_Arm_OTC, "ListingID", ListingID,
                "Price", Price, "Quantity", Quantity, "TermDelivery", TermDelivery, "TermPayment", TermPayment,
                "IsAddressToBroker", IsAddressToBroker, "IsBuy", IsBuy, "MarketPlaceID", MarketPlaceID,
                "PeriodFrom", PeriodFrom, "PeriodTo", PeriodTo, "AddressBrokers", AddressBrokers, "IsMILEZOOnly", IsMILEZOOnly,
                "ClientID", ClientID, "FileName", FileName, "FileExtension", FileExtension, "FileID", FileID,
                "FileData", FileData, "OrderTypeID", OrderTypeID, "MainTicketID", MainTicketID, "IsCCP", IsCCP,
                "NKD", NKD, "NKD2", NKD2, "RepoRate", RepoRate, "RepoPeriod", RepoPeriod, "RepoRateSum", RepoRateSum,
                "TermPart2", TermPart2, "Price2", Price2);
        }

        public int spRemoveTicket(string ID_BrokerOTC, long TicketID, string strMessage)
        {
            return Execute("spRemoveTicket", "ID_BrokerOTC", ID_BrokerOTC, "TicketID", TicketID, "strMessage", strMessage);
        }

        public int spAddBrokerMessage(string strText, string strFromName, string strFromBrokerID, string strToBrokerID,
            byte[] rawMessage, byte[] rawSign, bool IsSigned)
        {
            return Execute("spAddBrokerMessage", "strText", strText, "strFromName", strFromName, "strFromBrokerID", strFromBrokerID,
                "strToBrokerID", strToBrokerID, "rawMessage", rawMessage, "rawSign", rawSign, "IsSigned", IsSigned);
        }

        /// <summary>вход: АРМ, брокер и его название по логину и паролю (ID_Arm null - любой АРМ этого логина)</summary>
        public DataTable spLogin(string ID_Arm, string Login, string Password)
        {
            // The new table has no columns, so Fill adds whatever columns the procedure returns.
            return Fill(new DataTable("spLogin"), "spLogin", "ID_Arm", ID_Arm, "Login", Login, "Password", Password);
        }

        public int spChangePassword(string ID_Arm, string Login, string Password, string NewPassword)
        {
            return Execute("spChangePassword", "ID_Arm", ID_Arm, "Login", Login, "Password", Password, "NewPassword", NewPassword);
        }

        /// <summary>выборка в таблицу: процедура или запрос; параметры - пары имя, значение.
        /// В таблицу с колонками попадают только ее колонки.</summary>
        public T Fill<T>(T table, string strCommand, params object[] parameters) where T : DataTable
        {
            // The command and adapter are disposed after filling, but the shared connection is
            // not. The data adapter opens and closes that connection itself if it was closed.
            using (MySqlCommand cmd = Command(strCommand, parameters))
            using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
            {
                // With predefined columns, result columns the table lacks are skipped instead of
                // added. An empty table takes every result column.
                if (table.Columns.Count > 0) da.MissingSchemaAction = MissingSchemaAction.Ignore;
                da.Fill(table);
            }
            return table;
        }

        /// <summary>вызов процедуры или запроса; параметры - пары имя, значение (null - DBNull)</summary>
        public int Execute(string strCommand, params object[] parameters)
        {
            using (MySqlCommand cmd = Command(strCommand, parameters))
            {
                // Tracks whether this call opened the connection, so it closes only what it
                // opened. A connection the caller left open stays open after the call.
                bool bOpened = Connection.State != ConnectionState.Open;
                if (bOpened) Connection.Open();
                try
                {
                    // The affected-row count is what service callers test against zero to detect a
                    // missing row.
                    return cmd.ExecuteNonQuery();
                }
                finally
                {
                    if (bOpened) Connection.Close();
                }
            }
        }

        MySqlCommand Command(string strCommand, object[] parameters)
        {
            MySqlCommand cmd = new MySqlCommand(strCommand, Connection);
            // Any space marks literal SQL, and a bare name runs as a stored procedure. For
            // example, "spLogin" runs as StoredProcedure and "SELECT COUNT(*) FROM t" runs as
            // Text.
            cmd.CommandType = strCommand.Contains(" ") ? CommandType.Text : CommandType.StoredProcedure;
            // Reads the array two entries at a time: index i is the name and i+1 is the value. An
            // odd-length array throws IndexOutOfRangeException at the last name, and a non-string
            // name throws InvalidCastException.
            for (int i = 0; i < parameters.Length; i += 2)
                cmd.Parameters.AddWithValue((string)parameters[i], parameters[i + 1] ?? DBNull.Value);
            return cmd;
        }

        public void Dispose()
        {
            if (_connection != null)
            {
                _connection.Dispose();
                // Cleared so that Connection builds a new connection if the adapter is used after
                // Dispose.
                _connection = null;
            }
        }
    }
}
