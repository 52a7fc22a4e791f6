/*
 * Shows one ticket row read-only as label/value pairs in the grid. The constructor keeps the row,
 * and on Load each column listed in Fields becomes a grid row under its label, provided the column
 * is in the row's table and its value is not DBNull. Repo columns are added only when the row's
 * market is the repo market. Booleans and dates are turned into readable text, and the caption
 * gets the ticket number.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SolveTo.Trade
{
    /// <summary>
    /// Форма "Котировка": реквизиты тикета рынка (строка tblTicket) только для просмотра.
    /// </summary>
    public partial class frmTicketView : Form
    {
        /// <summary>Колонки тикета и их названия, в порядке показа.</summary>
        static readonly string[,] Fields = {
            { "TicketID", "Номер тикета" }, { "BrokerName", "Брокер" }, { "ID_BrokerOTC", "Код брокера" },
            { "TICKER", "Тикер" }, { "ISIN", "ISIN" }, { "EMMIT_NAME", "Эмитент" }, { "EMMIT_EDRP", "ЕДРПОУ эмитента" },
            { "Series", "Серия" }, { "PaperTypeName", "Тип ценной бумаги" }, { "IsBuy", "Направление" },
            { "Price", "Цена" }, { "Quantity", "Количество" }, { "CurrencyCode", "Валюта" }, { "NKD", "НКД" },
            { "MarketPlaceNameLawer", "Рынок" }, { "MarketPlaceName", "Рынок" }, { "TermDelivery", "Срок поставки" }, { "TermPayment", "Срок оплаты" },
            { "Price2", "Цена второй части РЕПО" }, { "TermPart2", "Дата второй части РЕПО" }, { "NKD2", "НКД второй части" },
            { "RepoPeriod", "Период РЕПО, дн." }, { "RepoRate", "Доходность РЕПО, %" }, { "RepoRateSum", "Сумма доходности" },
            { "PeriodFrom", "Действует с" }, { "PeriodTo", "Действует по" }, { "IsAddressToBroker", "Адресная котировка" },
            { "IsCCP", "Сделка с ЦК" }, { "CreateDate", "Дата создания" } };

        /// <summary>
        /// Set once by the constructor and read only in Load; when it is null, Load leaves the grid
        /// empty and the caption unchanged.
        /// </summary>
        private DataRow rowTicket;

        public frmTicketView(DataRow row)
        {
            InitializeComponent();
            rowTicket = row;
        }

        private void frmTicketView_Load(object sender, EventArgs e)
        {
            if (rowTicket == null)
                return;
            // This is false when MarketPlaceID is absent or DBNull, so any non-repo or unknown
            // market hides the second-part and Repo fields.
            bool bRepo = rowTicket.Table.Columns.Contains("MarketPlaceID") && rowTicket["MarketPlaceID"] != DBNull.Value
                && Convert.ToInt32(rowTicket["MarketPlaceID"]) == (int)Classes.cListsCoder.enMarketPlace.enMarketRepo;
            for (int i = 0; i < Fields.GetLength(0); i++)
            {
                string col = Fields[i, 0];
                // Skipping absent columns lets the form load rows from tables that carry only some
                // of the listed fields.
                if (!rowTicket.Table.Columns.Contains(col) || rowTicket[col] == DBNull.Value)
                    continue;
                // The "Repo" prefix covers RepoPeriod, RepoRate and RepoRateSum.
                if (!bRepo && (col == "Price2" || col == "TermPart2" || col == "NKD2" || col.StartsWith("Repo")))
                    continue;
                object val = rowTicket[col];
                string text;
                // IsBuy true shows "Покупка" and false shows "Продажа"; other booleans show
                // Да/Нет. PeriodFrom, PeriodTo and CreateDate keep hours and minutes, while dates
                // such as TermDelivery show only the day.
                if (val is bool)
                    text = col == "IsBuy" ? ((bool)val ? "Покупка" : "Продажа") : ((bool)val ? "Да" : "Нет");
                else if (val is DateTime)
                    text = col.StartsWith("Period") || col == "CreateDate" ? ((DateTime)val).ToString("dd.MM.yyyy HH:mm") : ((DateTime)val).ToString("dd.MM.yyyy");
                else
                    text = val.ToString();
                dtgFields.Rows.Add(Fields[i, 1], text);
            }
            // A DBNull TicketID adds nothing after the word, because DBNull converts to an empty
            // string.
            this.Text = "Котировка " + rowTicket["TicketID"];
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
