/*
 * Holds a message exchanged between brokers and keeps a static, per-conversation cache of such
 * messages. addMessage files each message under the other party's broker ID, found by comparing
 * the sender with FrmMessenger.strBrokerID. getMessages serves that cache and falls back to
 * DelegateLastMessages when a conversation has no entry yet. The cache and the delegates are
 * static, so every caller shares them.
 */
using System;
using System.Collections.Generic;

namespace CyvaVo
{
    /// <summary>
    /// Сообщение MILEZO.
    /// </summary>
    public class MILEZOMessage
    {
        #region Свойства
        /// <summary>
        /// Starts at -1 for a newly created message, and nothing here changes it.
        /// </summary>
        public long MessageID = -1;

        public DateTime dtMessage = DateTime.MinValue;
        public string strText = String.Empty;

        public string strFromName = String.Empty;
        public string strFromBrokerID = String.Empty;

        public string strToBrokerID = String.Empty;

        #endregion

        #region Хранение и операции

        public delegate List<MILEZOMessage> GetLastMessages(string MyBrokerID, string BrokerID);

        public delegate List<MILEZOMessage> GetMessages(string MyBrokerID, string BrokerID, DateTime dtFrom, DateTime dtTo);

        public delegate void RemoveMessages(string MyBrokerID, string BrokerID, DateTime dtFrom, DateTime dtTo);

        /// <summary>
        /// Буфер сообщений.
        /// </summary>
        static Dictionary<string, List<MILEZOMessage>> messageBuffer = new Dictionary<string, List<MILEZOMessage>>();

        /// <summary>
        /// Функция получения сообщений.
        /// </summary>
        internal static GetMessages DelegateMessages = null;

        /// <summary>
        /// Функция получения последних сообщений.
        /// </summary>
        internal static GetLastMessages DelegateLastMessages = null;

        /// <summary>
        /// Функция удаления сообщений.
        /// </summary>
        internal static RemoveMessages DelegateRemoveMessages = null;

        #endregion

        /// <summary>
        /// Добавить сообщение в буфер.
        /// </summary>
        internal static bool addMessage(MILEZOMessage msg)
        {
            //проверяем корректность сообщения
            string BrokerID = (msg == null) ? null : ((msg.strFromBrokerID == FrmMessenger.strBrokerID) ? msg.strToBrokerID : msg.strFromBrokerID);
            // Example: with own ID A, a message from A to B is filed under B, and a message from B
            // to A is also filed under B. A null message, or a null or empty counterpart ID, is
            // rejected with false and nothing is stored.
            if ((msg == null) || (BrokerID == null) || (BrokerID == string.Empty))
            {
                return false;
            }
            //проверяем буфер
            if (messageBuffer.ContainsKey(BrokerID))
            {
                // Messages are appended in arrival order with no duplicate check, so the same
                // message added twice appears twice.
                messageBuffer[BrokerID].Add(msg);
            }
            else
            {
                // The first message for a counterpart creates its list. From then on, getMessages
                // returns this list and no longer queries DelegateLastMessages for that
                // counterpart.
                List<MILEZOMessage> lst = new List<MILEZOMessage>();
                lst.Add(msg);
                messageBuffer.Add(BrokerID, lst);
            }
            return true;
        }

        /// <summary>
        /// Получить последние сообщения.
        /// </summary>
        internal static List<MILEZOMessage> getMessages(string BrokerID)
        {
            //проверяем сообщение в буфере
            if (messageBuffer.ContainsKey(BrokerID))
            {
                // Returns the buffered list itself, so any changes the caller makes show up in the
                // buffer.
                return messageBuffer[BrokerID];
            }
            else
            {//запрашиваем у сервера
                if (MILEZOMessage.DelegateLastMessages != null)
                {
                    List<MILEZOMessage> lst = MILEZOMessage.DelegateLastMessages(FrmMessenger.strBrokerID, BrokerID);
                    // Only a non-empty reply is cached. A null or empty reply leaves no entry, so
                    // the next call queries again.
                    if ((lst != null) && (lst.Count > 0))
                    {
                        messageBuffer.Add(BrokerID, lst);
                        return lst;
                    }
                }
            }
            // A fresh empty list is returned, also when no fetch delegate is set, so callers never
            // receive null.
            return new List<MILEZOMessage>();
        }

    }
    /// <summary>
    /// Делегат обработки полученного сообщения.
    /// </summary>
    /// <param name="msg">Полученное сообщение.</param>
    public delegate void ReciveMILEZOMessage(MILEZOMessage msg);

    /// <summary>
    /// Делегат для события передачи сообщения.
    /// </summary>
    /// <param name="msg">Сообщение для отправки.</param>
    public delegate void SendMILEZOMessage(MILEZOMessage msg);
}
