using System;

namespace SydaRix.Classes
{
    /// <summary>
    /// договор, подписанный через почту (статус Заключен)
    /// </summary>
    [Serializable]
    public class cMailContract
    {
        public string BrokerID;
        public string BrokerName;
        public long AcceptedTicketID;
        public string FileGUID;
        public string MailGUID;
        public string FileName;
        public bool IsBuy;
    }
}
