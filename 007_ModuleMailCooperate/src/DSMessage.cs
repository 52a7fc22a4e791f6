/*
 * Holds, as one typed DataSet, the twelve tables of the mail agent's folder files. The constructor
 * adds one instance of each nested table class, and the properties fetch each one back by its
 * table name with a cast. Every table derives from the generic Table, which builds its columns
 * from alternating name and type arguments and makes DataTable create rows of the typed row class
 * by reflection. Typed rows read and write columns through Row's Get and Set: a null that is
 * written becomes DBNull, and reading a DBNull throws unless the property checks IsNull first. Six
 * tables offer New…Row and Add…Row pairs, three keep plain DataRow rows that are read by column
 * name, and the rest only read.
 */
using System;
using System.Data;

namespace ModuleMailCooperate
{
    /// <summary>
    /// The In/Out folder format of the mail agent (messageInfoCMS.xml, addressBook.xml and the
    /// request files): only the tables and columns that Cooperator reads and writes.
    /// </summary>
    public class DSMessage : DataSet
    {
        public DSMessage()
        {
            // WriteXml uses this name as the root element, and ReadXml matches elements to tables
            // by the table names that each table's constructor sets.
            DataSetName = "DSMessage";
            // Each table names itself in its constructor. Adding two tables with the same name
            // would throw DuplicateNameException, and the properties below look the tables up by
            // exactly these names.
            Tables.AddRange(new DataTable[] { new MessageINDataTable(), new MessageOUTDataTable(),
                new RecieversOUTDataTable(), new TechInfoDataTable(), new AddressBookDataTable(),
                new MessageStatesDataTable(), new ResendMessageOUTDataTable(), new AttachedFileINDataTable(),
                new SignINDataTable(), new GetMesByGuidDataTable(), new GetAttByGuidDataTable(),
                new ResendDictionaryDataTable() });
        }

        /// <summary>
        /// If a table is missing from Tables, the indexer gives null and the cast passes the null
        /// through, so the property returns null rather than throwing.
        /// </summary>
        public MessageINDataTable MessageIN { get { return (MessageINDataTable)Tables["MessageIN"]; } }
        public MessageOUTDataTable MessageOUT { get { return (MessageOUTDataTable)Tables["MessageOUT"]; } }
        public RecieversOUTDataTable RecieversOUT { get { return (RecieversOUTDataTable)Tables["RecieversOUT"]; } }
        public TechInfoDataTable TechInfo { get { return (TechInfoDataTable)Tables["TechInfo"]; } }
        public AddressBookDataTable AddressBook { get { return (AddressBookDataTable)Tables["AddressBook"]; } }
        public MessageStatesDataTable MessageStates { get { return (MessageStatesDataTable)Tables["MessageStates"]; } }
        public ResendMessageOUTDataTable ResendMessageOUT { get { return (ResendMessageOUTDataTable)Tables["ResendMessageOUT"]; } }
        public AttachedFileINDataTable AttachedFileIN { get { return (AttachedFileINDataTable)Tables["AttachedFileIN"]; } }
        public SignINDataTable SignIN { get { return (SignINDataTable)Tables["SignIN"]; } }
        public GetMesByGuidDataTable GetMesByGuid { get { return (GetMesByGuidDataTable)Tables["GetMesByGuid"]; } }
        public GetAttByGuidDataTable GetAttByGuid { get { return (GetAttByGuidDataTable)Tables["GetAttByGuid"]; } }
        public ResendDictionaryDataTable ResendDictionary { get { return (ResendDictionaryDataTable)Tables["ResendDictionary"]; } }

