/*
 * Keeps chat messages between brokers in one in-memory typed DataSet that the whole process
 * shares. saveMessage appends rows, getMessage and getLastMessages copy matching rows into new
 * MILEZOMessage objects, and deleteMessages removes them. Every query matches a conversation in
 * both directions and compares broker IDs case-insensitively.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CyvaVo;

namespace SolveTo.Support {
    static class cMessengerDB {
        /// <summary>
        /// Created once per process; every method reads and changes this same table without
        /// locking.
        /// </summary>
        private readonly static dsMessanger ds = new dsMessanger();

        #region Public static

        public static void saveMessage(MILEZOMessage msg) {
            // The row is added without AcceptChanges, so it stays in the Added state until
            // deleteMessages commits the table.
            dsMessanger.MILEZOMessagesRow newRow = ds.MILEZOMessages.NewMILEZOMessagesRow();

            newRow.MessageID = msg.MessageID;
            newRow.dtMessage = msg.dtMessage;
            newRow.strFromBrokerID = msg.strFromBrokerID;
            newRow.strFromName = msg.strFromName;
            newRow.strText = msg.strText;
            newRow.strToBrokerID = msg.strToBrokerID;

            ds.MILEZOMessages.AddMILEZOMessagesRow(newRow);
        }

        public static List<MILEZOMessage> getMessage(string MyBrokerID, string BrokerID, DateTime dtFrom, DateTime dtTo) {
            List<MILEZOMessage> list = new List<MILEZOMessage>();

            foreach (var m in ds.MILEZOMessages) {
                // Only the date parts are compared, and both ends are inclusive: with dtFrom and
                // dtTo both on day D, a message at 23:59 on day D matches even if dtTo is 08:00.
                // Rows with no date or with either broker ID missing are skipped.
                if (!m.IsdtMessageNull() && m.dtMessage.Date >= dtFrom.Date && m.dtMessage.Date <= dtTo.Date) {
                    if (!m.IsstrFromBrokerIDNull() && !m.IsstrToBrokerIDNull()) {
                        if ((m.strFromBrokerID.ToUpper() == MyBrokerID.ToUpper() && m.strToBrokerID.ToUpper() == BrokerID.ToUpper()) ||
                            (m.strFromBrokerID.ToUpper() == BrokerID.ToUpper() && m.strToBrokerID.ToUpper() == MyBrokerID.ToUpper())) {

                            MILEZOMessage MessageProp = new MILEZOMessage();
                            MessageProp.dtMessage = m.dtMessage;
                            MessageProp.MessageID = m.MessageID;
                            MessageProp.strFromBrokerID = m.strFromBrokerID;
                            MessageProp.strFromName = m.IsstrFromNameNull() ? "" : m.strFromName;
                            MessageProp.strText = m.IsstrTextNull() ? "" : m.strText;
                            MessageProp.strToBrokerID = m.strToBrokerID;
                            list.Add(MessageProp);
                        }
                    }
                }
            }

            return list;
        }

        public static List<MILEZOMessage> getLastMessages(string MyBrokerID, string BrokerID) {
            List<MILEZOMessage> list = new List<MILEZOMessage>();

            // The view's sort is saved here and restored after the loop, so other users of
            // DefaultView keep their order.
            string strSort = ds.MILEZOMessages.DefaultView.Sort;

            ds.MILEZOMessages.DefaultView.Sort = "MessageID desc";
            foreach (DataRowView v in ds.MILEZOMessages.DefaultView) {
                var m = (dsMessanger.MILEZOMessagesRow)v.Row;
                if ((m.strFromBrokerID.ToUpper() == MyBrokerID.ToUpper() && m.strToBrokerID.ToUpper() == BrokerID.ToUpper()) ||
                            (m.strFromBrokerID.ToUpper() == BrokerID.ToUpper() && m.strToBrokerID.ToUpper() == MyBrokerID.ToUpper())) {

                    MILEZOMessage MessageProp = new MILEZOMessage();
                    MessageProp.dtMessage = m.IsdtMessageNull() ? DateTime.MinValue : m.dtMessage;
                    MessageProp.MessageID = m.MessageID;
                    MessageProp.strFromBrokerID = m.strFromBrokerID;
                    MessageProp.strFromName = m.IsstrFromNameNull() ? "" : m.strFromName;
                    MessageProp.strText = m.IsstrTextNull() ? "" : m.strText;
                    MessageProp.strToBrokerID = m.strToBrokerID;
                    list.Add(MessageProp);
                }

                // Stops after the three newest matching messages by MessageID; Reverse then puts
                // them oldest first, so IDs 9, 7, 4 become 4, 7, 9.
                if (list.Count == 3) break;
            }
            ds.MILEZOMessages.DefaultView.Sort = strSort;
            list.Reverse();

            return list;
        }

        public static void deleteMessages(string MyBrokerID, string BrokerID, DateTime dtFrom, DateTime dtTo) {
            // ToList takes a copy of the rows because Delete removes rows still in the Added state
            // from the table at once, which would break a live enumeration.
            foreach (var m in ds.MILEZOMessages.ToList()) {
                if (!m.IsdtMessageNull() && m.dtMessage.Date >= dtFrom.Date && m.dtMessage.Date <= dtTo.Date) {
                    if (!m.IsstrFromBrokerIDNull() && !m.IsstrToBrokerIDNull()) {
                        if ((m.strFromBrokerID.ToUpper() == MyBrokerID.ToUpper() && m.strToBrokerID.ToUpper() == BrokerID.ToUpper()) ||
                            (m.strFromBrokerID.ToUpper() == BrokerID.ToUpper() && m.strToBrokerID.ToUpper() == MyBrokerID.ToUpper())) {

                            m.Delete();
                        }
                    }
                }
            }

            // AcceptChanges removes rows deleted after an earlier commit and also marks any rows
            // added by saveMessage as unchanged.
            ds.MILEZOMessages.AcceptChanges();
        }

        #endregion
    }
}
