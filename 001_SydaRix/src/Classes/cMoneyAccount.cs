using System;

namespace SydaRix.Classes
{
    /// <summary>
    /// операция с денежным счетом
    /// </summary>
    [Serializable]
    public class cMoneyAccount
    {
        public string ID_Broker;
        /// <summary>
        /// Both IDs below 1 mean a new account of the broker itself.
        /// </summary>
        public int ID_Account;//меньше 1 - новый счет
        public int ClientID;//меньше 1 - счет брокера
        public string MFO;
        public string BankAccNo;
    }
}
