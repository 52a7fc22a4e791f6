using System;

namespace SydaRix.Classes
{
    /// <summary>
    /// сообщение брокеру (чат)
    /// </summary>
    [Serializable]
    public class CFBPMessage
    {
        /// <summary>
        /// Field names and types form the serialized layout, so client and server must share this
        /// class unchanged.
        /// </summary>
        public long MessageID;
        public DateTime dtMessage;
        public string strFromBrokerID;
        public string strFromName;
        public string strText;
        public string strToBrokerID;
        public byte[] rawMessage;//сообщение, как получено
        public byte[] rawSign;//подпись
    }
}
