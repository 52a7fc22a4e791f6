/*
 * Polls the server for the price-quote market on a background thread and keeps two snapshots under
 * one lock: the live tickets and, for each listing, the best bid and ask. Refresh sets the step to
 * request from, starts the thread on first use and wakes it; the thread loads only while
 * IsMarketLoad is true. Each load merges the server's ticket set into tblTicket by TicketID, fills
 * descriptive columns from reference tables, rebuilds the per-listing table, stores the returned
 * step and raises NewDataResived. Readers get copies, so they never share rows with the worker.
 */
using System;
using System.Data;
using System.Threading;
using SolveTo;
using SolveTo.DataLayer;
using SolveTo.Trade;
using SydaRix;

namespace Cl3ClientLib
{
    /// <summary>
    /// Рынок ценовых предложений: пока открыто окно рынка (IsMarketLoad), опрашивает сервер (GetSecureTickets)
    /// и держит действующие тикеты и лучшие предложения по бумагам; о новых данных сообщает NewDataResived.
    /// Сервер отдает весь набор действующих тикетов, когда шаг торгов изменился, и null, когда нет.
    /// </summary>
    public class SecureDataController
    {
        /// <summary>
        /// The event is raised on the polling thread after the lock is released, so a window
        /// handler has to marshal the call to its own thread.
        /// </summary>
        public event EventHandler NewDataResived;

        /// <summary>
        /// This lock guards tblTicket, tblTicketsGroup and nTradeStep, which the polling thread
        /// writes while callers read them or set the step.
        /// </summary>
        private readonly object syncObject = new object();
        private readonly AutoResetEvent evtWake = new AutoResetEvent(false);
        private dsTrade.tblTicketDataTable tblTicket;
        private dsTrade.tblTicketsGroupDataTable tblTicketsGroup;
        /// <summary>
        /// This is the step sent with the next request; the step the server returns replaces it
        /// only after a successful merge.
        /// </summary>
        private long nTradeStep = -2;
        private Thread thWork;
        private bool bExit;

        /// <summary>открыто окно рынка или стакан: пока true, рынок опрашивается</summary>
        public bool IsMarketLoad { get; set; }

        /// <summary>копия действующих тикетов; null, пока рынок не загружен</summary>
        public DataTable GetTickets()
        {
            // The copy gives the caller a snapshot it can bind or change without racing the
            // worker's merge.
            lock (syncObject)
                return tblTicket == null ? null : tblTicket.Copy();
        }

        public DataTable GetTicketsGroup()
        {
            lock (syncObject)
                return tblTicketsGroup == null ? null : tblTicketsGroup.Copy();
        }

        /// <summary>запросить рынок с шага nTradeStep (-2 - весь рынок заново) сейчас</summary>
        public void Refresh(int nTradeStep)
        {
            lock (syncObject)
                this.nTradeStep = nTradeStep;
            // The thread is created on the first Refresh; as a background thread it does not keep
            // the process alive.
            if (thWork == null)
            {
                thWork = new Thread(doWork);
                thWork.IsBackground = true;
                thWork.Start();
            }
            // Setting the event wakes the worker so the new step is requested now instead of after
            // up to a second; if IsMarketLoad is false, the wake only runs an empty cycle.
            evtWake.Set();
        }

        public void Exit()
        {
            bExit = true;
            evtWake.Set();
        }

        private void doWork()
        {
            // Опрос раз в секунду, пока окно рынка открыто; ошибка пропускает только этот цикл.
            while (!bExit && !DataServiceLayer.Instance.bCloseApp)
            {
                if (IsMarketLoad)
                    try
                    {
                        LoadMarket();
                    }
                    catch (Exception ex)
                    {
                        CLogger.WriteToLog(DateTime.Now.ToString() + " SecureDataController GetSecureTickets: " + ex.Message);
                    }
                evtWake.WaitOne(1000);
            }
        }

        private void LoadMarket()
        {
            long nStep;
            lock (syncObject)
                nStep = nTradeStep;
            string strError = string.Empty;
            // nStep is passed by reference, and the server replaces it with the step of the data
            // it returns.
            byte[] data = DataServiceLayer.Instance.GetService().GetSecureTickets(DataServiceLayer.Instance.structLoginData.ID_Arm_OTC, ref nStep, ref strError);
            if (data == null)
            {
                // No data with an empty error means the step has not changed; only a non-empty
                // error is logged, and both tables stay as they are.
                if (!string.IsNullOrEmpty(strError))
                    CLogger.WriteToLog(DateTime.Now.ToString() + " SecureDataController GetSecureTickets: " + strError);
                return;
            }
            DataTable tblLive = DataServiceLayer.Instance.ExtractMessage(data, out strError) as DataTable;
            // A reply that does not unpack to a table is thrown so that doWork logs it; the step
            // is not advanced, so the same step is requested again.
            if (tblLive == null)
                throw new Exception(strError);

            lock (syncObject)
            {
                if (tblTicket == null)
                    tblTicket = new dsTrade.tblTicketDataTable();
                MergeTickets(tblTicket, tblLive);
                tblTicketsGroup = GroupTickets(tblTicket);
                nTradeStep = nStep;
            }
            if (NewDataResived != null)
                NewDataResived(this, EventArgs.Empty);
        }

