using System;
using System.Data;
using System.Windows.Forms;
using SydaRix.OTCData;
using SolveTo.DataLayer;

namespace SolveTo.Mail
{
    /// <summary>
    /// Договора JallaTix: договоры, заключенные через почту (AddMailContract), как их записал
    /// сервер, за период.
    /// </summary>
    public partial class frmJournalContractMail : Form
    {
        private BindingSource bs = new BindingSource();
        private dsIOTC.tblJournalContractMailDataTable tblMail = new dsIOTC.tblJournalContractMailDataTable();

        public frmJournalContractMail()
        {
            InitializeComponent();
            dtgContracts.AutoGenerateColumns = false;
            bs.DataSource = tblMail;
            dtgContracts.DataSource = bs;
            dtpFrom.Value = DateTime.Today.AddMonths(-1);
            dtpTo.Value = DateTime.Today;
        }

        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            // The end date is inclusive: the server takes records before the day after it.
            dsIOTC.tblJournalContractMailDataTable tbl = cDataLayer.GetJournalContractMail(dtpFrom.Value.Date, dtpTo.Value.Date);
            tblMail.Clear();
            tblMail.Merge(tbl);
        }

        private void frmJournalContractMail_Load(object sender, EventArgs e)
        {
            tsbUpdate_Click(null, null);
        }
    }
}
