/*
 * Shows money accounts as a read-only grid built from cDataLayer.dsOTC.tblMoneyAccounts, with
 * client names from frmPaperAccounts.GetClientName and bank names looked up in vwBanks. Add and
 * edit both go through EditAndSave: frmAccountEdit in money mode collects the fields and
 * MoneyAccountWork saves them. On success the data is reloaded through
 * cDataLayer.UpdateMoneyAccounts and FillGrid rebuilds the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SolveTo.DataLayer;

namespace SolveTo.Accounts
{
    /// <summary>
    /// Денежные счета брокера и его клиентов (tblMoneyAccounts): добавление и правка с банком из
    /// справочника vwBanks; сохранение через MoneyAccountWork.
    /// </summary>
    public partial class frmMoneyAccounts : Form
    {
        private BindingSource bs = new BindingSource();
        private DataTable tbl = new DataTable();

        public frmMoneyAccounts()
        {
            InitializeComponent();
            tbl.Columns.Add("ID_Account", typeof(int));
            tbl.Columns.Add("ClientID", typeof(int));
            tbl.Columns.Add("ClientName", typeof(string));
            tbl.Columns.Add("MFO", typeof(string));
            tbl.Columns.Add("BankName", typeof(string));
            tbl.Columns.Add("BankAccNo", typeof(string));
            // Only designer columns show, matched by DataPropertyName; ClientID stays hidden in
            // tbl for the edit dialog.
            dtgAccounts.AutoGenerateColumns = false;
            bs.DataSource = tbl;
            dtgAccounts.DataSource = bs;
            FillGrid();
        }

        private void FillGrid()
        {
            // Clear drops the rows but keeps the columns added in the constructor.
            tbl.Clear();
            foreach (DataRow r in cDataLayer.dsOTC.tblMoneyAccounts.Rows)
            {
                // Apostrophes are doubled for the filter syntax, so an MFO of ab'c yields the
                // filter MFO = 'ab''c'. When no bank matches, the name cell gets DBNull.
                DataRow[] bank = cDataLayer.dsOTC.vwBanks.Select("MFO = '" + r["MFO"].ToString().Replace("'", "''") + "'");
                tbl.Rows.Add(r["ID_Account"], r["ClientID"], frmPaperAccounts.GetClientName(r["ClientID"]), r["MFO"],
                    bank.Length > 0 ? bank[0]["BankName"] : DBNull.Value, r["BankAccNo"]);
            }
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            EditAndSave(0, 0, string.Empty, string.Empty);
        }

        private void tsbEdit_Click(object sender, EventArgs e)
        {
            DataRowView drv = bs.Current as DataRowView;
            // An empty grid has no current row, so nothing opens.
            if (drv == null) return;
            EditAndSave((int)drv["ID_Account"], drv["ClientID"] == DBNull.Value ? 0 : (int)drv["ClientID"],
                drv["MFO"].ToString(), drv["BankAccNo"].ToString());
        }

        private void dtgAccounts_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row; the edit itself follows bs.Current.
            if (e.RowIndex >= 0)
                tsbEdit_Click(sender, e);
        }

        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            // FillGrid reads only the dsOTC tables, so they are refreshed first.
            cDataLayer.UpdateMoneyAccounts();
            FillGrid();
        }

        private void EditAndSave(int nAccountID, int nClientID, string strMFO, string strAccNo)
        {
            SydaRix.Classes.cMoneyAccount acc = new SydaRix.Classes.cMoneyAccount();
            using (frmAccountEdit frm = new frmAccountEdit(false, nClientID, strMFO, strAccNo))
            {
                // Cancel returns before anything is saved. The fields are copied while the dialog
                // is still undisposed, since its properties read its controls.
                if (frm.ShowDialog(this) != DialogResult.OK) return;
                acc.ID_Account = nAccountID;
                acc.ClientID = frm.ClientID;
                acc.MFO = frm.MFO;
                acc.BankAccNo = frm.AccNo;
            }
            string strError;
            if (!DataServiceLayer.Instance.MoneyAccountWork(acc, out strError))
            {
                MessageBox.Show(string.IsNullOrEmpty(strError) ? "Счет не сохранен" : strError, "Сообщение системы",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The grid is rebuilt only after a successful save; a failure keeps the old rows.
            tsbUpdate_Click(null, null);
        }
    }
}