        /// <summary>
        /// Слить действующие тикеты в таблицу рынка по TicketID: новые добавить, изменившиеся обновить,
        /// отсутствующие в tblLive (снятые, исполненные) удалить; колонки бумаги, брокера и рынка, которых
        /// нет в тикете, заполнить из справочников.
        /// </summary>
        internal static void MergeTickets(dsTrade.tblTicketDataTable tblTicket, DataTable tblLive)
        {
            tblLive.TableName = tblTicket.TableName;
            // Select() returns an array, so rows can be removed while looping. Tickets missing
            // from the live set go first, then Merge adds and overwrites: if 5 and 7 are held and
            // 7 and 9 are live, 5 is removed, 7 is updated and 9 is added.
            foreach (DataRow row in tblTicket.Select())
                if (tblLive.Select("TicketID = " + row["TicketID"]).Length == 0)
                    tblTicket.Rows.Remove(row);
            tblTicket.Merge(tblLive, false, MissingSchemaAction.Ignore);

            foreach (dsTrade.tblTicketRow row in tblTicket.Rows)
            {
                // Only columns that are still null get filled, so values sent by the server are
                // kept; a listing that is not found leaves them null.
                SydaRix.OTCData.dsIOTC.tblListingRow listing = cDataLayer.GetRowtblListing(row.ListingID);
                if (listing != null)
                    foreach (string col in new[] { "TICKER", "ISIN", "EMMIT_NAME", "EMMIT_EDRP", "PaperTypeName", "Series", "CurrencyCode" })
                        if (row.IsNull(col))
                            row[col] = listing[col];
                if (row.IsNull("PaperTypeID") && !row.IsNull("PaperTypeName"))
                    foreach (DataRow pt in cDataLayer.tblPaperTypes.Select("TypeName = '" + row["PaperTypeName"].ToString().Replace("'", "''") + "'"))
                        row["PaperTypeID"] = pt["PaperTypeID"];
                if (!row.IsID_BrokerOTCNull())
                {
                    // BrokerTicket falls back to the broker code, and the name and EDRPOU come
                    // from the broker table's LawerName and EDRPOU.
                    if (row.IsNull("BrokerTicket"))
                        row["BrokerTicket"] = row.ID_BrokerOTC;
                    foreach (DataRow br in cDataLayer.tblBrokers.Select("ID_BrokerOTC = '" + row.ID_BrokerOTC.Replace("'", "''") + "'"))
                    {
                        if (row.IsBrokerNameNull()) row["BrokerName"] = br["LawerName"];
                        if (row.IsNull("BrokerEDRPOU")) row["BrokerEDRPOU"] = br["EDRPOU"];
                    }
                }
                if (row.IsNull("MarketPlaceName") && !row.IsNull("MarketPlaceID"))
                    foreach (DataRow mp in cDataLayer.tblMarketPlaces.Select("MarketPlaceID = " + row.MarketPlaceID))
                        row["MarketPlaceName"] = mp["FullName"];
            }
            // Rows are marked unchanged, so the copies handed out carry no Added or Modified
            // states.
            tblTicket.AcceptChanges();
        }

        /// <summary>
        /// Рынок по бумагам: по каждой бумаге лучшая продажа (Ask: меньшая цена) и лучшая покупка (Bid: большая
        /// цена), при равной цене - более ранний тикет. Только котировки (OrderTypeID 1 или не указан).
        /// </summary>
        internal static dsTrade.tblTicketsGroupDataTable GroupTickets(dsTrade.tblTicketDataTable tblTicket)
        {
            dsTrade.tblTicketsGroupDataTable tblGroup = new dsTrade.tblTicketsGroupDataTable();
            string strTrade = "(OrderTypeID IS NULL OR OrderTypeID = " + (int)SolveTo.Classes.cListsCoder.enOrderType.enOrderTypeTrade + ")";
            // Sorting oldest first, with TicketID breaking ties, lets the earlier ticket keep a
            // side when a later one only equals its price.
            foreach (DataRow row in tblTicket.Select(strTrade, "CreateDate ASC, TicketID ASC"))
            {
                // Find looks up the group table's primary key, ListingID; a listing's descriptive
                // columns come from the first quote seen for it.
                DataRow group = tblGroup.Rows.Find(row["ListingID"]);
                if (group == null)
                {
                    group = tblGroup.NewRow();
                    foreach (string col in new[] { "ListingID", "TICKER", "ISIN", "EMMIT_NAME", "EMMIT_EDRP", "PaperTypeID", "PaperTypeName", "Series", "CurrencyCode" })
                        group[col] = row[col];
                    tblGroup.Rows.Add(group);
                }
                bool bIsBuy = (bool)row["IsBuy"];
                string side = bIsBuy ? "Bid" : "Ask";
                double price = (double)row["Price"];
                // A ticket replaces a side only when its price is strictly better: asks of 10.5,
                // 10.2, 10.2 in time order keep the first 10.2, and bids of 9.0 then 9.5 keep 9.5.
                if (!group.IsNull(side + "Price") && (bIsBuy ? price <= (double)group[side + "Price"] : price >= (double)group[side + "Price"]))
                    continue;
                group[side + "TicketID"] = row["TicketID"];
                group[side + "Price"] = price;
                group[side + "Quantity"] = row["Quantity"];
                group[side + "BrokerTicket"] = row["BrokerTicket"];
                group[side + "BrokerName"] = row["BrokerName"];
                group[side + "BrokerEDRPOU"] = row["BrokerEDRPOU"];
                group[side + "MarketPlaceName"] = row["MarketPlaceName"];
                group[side + "StockExchangeName"] = row["StockExchangeName"];
            }
            tblGroup.AcceptChanges();
            return tblGroup;
        }
    }
}
