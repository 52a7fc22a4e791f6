using System;

namespace SydaRix.Classes
{
    /// <summary>
    /// отправка принятого тикета на биржу
    /// </summary>
    [Serializable]
    public class cSendToMILEZO
    {
        public long AcceptedTicketID;
    }
}
