using System;
using System.Collections.Generic;

namespace CyvaVo
{
    /// <summary>
    /// Брокер - адресат сообщений чата.
    /// </summary>
    public class classBrokers
    {
        /// <summary>
        /// Список брокеров для чата (заполняет программа).
        /// </summary>
        public static List<classBrokers> lstBrokers = new List<classBrokers>();

        public string BrokerID { get; set; } = String.Empty;
        public string BrokerName { get; set; } = String.Empty;
        public string BrokerEDRPOU { get; set; } = String.Empty;

        /// <summary>
        /// Найти брокера по коду (без учета регистра).
        /// </summary>
        internal static classBrokers Find(string BrokerID)
        {
            return lstBrokers.Find(b => String.Equals(b.BrokerID, BrokerID, StringComparison.OrdinalIgnoreCase));
        }
    }
}
