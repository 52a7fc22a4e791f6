/*
 * Defines a hand-written typed DataSet of twenty-two tables. Each nested table class passes its
 * name and alternating column-name and type arguments to the generic Table base, which builds the
 * columns, and the dsIOTC constructor adds one instance of every table. The typed properties on
 * dsIOTC find each table by that same name and cast it, so a table's name string and its accessor
 * must agree. Rows come from NewRowFromBuilder, which builds the row class given as the table's
 * type argument. Typed row getters cast the raw value, so a null column must be tested with its
 * Is...Null method before it is read.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace SydaRix.OTCData
{
    /// <summary>
    /// Данные для клиента (SolveTo): справочники и таблицы брокера, только таблицы и колонки,
    /// которые читает клиент. Таблицы передаются сервисом как есть или упакованными CSecure.
    /// </summary>
    public class dsIOTC : DataSet
    {
        /// <summary>
        /// Short aliases for the column types that follow each column name in the table
        /// constructors. The letter sets the column's DataType and must agree with the row getter.
        /// PAPERS_COS is declared with M, so the column holds decimal and Get&lt;decimal&gt;
        /// unboxes it. Declared with D, it would hold double and the same getter would throw
        /// InvalidCastException, because an unboxing cast needs the exact type.
        /// </summary>
        static readonly Type S = typeof(string), I = typeof(int), L = typeof(long), D = typeof(double),
            M = typeof(decimal), B = typeof(bool), T = typeof(DateTime);

        /// <summary>
        /// Builds the DataSet with every table defined below, each of them empty. No relations or
        /// constraints link the tables, so each can be filled, sent or cleared on its own.
        /// </summary>
        public dsIOTC()
        {
            // The DataSet name becomes the root element when the set is written as XML, and it is
            // carried along when the set is serialized.
            DataSetName = "dsIOTC";
            // Each table takes its TableName from its own constructor. Adding two instances of one
            // table class, or two classes with the same name string, makes the collection throw
            // DuplicateNameException. The array order becomes the order of Tables, but nothing
            // here reads tables by position; the accessors below look them up by name.
            Tables.AddRange(new DataTable[] { new tblListingDataTable(), new vwDod7CodeDataTable(), new vwMarketPlacesDataTable(),
                new vwCurrencyDataTable(), new vwBrokersDataTable(), new vwPaperTypesDataTable(), new vwBrokerClientsDataTable(),
                new tblCountryDataTable(), new vwKeepersNBUDataTable(), new vwKeepersNDUDataTable(), new vwBanksDataTable(),
                new tblPaperAccountsDataTable(), new tblMoneyAccountsDataTable(), new tblAcceptedTicketsDataTable(),
                new tblApplicationsReestrDataTable(), new tblJournalContractsDataTable(), new tblJournalContractMailDataTable(),
                new tblListingBrokersAddDataTable(), new tblTicketVisibleBrokersDataTable(), new BrokerMessagesDataTable(),
                new tblPaymentsDataTable(), new tblTicketDataTable() });
        }

        /// <summary>
        /// Each accessor looks its table up by name on every call and casts it. If a name here
        /// differs from the one passed to the table's base constructor, the indexer returns null
        /// and the cast of null succeeds. The failure then shows up only later, as a
        /// NullReferenceException at the caller, so keep the two strings identical when renaming a
        /// table.
        /// </summary>
        public tblListingDataTable tblListing { get { return (tblListingDataTable)Tables["tblListing"]; } }
        public vwDod7CodeDataTable vwDod7Code { get { return (vwDod7CodeDataTable)Tables["vwDod7Code"]; } }
        public vwMarketPlacesDataTable vwMarketPlaces { get { return (vwMarketPlacesDataTable)Tables["vwMarketPlaces"]; } }
        public vwCurrencyDataTable vwCurrency { get { return (vwCurrencyDataTable)Tables["vwCurrency"]; } }
        public vwBrokersDataTable vwBrokers { get { return (vwBrokersDataTable)Tables["vwBrokers"]; } }
        public vwPaperTypesDataTable vwPaperTypes { get { return (vwPaperTypesDataTable)Tables["vwPaperTypes"]; } }
        public vwBrokerClientsDataTable vwBrokerClients { get { return (vwBrokerClientsDataTable)Tables["vwBrokerClients"]; } }
        public tblCountryDataTable tblCountry { get { return (tblCountryDataTable)Tables["tblCountry"]; } }
        public vwKeepersNBUDataTable vwKeepersNBU { get { return (vwKeepersNBUDataTable)Tables["vwKeepersNBU"]; } }
        public vwKeepersNDUDataTable vwKeepersNDU { get { return (vwKeepersNDUDataTable)Tables["vwKeepersNDU"]; } }
        public vwBanksDataTable vwBanks { get { return (vwBanksDataTable)Tables["vwBanks"]; } }
        public tblPaperAccountsDataTable tblPaperAccounts { get { return (tblPaperAccountsDataTable)Tables["tblPaperAccounts"]; } }
        public tblMoneyAccountsDataTable tblMoneyAccounts { get { return (tblMoneyAccountsDataTable)Tables["tblMoneyAccounts"]; } }
        public tblAcceptedTicketsDataTable tblAcceptedTickets { get { return (tblAcceptedTicketsDataTable)Tables["tblAcceptedTickets"]; } }
        public tblApplicationsReestrDataTable tblApplicationsReestr { get { return (tblApplicationsReestrDataTable)Tables["tblApplicationsReestr"]; } }
        public tblJournalContractsDataTable tblJournalContracts { get { return (tblJournalContractsDataTable)Tables["tblJournalContracts"]; } }
        public tblJournalContractMailDataTable tblJournalContractMail { get { return (tblJournalContractMailDataTable)Tables["tblJournalContractMail"]; } }
        public tblListingBrokersAddDataTable tblListingBrokersAdd { get { return (tblListingBrokersAddDataTable)Tables["tblListingBrokersAdd"]; } }
        public tblTicketVisibleBrokersDataTable tblTicketVisibleBrokers { get { return (tblTicketVisibleBrokersDataTable)Tables["tblTicketVisibleBrokers"]; } }
        public BrokerMessagesDataTable BrokerMessages { get { return (BrokerMessagesDataTable)Tables["BrokerMessages"]; } }
        public tblPaymentsDataTable tblPayments { get { return (tblPaymentsDataTable)Tables["tblPayments"]; } }
        public tblTicketDataTable tblTicket { get { return (tblTicketDataTable)Tables["tblTicket"]; } }

        /// <summary>A table of typed rows; columns are given as name, type pairs.</summary>
        [Serializable]
        public abstract class Table<TRow> : TypedTableBase<TRow> where TRow : DataRow
        {
            /// <summary>
            /// Builds the columns from alternating arguments: even positions hold column names and
            /// odd positions their Type. For vwCurrency the arguments are CurrencyCode, S,
            /// CurrencyName, S: i = 0 adds CurrencyCode as string, i = 2 adds CurrencyName as
            /// string, and i = 4 ends the loop. An odd argument count makes columns[i + 1] throw
            /// IndexOutOfRangeException, a swapped pair throws InvalidCastException, and the column
            /// collection rejects a repeated name.
            /// </summary>
            protected Table(string name, params object[] columns)
            {
                // This name is the key dsIOTC uses to find the table, so it must be unique within
                // the DataSet.
                TableName = name;
                for (int i = 0; i < columns.Length; i += 2)
                    Columns.Add((string)columns[i], (Type)columns[i + 1]);
            }
            // BinaryFormatter (CSecure.PackMsg) rebuilds a table through this constructor.
            protected Table(SerializationInfo info, StreamingContext context) : base(info, context) { }
            /// <summary>
            /// Typed indexer over Rows. The cast holds because NewRowFromBuilder creates the
            /// table's rows as TRow. An index outside 0..Count-1 throws from the Rows collection.
            /// For the tables declared with DataRow, the indexer returns the plain row, whose
            /// columns are then read by name.
            /// </summary>
            public TRow this[int index] { get { return (TRow)Rows[index]; } }
            /// <summary>
            /// Reads Rows.Count directly, so rows marked deleted but not yet accepted are included
            /// in the count.
            /// </summary>
            public int Count { get { return Rows.Count; } }
            /// <summary>
            /// Reports TRow as the row class, so the DataTable machinery agrees with the rows that
            /// NewRowFromBuilder makes.
            /// </summary>
            protected override Type GetRowType() { return typeof(TRow); }
            /// <summary>
            /// Creates each new row by reflection, passing the builder to the row's constructor.
            /// NonPublic is in the flags because the typed row constructors are internal and
            /// DataRow's own constructor is not public either. Any row class added later needs a
            /// constructor that takes a single DataRowBuilder, or NewRow fails with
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
            /// <summary>
            /// A DataRowBuilder comes only from the owning table, so rows of these classes are
            /// obtained through the table's NewRow.
            /// </summary>
            protected Row(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Reads a column with an unboxing cast, so T must be the column's exact type and the
            /// value must not be DBNull. For example, ID_Listing is an int column: Get&lt;int&gt;
            /// returns it, while Get&lt;long&gt; or a DBNull value throws InvalidCastException.
            /// This is why the rows pair their getters with Is...Null tests.
            /// </summary>
            protected T Get<T>(string column) { return (T)this[column]; }
            /// <summary>
            /// Stores null as DBNull, so assigning null to a string property, or calling a
            /// Set...Null helper, writes a database null. Value-type properties can never pass
            /// null, so their columns become null only through such helpers or the raw indexer.
            /// </summary>
            protected void Set(string column, object value) { this[column] = value ?? (object)DBNull.Value; }
        }

        #region -- справочники --

        /// <summary>
        /// Being serializable, together with the deserialization constructor below, lets this table
        /// travel on its own; GetListing in ISydaRixService returns it directly.
        /// </summary>
        [Serializable]
        public class tblListingDataTable : Table<tblListingRow>
        {
            /// <summary>
            /// Twenty columns, of which tblListingRow exposes six as properties; the rest, such as
            /// ISIN or TICKER, are read through the row's string indexer. PAPERS_KOL and PAPERS_REA
            /// are long columns and PAPERS_COS is decimal, so indexer reads must cast to those
            /// exact types.
            /// </summary>
            public tblListingDataTable() : base("tblListing", "ID_Listing", I, "IsRemoved", B, "EMMIT_NAME", S, "EMMIT_EDRP", S,
                "ISIN", S, "Series", S, "TICKER", S, "CPInfo", S, "IsFixedRate", B, "IsAuction", B, "DepoIDRC", I, "DepoIDRCText", S,
                "EmmitDate", T, "CurrencyCode", S, "Dod7TypeName", S, "PaperTypeName", S, "PAPERS_COS", M, "PAPERS_KOL", L,
                "PAPERS_REA", L, "TermRepaymentTo", T) { }
            /// <summary>
            /// Deserialization constructor. DataTable rebuilds a serialized derived table through
            /// it, and without it reading the table back fails.
            /// </summary>
            protected tblListingDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }
        /// <summary>
        /// ID_Listing and DepoIDRC have no null test, so reading either one on a row where it is
        /// DBNull throws. The four Is...Null methods cover the other properties.
        /// </summary>
        public class tblListingRow : Row
        {
            internal tblListingRow(DataRowBuilder builder) : base(builder) { }
            public int ID_Listing { get { return Get<int>("ID_Listing"); } set { Set("ID_Listing", value); } }
            public string CPInfo { get { return Get<string>("CPInfo"); } set { Set("CPInfo", value); } }
            public bool IsFixedRate { get { return Get<bool>("IsFixedRate"); } set { Set("IsFixedRate", value); } }
            public bool IsAuction { get { return Get<bool>("IsAuction"); } set { Set("IsAuction", value); } }
            public int DepoIDRC { get { return Get<int>("DepoIDRC"); } set { Set("DepoIDRC", value); } }
            public DateTime EmmitDate { get { return Get<DateTime>("EmmitDate"); } set { Set("EmmitDate", value); } }
            public bool IsCPInfoNull() { return IsNull("CPInfo"); }
            public bool IsIsFixedRateNull() { return IsNull("IsFixedRate"); }
            public bool IsIsAuctionNull() { return IsNull("IsAuction"); }
            public bool IsEmmitDateNull() { return IsNull("EmmitDate"); }
        }

        /// <summary>
        /// A two-column lookup with untyped rows. Table&lt;DataRow&gt; supplies the indexer and
        /// Count, but values are read as row["Dod7Code"] and cast by the caller.
        /// </summary>
        [Serializable]
        public class vwDod7CodeDataTable : Table<DataRow>
        {
            public vwDod7CodeDataTable() : base("vwDod7Code", "Dod7Code", S, "Dod7TypeName", S) { }
            protected vwDod7CodeDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }

        [Serializable]
        public class vwMarketPlacesDataTable : Table<DataRow>
        {
            public vwMarketPlacesDataTable() : base("vwMarketPlaces", "MarketPlaceID", I, "FullName", S) { }
            protected vwMarketPlacesDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }

        [Serializable]
        public class vwCurrencyDataTable : Table<DataRow>
        {
            public vwCurrencyDataTable() : base("vwCurrency", "CurrencyCode", S, "CurrencyName", S) { }
            protected vwCurrencyDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }

        /// <summary>
        /// Broker list. The row properties cover all three columns, but ID_BrokerOTC has no null
        /// test and is read with a plain cast.
        /// </summary>
        [Serializable]
        public class vwBrokersDataTable : Table<vwBrokersRow>
        {
            public vwBrokersDataTable() : base("vwBrokers", "ID_BrokerOTC", S, "LawerName", S, "EDRPOU", S) { }
            protected vwBrokersDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }
        public class vwBrokersRow : Row
        {
            internal vwBrokersRow(DataRowBuilder builder) : base(builder) { }
            public string ID_BrokerOTC { get { return Get<string>("ID_BrokerOTC"); } set { Set("ID_BrokerOTC", value); } }
            public string LawerName { get { return Get<string>("LawerName"); } set { Set("LawerName", value); } }
            public string EDRPOU { get { return Get<string>("EDRPOU"); } set { Set("EDRPOU", value); } }
            public bool IsLawerNameNull() { return IsNull("LawerName"); }
            public bool IsEDRPOUNull() { return IsNull("EDRPOU"); }
        }

        [Serializable]
        public class vwPaperTypesDataTable : Table<DataRow>
        {
            public vwPaperTypesDataTable() : base("vwPaperTypes", "PaperTypeID", I, "TypeName", S) { }
            protected vwPaperTypesDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }

        [Serializable]
        public class tblCountryDataTable : Table<DataRow>
        {
            public tblCountryDataTable() : base("tblCountry", "CountryCode", S, "CountryName", S) { }
            protected tblCountryDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }

        /// <summary>
        /// Keepers keyed by MDO. The EDRPOU column has no property on vwKeepersNBURow and is
        /// reached through the indexer.
        /// </summary>
        [Serializable]
        public class vwKeepersNBUDataTable : Table<vwKeepersNBURow>
        {
            public vwKeepersNBUDataTable() : base("vwKeepersNBU", "MDO", S, "EDRPOU", S, "NAZVA", S) { }
            protected vwKeepersNBUDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }
        public class vwKeepersNBURow : Row
        {
            internal vwKeepersNBURow(DataRowBuilder builder) : base(builder) { }
            public string MDO { get { return Get<string>("MDO"); } set { Set("MDO", value); } }
            public string NAZVA { get { return Get<string>("NAZVA"); } set { Set("NAZVA", value); } }
            public bool IsNAZVANull() { return IsNull("NAZVA"); }
        }

        [Serializable]
        public class vwKeepersNDUDataTable : Table<vwKeepersNDURow>
        {
            /// <summary>
            /// Keepers keyed by ID_Keeper. As in vwKeepersNBU, EDRPOU is a column without a
            /// property.
            /// </summary>
            public vwKeepersNDUDataTable() : base("vwKeepersNDU", "ID_Keeper", S, "EDRPOU", S, "KeeperShortName", S) { }
            protected vwKeepersNDUDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }
        public class vwKeepersNDURow : Row
        {
            internal vwKeepersNDURow(DataRowBuilder builder) : base(builder) { }
            public string ID_Keeper { get { return Get<string>("ID_Keeper"); } set { Set("ID_Keeper", value); } }
            public string KeeperShortName { get { return Get<string>("KeeperShortName"); } set { Set("KeeperShortName", value); } }
            public bool IsKeeperShortNameNull() { return IsNull("KeeperShortName"); }
        }

        [Serializable]
        public class vwBanksDataTable : Table<DataRow>
        {
            public vwBanksDataTable() : base("vwBanks", "MFO", S, "BankName", S) { }
            protected vwBanksDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }

        /// <summary>
        /// Rows pairing a date with a double amount. cObligationDetails carries an instance of this
        /// table class as its only field, which is how GetObligationPayments returns it.
        /// </summary>
        [Serializable]
        public class tblPaymentsDataTable : Table<DataRow>
        {
            public tblPaymentsDataTable() : base("tblPayments", "PaymentDate", T, "Value", D) { }
            protected tblPaymentsDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }

        #endregion

        #region -- данные брокера --

        /// <summary>
        /// The twenty columns match the fields of cBrokerClient in name, order and type, except
        /// that PassportDate is DateTime there and DBNull-capable here.
        /// </summary>
        [Serializable]
        public class vwBrokerClientsDataTable : Table<vwBrokerClientsRow>
        {
            public vwBrokerClientsDataTable() : base("vwBrokerClients", "ID_Client", I, "ClientName", S, "EDRPOU", S, "EDRISI", S,
                "NerezCode", S, "INN", S, "PassportNo", S, "Address", S, "Person", S, "PersonPost", S, "Phone", S, "Fax", S,
                "EMAIL", S, "IsLawerClient", B, "IsNerez", B, "PassportSer", S, "PassportNumber", S, "PassportIssuer", S,
                "PassportDate", T, "CountryCode", S) { }
            protected vwBrokerClientsDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }
        /// <summary>
        /// Nineteen properties, with a null test for each of them; ID_Client is the one column
        /// without a property. Set...Null helpers exist for the nine identity and passport columns
        /// only.
        /// </summary>
        public class vwBrokerClientsRow : Row
        {
            internal vwBrokerClientsRow(DataRowBuilder builder) : base(builder) { }
            public string ClientName { get { return Get<string>("ClientName"); } set { Set("ClientName", value); } }
            public string EDRPOU { get { return Get<string>("EDRPOU"); } set { Set("EDRPOU", value); } }
            public string EDRISI { get { return Get<string>("EDRISI"); } set { Set("EDRISI", value); } }
            public string NerezCode { get { return Get<string>("NerezCode"); } set { Set("NerezCode", value); } }
            public string INN { get { return Get<string>("INN"); } set { Set("INN", value); } }
            public string PassportNo { get { return Get<string>("PassportNo"); } set { Set("PassportNo", value); } }
            public string Address { get { return Get<string>("Address"); } set { Set("Address", value); } }
            public string Person { get { return Get<string>("Person"); } set { Set("Person", value); } }
            public string PersonPost { get { return Get<string>("PersonPost"); } set { Set("PersonPost", value); } }
            public string Phone { get { return Get<string>("Phone"); } set { Set("Phone", value); } }
            public string Fax { get { return Get<string>("Fax"); } set { Set("Fax", value); } }
            public string EMAIL { get { return Get<string>("EMAIL"); } set { Set("EMAIL", value); } }
            public bool IsLawerClient { get { return Get<bool>("IsLawerClient"); } set { Set("IsLawerClient", value); } }
            public bool IsNerez { get { return Get<bool>("IsNerez"); } set { Set("IsNerez", value); } }
            public string PassportSer { get { return Get<string>("PassportSer"); } set { Set("PassportSer", value); } }
            public string PassportNumber { get { return Get<string>("PassportNumber"); } set { Set("PassportNumber", value); } }
            public string PassportIssuer { get { return Get<string>("PassportIssuer"); } set { Set("PassportIssuer", value); } }
            /// <summary>
            /// Throws on DBNull rather than returning a default. cBrokerClient.PassportDate is
            /// DateTime?, so copying from a row needs IsPassportDateNull to yield null, and copying
            /// a null back needs SetPassportDateNull.
            /// </summary>
            public DateTime PassportDate { get { return Get<DateTime>("PassportDate"); } set { Set("PassportDate", value); } }
            public string CountryCode { get { return Get<string>("CountryCode"); } set { Set("CountryCode", value); } }
            public bool IsClientNameNull() { return IsNull("ClientName"); }
            public bool IsEDRPOUNull() { return IsNull("EDRPOU"); }
            public bool IsEDRISINull() { return IsNull("EDRISI"); }
            public bool IsNerezCodeNull() { return IsNull("NerezCode"); }
            public bool IsINNNull() { return IsNull("INN"); }
            public bool IsPassportNoNull() { return IsNull("PassportNo"); }
            public bool IsAddressNull() { return IsNull("Address"); }
            public bool IsPersonNull() { return IsNull("Person"); }
            public bool IsPersonPostNull() { return IsNull("PersonPost"); }
            public bool IsPhoneNull() { return IsNull("Phone"); }
            public bool IsFaxNull() { return IsNull("Fax"); }
            public bool IsEMAILNull() { return IsNull("EMAIL"); }
            public bool IsIsLawerClientNull() { return IsNull("IsLawerClient"); }
            public bool IsIsNerezNull() { return IsNull("IsNerez"); }
            public bool IsPassportSerNull() { return IsNull("PassportSer"); }
            public bool IsPassportNumberNull() { return IsNull("PassportNumber"); }
            public bool IsPassportIssuerNull() { return IsNull("PassportIssuer"); }
            public bool IsPassportDateNull() { return IsNull("PassportDate"); }
            public bool IsCountryCodeNull() { return IsNull("CountryCode"); }
            /// <summary>
            /// Each helper passes null, which Set turns into DBNull.Value.
            /// </summary>
            public void SetEDRPOUNull() { Set("EDRPOU", null); }
            public void SetEDRISINull() { Set("EDRISI", null); }
            public void SetNerezCodeNull() { Set("NerezCode", null); }
            public void SetINNNull() { Set("INN", null); }
            public void SetPassportNoNull() { Set("PassportNo", null); }
            public void SetPassportSerNull() { Set("PassportSer", null); }
            public void SetPassportNumberNull() { Set("PassportNumber", null); }
            public void SetPassportIssuerNull() { Set("PassportIssuer", null); }
            public void SetPassportDateNull() { Set("PassportDate", null); }
        }

        /// <summary>
        /// Paper accounts per client. The row class is plain DataRow, so ID_Account and ClientID
        /// are read as row["ID_Account"] and cast to int; DBNull there throws on the cast.
        /// </summary>
        [Serializable]
        public class tblPaperAccountsDataTable : Table<DataRow>
        {
            public tblPaperAccountsDataTable() : base("tblPaperAccounts", "ID_Account", I, "ClientID", I, "KeeperMDO", S, "KeeperAccNo", S) { }
            protected tblPaperAccountsDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }

        /// <summary>
        /// Same shape as tblPaperAccounts, with MFO and BankAccNo in place of the keeper columns,
        /// matching the fields of cMoneyAccount.
        /// </summary>
        [Serializable]
        public class tblMoneyAccountsDataTable : Table<DataRow>
        {
            public tblMoneyAccountsDataTable() : base("tblMoneyAccounts", "ID_Account", I, "ClientID", I, "MFO", S, "BankAccNo", S) { }
            protected tblMoneyAccountsDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }

        /// <summary>принятые тикеты (сделки): реестр тикетов</summary>
        [Serializable]
        public class tblAcceptedTicketsDataTable : Table<tblAcceptedTicketsRow>
        {
            /// <summary>
            /// Deal-level columns come first, then two parallel groups with Ask and Bid prefixes
            /// whose suffixes match one for one, from AskTicket and BidTicket through
            /// AskClientCountryCode and BidClientCountryCode. SUMM, Summ2 and RepoRateSum are
            /// decimal while Price, Price2, NKD, NKD2 and RepoRate are double, so indexer reads
            /// need the matching cast.
            /// </summary>
            public tblAcceptedTicketsDataTable() : base("tblAcceptedTickets", "AcceptedTicketID", L, "MarketPlaceID", I, "FileID", L,
                "FileName", S, "ContractDate", T, "Status", S, "MarketPlaceName", S, "StockExchangeName", S, "IsCCP", B,
                "ISIN", S, "TICKER", S, "Series", S, "EmmitName", S, "EMMIT_EDRP", S, "EDRISI", S, "PaperTypeName", S,
                "dod7Name", S, "PAPERS_COS", M, "CurrencyCode", S, "TermRepaymentTo", T,
                "Price", D, "Quantity", L, "SUMM", M, "NKD", D, "TermDelivery", T, "TermPayment", T,
                "Price2", D, "Summ2", M, "NKD2", D, "TermPart2", T, "RepoPeriod", I, "RepoRate", D, "RepoRateSum", M,
                "AskTicket", L, "AskBrokerID", S, "AskBrokerName", S, "AskEDRPOU", S, "AskIsLawerBroker", B, "AskLawerAddress", S,
                "AskPhone", S, "AskFax", S, "AskEmail", S, "AskClientName", S, "AskClientEDRPOU", S, "AskClientEDRISI", S,
                "AskClientINN", S, "AskClientPassportNo", S, "AskClientIsLawerClient", B, "AskClientIsNerez", B,
                "AskClientNerezCode", S, "AskClientCountryCode", S,
                "BidTicket", L, "BidBrokerID", S, "BidBrokerName", S, "BidEDRPOU", S, "BidIsLawerBroker", B, "BidLawerAddress", S,
                "BidPhone", S, "BidFax", S, "BidEmail", S, "BidClientName", S, "BidClientEDRPOU", S, "BidClientEDRISI", S,
                "BidClientINN", S, "BidClientPassportNo", S, "BidClientIsLawerClient", B, "BidClientIsNerez", B,
                "BidClientNerezCode", S, "BidClientCountryCode", S) { }
            protected tblAcceptedTicketsDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }
        /// <summary>
        /// Typed access covers three columns only. MarketPlaceID and FileID can be DBNull and have
        /// null tests, while AcceptedTicketID has none. FileID is a long, the type that
        /// ISydaRixService's file-receiving operations take as FileID.
        /// </summary>
        public class tblAcceptedTicketsRow : Row
        {
            internal tblAcceptedTicketsRow(DataRowBuilder builder) : base(builder) { }
            public long AcceptedTicketID { get { return Get<long>("AcceptedTicketID"); } set { Set("AcceptedTicketID", value); } }
            public int MarketPlaceID { get { return Get<int>("MarketPlaceID"); } set { Set("MarketPlaceID", value); } }
            public long FileID { get { return Get<long>("FileID"); } set { Set("FileID", value); } }
            public bool IsMarketPlaceIDNull() { return IsNull("MarketPlaceID"); }
            public bool IsFileIDNull() { return IsNull("FileID"); }
        }

        /// <summary>реестр заявок</summary>
        [Serializable]
        public class tblApplicationsReestrDataTable : Table<tblApplicationsReestrRow>
        {
            /// <summary>
            /// IsBuy has a text twin, IsBuyText. IsComplete, IsRemoval and IsRejected are boolean
            /// columns that may be DBNull.
            /// </summary>
            public tblApplicationsReestrDataTable() : base("tblApplicationsReestr", "ApplicationID", L, "AcceptedTicketID", L,
                "nJournalID", I, "CreateDate", T, "IsBuy", B, "IsBuyText", S, "IsComplete", B, "IsRemoval", B, "IsRejected", B,
                "StatusMessage", S, "ClientCode", S, "ClientName", S, "ToBrokerName", S, "ISIN", S, "Series", S,
                "EMMIT_NAME", S, "EMMIT_EDRP", S, "dod7Name", S, "Price", D, "Quantity", L, "Summ", M, "NKD", D,
                "TermDelivery", T, "TermPayment", T, "TermRepaymentTo", T, "KeeperMDO", S, "KeeperAccNo", S,
                "MFO", S, "BankAccNo", S, "BasisText", S) { }
            protected tblApplicationsReestrDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }
        /// <summary>
        /// Only ApplicationID and IsBuy are properties. The three status flags have null tests but
        /// no getters, so they are read through the indexer after the test.
        /// </summary>
        public class tblApplicationsReestrRow : Row
        {
            internal tblApplicationsReestrRow(DataRowBuilder builder) : base(builder) { }
            public long ApplicationID { get { return Get<long>("ApplicationID"); } set { Set("ApplicationID", value); } }
            public bool IsBuy { get { return Get<bool>("IsBuy"); } set { Set("IsBuy", value); } }
            public bool IsIsBuyNull() { return IsNull("IsBuy"); }
            public bool IsIsCompleteNull() { return IsNull("IsComplete"); }
            public bool IsIsRemovalNull() { return IsNull("IsRemoval"); }
            public bool IsIsRejectedNull() { return IsNull("IsRejected"); }
        }

        /// <summary>журнал договоров (выгрузка депо-поручений, cDepo)</summary>
        [Serializable]
        public class tblJournalContractsDataTable : Table<tblJournalContractsRow>
        {
            /// <summary>
            /// Contract fields come first, with each numeric value (PAPERS_COS, NominalSumm,
            /// Quantity, SUMM) paired with a Text column. Then follow Ask and Bid groups for
            /// broker, client and keeper.
            /// </summary>
            public tblJournalContractsDataTable() : base("tblJournalContracts", "JournalID", I, "AcceptedTicketID", L, "Num", S, "ContractDate", T,
                "EmmitName", S, "EMMIT_EDRP", S, "ISIN", S, "PaperTypeName", S, "PAPERS_COS", M, "PAPERS_COSText", S,
                "NominalSumm", M, "NominalSummText", S, "Price", D, "Quantity", L, "QuantityText", S, "SUMM", M, "SUMMText", S,
                "AskBrokerID", S, "AskBrokerName", S, "AskEDRPOU", S, "AskLicenseText", S, "AskLawerAddress", S, "AskPassport", S,
                "AskClientID", I, "AskClientINN", S, "AskClientEDRPOU", S, "AskClientName", S, "AskClientAddress", S,
                "AskKeeperEDRPOU", S, "AskKeeperName", S, "AskKeeperMDO", S, "AskKeeperAccNo", S,
                "BidBrokerID", S, "BidBrokerName", S, "BidEDRPOU", S, "BidLicenseText", S, "BidLawerAddress", S, "BidPassport", S,
                "BidClientID", I, "BidClientINN", S, "BidClientEDRPOU", S, "BidClientName", S, "BidClientAddress", S,
                "BidKeeperEDRPOU", S, "BidKeeperName", S, "BidKeeperMDO", S, "BidKeeperAccNo", S) { }
            protected tblJournalContractsDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }
        /// <summary>
        /// Exposes every column except AcceptedTicketID and BidBrokerID as a property; those two
        /// are read through the indexer. Null tests cover Num, PaperTypeName and each Ask and Bid
        /// property other than AskBrokerID.
        /// </summary>
        public class tblJournalContractsRow : Row
        {
            internal tblJournalContractsRow(DataRowBuilder builder) : base(builder) { }
            public int JournalID { get { return Get<int>("JournalID"); } set { Set("JournalID", value); } }
            public string Num { get { return Get<string>("Num"); } set { Set("Num", value); } }
            /// <summary>
            /// ContractDate, JournalID and the amount columns have no null test, so a DBNull in any
            /// of them throws when read.
            /// </summary>
            public DateTime ContractDate { get { return Get<DateTime>("ContractDate"); } set { Set("ContractDate", value); } }
            public string EmmitName { get { return Get<string>("EmmitName"); } set { Set("EmmitName", value); } }
            public string EMMIT_EDRP { get { return Get<string>("EMMIT_EDRP"); } set { Set("EMMIT_EDRP", value); } }
            public string ISIN { get { return Get<string>("ISIN"); } set { Set("ISIN", value); } }
            public string PaperTypeName { get { return Get<string>("PaperTypeName"); } set { Set("PaperTypeName", value); } }
            public decimal PAPERS_COS { get { return Get<decimal>("PAPERS_COS"); } set { Set("PAPERS_COS", value); } }
            public string PAPERS_COSText { get { return Get<string>("PAPERS_COSText"); } set { Set("PAPERS_COSText", value); } }
            public decimal NominalSumm { get { return Get<decimal>("NominalSumm"); } set { Set("NominalSumm", value); } }
            public string NominalSummText { get { return Get<string>("NominalSummText"); } set { Set("NominalSummText", value); } }
            public double Price { get { return Get<double>("Price"); } set { Set("Price", value); } }
            public long Quantity { get { return Get<long>("Quantity"); } set { Set("Quantity", value); } }
            public string QuantityText { get { return Get<string>("QuantityText"); } set { Set("QuantityText", value); } }
            public decimal SUMM { get { return Get<decimal>("SUMM"); } set { Set("SUMM", value); } }
            public string SUMMText { get { return Get<string>("SUMMText"); } set { Set("SUMMText", value); } }
            public string AskBrokerID { get { return Get<string>("AskBrokerID"); } set { Set("AskBrokerID", value); } }
            public string AskBrokerName { get { return Get<string>("AskBrokerName"); } set { Set("AskBrokerName", value); } }
            public string AskEDRPOU { get { return Get<string>("AskEDRPOU"); } set { Set("AskEDRPOU", value); } }
            public string AskLicenseText { get { return Get<string>("AskLicenseText"); } set { Set("AskLicenseText", value); } }
            public string AskLawerAddress { get { return Get<string>("AskLawerAddress"); } set { Set("AskLawerAddress", value); } }
            public string AskPassport { get { return Get<string>("AskPassport"); } set { Set("AskPassport", value); } }
            /// <summary>
            /// AskClientID and BidClientID are int columns whose getters unbox, so test
            /// IsAskClientIDNull or IsBidClientIDNull before reading.
            /// </summary>
            public int AskClientID { get { return Get<int>("AskClientID"); } set { Set("AskClientID", value); } }
            public string AskClientINN { get { return Get<string>("AskClientINN"); } set { Set("AskClientINN", value); } }
            public string AskClientEDRPOU { get { return Get<string>("AskClientEDRPOU"); } set { Set("AskClientEDRPOU", value); } }
            public string AskClientName { get { return Get<string>("AskClientName"); } set { Set("AskClientName", value); } }
            public string AskClientAddress { get { return Get<string>("AskClientAddress"); } set { Set("AskClientAddress", value); } }
            public string AskKeeperEDRPOU { get { return Get<string>("AskKeeperEDRPOU"); } set { Set("AskKeeperEDRPOU", value); } }
            public string AskKeeperName { get { return Get<string>("AskKeeperName"); } set { Set("AskKeeperName", value); } }
            public string AskKeeperMDO { get { return Get<string>("AskKeeperMDO"); } set { Set("AskKeeperMDO", value); } }
            public string AskKeeperAccNo { get { return Get<string>("AskKeeperAccNo"); } set { Set("AskKeeperAccNo", value); } }
            public string BidBrokerName { get { return Get<string>("BidBrokerName"); } set { Set("BidBrokerName", value); } }
            public string BidEDRPOU { get { return Get<string>("BidEDRPOU"); } set { Set("BidEDRPOU", value); } }
            public string BidLicenseText { get { return Get<string>("BidLicenseText"); } set { Set("BidLicenseText", value); } }
            public string BidLawerAddress { get { return Get<string>("BidLawerAddress"); } set { Set("BidLawerAddress", value); } }
            public string BidPassport { get { return Get<string>("BidPassport"); } set { Set("BidPassport", value); } }
            public int BidClientID { get { return Get<int>("BidClientID"); } set { Set("BidClientID", value); } }
            public string BidClientINN { get { return Get<string>("BidClientINN"); } set { Set("BidClientINN", value); } }
            public string BidClientEDRPOU { get { return Get<string>("BidClientEDRPOU"); } set { Set("BidClientEDRPOU", value); } }
            public string BidClientName { get { return Get<string>("BidClientName"); } set { Set("BidClientName", value); } }
            public string BidClientAddress { get { return Get<string>("BidClientAddress"); } set { Set("BidClientAddress", value); } }
            public string BidKeeperEDRPOU { get { return Get<string>("BidKeeperEDRPOU"); } set { Set("BidKeeperEDRPOU", value); } }
            public string BidKeeperName { get { return Get<string>("BidKeeperName"); } set { Set("BidKeeperName", value); } }
            public string BidKeeperMDO { get { return Get<string>("BidKeeperMDO"); } set { Set("BidKeeperMDO", value); } }
            public string BidKeeperAccNo { get { return Get<string>("BidKeeperAccNo"); } set { Set("BidKeeperAccNo", value); } }
            public bool IsNumNull() { return IsNull("Num"); }
            public bool IsPaperTypeNameNull() { return IsNull("PaperTypeName"); }
            public bool IsAskBrokerNameNull() { return IsNull("AskBrokerName"); }
            public bool IsAskEDRPOUNull() { return IsNull("AskEDRPOU"); }
            public bool IsAskLicenseTextNull() { return IsNull("AskLicenseText"); }
            public bool IsAskLawerAddressNull() { return IsNull("AskLawerAddress"); }
            public bool IsAskPassportNull() { return IsNull("AskPassport"); }
            public bool IsAskClientIDNull() { return IsNull("AskClientID"); }
            public bool IsAskClientINNNull() { return IsNull("AskClientINN"); }
            public bool IsAskClientEDRPOUNull() { return IsNull("AskClientEDRPOU"); }
            public bool IsAskClientNameNull() { return IsNull("AskClientName"); }
            public bool IsAskClientAddressNull() { return IsNull("AskClientAddress"); }
            public bool IsAskKeeperEDRPOUNull() { return IsNull("AskKeeperEDRPOU"); }
            public bool IsAskKeeperNameNull() { return IsNull("AskKeeperName"); }
            public bool IsAskKeeperMDONull() { return IsNull("AskKeeperMDO"); }
            public bool IsAskKeeperAccNoNull() { return IsNull("AskKeeperAccNo"); }
            public bool IsBidBrokerNameNull() { return IsNull("BidBrokerName"); }
            public bool IsBidEDRPOUNull() { return IsNull("BidEDRPOU"); }
            public bool IsBidLicenseTextNull() { return IsNull("BidLicenseText"); }
            public bool IsBidLawerAddressNull() { return IsNull("BidLawerAddress"); }
            public bool IsBidPassportNull() { return IsNull("BidPassport"); }
            public bool IsBidClientIDNull() { return IsNull("BidClientID"); }
            public bool IsBidClientINNNull() { return IsNull("BidClientINN"); }
            public bool IsBidClientEDRPOUNull() { return IsNull("BidClientEDRPOU"); }
            public bool IsBidClientNameNull() { return IsNull("BidClientName"); }
            public bool IsBidClientAddressNull() { return IsNull("BidClientAddress"); }
            public bool IsBidKeeperEDRPOUNull() { return IsNull("BidKeeperEDRPOU"); }
            public bool IsBidKeeperNameNull() { return IsNull("BidKeeperName"); }
            public bool IsBidKeeperMDONull() { return IsNull("BidKeeperMDO"); }
            public bool IsBidKeeperAccNoNull() { return IsNull("BidKeeperAccNo"); }
        }

        [Serializable]
        public class tblJournalContractMailDataTable : Table<DataRow>
        {
            /// <summary>
            /// The columns match cMailContract's fields, with the broker code named ID_BrokerOTC
            /// here and BrokerID there, plus a CreateDate column.
            /// </summary>
            public tblJournalContractMailDataTable() : base("tblJournalContractMail", "AcceptedTicketID", L, "MailGUID", S,
                "FileGUID", S, "FileName", S, "ID_BrokerOTC", S, "BrokerName", S, "IsBuy", B, "CreateDate", T) { }
            protected tblJournalContractMailDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }

        [Serializable]
        public class tblListingBrokersAddDataTable : Table<DataRow>
        {
            /// <summary>
            /// Rows pair an ID_Listing with an ID_BrokerOTC and an AddDate. No key or unique
            /// constraint is declared, so repeated pairs are kept as separate rows.
            /// </summary>
            public tblListingBrokersAddDataTable() : base("tblListingBrokersAdd", "ID_Listing", I, "ID_BrokerOTC", S, "AddDate", T) { }
            protected tblListingBrokersAddDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }

        [Serializable]
        public class tblTicketVisibleBrokersDataTable : Table<DataRow>
        {
            /// <summary>
            /// Rows pair a TicketID with an ID_BrokerOTC. No key is declared, so one ticket can
            /// appear with several brokers.
            /// </summary>
            public tblTicketVisibleBrokersDataTable() : base("tblTicketVisibleBrokers", "TicketID", L, "ID_BrokerOTC", S) { }
            protected tblTicketVisibleBrokersDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }

        /// <summary>сообщения брокеров (чат)</summary>
        [Serializable]
        public class BrokerMessagesDataTable : Table<BrokerMessagesRow>
        {
            /// <summary>
            /// The six columns match CFBPMessage's first six fields in name, type and order;
            /// rawMessage and rawSign have no column. MessageID is a long, the same type as the
            /// lastLoadedNumber counter of GetBrokerMessages.
            /// </summary>
            public BrokerMessagesDataTable() : base("BrokerMessages", "MessageID", L, "dtMessage", T, "strFromBrokerID", S,
                "strFromName", S, "strText", S, "strToBrokerID", S) { }
            protected BrokerMessagesDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }
        public class BrokerMessagesRow : Row
        {
            /// <summary>
            /// MessageID and dtMessage have no null test and throw on DBNull; the four string
            /// properties do have tests.
            /// </summary>
            internal BrokerMessagesRow(DataRowBuilder builder) : base(builder) { }
            public long MessageID { get { return Get<long>("MessageID"); } set { Set("MessageID", value); } }
            public DateTime dtMessage { get { return Get<DateTime>("dtMessage"); } set { Set("dtMessage", value); } }
            public string strFromBrokerID { get { return Get<string>("strFromBrokerID"); } set { Set("strFromBrokerID", value); } }
            public string strFromName { get { return Get<string>("strFromName"); } set { Set("strFromName", value); } }
            public string strText { get { return Get<string>("strText"); } set { Set("strText", value); } }
            public string strToBrokerID { get { return Get<string>("strToBrokerID"); } set { Set("strToBrokerID", value); } }
            public bool IsstrFromBrokerIDNull() { return IsNull("strFromBrokerID"); }
            public bool IsstrFromNameNull() { return IsNull("strFromName"); }
            public bool IsstrTextNull() { return IsNull("strText"); }
            public bool IsstrToBrokerIDNull() { return IsNull("strToBrokerID"); }
        }

        /// <summary>рынок: действующие тикеты (GetSecureTickets), клиент сливает их в dsTrade.tblTicket</summary>
        [Serializable]
        public class tblTicketDataTable : Table<DataRow>
        {
            /// <summary>
            /// The columns shared with cTicket, such as ListingID, Price, Quantity, TermDelivery,
            /// NKD, RepoRateSum and TermPart2, keep the same types, and the rest add names and
            /// codes for display. PeriodFrom and PeriodTo are DateTime columns that can hold DBNull
            /// where cTicket uses DateTime?.
            /// </summary>
            public tblTicketDataTable() : base("tblTicket", "TicketID", L, "ID_BrokerOTC", S, "BrokerName", S, "ListingID", I,
                "IsBuy", B, "Price", D, "Quantity", L, "MarketPlaceID", I, "MarketPlaceNameLawer", S, "TermDelivery", T,
                "TermPayment", T, "PeriodFrom", T, "PeriodTo", T, "IsAddressToBroker", B, "IsCCP", B, "NKD", D, "NKD2", D,
                "RepoPeriod", I, "RepoRate", D, "RepoRateSum", M, "Price2", D, "TermPart2", T, "BrokerTicket", S, "BrokerEDRPOU", S,
                "TICKER", S, "ISIN", S, "EMMIT_NAME", S, "EMMIT_EDRP", S, "Series", S, "CurrencyCode", S, "PaperTypeName", S,
                "PaperTypeID", I, "MarketPlaceName", S, "StockExchangeName", S, "OrderTypeID", I, "MainTicketID", L, "CreateDate", T,
                "ClientName", S, "ClientCode", S) { }
            protected tblTicketDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }

        #endregion
    }
}

namespace SydaRix.OTCData.dsIOTCTableAdapters
{
    // frmAppReestr imports this namespace; no adapter of it is used.
}
