/*
 * Declares a DataSet with a single table, tblJournalContracts, which holds the fields of an order
 * form as text, numbers and dates for export. The constructor adds that table, and the table's
 * columns come from the name and type pairs its constructor passes to dsIOTC.Table. The row class
 * exposes each column as a typed property over the base row's Get and Set, keyed by the column
 * name as a string. New rows come from NewtblJournalContractsRow and are added with
 * AddtblJournalContractsRow. Nothing here fills or computes any value.
 */
using System;
using System.Data;
using SydaRix.OTCData;

namespace SolveTo.Export
{
    /// <summary>
    /// Выгрузка: строка бланка поручения, как ее заполняет cDepo.GetDepoRowDs; имена столбцов те,
    /// на которые указывают маркеры cDictionary.dictDepo.
    /// </summary>
    public class dsExport : DataSet
    {
        /// <summary>
        /// Short aliases for the column types, used only in the column list below so that each name
        /// is followed by its type.
        /// </summary>
        static readonly Type S = typeof(string), I = typeof(int), L = typeof(long), D = typeof(double),
            M = typeof(decimal), T = typeof(DateTime);

        public dsExport()
        {
            DataSetName = "dsExport";
            // The table must be added here under the name "tblJournalContracts". The property
            // below finds it by that string, and with any other name Tables[...] returns null and
            // so does the property.
            Tables.Add(new tblJournalContractsDataTable());
        }

        /// <summary>
        /// A lookup by name on each call, not a stored field.
        /// </summary>
        public tblJournalContractsDataTable tblJournalContracts { get { return (tblJournalContractsDataTable)Tables["tblJournalContracts"]; } }

