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
    }
}
