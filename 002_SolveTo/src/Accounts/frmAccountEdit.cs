/*
 * Edits one account in a modal dialog, in one of two modes fixed at construction: a securities
 * account whose keeper code comes from frmSelectKeeper, or a money account whose bank is picked
 * from cDataLayer.dsOTC.vwBanks. The caller reads ClientID, KeeperMDO or MFO, and AccNo after
 * ShowDialog returns OK. btnOK_Click lets OK through only once the fields for the current mode are
 * filled.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SolveTo.DataLayer;

namespace SolveTo.Accounts
{
    /// <summary>
    /// Счет брокера или его клиента: счет в ценных бумагах (хранитель из frmSelectKeeper) или
    /// денежный счет (банк из справочника vwBanks).
    /// </summary>
    public partial class frmAccountEdit : Form
    {
        /// <summary>
        /// Fixed for the form's lifetime; it decides which controls show and which check
        /// btnOK_Click applies.
        /// </summary>
        private readonly bool isPaper;

        /// <summary>
        /// A null SelectedValue, as when nothing is selected, reads as 0, the broker's own account.
        /// </summary>
        public int ClientID { get { return ddClient.SelectedValue == null ? 0 : (int)ddClient.SelectedValue; } }
        /// <summary>
        /// Public field set from the constructor argument or by btnKeeper_Click; in money mode it
        /// stays empty.
        /// </summary>
        public string KeeperMDO = string.Empty;
        public string MFO { get { return ddBank.SelectedValue == null ? string.Empty : ddBank.SelectedValue.ToString(); } }
        public string AccNo { get { return txtAccNo.Text.Trim(); } }

        public frmAccountEdit(bool IsPaper, int nClientID, string strKeeperOrMFO, string strAccNo)
        {
            InitializeComponent();
            isPaper = IsPaper;
            // 0 stands for the broker's own account, as the server reads a ClientID below 1.
            DataTable tblClients = new DataTable();
            tblClients.Columns.Add("ID_Client", typeof(int));
            tblClients.Columns.Add("ClientName", typeof(string));
            tblClients.Rows.Add(0, "(собственный счет брокера)");
            foreach (DataRow r in cDataLayer.tblBrokerClients.Rows)
                tblClients.Rows.Add(r["ID_Client"], r["ClientName"]);
            ddClient.DisplayMember = "ClientName";
            ddClient.ValueMember = "ID_Client";
            ddClient.DataSource = tblClients;
            // This works only after DataSource is set. For a new account the caller passes 0,
            // which selects the broker row added above.
            ddClient.SelectedValue = nClientID;

            ddDepo.Items.AddRange(new object[] { "НДУ", "НБУ" });
            // Always starts on НДУ, even when an existing keeper code is passed in.
            ddDepo.SelectedIndex = 0;
            ddBank.DisplayMember = "BankName";
            ddBank.ValueMember = "MFO";
            ddBank.DataSource = cDataLayer.dsOTC.vwBanks;

            lblDepo.Visible = ddDepo.Visible = lblKeeper.Visible = txtKeeper.Visible = btnKeeper.Visible = isPaper;
            lblBank.Visible = ddBank.Visible = !isPaper;
            if (isPaper)
            {
                KeeperMDO = strKeeperOrMFO ?? string.Empty;
                txtKeeper.Text = KeeperMDO == string.Empty ? string.Empty : KeeperMDO + " " + frmPaperAccounts.GetKeeperName(KeeperMDO);
                Text = "Счет в ценных бумагах";
            }
            else
            {
                // With no MFO given, the list is set to index -1, so MFO reads empty and OK will
                // demand a bank.
                if (!string.IsNullOrEmpty(strKeeperOrMFO)) ddBank.SelectedValue = strKeeperOrMFO;
                else ddBank.SelectedIndex = -1;
                Text = "Денежный счет";
            }
            txtAccNo.Text = strAccNo;
        }

        private void btnKeeper_Click(object sender, EventArgs e)
        {
            // frmSelectKeeper reads 2 as the NDU register, any other value as NBU.
            using (frmSelectKeeper frm = new frmSelectKeeper(ddDepo.SelectedIndex == 0 ? 2 : 1, string.Empty))
            {
                // Cancel leaves the previous keeper in place; on OK both the code and the shown
                // text are replaced.
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    KeeperMDO = frm.MDO;
                    txtKeeper.Text = frm.MDO + " " + frm.KeeperName;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A failed check returns with the result still None, which keeps the modal dialog
            // open; only the last line sets OK and closes it. The keeper or bank is checked first,
            // then the account number, and focus moves to the first empty field.
            DialogResult = DialogResult.None;
            if (isPaper && KeeperMDO == string.Empty)
            {
                MessageBox.Show("Выберите хранителя", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                btnKeeper.Focus();
                return;
            }
            if (!isPaper && MFO == string.Empty)
            {
                MessageBox.Show("Выберите банк", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ddBank.Focus();
                return;
            }
            if (AccNo == string.Empty)
            {
                MessageBox.Show("Введите номер счета", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtAccNo.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
