/*
 * Keeps a static cache of reference tables in one shared typed DataSet and refreshes each table
 * from the service returned by DataServiceLayer.Instance.GetService(). InitDict runs the Update
 * methods in a fixed sequence. Each Update clears its table, fetches a fresh copy and merges it
 * in, and on an exception it logs the message and returns false. Some fetches return typed tables
 * directly. Others return byte buffers for the current login's ID_Arm_OTC, which ExtractMessage
 * turns back into a table before it is cast to the expected type. The Get methods return
 * standalone tables without caching them, and GetBrokerMessages carries a running message number
 * from call to call.
 */
using System;
using System.Data;
using System.Linq;
using OTCData = SydaRix.OTCData;

namespace SolveTo.DataLayer
{
    public static class cDataLayer
    {
        /// <summary>
        /// Shared by every property and Update method below. Because it is a public static field,
        /// replacing it changes what all the table properties return from then on.
        /// </summary>
        public static OTCData.dsIOTC dsOTC = new SydaRix.OTCData.dsIOTC();

        /// <summary>
        /// Raised only by UpdateListing, after the merge has succeeded. Handlers run synchronously
        /// on the thread that called UpdateListing.
        /// </summary>
        public static event System.Threading.ThreadStart tblListingUpdated;

        public static OTCData.dsIOTC.tblListingDataTable tblListing
        {
            get
            {
                return dsOTC.tblListing;
            }
        }

        /// <summary>
        /// Returns the first row whose ID_Listing equals the argument, or null if the column is
        /// missing or no row matches. The filter is built by concatenation, so 42 gives "ID_Listing
        /// = 42". If the array from Select is not of the typed row array type, the as-cast gives
        /// null, and that is returned as well.
        /// </summary>
        public static OTCData.dsIOTC.tblListingRow GetRowtblListing(int nListingID)
        {
            if (tblListing == null || !tblListing.Columns.Contains("ID_Listing"))
                return null;

            SydaRix.OTCData.dsIOTC.tblListingRow[] oRows = tblListing.Select("ID_Listing = " + nListingID)
                 as SydaRix.OTCData.dsIOTC.tblListingRow[];

            if (oRows == null || oRows.Length < 1)
                return null;

            return oRows[0];

        }

        /// <summary>
        /// Works the same way as GetRowtblListing but on the broker-clients view, keyed by
        /// ID_Client. That table is filled only by UpdateClients, so before it has run any lookup
        /// returns null.
        /// </summary>
        public static OTCData.dsIOTC.vwBrokerClientsRow GetRowtblClients(int nClientID)
        {
            if (tblBrokerClients == null || !tblBrokerClients.Columns.Contains("ID_Client"))
                return null;

            SydaRix.OTCData.dsIOTC.vwBrokerClientsRow[] oRows = tblBrokerClients.Select("ID_Client = " + nClientID)
                 as SydaRix.OTCData.dsIOTC.vwBrokerClientsRow[];

            if (oRows == null || oRows.Length < 1)
                return null;

            return oRows[0];
        }

        public static OTCData.dsIOTC.vwMarketPlacesDataTable tblMarketPlaces
        {
            get
            {
                return dsOTC.vwMarketPlaces;
            }
        }

        public static OTCData.dsIOTC.vwCurrencyDataTable tblCurrency
        {
            get
            {
                return dsOTC.vwCurrency;
            }
        }

        public static OTCData.dsIOTC.vwBrokersDataTable tblBrokers
        {
            get
            {
                return dsOTC.vwBrokers;
            }
        }

        public static OTCData.dsIOTC.vwPaperTypesDataTable tblPaperTypes
        {
            get
            {
                return dsOTC.vwPaperTypes;
            }
        }

        public static OTCData.dsIOTC.vwBrokerClientsDataTable tblBrokerClients
        {
            get
            {
                return dsOTC.vwBrokerClients;
            }
        }

