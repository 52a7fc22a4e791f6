/*
 * Keeps chat messages in memory as a typed DataSet with one table whose six columns hold a message
 * ID, a timestamp, sender ID and name, the text, and a recipient ID. The constructor creates the
 * table and registers it, and the MILEZOMessages property finds it again by name. The table builds
 * its rows through NewRowFromBuilder, so NewRow returns the typed row class. That class reads and
 * writes each column by name. The string setters store DBNull when given null. The getters cast
 * directly, so callers check the Is...Null methods before reading a column that may be empty.
 */
using System;
using System.Data;

namespace SolveTo.Support
{
    /// <summary>
    /// Хранилище сообщений чата на рабочем месте (cMessengerDB): одна таблица MILEZOMessages.
    /// </summary>
    public class dsMessanger : DataSet
    {
        public dsMessanger()
        {
            DataSetName = "dsMessanger";
            Tables.Add(new MILEZOMessagesDataTable());
        }

        /// <summary>
        /// The lookup uses the literal table name, which must stay equal to the TableName set in
        /// the table constructor, or this returns null.
        /// </summary>
        public MILEZOMessagesDataTable MILEZOMessages { get { return (MILEZOMessagesDataTable)Tables["MILEZOMessages"]; } }

        public class MILEZOMessagesDataTable : TypedTableBase<MILEZOMessagesRow>
        {
            public MILEZOMessagesDataTable()
            {
                TableName = "MILEZOMessages";
                Columns.Add("MessageID", typeof(long));
                Columns.Add("dtMessage", typeof(DateTime));
                Columns.Add("strFromBrokerID", typeof(string));
                Columns.Add("strFromName", typeof(string));
                Columns.Add("strText", typeof(string));
                Columns.Add("strToBrokerID", typeof(string));
            }
            public MILEZOMessagesRow NewMILEZOMessagesRow() { return (MILEZOMessagesRow)NewRow(); }
            public void AddMILEZOMessagesRow(MILEZOMessagesRow row) { Rows.Add(row); }
            protected override Type GetRowType() { return typeof(MILEZOMessagesRow); }
            /// <summary>
            /// This override makes NewRow produce MILEZOMessagesRow, which the cast in
            /// NewMILEZOMessagesRow depends on. NewRow alone does not add the row;
            /// AddMILEZOMessagesRow does.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new MILEZOMessagesRow(builder); }
        }

        public class MILEZOMessagesRow : DataRow
        {
            internal MILEZOMessagesRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// MessageID and dtMessage are value types, so their setters never write DBNull. There
            /// is no null check for MessageID.
            /// </summary>
            public long MessageID { get { return (long)this["MessageID"]; } set { this["MessageID"] = value; } }
            public DateTime dtMessage { get { return (DateTime)this["dtMessage"]; } set { this["dtMessage"] = value; } }
            /// <summary>
            /// Reading a column that holds DBNull fails on the (string) cast, so check
            /// IsstrFromBrokerIDNull first; the same holds for the other string columns.
            /// </summary>
            public string strFromBrokerID { get { return (string)this["strFromBrokerID"]; } set { this["strFromBrokerID"] = (object)value ?? DBNull.Value; } }
            public string strFromName { get { return (string)this["strFromName"]; } set { this["strFromName"] = (object)value ?? DBNull.Value; } }
            public string strText { get { return (string)this["strText"]; } set { this["strText"] = (object)value ?? DBNull.Value; } }
            public string strToBrokerID { get { return (string)this["strToBrokerID"]; } set { this["strToBrokerID"] = (object)value ?? DBNull.Value; } }
            public bool IsdtMessageNull() { return IsNull("dtMessage"); }
            public bool IsstrFromBrokerIDNull() { return IsNull("strFromBrokerID"); }
            public bool IsstrFromNameNull() { return IsNull("strFromName"); }
            public bool IsstrTextNull() { return IsNull("strText"); }
            public bool IsstrToBrokerIDNull() { return IsNull("strToBrokerID"); }
        }
    }
}
