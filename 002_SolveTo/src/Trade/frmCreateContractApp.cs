/*
 * Handles one accepted ticket through three steps. The first sends an application built from the
 * chosen client and accounts. The second assigns a contract number, and works only after the
 * ticket's application shows up in the registry with a journal ID. The third mails a contract file
 * to the counterparty. The constructor sets rowTicket and bIsAsk, and every handler reads them.
 * Load binds the clients and then fills the account lists. The mail step needs neither of the
 * other steps, but it adds to the subject whatever number is in txtNum.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using SydaRix.Classes;
using SydaRix.OTCData;
using SolveTo.DataLayer;

namespace SolveTo.Trade
{
    /// <summary>
    /// Форма "Договор по внебиржевой сделке": заявка на договор по принятому тикету (подписывается,
    /// SendApplication), номер договора (SetContractNum) и отправка договора контрагенту по почте
    /// с технической информацией "ContractOTC", как ее читает frmMailContract.
    /// </summary>
    public partial class frmCreateContractApp : Form
    {
        /// <summary>
        /// Ticket row the form was opened for; all displayed and sent ticket data come from it.
        /// </summary>
        private dsIOTC.tblAcceptedTicketsRow rowTicket;
        /// <summary>
        /// True when the logged-in broker is the ask side of the ticket. It picks the role text,
        /// the default recipient and which side flag is set in the mail's technical info.
        /// </summary>
        private bool bIsAsk;

        public frmCreateContractApp(dsIOTC.tblAcceptedTicketsRow row)
        {
            InitializeComponent();
            rowTicket = row;
            // Both IDs are trimmed and upper-cased before comparing, so " br01 " matches "BR01".
            // The previous line must run first, because Str reads rowTicket.
            bIsAsk = Str("AskBrokerID").Trim().ToUpper() == DataServiceLayer.Instance.structLoginData.ID_Broker_OTC.Trim().ToUpper();
        }

        private string Str(string col)
        {
            // Returns an empty string when the column is absent or holds DBNull, so optional
            // columns can be read without the DataRow indexer throwing.
            return rowTicket.Table.Columns.Contains(col) && rowTicket[col] != DBNull.Value ? rowTicket[col].ToString() : string.Empty;
        }

        private void frmCreateContractApp_Load(object sender, EventArgs e)
        {
            this.Text = "Договор по тикету № " + rowTicket.AcceptedTicketID;
            // This text is also sent as the mail body in btnSendMail_Click, so changing the format
            // changes the letter.
            lblTicketInfo.Text = String.Format("Тикет № {0}: {1} {2}, цена {3}, количество {4}, сумма {5}\r\nПродавец: {6} ({7})\r\nПокупатель: {8} ({9})\r\nВы - {10}",
                rowTicket.AcceptedTicketID, Str("ISIN"), Str("EmmitName"), Str("Price"), Str("Quantity"), Str("SUMM"),
                Str("AskBrokerName"), Str("AskBrokerID"), Str("BidBrokerName"), Str("BidBrokerID"), bIsAsk ? "продавец" : "покупатель");

            cmbClient.DisplayMember = "ClientName";
            cmbClient.ValueMember = "ID_Client";
            cmbClient.DataSource = new DataView(cDataLayer.tblBrokerClients);
            // The default recipient is the other side's broker ID.
            txtMailTo.Text = bIsAsk ? Str("BidBrokerID") : Str("AskBrokerID");
            // Fills the account lists for the client selected after binding. The handler ignores
            // sender and e, so passing nulls is harmless.
            cmbClient_SelectedIndexChanged(null, null);
        }

        private void cmbClient_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first means a client change never leaves the previous client's accounts
            // selectable.
            cmbPaperAccount.Items.Clear();
            cmbMoneyAccount.Items.Clear();
            // If no client is selected, or the value is not an int, both account lists stay empty.
            if (!(cmbClient.SelectedValue is int))
                return;
            int nClientID = (int)cmbClient.SelectedValue;
            // The filter is built from the integer ID, e.g. client 42 gives "ClientID = 42".
            foreach (DataRow r in cDataLayer.dsOTC.tblPaperAccounts.Select("ClientID = " + nClientID))
                cmbPaperAccount.Items.Add(new Account(r["KeeperMDO"].ToString(), r["KeeperAccNo"].ToString()));
            foreach (DataRow r in cDataLayer.dsOTC.tblMoneyAccounts.Select("ClientID = " + nClientID))
                cmbMoneyAccount.Items.Add(new Account(r["MFO"].ToString(), r["BankAccNo"].ToString()));
            // Preselects the first account. With no accounts the selection stays empty, and
            // btnSendApp_Click refuses to send.
            if (cmbPaperAccount.Items.Count > 0) cmbPaperAccount.SelectedIndex = 0;
            if (cmbMoneyAccount.Items.Count > 0) cmbMoneyAccount.SelectedIndex = 0;
        }

        /// <summary>Счет клиента: хранитель (банк) и номер счета.</summary>
        private class Account
        {
            /// <summary>
            /// Keeper code for securities accounts, or bank code for money accounts.
            /// </summary>
            public string Code;
            public string AccNo;
            public Account(string code, string accNo) { Code = code; AccNo = accNo; }
            /// <summary>
            /// The combo boxes display this text, e.g. code "A" and number "1" show as "A / 1".
            /// </summary>
            public override string ToString() { return Code + " / " + AccNo; }
        }

        private void btnSendApp_Click(object sender, EventArgs e)
        {
            // Checks the client first, then both accounts, then asks for confirmation; any of
            // these returns before the application is built.
            if (!(cmbClient.SelectedValue is int))
            {
                MessageBox.Show("Не выбран клиент", "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Account paper = cmbPaperAccount.SelectedItem as Account;
            Account money = cmbMoneyAccount.SelectedItem as Account;
            if (paper == null || money == null)
            {
                MessageBox.Show("Не выбраны счет в ценных бумагах и денежный счет клиента", "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("Подписать и отправить заявку на договор?", "Сообщение системы", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Combines the logged-in broker ID, the ticket, the client and both parts of each
            // selected account.
            cApplication app = new cApplication();
            app.ID_BrokerOTC = DataServiceLayer.Instance.structLoginData.ID_Broker_OTC;
            app.AcceptedTicketID = rowTicket.AcceptedTicketID;
            app.ClientID = (int)cmbClient.SelectedValue;
            app.KeeperMDO = paper.Code;
            app.KeeperAccNo = paper.AccNo;
            app.MFO = money.Code;
            app.BankAccNo = money.AccNo;
            app.BasisText = txtBasis.Text.Trim();

            string strError;
            if (!DataServiceLayer.Instance.SendApplication(app, out strError))
            {
                MessageBox.Show("Заявка не отправлена.\r\n" + strError, "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("Заявка подписана и отправлена!", "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>Номер журнала договоров по заявке на этот тикет; -1 - заявки нет.</summary>
        private int GetJournalID()
        {
            // Looks only at applications dated from one year before today up to the start of
            // tomorrow. An older application is not found, and -1 is returned.
            dsIOTC.tblApplicationsReestrDataTable tbl = cDataLayer.GetApplicationsReestr(DateTime.Now.Date.AddYears(-1), DateTime.Now.Date.AddDays(1));
            // The first row for this ticket with a non-null nJournalID wins; rows without a
            // journal ID are skipped.
            foreach (DataRow r in tbl.Select("AcceptedTicketID = " + rowTicket.AcceptedTicketID))
                if (r["nJournalID"] != DBNull.Value)
                    return Convert.ToInt32(r["nJournalID"]);
            return -1;
        }

        private void btnSetNum_Click(object sender, EventArgs e)
        {
            int nJournalID = GetJournalID();
            // A negative result means no registered application, so no number is requested.
            if (nJournalID < 0)
            {
                MessageBox.Show("Сначала отправьте заявку на договор", "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            cNum num = new cNum();
            num.JournalID = nJournalID;
            // The entered text may be empty; the number actually assigned comes back in strNewNum.
            num.Num = txtNum.Text.Trim();
            string strNewNum, strError;
            if (!DataServiceLayer.Instance.SetContractNum(num, out strNewNum, out strError))
            {
                MessageBox.Show("Номер договора не присвоен.\r\n" + strError, "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Writes the service's number back so that a later mail subject carries it.
            txtNum.Text = strNewNum;
            MessageBox.Show("Договору присвоен номер " + strNewNum, "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnContractFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Все файлы (*.*)|*.*";
                // Puts the process's current directory back after the dialog closes.
                dlg.RestoreDirectory = true;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    txtContractFile.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// Техническая информация письма с договором: тикет, стороны и подпись отправителя (его сторона отмечена
        /// отправленной); frmMailContract ставит подпись второй стороны.
        /// </summary>
        internal static string MakeTechInfo(dsIOTC.tblAcceptedTicketsRow row, bool bIsAsk)
        {
            // Builds a one-row tblTechMail table and returns it as XML text. Exactly one of the
            // side flags is true, matching bIsAsk.
            dsTrade.tblTechMailDataTable tbl = new dsTrade.tblTechMailDataTable();
            dsTrade.tblTechMailRow tr = (dsTrade.tblTechMailRow)tbl.NewRow();
            tr.TicketID = row.AcceptedTicketID;
            tr.AskBrokerID = row["AskBrokerID"].ToString();
            tr.AskBrokerName = row["AskBrokerName"].ToString();
            tr.BidBrokerID = row["BidBrokerID"].ToString();
            tr.BidBrokerName = row["BidBrokerName"].ToString();
            tr.IsAskSend = bIsAsk;
            tr.IsBidSend = !bIsAsk;
            tbl.Rows.Add(tr);
            using (StringWriter sw = new StringWriter())
            {
                tbl.WriteXml(sw);
                return sw.ToString();
            }
        }

        private void btnSendMail_Click(object sender, EventArgs e)
        {
            // Checks in this order: the contract file exists, a recipient is given, then the
            // outgoing folder is set and exists.
            if (String.IsNullOrEmpty(txtContractFile.Text.Trim()) || !File.Exists(txtContractFile.Text.Trim()))
            {
                MessageBox.Show("Файл договора не найден", "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (txtMailTo.Text.Trim().Length == 0)
            {
                MessageBox.Show("Не указан получатель", "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (Properties.Settings.Default.MailOUTFolderPath == string.Empty ||
                !Directory.Exists(Properties.Settings.Default.MailOUTFolderPath))
            {
                MessageBox.Show("Папка исходящих JallaTix не найдена!", "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                ModuleMailCooperate.Cooperator cooperator = new ModuleMailCooperate.Cooperator();
                // Only the outgoing folder path is checked above; the incoming path is passed as
                // stored in settings.
                cooperator.Initialize(Properties.Settings.Default.MailINFolderPath, Properties.Settings.Default.MailOUTFolderPath);
                object mess = cooperator.NewMailMessage();
                ModuleMailCooperate.AddressInfo to = new ModuleMailCooperate.AddressInfo();
                to.Name = txtMailTo.Text.Trim();
                cooperator.SetTo(mess, to);
                // The number is added only when txtNum is non-blank. For example, ticket 15 with
                // number "7" gives "Договор по тикету № 15 (договор № 7)".
                cooperator.SetSubject(mess, "Договор по тикету № " + rowTicket.AcceptedTicketID + (txtNum.Text.Trim().Length > 0 ? " (договор № " + txtNum.Text.Trim() + ")" : ""));
                cooperator.SetBody(mess, lblTicketInfo.Text);
                // The technical info list holds the tag "ContractOTC" first, then the XML from
                // MakeTechInfo.
                cooperator.SetTechInfo(mess, new List<string>() { "ContractOTC", MakeTechInfo(rowTicket, bIsAsk) });
                cooperator.AddAttachment(mess, txtContractFile.Text.Trim());
                cooperator.SendMessage(mess);
            }
            catch (Exception exp)
            {
                // Any exception while building or sending the message ends here, and the success
                // message is skipped.
                MessageBox.Show("Договор не отправлен.\r\n" + exp.Message, "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("Договор отправлен контрагенту!", "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The form's CancelButton is btnClose, so pressing Esc also runs this handler.
            this.Close();
        }
    }
}
