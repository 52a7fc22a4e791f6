using System;

namespace SydaRix.Classes
{
    /// <summary>
    /// операция со счетом в ценных бумагах
    /// </summary>
    [Serializable]
    public class cPaperAccount
    {
        public string ID_Broker;
        public int ID_Account;//меньше 1 - новый счет
        public int ClientID;//меньше 1 - счет брокера
        public string KeeperMDO;
        public string KeeperAccNo;
    }
}
