using System;

namespace SydaRix.Classes
{
    /// <summary>
    /// заявка (поручение) по принятому тикету
    /// </summary>
    [Serializable]
    public class cApplication
    {
        /// <summary>
        /// Serialized by field name, so renaming a field breaks unpacking against a peer built with
        /// the old name.
        /// </summary>
        public string ID_BrokerOTC;
        public long AcceptedTicketID;
        public int ClientID;
        public string KeeperMDO;//счет в ценных бумагах: хранитель (MDO или ID_Keeper) и счет
        public string KeeperAccNo;
        public string MFO;//денежный счет
        public string BankAccNo;
        public string BasisText;//основание
    }
}
