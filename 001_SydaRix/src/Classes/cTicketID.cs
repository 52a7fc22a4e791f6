/*
 * A serializable request that identifies a ticket by TicketID and broker, with a message text.
 */
using System;

namespace SydaRix.Classes
{
    /// <summary>
    /// снятие тикета
    /// </summary>
    [Serializable]
    public class cTicketID
    {
        public long TicketID;
        public string ID_BrokerOTC;
        public string strMessage;
    }
}