        /// <summary>A table of typed rows; columns are given as name, type pairs.</summary>
        public abstract class Table<TRow> : TypedTableBase<TRow> where TRow : DataRow
        {
            /// <summary>
            /// Columns come as name and type pairs, read two at a time. For TechInfo, i = 0 adds
            /// MesGuid as a string and i = 2 adds Info as a string. An odd count throws
            /// IndexOutOfRangeException on the last name, and an argument in the wrong place throws
            /// InvalidCastException.
            /// </summary>
            protected Table(string name, params object[] columns)
            {
                TableName = name;
                for (int i = 0; i < columns.Length; i += 2)
                    Columns.Add((string)columns[i], (Type)columns[i + 1]);
            }
            /// <summary>
            /// Casts the stored row to TRow. An index outside 0 to Count - 1 throws, as the
            /// underlying row collection does.
            /// </summary>
            public TRow this[int index] { get { return (TRow)Rows[index]; } }
            public int Count { get { return Rows.Count; } }
            protected override Type GetRowType() { return typeof(TRow); }
            /// <summary>
            /// DataTable calls this whenever it creates a row, including in NewRow and while
            /// loading XML, so each row is a TRow. BindingFlags.NonPublic is needed because the
            /// typed rows' constructors are internal. For tables declared over DataRow, it reaches
            /// DataRow's protected internal constructor, so those rows stay plain DataRow. A TRow
            /// with no constructor taking a DataRowBuilder makes Activator throw
            /// MissingMethodException.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return (DataRow)Activator.CreateInstance(typeof(TRow),
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public,
                    null, new object[] { builder }, null);
            }
        }

        /// <summary>A typed row: reads a column as T, tells whether it is null.</summary>
        public abstract class Row : DataRow
        {
            protected Row(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// This is a plain cast, so a DBNull value throws InvalidCastException. For that
            /// reason, properties whose column may be empty either check IsNull first, as
            /// SenderCertificate does, or come with an Is…Null method for callers. For int or bool
            /// columns, the boxed value unboxes only because the column type matches T.
            /// </summary>
            protected T Get<T>(string column) { return (T)this[column]; }
            /// <summary>
            /// Stores DBNull.Value for null, so IsNull and the Is…Null methods report it. A value
            /// that cannot be converted to the column's type makes the DataRow indexer throw
            /// ArgumentException.
            /// </summary>
            protected void Set(string column, object value) { this[column] = value ?? (object)DBNull.Value; }
        }

        public class MessageINDataTable : Table<MessageINRow>
        {
            public MessageINDataTable() : base("MessageIN", "MesGuid", typeof(string), "SenderName", typeof(string),
                "SenderCertificate", typeof(byte[]), "Topic", typeof(string), "Body", typeof(string)) { }
        }
        public class MessageINRow : Row
        {
            /// <summary>
            /// The constructor is internal, so outside this assembly these rows are made through
            /// the table's NewRowFromBuilder.
            /// </summary>
            internal MessageINRow(DataRowBuilder builder) : base(builder) { }
            public string MesGuid { get { return Get<string>("MesGuid"); } set { Set("MesGuid", value); } }
            public string SenderName { get { return Get<string>("SenderName"); } set { Set("SenderName", value); } }
            /// <summary>
            /// Turns DBNull into null instead of throwing, as Get alone would. The setter turns
            /// null back into DBNull.
            /// </summary>
            public byte[] SenderCertificate { get { return IsNull("SenderCertificate") ? null : Get<byte[]>("SenderCertificate"); } set { Set("SenderCertificate", value); } }
            public string Topic { get { return Get<string>("Topic"); } set { Set("Topic", value); } }
            public string Body { get { return Get<string>("Body"); } set { Set("Body", value); } }
        }

        public class MessageOUTDataTable : Table<MessageOUTRow>
        {
            public MessageOUTDataTable() : base("MessageOUT", "MesGuid", typeof(string), "Topic", typeof(string),
                "Body", typeof(string), "Attaches", typeof(string), "MessageType", typeof(int)) { }
            /// <summary>
            /// NewRow gives a detached row with every column set to DBNull. The row joins the table
            /// only when it is passed to AddMessageOUTRow.
            /// </summary>
            public MessageOUTRow NewMessageOUTRow() { return (MessageOUTRow)NewRow(); }
            public void AddMessageOUTRow(MessageOUTRow row) { Rows.Add(row); }
        }
        public class MessageOUTRow : Row
        {
            internal MessageOUTRow(DataRowBuilder builder) : base(builder) { }
            public string MesGuid { get { return Get<string>("MesGuid"); } set { Set("MesGuid", value); } }
            public string Topic { get { return Get<string>("Topic"); } set { Set("Topic", value); } }
            public string Body { get { return Get<string>("Body"); } set { Set("Body", value); } }
            public string Attaches { get { return Get<string>("Attaches"); } set { Set("Attaches", value); } }
            /// <summary>
            /// Until it is set, a new row holds DBNull here, and reading it throws
            /// InvalidCastException when unboxing to int.
            /// </summary>
            public int MessageType { get { return Get<int>("MessageType"); } set { Set("MessageType", value); } }
            /// <summary>
            /// Lets callers test Attaches before reading it, since its getter throws on DBNull.
            /// </summary>
            public bool IsAttachesNull() { return IsNull("Attaches"); }
        }

        public class RecieversOUTDataTable : Table<RecieversOUTRow>
        {
            public RecieversOUTDataTable() : base("RecieversOUT", "MesGuid", typeof(string),
                "RecieverName", typeof(string), "RecieverCertificate", typeof(byte[])) { }
            public RecieversOUTRow NewRecieversOUTRow() { return (RecieversOUTRow)NewRow(); }
            public void AddRecieversOUTRow(RecieversOUTRow row) { Rows.Add(row); }
        }
        public class RecieversOUTRow : Row
        {
            internal RecieversOUTRow(DataRowBuilder builder) : base(builder) { }
            public string MesGuid { get { return Get<string>("MesGuid"); } set { Set("MesGuid", value); } }
            public string RecieverName { get { return Get<string>("RecieverName"); } set { Set("RecieverName", value); } }
            public byte[] RecieverCertificate { get { return IsNull("RecieverCertificate") ? null : Get<byte[]>("RecieverCertificate"); } set { Set("RecieverCertificate", value); } }
        }

        public class TechInfoDataTable : Table<TechInfoRow>
        {
            public TechInfoDataTable() : base("TechInfo", "MesGuid", typeof(string), "Info", typeof(string)) { }
            public TechInfoRow NewTechInfoRow() { return (TechInfoRow)NewRow(); }
            public void AddTechInfoRow(TechInfoRow row) { Rows.Add(row); }
        }
        public class TechInfoRow : Row
        {
            internal TechInfoRow(DataRowBuilder builder) : base(builder) { }
            public string MesGuid { get { return Get<string>("MesGuid"); } set { Set("MesGuid", value); } }
            public string Info { get { return Get<string>("Info"); } set { Set("Info", value); } }
            public bool IsMesGuidNull() { return IsNull("MesGuid"); }
            public bool IsInfoNull() { return IsNull("Info"); }
        }

        /// <summary>The mail agent's address book as FrmSendSetting's grid shows it.</summary>
        public class AddressBookDataTable : Table<DataRow>
        {
            /// <summary>
            /// Declared over DataRow, so its rows have no typed properties and are read by column
            /// name, for example row["EDRPOU"].
            /// </summary>
            public AddressBookDataTable() : base("AddressBook", "Alias", typeof(string), "EDRPOU", typeof(string),
                "CompanyName", typeof(string), "LastName", typeof(string), "FirstName", typeof(string),
                "MiddleName", typeof(string)) { }
        }

        public class MessageStatesDataTable : Table<DataRow>
        {
            public MessageStatesDataTable() : base("MessageStates", "MesGuid", typeof(string), "State", typeof(string)) { }
        }

        public class ResendMessageOUTDataTable : Table<ResendMessageOUTRow>
        {
            /// <summary>
            /// GetNewMessage is a bool column. A row added without setting it holds DBNull, and the
            /// getter then throws.
            /// </summary>
            public ResendMessageOUTDataTable() : base("ResendMessageOUT", "MesGuid", typeof(string), "GetNewMessage", typeof(bool)) { }
            public ResendMessageOUTRow NewResendMessageOUTRow() { return (ResendMessageOUTRow)NewRow(); }
            public void AddResendMessageOUTRow(ResendMessageOUTRow row) { Rows.Add(row); }
        }
        public class ResendMessageOUTRow : Row
        {
            internal ResendMessageOUTRow(DataRowBuilder builder) : base(builder) { }
            public string MesGuid { get { return Get<string>("MesGuid"); } set { Set("MesGuid", value); } }
            public bool GetNewMessage { get { return Get<bool>("GetNewMessage"); } set { Set("GetNewMessage", value); } }
        }

        public class AttachedFileINDataTable : Table<AttachedFileINRow>
        {
            public AttachedFileINDataTable() : base("AttachedFileIN", "MesGuid", typeof(string),
                "AttachGuid", typeof(string), "FileName", typeof(string)) { }
        }
        public class AttachedFileINRow : Row
        {
            internal AttachedFileINRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// This table has no setters and no Add pair, so in this file its rows are only read.
            /// </summary>
            public string MesGuid { get { return Get<string>("MesGuid"); } }
            public string AttachGuid { get { return Get<string>("AttachGuid"); } }
            public string FileName { get { return Get<string>("FileName"); } }
            public bool IsMesGuidNull() { return IsNull("MesGuid"); }
        }

        public class SignINDataTable : Table<SignINRow>
        {
            public SignINDataTable() : base("SignIN", "MesGuid", typeof(string), "AttachGuid", typeof(string),
                "Certificate", typeof(byte[])) { }
        }
        public class SignINRow : Row
        {
            internal SignINRow(DataRowBuilder builder) : base(builder) { }
            public string MesGuid { get { return Get<string>("MesGuid"); } }
            public string AttachGuid { get { return Get<string>("AttachGuid"); } }
            public byte[] Certificate { get { return Get<byte[]>("Certificate"); } }
            /// <summary>
            /// MesGuid and AttachGuid may each be DBNull, so test with these methods before reading
            /// the matching property.
            /// </summary>
            public bool IsMesGuidNull() { return IsNull("MesGuid"); }
            public bool IsAttachGuidNull() { return IsNull("AttachGuid"); }
        }

        public class GetMesByGuidDataTable : Table<GetMesByGuidRow>
        {
            public GetMesByGuidDataTable() : base("GetMesByGuid", "MesGuid", typeof(string)) { }
            public GetMesByGuidRow NewGetMesByGuidRow() { return (GetMesByGuidRow)NewRow(); }
            public void AddGetMesByGuidRow(GetMesByGuidRow row) { Rows.Add(row); }
        }
        public class GetMesByGuidRow : Row
        {
            internal GetMesByGuidRow(DataRowBuilder builder) : base(builder) { }
            public string MesGuid { get { return Get<string>("MesGuid"); } set { Set("MesGuid", value); } }
        }

        public class GetAttByGuidDataTable : Table<GetAttByGuidRow>
        {
            /// <summary>
            /// The attachment column here is spelled AttGuid, not AttachGuid as in AttachedFileIN
            /// and SignIN. Column names become the XML element names, so each must stay as spelled.
            /// </summary>
            public GetAttByGuidDataTable() : base("GetAttByGuid", "MesGuid", typeof(string), "AttGuid", typeof(string),
                "Path", typeof(string)) { }
            public GetAttByGuidRow NewGetAttByGuidRow() { return (GetAttByGuidRow)NewRow(); }
            public void AddGetAttByGuidRow(GetAttByGuidRow row) { Rows.Add(row); }
        }
        public class GetAttByGuidRow : Row
        {
            internal GetAttByGuidRow(DataRowBuilder builder) : base(builder) { }
            public string MesGuid { get { return Get<string>("MesGuid"); } set { Set("MesGuid", value); } }
            public string AttGuid { get { return Get<string>("AttGuid"); } set { Set("AttGuid", value); } }
            public string Path { get { return Get<string>("Path"); } set { Set("Path", value); } }
        }

        public class ResendDictionaryDataTable : Table<DataRow>
        {
            /// <summary>
            /// Plain DataRow rows that pair a MesGuid with a NewMesGuid, read by column name.
            /// </summary>
            public ResendDictionaryDataTable() : base("ResendDictionary", "MesGuid", typeof(string), "NewMesGuid", typeof(string)) { }
        }
    }
}
