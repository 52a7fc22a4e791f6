/*
 * Turns the rows of a DataTable read from an Excel sheet into broker orders, checking each one
 * against the listing and market tables held in cDataLayer. ReadFromDT first requires every
 * mandatory column, then passes the rows one by one to Read. It stops at the first bad row, so the
 * caller gets either every row as an order or null with a message. Status and IsSent hold each
 * order's sending state for the loading form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SolveTo.Trade;

namespace SolveTo.OTCLineInput
{
    /// <summary>
    /// Заявка, прочитанная из строки листа Trade_list файла Excel (cLoadOrderFromExcel).
    /// Колонки листа: ISIN, Operation (Покупка/Продажа), Price, Quantity, TermDelivery, TermPayment,
    /// MarketPlaceID и необязательная ClientID.
    /// </summary>
    public class cExcelOrder
    {
        /// <summary>
        /// The columns that must be present. ClientID is missing on purpose, because Read checks it
        /// only when the column exists.
        /// </summary>
        static readonly string[] Columns = { "ISIN", "Operation", "Price", "Quantity", "TermDelivery", "TermPayment", "MarketPlaceID" };

        /// <summary>Номер строки на листе (первая строка листа - заголовки).</summary>
        public int RowNum;
        public string ISIN;
        /// <summary>
        /// Created only after the ISIN is found. A row that fails later leaves it partly filled,
        /// but that object is dropped.
        /// </summary>
        public cBrokerOrder Order;
        /// <summary>Состояние отправки для формы загрузки.</summary>
        public string Status = "Не отправлена";
        public bool IsSent;

        /// <summary>
        /// Строки листа в заявки. Null и текст ошибки в Error, если на листе нет нужной колонки или
        /// строка неверна: первая же неверная строка отменяет загрузку всего листа.
        /// </summary>
        internal static List<cExcelOrder> ReadFromDT(DataTable tbl, out string Error)
        {
            // Success leaves Error empty rather than null.
            Error = string.Empty;
            foreach (string col in Columns)
                if (!tbl.Columns.Contains(col))
                {
                    Error = "На листе Trade_list нет колонки " + col;
                    return null;
                }

            List<cExcelOrder> lst = new List<cExcelOrder>();
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                DataRow row = tbl.Rows[i];
                cExcelOrder eo = new cExcelOrder();
                // Row index 0 is sheet row 2, so the third data row, i = 2, is reported as "Строка
                // 4".
                eo.RowNum = i + 2;
                string strErr = eo.Read(row);
                if (strErr != null)
                {
                    Error = String.Format("Строка {0}: {1}", eo.RowNum, strErr);
                    return null;
                }
                lst.Add(eo);
            }
            // A sheet with every column but no rows also returns null, so callers never get an
            // empty list.
            if (lst.Count < 1)
            {
                Error = "На листе Trade_list нет заявок";
                return null;
            }
            return lst;
        }

        /// <summary>Заполняет заявку из строки; возвращает текст ошибки или null.</summary>
        private string Read(DataRow row)
        {
            ISIN = Convert.ToString(row["ISIN"]).Trim();
            // Single quotes are doubled for the filter expression, so O'X becomes 'O''X'. Removed
            // listings are skipped, and if several match, the first one is used.
            DataRow[] rows = SolveTo.DataLayer.cDataLayer.tblListing.Select(String.Format("ISIN = '{0}' AND IsRemoved = False", ISIN.Replace("'", "''")));
            if (rows.Length < 1)
                return "ценная бумага " + ISIN + " не найдена в листинге";

            Order = new cBrokerOrder();
            Order.IsImport = true;
            Order.ListingID = (int)rows[0]["ID_Listing"];
            // CurrencyCode is left unset when the listing has none.
            if (rows[0]["CurrencyCode"] != DBNull.Value)
                Order.CurrencyCode = rows[0]["CurrencyCode"].ToString();

            // Trimming and ToUpper make the match case-insensitive, so " покупка" is accepted.
            string op = Convert.ToString(row["Operation"]).Trim().ToUpper();
            if (op == "ПОКУПКА")
                Order.bIsBuy = true;
            else if (op == "ПРОДАЖА")
                Order.bIsBuy = false;
            else
                return "направление должно быть Покупка или Продажа";

            // An empty or non-numeric cell makes the conversion throw, and that becomes the
            // message. Checks run in order, so a row is reported by its first failure.
            try { Order.Price = Convert.ToDouble(row["Price"]); }
            catch { return "неверная цена"; }
            if (Order.Price <= 0)
                return "цена должна быть больше нуля";
            // A fractional value is rounded to the nearest whole number, with halves going to the
            // even one: 10.6 gives 11 and 2.5 gives 2.
            try { Order.Quantity = Convert.ToInt64(row["Quantity"]); }
            catch { return "неверное количество"; }
            if (Order.Quantity <= 0)
                return "количество должно быть больше нуля";
            try
            {
                // Any time of day in the cells is dropped.
                Order.TermDelivery = Convert.ToDateTime(row["TermDelivery"]).Date;
                Order.TermPayment = Convert.ToDateTime(row["TermPayment"]).Date;
            }
            catch { return "неверная дата поставки или оплаты"; }
            try { Order.MarketPlaceID = Convert.ToInt32(row["MarketPlaceID"]); }
            catch { return "неверный рынок"; }
            // The market must exist in tblMarketPlaces, and the repo market is refused even when
            // it exists there.
            if (SolveTo.DataLayer.cDataLayer.tblMarketPlaces.Select("MarketPlaceID = " + Order.MarketPlaceID).Length < 1)
                return "рынок " + Order.MarketPlaceID + " не найден";
            if (Order.MarketPlaceID == (int)Classes.cListsCoder.enMarketPlace.enMarketRepo)
                return "котировки РЕПО из файла не загружаются";
            // A missing column, a null cell or a blank cell all leave ClientID unset. Only a
            // non-blank value is converted.
            if (row.Table.Columns.Contains("ClientID") && row["ClientID"] != DBNull.Value && Convert.ToString(row["ClientID"]).Trim() != "")
            {
                try { Order.ClientID = Convert.ToInt32(row["ClientID"]); }
                catch { return "неверный код клиента"; }
            }
            // Computed in double and rounded to 2 places with halves away from zero: a price of
            // 0.125 times 1 gives 0.13.
            Order.Summ = Convert.ToDecimal(Math.Round(Order.Price * Order.Quantity, 2, MidpointRounding.AwayFromZero));
            return null;
        }
    }
}
