/*
 * Defines a DataSet of nine tables for the trading windows: market and own tickets, a per-listing
 * best-price summary, the level-2 book, four lookup tables and mail technical data. Each table
 * passes its name and columns to dsIOTC.Table as alternating name and type values. KeyTable then
 * makes the first column the primary key. The typed rows read and write through Get<T> and Set,
 * inherited from dsIOTC.Row. tblTicket and tblOwnTickets share TicketColumns and the TicketRow
 * base class, so code can treat a row from either table the same way.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using SydaRix.OTCData;

namespace SolveTo.Trade
{
    /// <summary>
    /// Данные торговых окон: рынок (tblTicket, tblTicketsGroup), стакан (tblLevel2), свои тикеты, справочники
    /// и техническая информация почты. Только таблицы и колонки, которые читают формы; строки как в dsIOTC.
    /// </summary>
    public class dsTrade : DataSet
    {
        static readonly Type S = typeof(string), I = typeof(int), L = typeof(long), D = typeof(double),
            M = typeof(decimal), B = typeof(bool), T = typeof(DateTime);

        /// <summary>колонки тикета рынка: от сервера (dsIOTC.tblTicket) и из справочников</summary>
        internal static readonly object[] TicketColumns = { "TicketID", L, "OrderTypeID", I, "ID_BrokerOTC", S, "BrokerName", S,
            "BrokerTicket", S, "BrokerEDRPOU", S, "ListingID", I, "TICKER", S, "ISIN", S, "EMMIT_NAME", S, "EMMIT_EDRP", S,
            "PaperTypeID", I, "PaperTypeName", S, "Series", S, "CurrencyCode", S, "IsBuy", B, "Price", D, "Quantity", L,
            "MarketPlaceID", I, "MarketPlaceName", S, "MarketPlaceNameLawer", S, "StockExchangeName", S, "TermDelivery", T,
            "TermPayment", T, "PeriodFrom", T, "PeriodTo", T, "CreateDate", T, "IsAddressToBroker", B, "IsCCP", B, "NKD", D,
            "NKD2", D, "RepoPeriod", I, "RepoRate", D, "RepoRateSum", M, "Price2", D, "TermPart2", T, "ClientName", S, "ClientCode", S };

        /// <summary>
        /// The constructor adds all nine tables. Each accessor below finds its table by name, which
        /// must equal the name that table passes to its base constructor, or the lookup returns
        /// null.
        /// </summary>
        public dsTrade()
        {
            DataSetName = "dsTrade";
            Tables.AddRange(new DataTable[] { new tblTicketDataTable(), new tblOwnTicketsDataTable(), new tblTicketsGroupDataTable(),
                new tblLevel2DataTable(), new tblListingDataTable(), new vwBrokersDataTable(), new vwMarketPlacesDataTable(),
                new vwPaperTypesDataTable(), new tblTechMailDataTable() });
        }

        public tblTicketDataTable tblTicket { get { return (tblTicketDataTable)Tables["tblTicket"]; } }
        public tblOwnTicketsDataTable tblOwnTickets { get { return (tblOwnTicketsDataTable)Tables["tblOwnTickets"]; } }
        public tblTicketsGroupDataTable tblTicketsGroup { get { return (tblTicketsGroupDataTable)Tables["tblTicketsGroup"]; } }
        public tblLevel2DataTable tblLevel2 { get { return (tblLevel2DataTable)Tables["tblLevel2"]; } }
        public tblListingDataTable tblListing { get { return (tblListingDataTable)Tables["tblListing"]; } }
        public vwBrokersDataTable vwBrokers { get { return (vwBrokersDataTable)Tables["vwBrokers"]; } }
        public vwMarketPlacesDataTable vwMarketPlaces { get { return (vwMarketPlacesDataTable)Tables["vwMarketPlaces"]; } }
        public vwPaperTypesDataTable vwPaperTypes { get { return (vwPaperTypesDataTable)Tables["vwPaperTypes"]; } }
        public tblTechMailDataTable tblTechMail { get { return (tblTechMailDataTable)Tables["tblTechMail"]; } }

        /// <summary>таблица с первичным ключом по первой колонке</summary>
        [Serializable]
        public abstract class KeyTable<TRow> : dsIOTC.Table<TRow> where TRow : DataRow
        {
            /// <summary>
            /// The base constructor has already created the columns when this body runs, so
            /// Columns[0] exists. Because it becomes the primary key, adding a row with a duplicate
            /// value throws ConstraintException, the key column rejects DBNull, and Rows.Find looks
            /// rows up by it.
            /// </summary>
            protected KeyTable(string name, params object[] columns) : base(name, columns) { PrimaryKey = new[] { Columns[0] }; }
            protected KeyTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }

        #region -- рынок --

        [Serializable]
        public class tblTicketDataTable : KeyTable<tblTicketRow>
        {
            /// <summary>
            /// TicketColumns starts with "TicketID", L, so each ticket table is keyed by a long
            /// ticket ID. The own-tickets table uses the same list, so both tables have identical
            /// columns.
            /// </summary>
            public tblTicketDataTable() : base("tblTicket", TicketColumns) { }
            protected tblTicketDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }
        /// <summary>тикет: рынка (tblTicket) или свой (tblOwnTickets)</summary>
        public class TicketRow : dsIOTC.Row
        {
            /// <summary>
            /// Only the columns the forms use have typed properties. Others, such as TICKER or
            /// ClientName, are read through the row indexer by name.
            /// </summary>
            internal TicketRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// TicketID has no null check because, as the primary key, it cannot hold DBNull.
            /// </summary>
            public long TicketID { get { return Get<long>("TicketID"); } set { Set("TicketID", value); } }
            public string ID_BrokerOTC { get { return Get<string>("ID_BrokerOTC"); } set { Set("ID_BrokerOTC", value); } }
            public string BrokerName { get { return Get<string>("BrokerName"); } set { Set("BrokerName", value); } }
            public int ListingID { get { return Get<int>("ListingID"); } set { Set("ListingID", value); } }
            public bool IsBuy { get { return Get<bool>("IsBuy"); } set { Set("IsBuy", value); } }
            public double Price { get { return Get<double>("Price"); } set { Set("Price", value); } }
            public long Quantity { get { return Get<long>("Quantity"); } set { Set("Quantity", value); } }
            public int MarketPlaceID { get { return Get<int>("MarketPlaceID"); } set { Set("MarketPlaceID", value); } }
            public string MarketPlaceNameLawer { get { return Get<string>("MarketPlaceNameLawer"); } set { Set("MarketPlaceNameLawer", value); } }
            public DateTime TermDelivery { get { return Get<DateTime>("TermDelivery"); } set { Set("TermDelivery", value); } }
            public DateTime TermPayment { get { return Get<DateTime>("TermPayment"); } set { Set("TermPayment", value); } }
            public bool IsAddressToBroker { get { return Get<bool>("IsAddressToBroker"); } set { Set("IsAddressToBroker", value); } }
            public bool IsCCP { get { return Get<bool>("IsCCP"); } set { Set("IsCCP", value); } }
            public double NKD { get { return Get<double>("NKD"); } set { Set("NKD", value); } }
            public double NKD2 { get { return Get<double>("NKD2"); } set { Set("NKD2", value); } }
            public int RepoPeriod { get { return Get<int>("RepoPeriod"); } set { Set("RepoPeriod", value); } }
            public double RepoRate { get { return Get<double>("RepoRate"); } set { Set("RepoRate", value); } }
            public decimal RepoRateSum { get { return Get<decimal>("RepoRateSum"); } set { Set("RepoRateSum", value); } }
            public double Price2 { get { return Get<double>("Price2"); } set { Set("Price2", value); } }
            public DateTime TermPart2 { get { return Get<DateTime>("TermPart2"); } set { Set("TermPart2", value); } }
            /// <summary>
            /// These checks exist for the columns a ticket may leave empty; test them before
            /// relying on the typed value.
            /// </summary>
            public bool IsID_BrokerOTCNull() { return IsNull("ID_BrokerOTC"); }
            public bool IsBrokerNameNull() { return IsNull("BrokerName"); }
            public bool IsMarketPlaceNameLawerNull() { return IsNull("MarketPlaceNameLawer"); }
            public bool IsIsAddressToBrokerNull() { return IsNull("IsAddressToBroker"); }
            public bool IsIsCCPNull() { return IsNull("IsCCP"); }
            public bool IsNKDNull() { return IsNull("NKD"); }
            public bool IsNKD2Null() { return IsNull("NKD2"); }
            public bool IsRepoPeriodNull() { return IsNull("RepoPeriod"); }
            public bool IsRepoRateNull() { return IsNull("RepoRate"); }
            public bool IsRepoRateSumNull() { return IsNull("RepoRateSum"); }
            public bool IsPrice2Null() { return IsNull("Price2"); }
            public bool IsTermPart2Null() { return IsNull("TermPart2"); }
        }
        /// <summary>
        /// This empty subclass gives tblTicket its own row type for the TRow parameter of KeyTable;
        /// tblOwnTicketsRow does the same for the own-tickets table.
        /// </summary>
        public class tblTicketRow : TicketRow
        {
            internal tblTicketRow(DataRowBuilder builder) : base(builder) { }
        }

        [Serializable]
        public class tblOwnTicketsDataTable : KeyTable<tblOwnTicketsRow>
        {
            public tblOwnTicketsDataTable() : base("tblOwnTickets", TicketColumns) { }
            protected tblOwnTicketsDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }
        public class tblOwnTicketsRow : TicketRow
        {
            internal tblOwnTicketsRow(DataRowBuilder builder) : base(builder) { }
        }

        /// <summary>рынок по бумагам: лучшая продажа (Ask, меньшая цена) и покупка (Bid, большая цена)</summary>
        [Serializable]
        public class tblTicketsGroupDataTable : KeyTable<DataRow>
        {
            /// <summary>
            /// ListingID is the key, so there is one row per listing. The Ask and Bid groups mirror
            /// each other: ticket ID, price, quantity, broker ticket, name, EDRPOU, market place
            /// and exchange. Rows are plain DataRow, so they are read by column name.
            /// </summary>
            public tblTicketsGroupDataTable() : base("tblTicketsGroup", "ListingID", I, "TICKER", S, "ISIN", S, "EMMIT_NAME", S,
                "EMMIT_EDRP", S, "PaperTypeID", I, "PaperTypeName", S, "Series", S, "CurrencyCode", S,
                "AskTicketID", L, "AskPrice", D, "AskQuantity", L, "AskBrokerTicket", S, "AskBrokerName", S, "AskBrokerEDRPOU", S,
                "AskMarketPlaceName", S, "AskStockExchangeName", S,
                "BidTicketID", L, "BidPrice", D, "BidQuantity", L, "BidBrokerTicket", S, "BidBrokerName", S, "BidBrokerEDRPOU", S,
                "BidMarketPlaceName", S, "BidStockExchangeName", S) { }
            protected tblTicketsGroupDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }

        /// <summary>стакан: покупки, строка-разделитель, продажи</summary>
        [Serializable]
        public class tblLevel2DataTable : dsIOTC.Table<tblLevel2Row>
        {
            /// <summary>
            /// This table has no primary key, so several rows may share a price. Each row holds the
            /// bid and ask quantity and ticket columns side by side.
            /// </summary>
            public tblLevel2DataTable() : base("tblLevel2", "Price", D, "BidQuantity", L, "BidTicketID", L, "AskQuantity", L,
                "AskTicketID", L, "BrokerName", S, "MarketPlaceNameLawer", S, "ID_BrokerOTC", S) { }
            protected tblLevel2DataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            /// <summary>
            /// Call NewtblLevel2Row, fill the fields, then add the row with AddtblLevel2Row; NewRow
            /// alone does not put the row in the table.
            /// </summary>
            public tblLevel2Row NewtblLevel2Row() { return (tblLevel2Row)NewRow(); }
            public void AddtblLevel2Row(tblLevel2Row row) { Rows.Add(row); }
        }
        public class tblLevel2Row : dsIOTC.Row
        {
            internal tblLevel2Row(DataRowBuilder builder) : base(builder) { }
            public double Price { get { return Get<double>("Price"); } set { Set("Price", value); } }
            public long BidQuantity { get { return Get<long>("BidQuantity"); } set { Set("BidQuantity", value); } }
            public long BidTicketID { get { return Get<long>("BidTicketID"); } set { Set("BidTicketID", value); } }
            public long AskQuantity { get { return Get<long>("AskQuantity"); } set { Set("AskQuantity", value); } }
            public long AskTicketID { get { return Get<long>("AskTicketID"); } set { Set("AskTicketID", value); } }
            public string BrokerName { get { return Get<string>("BrokerName"); } set { Set("BrokerName", value); } }
            public string MarketPlaceNameLawer { get { return Get<string>("MarketPlaceNameLawer"); } set { Set("MarketPlaceNameLawer", value); } }
            public string ID_BrokerOTC { get { return Get<string>("ID_BrokerOTC"); } set { Set("ID_BrokerOTC", value); } }
        }

        #endregion

        #region -- справочники (сливаются из cDataLayer) --

        [Serializable]
        public class tblListingDataTable : KeyTable<DataRow>
        {
            /// <summary>
            /// Only the key ID_Listing is declared. Because it is the primary key, rows with the
            /// same ID match during a DataSet merge instead of being added twice.
            /// </summary>
            public tblListingDataTable() : base("tblListing", "ID_Listing", I) { }
            protected tblListingDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }

        [Serializable]
        public class vwBrokersDataTable : KeyTable<DataRow>
        {
            /// <summary>
            /// The key is the string broker ID, the same column name the ticket tables use. No
            /// DataRelation links the two here.
            /// </summary>
            public vwBrokersDataTable() : base("vwBrokers", "ID_BrokerOTC", S, "LawerName", S, "EDRPOU", S) { }
            protected vwBrokersDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }

        [Serializable]
        public class vwMarketPlacesDataTable : KeyTable<vwMarketPlacesRow>
        {
            /// <summary>
            /// Keyed by MarketPlaceID, which is the same column name as in the ticket tables, so a
            /// ticket's MarketPlaceID can be looked up here with Rows.Find.
            /// </summary>
            public vwMarketPlacesDataTable() : base("vwMarketPlaces", "MarketPlaceID", I, "FullName", S) { }
            protected vwMarketPlacesDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }
        public class vwMarketPlacesRow : dsIOTC.Row
        {
            internal vwMarketPlacesRow(DataRowBuilder builder) : base(builder) { }
            public int MarketPlaceID { get { return Get<int>("MarketPlaceID"); } set { Set("MarketPlaceID", value); } }
            public string FullName { get { return Get<string>("FullName"); } set { Set("FullName", value); } }
        }

        [Serializable]
        public class vwPaperTypesDataTable : KeyTable<vwPaperTypesRow>
        {
            /// <summary>
            /// Keyed by PaperTypeID, which is the same column name as in the ticket and group
            /// tables; TypeName holds the type's display name.
            /// </summary>
            public vwPaperTypesDataTable() : base("vwPaperTypes", "PaperTypeID", I, "TypeName", S) { }
            protected vwPaperTypesDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }
        public class vwPaperTypesRow : dsIOTC.Row
        {
            internal vwPaperTypesRow(DataRowBuilder builder) : base(builder) { }
            public int PaperTypeID { get { return Get<int>("PaperTypeID"); } set { Set("PaperTypeID", value); } }
            public string TypeName { get { return Get<string>("TypeName"); } set { Set("TypeName", value); } }
        }

        #endregion

        #region -- почта --

        /// <summary>техническая информация письма с договором (XML в теле письма)</summary>
        [Serializable]
        public class tblTechMailDataTable : dsIOTC.Table<tblTechMailRow>
        {
            /// <summary>
            /// This table is not a KeyTable, so TicketID may repeat or be empty. The Ask and Bid
            /// halves each hold a broker ID, a broker name and a sent flag.
            /// </summary>
            public tblTechMailDataTable() : base("tblTechMail", "TicketID", L, "MainGUID", S, "AskBrokerID", S, "AskBrokerName", S,
                "IsAskSend", B, "BidBrokerID", S, "BidBrokerName", S, "IsBidSend", B) { }
            protected tblTechMailDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }
        public class tblTechMailRow : dsIOTC.Row
        {
            internal tblTechMailRow(DataRowBuilder builder) : base(builder) { }
            public long TicketID { get { return Get<long>("TicketID"); } set { Set("TicketID", value); } }
            public string MainGUID { get { return Get<string>("MainGUID"); } set { Set("MainGUID", value); } }
            public string AskBrokerID { get { return Get<string>("AskBrokerID"); } set { Set("AskBrokerID", value); } }
            public string AskBrokerName { get { return Get<string>("AskBrokerName"); } set { Set("AskBrokerName", value); } }
            public bool IsAskSend { get { return Get<bool>("IsAskSend"); } set { Set("IsAskSend", value); } }
            public string BidBrokerID { get { return Get<string>("BidBrokerID"); } set { Set("BidBrokerID", value); } }
            public string BidBrokerName { get { return Get<string>("BidBrokerName"); } set { Set("BidBrokerName", value); } }
            public bool IsBidSend { get { return Get<bool>("IsBidSend"); } set { Set("IsBidSend", value); } }
            /// <summary>
            /// With no key to force a value, every column here, TicketID included, has its own null
            /// check.
            /// </summary>
            public bool IsTicketIDNull() { return IsNull("TicketID"); }
            public bool IsMainGUIDNull() { return IsNull("MainGUID"); }
            public bool IsAskBrokerIDNull() { return IsNull("AskBrokerID"); }
            public bool IsAskBrokerNameNull() { return IsNull("AskBrokerName"); }
            public bool IsIsAskSendNull() { return IsNull("IsAskSend"); }
            public bool IsBidBrokerIDNull() { return IsNull("BidBrokerID"); }
            public bool IsBidBrokerNameNull() { return IsNull("BidBrokerName"); }
            public bool IsIsBidSendNull() { return IsNull("IsBidSend"); }
        }

        #endregion
    }
}
