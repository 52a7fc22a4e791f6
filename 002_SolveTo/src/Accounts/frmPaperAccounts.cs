/*
 * Follows the same grid-and-dialog flow as the money accounts, over
 * cDataLayer.dsOTC.tblPaperAccounts, with frmAccountEdit opened in keeper mode and
 * PaperAccountWork doing the save. It also holds two static lookups shared with the other account
 * forms. frmAccountEdit uses GetKeeperName to show a keeper, and both grids use GetClientName for
 * the client column.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SolveTo.DataLayer;

namespace SolveTo.Accounts
{
    /// <summary>
    /// Счета в ценных бумагах брокера и его клиентов (tblPaperAccounts): добавление и правка с
    /// хранителем, выбранным в frmSelectKeeper; сохранение через PaperAccountWork.
    /// </summary>
    public partial class frmPaperAccounts : Form
    {
        private BindingSource bs = new BindingSource();
        private DataTable tbl = new DataTable();

        public frmPaperAccounts()
        {
            InitializeComponent();
            tbl.Columns.Add("ID_Account", typeof(int));
            tbl.Columns.Add("ClientID", typeof(int));
            tbl.Columns.Add("ClientName", typeof(string));
            tbl.Columns.Add("KeeperMDO", typeof(string));
            tbl.Columns.Add("KeeperName", typeof(string));
            tbl.Columns.Add("KeeperAccNo", typeof(string));
            dtgAccounts.AutoGenerateColumns = false;
            bs.DataSource = tbl;
            dtgAccounts.DataSource = bs;
            FillGrid();
        }

        /// <summary>
        /// Name of a keeper by its code: the NDU register first, then NBU; empty when unknown.
        /// </summary>
        internal static string GetKeeperName(string strMDO)
        {
            // These are linear scans. The first NDU row whose ID_Keeper matches wins, so a code
            // present in both registers gets its NDU name, and a matched row with a null name
            // still ends the search with an empty string.
            foreach (SydaRix.OTCData.dsIOTC.vwKeepersNDURow r in cDataLayer.dsOTC.vwKeepersNDU)
                if (r.ID_Keeper == strMDO) return r.IsKeeperShortNameNull() ? string.Empty : r.KeeperShortName;
            foreach (SydaRix.OTCData.dsIOTC.vwKeepersNBURow r in cDataLayer.dsOTC.vwKeepersNBU)
                if (r.MDO == strMDO) return r.IsNAZVANull() ? string.Empty : r.NAZVA;
            return string.Empty;
        }

        /// <summary>
        /// Name of the account's client; a ClientID below 1 is the broker's own account.
        /// </summary>
        internal static string GetClientName(object clientID)
        {
            // Expects DBNull or a boxed int; the cast fails on any other type. DBNull, 0 and
            // negatives all map to the broker label.
            if (clientID == DBNull.Value || (int)clientID < 1) return "(собственный счет брокера)";
            SydaRix.OTCData.dsIOTC.vwBrokerClientsRow r = cDataLayer.GetRowtblClients((int)clientID);
            // An unknown client or a null name yields an empty string, not the broker label.
            return r == null || r.IsClientNameNull() ? string.Empty : r.ClientName;
        }

        private void FillGrid()
        {
            tbl.Clear();
            // GetKeeperName runs once per account, so each row costs a scan of both keeper
            // registers.
            foreach (DataRow r in cDataLayer.dsOTC.tblPaperAccounts.Rows)
                tbl.Rows.Add(r["ID_Account"], r["ClientID"], GetClientName(r["ClientID"]), r["KeeperMDO"],
                    GetKeeperName(r["KeeperMDO"].ToString()), r["KeeperAccNo"]);
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            EditAndSave(0, 0, string.Empty, string.Empty);
        }

        private void tsbEdit_Click(object sender, EventArgs e)
        {
            DataRowView drv = bs.Current as DataRowView;
            if (drv == null) return;
            // A DBNull ClientID opens the dialog on the broker's own account.
            EditAndSave((int)drv["ID_Account"], drv["ClientID"] == DBNull.Value ? 0 : (int)drv["ClientID"],
                drv["KeeperMDO"].ToString(), drv["KeeperAccNo"].ToString());
        }

        private void dtgAccounts_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                tsbEdit_Click(sender, e);
        }

        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            cDataLayer.UpdatePaperAccounts();
            FillGrid();
        }

        private void EditAndSave(int nAccountID, int nClientID, string strMDO, string strAccNo)
        {
            SydaRix.Classes.cPaperAccount acc = new SydaRix.Classes.cPaperAccount();
            // true selects keeper mode, so the dialog shows the keeper controls and checks
            // KeeperMDO on OK.
            using (frmAccountEdit frm = new frmAccountEdit(true, nClientID, strMDO, strAccNo))
            {
                if (frm.ShowDialog(this) != DialogResult.OK) return;
                acc.ID_Account = nAccountID;
                acc.ClientID = frm.ClientID;
                // KeeperMDO is the dialog's field, set by its keeper picker or taken from the
                // value passed in, not read from a control.
                acc.KeeperMDO = frm.KeeperMDO;
                acc.KeeperAccNo = frm.AccNo;
            }
            string strError;
            if (!DataServiceLayer.Instance.PaperAccountWork(acc, out strError))
            {
                MessageBox.Show(string.IsNullOrEmpty(strError) ? "Счет не сохранен" : strError, "Сообщение системы",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Success reloads cDataLayer's paper accounts and rebuilds the grid. On failure the
            // server's text or a default message is shown and the grid is left as it was.
            tsbUpdate_Click(null, null);
        }
    }
}
