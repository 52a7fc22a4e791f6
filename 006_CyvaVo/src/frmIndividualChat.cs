/*
 * Shows the conversation with one broker. On load it fills the text box from the messages buffered
 * by MILEZOMessage.getMessages. ShowMessage appends one message and colors its header by sender.
 * Sending builds a message from the own broker ID and hands it to FrmMessenger.SendMessage. This
 * window itself does not append what it sends. The history button replaces the view with the host
 * delegate's results for the date range, and the last button reloads the buffer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CyvaVo
{
    /// <summary>
    /// Переписка с одним брокером (Tag - код брокера).
    /// </summary>
    public partial class frmIndividualChat : Form
    {
        readonly string BrokerID;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="BrokerID">Код брокера-собеседника.</param>
        /// <param name="BrokerName">Наименование брокера.</param>
        public frmIndividualChat(string BrokerID, string BrokerName)
        {
            InitializeComponent();
            this.BrokerID = BrokerID;
            // The Tag carries the same broker ID as the field.
            this.Tag = BrokerID;
            this.Text = "Чат: " + BrokerName;
            // Both ends default to today, so the first history request covers a single day.
            dtpFrom.Value = DateTime.Today;
            dtpTo.Value = DateTime.Today;
        }

        private void frmIndividualChat_Load(object sender, EventArgs e)
        {
            // последние сообщения; окно уже создано, так что цвета заголовков применяются
            ShowMessages(MILEZOMessage.getMessages(BrokerID));
        }

        /// <summary>
        /// Показать полученное сообщение.
        /// </summary>
        internal void ShowMessage(MILEZOMessage msg)
        {
            // заголовок (время и отправитель) цветом: свои - синим, собеседника - темно-красным
            string strHead = msg.dtMessage.ToString("dd.MM.yyyy HH:mm:ss") + " " + msg.strFromName + ":";
            // The text length before appending marks where the header starts, so only the header
            // gets colored.
            int nStart = rtbChat.TextLength;
            rtbChat.AppendText(strHead + Environment.NewLine + msg.strText + Environment.NewLine);
            rtbChat.Select(nStart, strHead.Length);
            rtbChat.SelectionColor = (msg.strFromBrokerID == FrmMessenger.strBrokerID) ? Color.Blue : Color.DarkRed;
            // Collapses the selection to the end, so that later appends are not colored and the
            // scroll lands on the newest text.
            rtbChat.Select(rtbChat.TextLength, 0);
            rtbChat.ScrollToCaret();
        }

        private void ShowMessages(List<MILEZOMessage> lst)
        {
            // A null list leaves the view empty.
            rtbChat.Clear();
            if (lst != null)
                foreach (MILEZOMessage msg in lst)
                    ShowMessage(msg);
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Пустое сообщение не отправляется.
            if (txtMessage.Text.Trim() == String.Empty)
                return;
            MILEZOMessage msg = new MILEZOMessage();
            msg.dtMessage = DateTime.Now;
            // Surrounding whitespace is trimmed from the text that is sent.
            msg.strText = txtMessage.Text.Trim();
            msg.strFromBrokerID = FrmMessenger.strBrokerID;
            msg.strToBrokerID = BrokerID;
            FrmMessenger.SendMessage(msg);
            // The input is cleared whether or not anyone handled the send.
            txtMessage.Clear();
            txtMessage.Focus();
        }

        private void btnHistory_Click(object sender, EventArgs e)
        {
            // История за период из хранилища программы.
            if (MILEZOMessage.DelegateMessages != null)
                ShowMessages(MILEZOMessage.DelegateMessages(FrmMessenger.strBrokerID, BrokerID, dtpFrom.Value, dtpTo.Value));
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            ShowMessages(MILEZOMessage.getMessages(BrokerID));
        }
    }
}
