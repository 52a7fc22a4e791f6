/*
 * Typed DataSet holding a single mail table, built on the dsIOTC Table and Row helpers. The base
 * table constructor receives alternating column names and types. Each typed row property reads and
 * writes its column through Get and Set using the column name. Rows are created with
 * NewtblMailsRow, filled, and then added with AddtblMailsRow. The Is...Null methods report DBNull
 * in five of the columns.
 */
using System;
using System.Data;
using SydaRix.OTCData;

namespace SolveTo.Mail
{
    /// <summary>
    /// Письма с договорами из папки входящих JallaTix (frmMailContract): одна строка на письмо,
    /// Message хранит строку письма модуля почты.
    /// </summary>
    public class dsMailInfo : DataSet
    {
        /// <summary>
        /// These short type aliases keep the name/type pairs passed to the table constructor
        /// compact.
        /// </summary>
        static readonly Type S = typeof(string), L = typeof(long), B = typeof(bool), O = typeof(object);

        public dsMailInfo()
        {
            DataSetName = "dsMailInfo";
            // The table must be added here, because the tblMails property finds it by the name
            // "tblMails" and casts it to the typed table.
            Tables.Add(new tblMailsDataTable());
        }

        public tblMailsDataTable tblMails { get { return (tblMailsDataTable)Tables["tblMails"]; } }

        public class tblMailsDataTable : dsIOTC.Table<tblMailsRow>
        {
            /// <summary>
            /// The arguments are seventeen name/type pairs. TicketID is a long, IsAskSend and
            /// IsBidSend are bools, Message is an object, and every other column is a string.
            /// </summary>
            public tblMailsDataTable() : base("tblMails", "GUID", S, "Header", S, "Body", S, "AskBrokerID", S, "BidBrokerID", S, "IsAskSend", B,
                "IsBidSend", B, "AskBrokerName", S, "BidBrokerName", S, "TicketID", L, "FilePath", S,
                "FileGUID", S, "FileName", S, "SenderCert", S, "SenderName", S, "Message", O, "TechInfo", S) { }
            /// <summary>
            /// The cast assumes NewRow returns tblMailsRow instances. The row constructor is
            /// internal, so rows are only created through the table.
            /// </summary>
            public tblMailsRow NewtblMailsRow() { return (tblMailsRow)NewRow(); }
            public void AddtblMailsRow(tblMailsRow row) { Rows.Add(row); }
        }
        public class tblMailsRow : dsIOTC.Row
        {
            internal tblMailsRow(DataRowBuilder builder) : base(builder) { }
            public string GUID { get { return Get<string>("GUID"); } set { Set("GUID", value); } }
            public string Header { get { return Get<string>("Header"); } set { Set("Header", value); } }
            public string Body { get { return Get<string>("Body"); } set { Set("Body", value); } }
            public string AskBrokerID { get { return Get<string>("AskBrokerID"); } set { Set("AskBrokerID", value); } }
            public string BidBrokerID { get { return Get<string>("BidBrokerID"); } set { Set("BidBrokerID", value); } }
            public bool IsAskSend { get { return Get<bool>("IsAskSend"); } set { Set("IsAskSend", value); } }
            public bool IsBidSend { get { return Get<bool>("IsBidSend"); } set { Set("IsBidSend", value); } }
            public string AskBrokerName { get { return Get<string>("AskBrokerName"); } set { Set("AskBrokerName", value); } }
            public string BidBrokerName { get { return Get<string>("BidBrokerName"); } set { Set("BidBrokerName", value); } }
            public long TicketID { get { return Get<long>("TicketID"); } set { Set("TicketID", value); } }
            public string FilePath { get { return Get<string>("FilePath"); } set { Set("FilePath", value); } }
            public string FileGUID { get { return Get<string>("FileGUID"); } set { Set("FileGUID", value); } }
            public string FileName { get { return Get<string>("FileName"); } set { Set("FileName", value); } }
            public string SenderCert { get { return Get<string>("SenderCert"); } set { Set("SenderCert", value); } }
            public string SenderName { get { return Get<string>("SenderName"); } set { Set("SenderName", value); } }
            /// <summary>
            /// Because the column type is object, the stored mail item is held as a reference of
            /// any type.
            /// </summary>
            public object Message { get { return Get<object>("Message"); } set { Set("Message", value); } }
            public string TechInfo { get { return Get<string>("TechInfo"); } set { Set("TechInfo", value); } }
            /// <summary>
            /// Only FilePath, SenderCert, TechInfo, IsAskSend and IsBidSend have null checks. Each
            /// check reports whether the named column holds DBNull.
            /// </summary>
            public bool IsFilePathNull() { return IsNull("FilePath"); }
            public bool IsSenderCertNull() { return IsNull("SenderCert"); }
            public bool IsTechInfoNull() { return IsNull("TechInfo"); }
            public bool IsIsAskSendNull() { return IsNull("IsAskSend"); }
            public bool IsIsBidSendNull() { return IsNull("IsBidSend"); }
        }
    }
}
