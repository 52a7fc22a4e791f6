/*
 * Shows a searchable grid of keepers for one of two sources, picked by the depository ID passed to
 * the constructor, and returns the double-clicked row to the caller. Load copies the matching
 * shared view into a local table and binds it through the BindingSource. The filter box then
 * narrows that BindingSource by substring across three columns. On double-click the chosen code
 * and name go into the public fields and the dialog result is set to OK.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace SolveTo.Accounts
{
    public partial class frmSelectKeeper : Form
    {
        /// <summary>
        /// The value 2 selects the NDU view. Any other value selects the NBU view.
        /// </summary>
        private int nDepoID = 2;
        private SydaRix.OTCData.dsIOTC.vwKeepersNBUDataTable tblNBU = new SydaRix.OTCData.dsIOTC.vwKeepersNBUDataTable();
        private SydaRix.OTCData.dsIOTC.vwKeepersNDUDataTable tblNDU = new SydaRix.OTCData.dsIOTC.vwKeepersNDUDataTable();
        private BindingSource bs = new BindingSource();
        /// <summary>
        /// Output for the caller, read after the dialog returns OK. It holds ID_Keeper for NDU or
        /// MDO for NBU.
        /// </summary>
        public string MDO = string.Empty;
        public string KeeperName = string.Empty;

        /// <summary>
        /// Конструктор
        /// </summary>
        public frmSelectKeeper(int DepoID, string strFilter)
        {
            InitializeComponent();
            txtFilter.TextBox.MinimumSize = new System.Drawing.Size(150, 0); // Mono lays a ToolStripTextBox out 0 px wide
            nDepoID = DepoID;
            txtFilter.Text = strFilter;
        }

        private void frmSelectKeeper_Load(object sender, EventArgs e)
        {
            if (nDepoID == 2)
            {// Хранитель НДУ
                // Merge puts the shared rows into a table owned by this form, so the filter only
                // affects this form's binding.
                tblNDU.Merge(SolveTo.DataLayer.cDataLayer.dsOTC.vwKeepersNDU);
                bs.DataSource = tblNDU;
                colMDO.DataPropertyName = "ID_Keeper";
                colEDRPOU.DataPropertyName = "EDRPOU";
                colName.DataPropertyName = "KeeperShortName";
            }
            else 
            {// Хранитель НБУ
                tblNBU.Merge(SolveTo.DataLayer.cDataLayer.dsOTC.vwKeepersNBU);
                bs.DataSource = tblNBU;
                colMDO.DataPropertyName = "MDO";
                colEDRPOU.DataPropertyName = "EDRPOU";
                colName.DataPropertyName = "NAZVA";
            }
            dtgKeepers.DataSource = bs;
            // When the constructor sets the text, TextChanged runs while bs has no DataSource and
            // does nothing, so the initial filter is applied here instead.
            if (txtFilter.Text != string.Empty)
            {
                txtFilter_TextChanged(sender, e);
            }
        }

        /// <summary>
        /// Prepares text for a DataColumn LIKE expression. A quote is doubled and the characters *
        /// % [ ] are bracketed so they match themselves. For example, "O'B%" becomes "O''B[%]".
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char ch in value)
            {
                if (ch == '\'')
                    sb.Append("''");
                else if (ch == '*' || ch == '%' || ch == '[' || ch == ']')
                    sb.Append('[').Append(ch).Append(']');
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }

        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            // Guards the call made during construction, before any data is bound.
            if (bs.DataSource != null)
            {
                string strFilter = txtFilter.Text.Trim();
                if (strFilter == string.Empty)
                {
                    bs.Filter = string.Empty;
                    return;
                }
                strFilter = EscapeLikeValue(strFilter);
                if (nDepoID == 2)
                {// Хранитель НДУ
                    // Wildcards on both sides give a contains-match. Typing "12" matches any row
                    // whose code, EDRPOU or name contains 12.
                    bs.Filter = string.Format("ID_Keeper like '%{0}%' or EDRPOU like '%{0}%' or KeeperShortName like '%{0}%'", strFilter);
                }
                else 
                {// Хранитель НБУ
                    bs.Filter = string.Format("MDO like '%{0}%' or EDRPOU like '%{0}%' or NAZVA like '%{0}%'", strFilter);
                }
            }
        }

        private void dtgKeepers_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Uses the BindingSource's current row rather than the clicked cell's index.
            if (bs.Current != null)
            {
                DataRowView drw = bs.Current as DataRowView;
                if (drw != null)
                {
                    if (nDepoID == 2)
                    {// Хранитель НДУ
                        SydaRix.OTCData.dsIOTC.vwKeepersNDURow rr = drw.Row as SydaRix.OTCData.dsIOTC.vwKeepersNDURow;
                        if (rr != null)
                        {
                            this.MDO = rr.ID_Keeper;
                            // A null short name is returned as an empty string.
                            this.KeeperName = rr.IsKeeperShortNameNull() ? "" : rr.KeeperShortName;
                            // Setting DialogResult closes a form shown with ShowDialog. If the row
                            // cast fails, the dialog stays open.
                            this.DialogResult = DialogResult.OK;
                        }
                    }
                    else
                    {// Хранитель НБУ
                        SydaRix.OTCData.dsIOTC.vwKeepersNBURow rr = drw.Row as SydaRix.OTCData.dsIOTC.vwKeepersNBURow;
                        if (rr != null)
                        {
                            this.MDO = rr.MDO;
                            this.KeeperName = rr.IsNAZVANull() ? "" : rr.NAZVA;
                            this.DialogResult = DialogResult.OK;
                        }
                    }
                }
            }
        }
    }
}
