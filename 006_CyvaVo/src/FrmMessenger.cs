/*
 * Shows the broker list from classBrokers.lstBrokers and opens one frmIndividualChat per broker.
 * The constructor stores the own broker ID in a static field shared with chat windows. It puts the
 * host's history delegates into MILEZOMessage statics. It returns ReciveMessage through a ref
 * delegate, which the host calls for incoming messages. An incoming message is buffered, then
 * shown in an open chat or marked on the broker's row. Outgoing messages from chat windows leave
 * through the static eventSendMessage.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CyvaVo
{
    /// <summary>
    /// Окно мессенджера: список брокеров, из которого открываются окна переписки.
    /// </summary>
    public partial class FrmMessenger : Form
    {
        /// <summary>
        /// Код брокера, от имени которого идет переписка.
        /// </summary>
        public static string strBrokerID = String.Empty;

        /// <summary>
        /// Событие отправки сообщения (отправляет программа).
        /// </summary>
        public static event SendMILEZOMessage eventSendMessage;

        /// <summary>
        /// Изменение состояния окна (свернуто/развернуто).
        /// </summary>
        public event EventHandler WindowStateChanged;

        /// <summary>
        /// Last seen window state. Resize raises WindowStateChanged only when the state differs
        /// from it.
        /// </summary>
        FormWindowState lastState;
        /// <summary>
        /// When set, FillBrokers shows only the first broker of the list.
        /// </summary>
        bool bOneAddress = false;
        /// <summary>
        /// Open chats keyed by the upper-cased broker ID, so lookups ignore case. Entries are
        /// removed when a chat closes.
        /// </summary>
        readonly Dictionary<string, frmIndividualChat> dictChats = new Dictionary<string, frmIndividualChat>();

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="MyBrokerID">Код своего брокера.</param>
        /// <param name="delegateRecive">Получает функцию приема сообщения.</param>
        /// <param name="delegateMessages">Функция получения сообщений за период.</param>
        /// <param name="delegateLastMessages">Функция получения последних сообщений.</param>
        /// <param name="delegateRemove">Функция удаления сообщений.</param>
        public FrmMessenger(string MyBrokerID, ref ReciveMILEZOMessage delegateRecive,
            ref MILEZOMessage.GetMessages delegateMessages, ref MILEZOMessage.GetLastMessages delegateLastMessages,
            ref MILEZOMessage.RemoveMessages delegateRemove)
        {
            // Must run before FillBrokers, which fills the grid it creates.
            InitializeComponent();
            strBrokerID = MyBrokerID;
            MILEZOMessage.DelegateMessages = delegateMessages;
            MILEZOMessage.DelegateLastMessages = delegateLastMessages;
            MILEZOMessage.DelegateRemoveMessages = delegateRemove;
            // Assigning to the ref parameter hands the caller a delegate bound to this form
            // instance.
            delegateRecive = new ReciveMILEZOMessage(ReciveMessage);
            lastState = this.WindowState;
            FillBrokers();
        }

        /// <summary>
        /// Только один адресат (первый в списке).
        /// </summary>
        public void SetOneAddress()
        {
            bOneAddress = true;
            FillBrokers();
        }

        /// <summary>
        /// Открыть окно переписки с брокером.
        /// </summary>
        public void OpenWindowWithBroker(string BrokerID)
        {
            frmIndividualChat frm = FindChat(BrokerID);
            if (frm == null)
            {
                classBrokers broker = classBrokers.Find(BrokerID);
                // An ID missing from lstBrokers is used both as the chat's code and as its
                // displayed name.
                frm = new frmIndividualChat(broker == null ? BrokerID : broker.BrokerID, broker == null ? BrokerID : broker.BrokerName);
                frm.MdiParent = this.MdiParent;
                // Removes the entry under the same upper-cased key, so reopening creates a fresh
                // window.
                frm.FormClosed += delegate { dictChats.Remove(BrokerID.ToUpper()); };
                dictChats[BrokerID.ToUpper()] = frm;
            }
            frm.Show();
            if (frm.WindowState == FormWindowState.Minimized)
                frm.WindowState = FormWindowState.Normal;
            frm.Activate();
            // программа после открытия чата активирует само окно мессенджера: чат выводится поверх после этого
            if (this.IsHandleCreated)
                this.BeginInvoke(new MethodInvoker(frm.Activate));
            // Clears the new-message count and the bold font on the broker's row.
            MarkNew(BrokerID, false);
        }

        /// <summary>
        /// Отправить сообщение (из окна переписки).
        /// </summary>
        internal static void SendMessage(MILEZOMessage msg)
        {
            // With no subscriber, the message is silently not sent.
            if (eventSendMessage != null)
                eventSendMessage(msg);
        }

        /// <summary>
        /// Прием сообщения от программы.
        /// </summary>
        private void ReciveMessage(MILEZOMessage msg)
        {
            // When addMessage returns false, the message is neither shown nor marked.
            if (!MILEZOMessage.addMessage(msg))
                return;
            // Picks the other party. For own ID "A1", a message from A1 to B2 and one from B2 to
            // A1 both route to B2.
            string BrokerID = (msg.strFromBrokerID == strBrokerID) ? msg.strToBrokerID : msg.strFromBrokerID;
            frmIndividualChat frm = FindChat(BrokerID);
            if (frm != null)
                frm.ShowMessage(msg);
            else if (msg.strFromBrokerID != strBrokerID)
            {
                if (classBrokers.Find(BrokerID) == null)
                {
                    // An unknown sender is added using the name from the message and an empty
                    // EDRPOU. The grid is then rebuilt.
                    classBrokers broker = new classBrokers();
                    broker.BrokerID = BrokerID;
                    broker.BrokerName = msg.strFromName;
                    classBrokers.lstBrokers.Add(broker);
                    FillBrokers();
                }
                MarkNew(BrokerID, true);
            }
        }

        private frmIndividualChat FindChat(string BrokerID)
        {
            frmIndividualChat frm;
            return dictChats.TryGetValue(BrokerID.ToUpper(), out frm) ? frm : null;
        }

        private void FillBrokers()
        {
            // Rebuilding drops any previous new-message marks on the rows.
            dtgBrokers.Rows.Clear();
            foreach (classBrokers broker in classBrokers.lstBrokers)
            {
                int n = dtgBrokers.Rows.Add(broker.BrokerName, broker.BrokerEDRPOU, broker.BrokerID, String.Empty);
                // The Tag holds the broker object, which the click handlers and MarkNew cast back.
                dtgBrokers.Rows[n].Tag = broker;
                if (bOneAddress)
                    break;
            }
        }

        /// <summary>
        /// Отметить брокера с новыми сообщениями (жирным, число новых).
        /// </summary>
        private void MarkNew(string BrokerID, bool bNew)
        {
            // Every row whose ID matches, ignoring case, is updated.
            foreach (DataGridViewRow row in dtgBrokers.Rows)
                if (String.Equals(((classBrokers)row.Tag).BrokerID, BrokerID, StringComparison.OrdinalIgnoreCase))
                {
                    int nNew = 0;
                    if (bNew)
                        Int32.TryParse(row.Cells[colNew.Index].Value as string, out nNew);
                    row.Cells[colNew.Index].Value = bNew ? (nNew + 1).ToString() : String.Empty;
                    row.DefaultCellStyle.Font = bNew ? new Font(dtgBrokers.Font, FontStyle.Bold) : null;
                }
        }

        private void dtgBrokers_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is a header double-click and is ignored.
            if (e.RowIndex >= 0)
                OpenWindowWithBroker(((classBrokers)dtgBrokers.Rows[e.RowIndex].Tag).BrokerID);
        }

        private void tsbOpenChat_Click(object sender, EventArgs e)
        {
            if (dtgBrokers.CurrentRow != null)
                OpenWindowWithBroker(((classBrokers)dtgBrokers.CurrentRow.Tag).BrokerID);
        }

        private void FrmMessenger_Resize(object sender, EventArgs e)
        {
            if (this.WindowState != lastState)
            {
                lastState = this.WindowState;
                if (WindowStateChanged != null)
                    WindowStateChanged(this, EventArgs.Empty);
            }
        }

        private void FrmMessenger_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Окно мессенджера одно на программу: при закрытии пользователем оно только скрывается.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Cancelling the close keeps the form and its open-chat dictionary alive. Other
                // close reasons, such as application exit, proceed.
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}