        public static OTCData.dsIOTC.tblCountryDataTable tblCountry
        {
            get
            {
                return dsOTC.tblCountry;
            }
        }    

        public static OTCData.dsIOTC.vwDod7CodeDataTable tblDod7Code
        {
            get
            {
                return dsOTC.vwDod7Code;
            }
        }  
      
        /// <summary>
        /// Each Update catches its own exceptions, so a failing refresh does not stop the ones
        /// after it. Because the clear comes before the fetch, a failed table is left empty. The
        /// bool results are discarded here. UpdateListing runs first, so tblListingUpdated handlers
        /// fire before any other table has been loaded.
        /// </summary>
        public static void InitDict()
        {
            UpdateListing();
            UpdateMarketPlaces();
            UpdateBrokers();
            UpdatePaperTypes();
            UpdateClients();            
            UpdateKeepersNBU();
            UpdateKeepersNDU();
            UpdatePaperAccounts();
            UpdateBanks();
            UpdateMoneyAccounts();
            UpdateCountry();
            UpdateDod7Code();
            UpdateCurrency();
        }

        /// <summary>
        /// Merging into the cleared table keeps dsOTC.tblListing as the same table object, so
        /// anything bound to it sees the new rows. The event fires after the merge. If a handler
        /// throws, the exception is caught below and the method returns false even though the rows
        /// were already loaded.
        /// </summary>
        public static bool UpdateListing()
        {
            try
            {
                dsOTC.tblListing.Clear();
                SydaRix.OTCData.dsIOTC.tblListingDataTable tbl = DataServiceLayer.Instance.GetService().GetListing();
                dsOTC.tblListing.Merge(tbl);

                if (tblListingUpdated != null)
                    tblListingUpdated();

                return true;                
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("UpdateListing: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same clear-fetch-merge pattern as UpdateListing, but it raises no event.
        /// </summary>
        public static bool UpdateDod7Code()
        {
            try
            {
                dsOTC.vwDod7Code.Clear();
                SydaRix.OTCData.dsIOTC.vwDod7CodeDataTable tbl = DataServiceLayer.Instance.GetService().GetDod7Code();
                dsOTC.vwDod7Code.Merge(tbl);

                return true;
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("UpdateDod7Code: " + ex.Message);
                return false;
            }
        }      

        /// <summary>
        /// Passes straight through to the service without caching anything. After logging an
        /// exception it returns null, so callers must handle a null result.
        /// </summary>
        public static SydaRix.Classes.cObligationDetails GetObligationPayments(int ListingID)
        {
            try
            {
                return DataServiceLayer.Instance.GetService().GetObligationPayments(ListingID);
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("GetObligationPayments: " + ex.Message);
                return null;
            }
            
        }

        /// <summary>
        /// Refreshes the market-places view that the tblMarketPlaces property exposes.
        /// </summary>
        public static bool UpdateMarketPlaces()
        {
            try
            {
                dsOTC.vwMarketPlaces.Clear();
                SydaRix.OTCData.dsIOTC.vwMarketPlacesDataTable tbl = DataServiceLayer.Instance.GetService().GetMarketPlaces();
                dsOTC.vwMarketPlaces.Merge(tbl);

                return true;
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("UpdateMarketPlaces: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Refreshes the currency view behind tblCurrency. It runs last in InitDict.
        /// </summary>
        public static bool UpdateCurrency()
        {
            try
            {
                dsOTC.vwCurrency.Clear();
                SydaRix.OTCData.dsIOTC.vwCurrencyDataTable tbl = DataServiceLayer.Instance.GetService().GetCurrency();
                dsOTC.vwCurrency.Merge(tbl);

                return true;
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("UpdateCurrency: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Refreshes the brokers view behind tblBrokers.
        /// </summary>
        public static bool UpdateBrokers()
        {
            try
            {
                dsOTC.vwBrokers.Clear();
                SydaRix.OTCData.dsIOTC.vwBrokersDataTable tbl = DataServiceLayer.Instance.GetService().GetBrokers();
                dsOTC.vwBrokers.Merge(tbl);

                return true;
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("UpdateBrokers: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Refreshes the paper-types view behind tblPaperTypes.
        /// </summary>
        public static bool UpdatePaperTypes()
        {
            try
            {
                dsOTC.vwPaperTypes.Clear();
                SydaRix.OTCData.dsIOTC.vwPaperTypesDataTable tbl = DataServiceLayer.Instance.GetService().GetPaperTypes();
                dsOTC.vwPaperTypes.Merge(tbl);

                return true;
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("UpdatePaperTypes: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The request carries the current login's ID_Arm_OTC, taken from
        /// DataServiceLayer.Instance.structLoginData. If the buffer is null or decodes to some
        /// other table type, the view stays empty but the method still returns true. The error text
        /// from ExtractMessage is not checked.
        /// </summary>
        public static bool UpdateClients()
        {
            try
            {
                dsOTC.vwBrokerClients.Clear();

                byte[] buffer = DataServiceLayer.Instance.GetService().GetSecureClients(DataServiceLayer.Instance.structLoginData.ID_Arm_OTC);

                if (buffer != null)
                {

                    string strErr;

                    // The as-cast gives null when the decoded table is not a
                    // vwBrokerClientsDataTable. That skips the merge rather than throwing.
                    System.Data.DataTable tbl = DataServiceLayer.Instance.ExtractMessage(buffer, out strErr)
                        as SydaRix.OTCData.dsIOTC.vwBrokerClientsDataTable;
                    if (tbl != null)
                    {
                        dsOTC.vwBrokerClients.Merge(tbl);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("UpdateClients: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Uses the same secure-buffer pattern as UpdateClients, filling tblPaperAccounts. A null
        /// buffer or a wrong decoded type leaves the table empty and still returns true.
        /// </summary>
        public static bool UpdatePaperAccounts()
        {
            try
            {
                dsOTC.tblPaperAccounts.Clear();

                byte[] buffer = DataServiceLayer.Instance.GetService().GetSecurePaperAccounts(DataServiceLayer.Instance.structLoginData.ID_Arm_OTC);

                if (buffer != null)
                {
                    string strErr;

                    System.Data.DataTable tbl = DataServiceLayer.Instance.ExtractMessage(buffer, out strErr)
                        as SydaRix.OTCData.dsIOTC.tblPaperAccountsDataTable;
                    if (tbl != null)
                    {
                        dsOTC.tblPaperAccounts.Merge(tbl);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("UpdatePaperAccounts: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Uses the same secure-buffer pattern for tblMoneyAccounts, with the same outcomes on a
        /// null buffer or an unexpected decoded type.
        /// </summary>
        public static bool UpdateMoneyAccounts()
        {
            try
            {
                dsOTC.tblMoneyAccounts.Clear();

                byte[] buffer = DataServiceLayer.Instance.GetService().GetSecureMoneyAccounts(DataServiceLayer.Instance.structLoginData.ID_Arm_OTC);

                if (buffer != null)
                {

                    string strErr;

                    System.Data.DataTable tbl = DataServiceLayer.Instance.ExtractMessage(buffer, out strErr)
                        as SydaRix.OTCData.dsIOTC.tblMoneyAccountsDataTable;

                    if (tbl != null)
                    {
                        dsOTC.tblMoneyAccounts.Merge(tbl);

                    }

                }

                return true;
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("UpdateMoneyAccounts: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Plain clear-fetch-merge refresh of the vwKeepersNBU view. No public property in this
        /// class exposes that view.
        /// </summary>
        public static bool UpdateKeepersNBU()
        {
            try
            {
                dsOTC.vwKeepersNBU.Clear();
                SydaRix.OTCData.dsIOTC.vwKeepersNBUDataTable tbl = DataServiceLayer.Instance.GetService().GetKeepersNBU();
                dsOTC.vwKeepersNBU.Merge(tbl);

                return true;
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("UpdateKeepersNBU: " + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Plain clear-fetch-merge refresh of the vwKeepersNDU view, which is also reachable only
        /// through dsOTC.
        /// </summary>
        public static bool UpdateKeepersNDU()
        {
            try
            {
                dsOTC.vwKeepersNDU.Clear();
                SydaRix.OTCData.dsIOTC.vwKeepersNDUDataTable tbl = DataServiceLayer.Instance.GetService().GetKeepersNDU();
                dsOTC.vwKeepersNDU.Merge(tbl);

                return true;
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("UpdateKeepersNDU: " + ex.Message);
                return false;
            }
        }
        
        /// <summary>
        /// Plain clear-fetch-merge refresh of the vwBanks view, reachable only through dsOTC.
        /// </summary>
        public static bool UpdateBanks()
        {
            try
            {
                dsOTC.vwBanks.Clear();
                SydaRix.OTCData.dsIOTC.vwBanksDataTable tbl = DataServiceLayer.Instance.GetService().GetBanks();
                dsOTC.vwBanks.Merge(tbl);

                return true;
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("UpdateBanks: " + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Refreshes the country table behind the tblCountry property.
        /// </summary>
        public static bool UpdateCountry()
        {
            try
            {
                dsOTC.tblCountry.Clear();
                SydaRix.OTCData.dsIOTC.tblCountryDataTable tbl = DataServiceLayer.Instance.GetService().GetCountry();
                dsOTC.tblCountry.Merge(tbl);
                return true;
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("UpdateCountry: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns a new table for the date range instead of storing it in dsOTC. The result starts
        /// as an empty table, so a null buffer, a wrong decoded type or an exception all give an
        /// empty table, never null. The nullable dates are passed to the service unchanged.
        /// </summary>
        public static OTCData.dsIOTC.tblAcceptedTicketsDataTable GetAcceptedTickets(System.DateTime? dtFrom, System.DateTime? dtTo)
        {
            OTCData.dsIOTC.tblAcceptedTicketsDataTable tblAcceptedTickets = new OTCData.dsIOTC.tblAcceptedTicketsDataTable();

            try
            {

                byte[] buffer = DataServiceLayer.Instance.GetService().GetSecureAcceptedTickets(DataServiceLayer.Instance.structLoginData.ID_Arm_OTC, dtFrom, dtTo);

                if (buffer != null)
                {
                    string strErr;

                    OTCData.dsIOTC.tblAcceptedTicketsDataTable tbl = DataServiceLayer.Instance.ExtractMessage(buffer, out strErr)
                        as SydaRix.OTCData.dsIOTC.tblAcceptedTicketsDataTable;

                    if (tbl != null)
                    {
                        tblAcceptedTickets = tbl;

                    }

                }

                return tblAcceptedTickets;
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("GetAcceptedTickets: " + ex.Message);
                return tblAcceptedTickets;
            }
        }

        /// <summary>
        /// Same pattern as GetAcceptedTickets, but both dates are required here. An empty table is
        /// returned on any failure.
        /// </summary>
        public static OTCData.dsIOTC.tblApplicationsReestrDataTable GetApplicationsReestr(System.DateTime dtFrom, System.DateTime dtTo)
        {
            OTCData.dsIOTC.tblApplicationsReestrDataTable tblApplicationsReestr = new OTCData.dsIOTC.tblApplicationsReestrDataTable();

            try
            {

                byte[] buffer = DataServiceLayer.Instance.GetService().GetSecureApplicationsReestr(DataServiceLayer.Instance.structLoginData.ID_Arm_OTC, dtFrom, dtTo);

                if (buffer != null)
                {
                    string strErr;

                    OTCData.dsIOTC.tblApplicationsReestrDataTable tbl = DataServiceLayer.Instance.ExtractMessage(buffer, out strErr)
                        as SydaRix.OTCData.dsIOTC.tblApplicationsReestrDataTable;

                    if (tbl != null)
                    {
                        tblApplicationsReestr = tbl;

                    }

                }

                return tblApplicationsReestr;
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("GetApplicationsReestr: " + ex.Message);
                return tblApplicationsReestr;
            }
        }

        /// <summary>
        /// The IsArc flag and the nullable range go straight to the service. As with the other
        /// range queries, a failed call yields an empty table.
        /// </summary>
        public static OTCData.dsIOTC.tblJournalContractsDataTable GetJournalContracts(bool IsArc, System.DateTime? dtFrom, System.DateTime? dtTo)
        {
            OTCData.dsIOTC.tblJournalContractsDataTable tblJournalContracts = new OTCData.dsIOTC.tblJournalContractsDataTable();

            try
            {

                byte[] buffer = DataServiceLayer.Instance.GetService().GetSecureJournalContracts(DataServiceLayer.Instance.structLoginData.ID_Arm_OTC, IsArc, dtFrom, dtTo);

                if (buffer != null)
                {
                    string strErr;

                    OTCData.dsIOTC.tblJournalContractsDataTable tbl = DataServiceLayer.Instance.ExtractMessage(buffer, out strErr)
                        as SydaRix.OTCData.dsIOTC.tblJournalContractsDataTable;

                    if (tbl != null)
                    {
                        tblJournalContracts = tbl;

                    }

                }

                return tblJournalContracts;
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("GetJournalContracts: " + ex.Message);
                return tblJournalContracts;
            }
        }

        /// <summary>
        /// Same secure-buffer pattern as the other range queries, returning an empty table on any
        /// failure.
        /// </summary>
        public static OTCData.dsIOTC.tblJournalContractMailDataTable GetJournalContractMail(System.DateTime dtFrom, System.DateTime dtTo)
        {
            OTCData.dsIOTC.tblJournalContractMailDataTable tblJournalContractMail = new OTCData.dsIOTC.tblJournalContractMailDataTable();

            try
            {

                byte[] buffer = DataServiceLayer.Instance.GetService().GetSecureJournalContractMail(DataServiceLayer.Instance.structLoginData.ID_Arm_OTC, dtFrom, dtTo);

                if (buffer != null)
                {

                    string strErr;

                    OTCData.dsIOTC.tblJournalContractMailDataTable tbl = DataServiceLayer.Instance.ExtractMessage(buffer, out strErr)
                        as SydaRix.OTCData.dsIOTC.tblJournalContractMailDataTable;

                    if (tbl != null)
                    {
                        tblJournalContractMail = tbl;

                    }

                }

                return tblJournalContractMail;
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("GetJournalContractMail: " + ex.Message);
                return tblJournalContractMail;
            }
        }

        /// <summary>
        /// Takes a single date rather than a range. It falls back to an empty table like the other
        /// queries.
        /// </summary>
        public static OTCData.dsIOTC.tblListingBrokersAddDataTable GetSecureListingBrokersAdd(System.DateTime OnDate)
        {
            OTCData.dsIOTC.tblListingBrokersAddDataTable tblListingBrokersAdd = new OTCData.dsIOTC.tblListingBrokersAddDataTable();

            try
            {

                byte[] buffer = DataServiceLayer.Instance.GetService().GetSecureListingBrokersAdd(DataServiceLayer.Instance.structLoginData.ID_Arm_OTC, OnDate);

                if (buffer != null)
                {

                    string strErr;

                    OTCData.dsIOTC.tblListingBrokersAddDataTable tbl = DataServiceLayer.Instance.ExtractMessage(buffer, out strErr)
                        as SydaRix.OTCData.dsIOTC.tblListingBrokersAddDataTable;

                    if (tbl != null)
                    {
                        tblListingBrokersAdd = tbl;
                    }

                }

                return tblListingBrokersAdd;
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("GetSecureListingBrokersAdd: " + ex.Message);
                return tblListingBrokersAdd;
            }
        }

        /// <summary>
        /// Unlike the other queries, the result starts as null. A null buffer, a wrong decoded type
        /// or an exception therefore returns null, and callers must check for it.
        /// </summary>
        public static OTCData.dsIOTC.tblTicketVisibleBrokersDataTable GetTicketVisibleBrokers(long TicketID)
        {
            OTCData.dsIOTC.tblTicketVisibleBrokersDataTable tblTicketVisibleBrokers = null;

            try
            {
                byte[] buffer = DataServiceLayer.Instance.GetService().GetSecureTicketVisibleBrokers(DataServiceLayer.Instance.structLoginData.ID_Arm_OTC, TicketID);

                if (buffer != null)
                {
                    string strErr;

                    OTCData.dsIOTC.tblTicketVisibleBrokersDataTable tbl = DataServiceLayer.Instance.ExtractMessage(buffer, out strErr)
                        as SydaRix.OTCData.dsIOTC.tblTicketVisibleBrokersDataTable;

                    if (tbl != null)
                    {
                        tblTicketVisibleBrokers = tbl;
                    }

                }

                return tblTicketVisibleBrokers;
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("GetTicketVisibleBrokers: " + ex.Message);
                return tblTicketVisibleBrokers;
            }
        }

        /// <summary>
        /// Number of the last broker message loaded, sent back to the service so the next call
        /// continues from it. It starts at 0 and is reset to 0 after a failed service call, so the
        /// call after that starts again from 0.
        /// </summary>
        static long nMessageNum = 0; 

        /// <summary>
        /// Fetches broker messages incrementally. For example, with nMessageNum at 10, the service
        /// receives 10. If it hands back 15, the field becomes 15 and the next call sends 15. A
        /// null buffer returns an empty table. A decoded result of another type returns null, and
        /// an exception during decoding is logged and also returns null.
        /// </summary>
        public static OTCData.dsIOTC.BrokerMessagesDataTable GetBrokerMessages()
        {

            try
            {
                byte[] buffer = null;

                try
                {

                    string strError = string.Empty;

                    // The service writes through a ref to this local copy, not to the field. The
                    // field changes only below, and only when the number actually changed.
                    long lastloadedNumber = nMessageNum;

                    buffer = DataServiceLayer.Instance.GetService()
                        .GetBrokerMessages(DataServiceLayer.Instance.structLoginData.ID_Arm_OTC,
                        ref lastloadedNumber, ref strError);

                    if (lastloadedNumber != nMessageNum)
                        System.Threading.Interlocked.Exchange(ref nMessageNum, lastloadedNumber);

                    // An error text from the service is only logged. Processing continues and any
                    // buffer that came back is still decoded.
                    if (strError.Length > 0)
                        CLogger.WriteToLog(System.DateTime.Now.ToString() + " SecureDataController GetBrokerMessages: " + strError);
                }
                catch (Exception ex)
                {
                    // Resetting to 0 makes the next call ask again from 0 instead of resuming
                    // after the failure. The buffer is nulled so that this call returns an empty
                    // table.
                    System.Threading.Interlocked.Exchange(ref nMessageNum, 0);
                    buffer = null;
                    CLogger.WriteToLog(System.DateTime.Now.ToString() + " SecureDataController GetBrokerMessages: " + ex.Message);
                }



                if (buffer == null)
                    return new OTCData.dsIOTC.BrokerMessagesDataTable();


                string strErr;

                return DataServiceLayer.Instance.ExtractMessage(buffer, out strErr)
                    as SydaRix.OTCData.dsIOTC.BrokerMessagesDataTable;
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog(System.DateTime.Now.ToString() + " SecureDataController GetBrokerMessages: " + ex.Message);
                return null;
            }
        }
    }

}
