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
    }
}