        public class tblJournalContractsDataTable : dsIOTC.Table<tblJournalContractsRow>
        {
            /// <summary>
            /// The arguments alternate between column name and type. Each name here has a property
            /// of the same name in tblJournalContractsRow, with the matching CLR type. Adding,
            /// renaming or retyping a column means changing both places, because the properties
            /// find their columns only by string.
            /// </summary>
            public tblJournalContractsDataTable() : base("tblJournalContracts", "JournalID", I, "CreateDate", T, "Num", S, "ContractDate", T, "EMMITNAME", S, "EMMITEDRP", S,
                "ISIN", S, "PaperTypeName", S, "NOMINAL", M, "NOMINALText", S, "NominalSumm", M,
                "NominalSummText", S, "Price", D, "Quantity", L, "QuantityText", S, "Summ", M, "SummText", S,
                "strSell", S, "strBuy", S, "KeeperEDRPOU", S, "KeeperName", S, "KeeperMDO", S,
                "DeponentKeeperAccNo", S, "CDeponentKeeperAccNo", S, "BrokerName", S, "BrokerEDRPOU", S,
                "BrokerLicense", S, "BrokerAddress", S, "Passport", S, "INN", S, "CKeeperEDRPOU", S,
                "CKeeperName", S, "CKeeperMDO", S, "CPassport", S, "CINN", S, "DeponentEDRPOU", S,
                "DeponentName", S, "strIsSelf", S, "strIsDepo", S, "CDeponentEDRPOU", S, "CDeponentName", S,
                "CDepoAddress", S) { }
            /// <summary>
            /// The cast holds only if the base table builds rows of the type given as its generic
            /// argument, tblJournalContractsRow.
            /// </summary>
            public tblJournalContractsRow NewtblJournalContractsRow() { return (tblJournalContractsRow)NewRow(); }
            /// <summary>
            /// DataRowCollection.Add accepts only a row created by this same table, so rows from
            /// another table's NewRow are refused.
            /// </summary>
            public void AddtblJournalContractsRow(tblJournalContractsRow row) { Rows.Add(row); }
        }
        public class tblJournalContractsRow : dsIOTC.Row
        {
            /// <summary>
            /// Internal and DataRowBuilder-based, so rows are made through the table's NewRow and
            /// not with new.
            /// </summary>
            internal tblJournalContractsRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Each property reads and writes one column by its name through the base row's Get and
            /// Set.
            /// </summary>
            public int JournalID { get { return Get<int>("JournalID"); } set { Set("JournalID", value); } }
            public DateTime CreateDate { get { return Get<DateTime>("CreateDate"); } set { Set("CreateDate", value); } }
            public string Num { get { return Get<string>("Num"); } set { Set("Num", value); } }
            public DateTime ContractDate { get { return Get<DateTime>("ContractDate"); } set { Set("ContractDate", value); } }
            public string EMMITNAME { get { return Get<string>("EMMITNAME"); } set { Set("EMMITNAME", value); } }
            public string EMMITEDRP { get { return Get<string>("EMMITEDRP"); } set { Set("EMMITEDRP", value); } }
            public string ISIN { get { return Get<string>("ISIN"); } set { Set("ISIN", value); } }
            public string PaperTypeName { get { return Get<string>("PaperTypeName"); } set { Set("PaperTypeName", value); } }
            /// <summary>
            /// The amount and its text form are separate columns, NOMINAL as decimal and
            /// NOMINALText as string. Nothing here derives one from the other, so whoever fills the
            /// row must set both. The same holds for NominalSumm, Quantity and Summ with their Text
            /// columns.
            /// </summary>
            public decimal NOMINAL { get { return Get<decimal>("NOMINAL"); } set { Set("NOMINAL", value); } }
            public string NOMINALText { get { return Get<string>("NOMINALText"); } set { Set("NOMINALText", value); } }
            public decimal NominalSumm { get { return Get<decimal>("NominalSumm"); } set { Set("NominalSumm", value); } }
            public string NominalSummText { get { return Get<string>("NominalSummText"); } set { Set("NominalSummText", value); } }
            /// <summary>
            /// Price is a double while the money amounts are decimal and Quantity is a long,
            /// matching D, M and L in the column list.
            /// </summary>
            public double Price { get { return Get<double>("Price"); } set { Set("Price", value); } }
            public long Quantity { get { return Get<long>("Quantity"); } set { Set("Quantity", value); } }
            public string QuantityText { get { return Get<string>("QuantityText"); } set { Set("QuantityText", value); } }
            public decimal Summ { get { return Get<decimal>("Summ"); } set { Set("Summ", value); } }
            public string SummText { get { return Get<string>("SummText"); } set { Set("SummText", value); } }
            /// <summary>
            /// strSell and strBuy are plain strings, not flags.
            /// </summary>
            public string strSell { get { return Get<string>("strSell"); } set { Set("strSell", value); } }
            public string strBuy { get { return Get<string>("strBuy"); } set { Set("strBuy", value); } }
            public string KeeperEDRPOU { get { return Get<string>("KeeperEDRPOU"); } set { Set("KeeperEDRPOU", value); } }
            public string KeeperName { get { return Get<string>("KeeperName"); } set { Set("KeeperName", value); } }
            public string KeeperMDO { get { return Get<string>("KeeperMDO"); } set { Set("KeeperMDO", value); } }
            public string DeponentKeeperAccNo { get { return Get<string>("DeponentKeeperAccNo"); } set { Set("DeponentKeeperAccNo", value); } }
            public string CDeponentKeeperAccNo { get { return Get<string>("CDeponentKeeperAccNo"); } set { Set("CDeponentKeeperAccNo", value); } }
            public string BrokerName { get { return Get<string>("BrokerName"); } set { Set("BrokerName", value); } }
            public string BrokerEDRPOU { get { return Get<string>("BrokerEDRPOU"); } set { Set("BrokerEDRPOU", value); } }
            public string BrokerLicense { get { return Get<string>("BrokerLicense"); } set { Set("BrokerLicense", value); } }
            public string BrokerAddress { get { return Get<string>("BrokerAddress"); } set { Set("BrokerAddress", value); } }
            public string Passport { get { return Get<string>("Passport"); } set { Set("Passport", value); } }
            public string INN { get { return Get<string>("INN"); } set { Set("INN", value); } }
            /// <summary>
            /// The C-prefixed columns from here on repeat the unprefixed ones (Keeper, Passport,
            /// INN, Deponent) as a second set of the same fields.
            /// </summary>
            public string CKeeperEDRPOU { get { return Get<string>("CKeeperEDRPOU"); } set { Set("CKeeperEDRPOU", value); } }
            public string CKeeperName { get { return Get<string>("CKeeperName"); } set { Set("CKeeperName", value); } }
            public string CKeeperMDO { get { return Get<string>("CKeeperMDO"); } set { Set("CKeeperMDO", value); } }
            public string CPassport { get { return Get<string>("CPassport"); } set { Set("CPassport", value); } }
            public string CINN { get { return Get<string>("CINN"); } set { Set("CINN", value); } }
            public string DeponentEDRPOU { get { return Get<string>("DeponentEDRPOU"); } set { Set("DeponentEDRPOU", value); } }
            public string DeponentName { get { return Get<string>("DeponentName"); } set { Set("DeponentName", value); } }
            /// <summary>
            /// Like strSell and strBuy, these are strings, not booleans.
            /// </summary>
            public string strIsSelf { get { return Get<string>("strIsSelf"); } set { Set("strIsSelf", value); } }
            public string strIsDepo { get { return Get<string>("strIsDepo"); } set { Set("strIsDepo", value); } }
            public string CDeponentEDRPOU { get { return Get<string>("CDeponentEDRPOU"); } set { Set("CDeponentEDRPOU", value); } }
            public string CDeponentName { get { return Get<string>("CDeponentName"); } set { Set("CDeponentName", value); } }
            /// <summary>
            /// The last column of the list. CDepoAddress has no unprefixed counterpart in this
            /// table.
            /// </summary>
            public string CDepoAddress { get { return Get<string>("CDepoAddress"); } set { Set("CDepoAddress", value); } }
        }
    }
}
