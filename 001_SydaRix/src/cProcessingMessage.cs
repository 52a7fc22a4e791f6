/*
 * Writes batches of tickets, ticket removals and broker messages to the database through stored
 * procedure calls, using one query adapter per batch. Each item runs in its own try block, so a
 * failing item is logged and skipped while the rest of the list still goes through. Items already
 * written stay written. An empty list opens the adapter and does nothing, while a null list throws
 * to the caller because the loop sits outside the per-item catch.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq.Expressions;
using System.ServiceModel;
using System.Xml.Schema;
using SydaRix.Classes;
using VelraRa;

namespace SydaRix
{
    static class cProcessingMessage
    {

        public static void SaveTicketsToDataBase(List<cTicket> lstTickets)
        {
            // One adapter serves the whole batch and is disposed when the loop ends or an
            // exception escapes it.
            using (OTCData.dsOTCTableAdapters.QueriesTableAdapter q = new OTCData.dsOTCTableAdapters.QueriesTableAdapter())
            {
                foreach (cTicket tic in lstTickets)
                {
                    try
                    {
                        // Arguments are matched by position, so their order here must follow the
                        // adapter method's parameter order.
                        q.spAddTicket(tic.ID_BrokerOTC,
                            tic.ID_Arm_OTC,
                            tic.ListingID,
                            tic.Price,
                            tic.Quantity,
                            tic.TermDelivery,
                            tic.TermPayment,
                            tic.IsAddressToBroker,
                            tic.IsBuy,
                            tic.MarketPlaceID,
                            tic.PeriodFrom,
                            tic.PeriodTo,
                            tic.AddressBrokers,
                            tic.IsMILEZOOnly,
                            tic.ClientID,
                            tic.FileName,
                            tic.FileExtension,
                            tic.FileID,
                            tic.FileData,
                            tic.OrderTypeID,
                            tic.MainTicketID,
                            tic.IsCCP,
                            tic.NKD,
                            tic.NKD2,
                            tic.RepoRate,
                            tic.RepoPeriod,
                            tic.RepoRateSum,
                            tic.TermPart2,
                            tic.Price2);
                    }
                    catch (Exception e)
                    {
                        CLogger.WriteToLog("SaveTicketsToDataBase: " + e.Message);
                    }
                }
            }
        }

        public static void RemoveTicketsToDataBase(List<cTicketID> lstTickets)
        {
            using (OTCData.dsOTCTableAdapters.QueriesTableAdapter q = new OTCData.dsOTCTableAdapters.QueriesTableAdapter())
            {
                foreach (cTicketID tic in lstTickets)
                {
                    try
                    {
                        // Each removal sends the broker id, the ticket id and the ticket's message
                        // text.
                        q.spRemoveTicket(tic.ID_BrokerOTC, tic.TicketID, tic.strMessage);
                    }
                    catch (Exception ex)
                    {
                        CLogger.WriteToLog("RemoveTicketsToDataBase: " + ex.Message);
                    }
                }
            }
        }

        internal delegate void SaveMessageToDBDel(List<CFBPMessage> m);
        public static void SaveMessageToDB(List<CFBPMessage> lstMessage)
        {
            using (OTCData.dsOTCTableAdapters.QueriesTableAdapter q = new OTCData.dsOTCTableAdapters.QueriesTableAdapter())
            {
                foreach (CFBPMessage m in lstMessage)
                {
                    try
                    {
                        // The final argument is true for every message saved through this method.
                        q.spAddBrokerMessage(m.strText, m.strFromName, m.strFromBrokerID, m.strToBrokerID, m.rawMessage, m.rawSign, true);
                    }
                    catch (Exception ex)
                    {
                        // Only the exception text is logged, so the log does not show which
                        // message failed.
                        CLogger.WriteToLog("SaveMessageToDB: " + ex.Message);
                    }
                }
            }
        }
    }
}
