/*
 * Shows the securities listings in a filterable, read-only grid and lets the user pick one or
 * start a new quote ticket for it. The constructor binds the grid to a binding source over the
 * form's own listing table, copies rows in from the shared data-layer table and applies the
 * default filter. The overload that takes an ID then moves to that row. Shown modally, OK or a
 * double-click stores the chosen row's ID_Listing in ListingID and closes the form. Shown
 * non-modally, the ticket actions stay enabled. Grid layout is saved and restored under the key
 * "frmListing.dtgListing".
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SydaRix.OTCData;
using SolveTo.Support.BrokerListingAdd;

namespace SolveTo.Trade
{
    public partial class frmListing : Form
    {
        public frmListing()
        {
            InitializeComponent();
            txtFilter.TextBox.MinimumSize = new System.Drawing.Size(100, 0); // Mono lays a ToolStripTextBox out 0 px wide

            // The binding is wired before the merge, so the merged rows appear in the grid
            // straight away; with AutoGenerateColumns off, only the designer's columns are shown.
            bsListing.DataSource = tblListing;
            dtgListing.AutoGenerateColumns = false;
            dtgListing.DataSource = bsListing;
            tblListing.Merge(SolveTo.DataLayer.cDataLayer.tblListing);
            // Calling the handler with null arguments applies the "IsRemoved = False" filter
            // before the form first shows, so removed listings are hidden from the start.
            txtFilter_TextChanged(null, null);
        }

        public frmListing(int ListingID):this()
        {
            // Find searches the filtered view, so a removed or unknown ID returns -1 and the
            // position stays on the first row.
            int pos = bsListing.Find("ID_Listing", ListingID);
            if (pos >= 0)
                bsListing.Position = pos;
        }

        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            SolveTo.DataLayer.cDataLayer.UpdateListing();
            // Merge only adds or updates rows, so without the Clear, listings dropped from the
            // refreshed shared table would stay in the grid.
            tblListing.Clear();
            tblListing.Merge(SolveTo.DataLayer.cDataLayer.tblListing);
        }

        #region Фильтр
        /// <summary>
        /// Фильтр
        /// </summary>
        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            string filter = this.txtFilter.Text.Trim();
            // Each typed string is matched as a substring of five columns; for example, typing
            // ab'c produces clauses like EMMIT_NAME like '%ab''c%'.
            if (String.IsNullOrEmpty(filter))
                bsListing.Filter = "IsRemoved = False";
            else
                bsListing.Filter = "IsRemoved = False " +
                    "and " +
                    String.Format("(EMMIT_NAME like '%{0}%' or EMMIT_EDRP like '%{0}%' or ISIN like '%{0}%' or Series like '%{0}%' or TICKER like '%{0}%')", EscapeLikeValue(filter));
        }

        /// <summary>
        /// Wildcard and bracket characters are wrapped in brackets so they match literally, for
        /// example 5% becomes 5[%]; a quote is doubled so it cannot end the string literal.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char ch in value)
            {
                switch (ch)
                {
                    case '[':
                    case ']':
                    case '%':
                    case '*':
                        sb.Append('[').Append(ch).Append(']');
                        break;
                    case '\'':
                        sb.Append("''");
                        break;
                    default:
                        sb.Append(ch);
                        break;
                }
            }
            return sb.ToString();
        }

        #endregion

        #region кнопка ОК
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (bsListing.Current == null)
                return;

            // When non-modal, only a click on the button itself closes the form, so a double-click
            // (sender null) does nothing here.
            if (this.Modal)
            {
                DataRowView drv = bsListing.Current as DataRowView;
                this.ListingID = (Int32)drv["ID_Listing"];
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                if (sender == this.btnOK)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }
        #endregion

        private void dtgListing_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.btnOK_Click(null, null);
        }

        private void tsBtnDtgSetting_Click(object sender, EventArgs e)
        {
            UIConfig.UserConfiguration.Configuration.SetDgvConfiguration(this.Name + "." + this.dtgListing.Name, dtgListing);
        }

        private void frmListing_Load(object sender, EventArgs e)
        {
            UIConfig.UserConfiguration.Configuration.GetDgvConfiguration(this.Name + "." + this.dtgListing.Name, dtgListing);
            if (Modal)
            {
                tsbNewTicket.Visible = false;
                dtgListing.ContextMenuStrip = null;
            }
        }

        private void dtgListing_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on header cells arrive with index -1, and they are ignored, as are empty
            // cells and clicks made while the redirect setting is off.
            if (dtgListing.Columns.Count <= e.ColumnIndex || e.ColumnIndex < 0) return;
            if (dtgListing.Rows.Count <= e.RowIndex || e.RowIndex < 0) return;
            if (!SolveTo.Properties.Settings.Default.IsRedirectToFBPISIN) return;
            if (dtgListing.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null ||
                dtgListing.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Trim() == String.Empty) return;
            
            if (dtgListing.Columns[e.ColumnIndex].DataPropertyName == "ISIN")
                System.Diagnostics.Process.Start("http://exchange-info.example/SecuritiesInfo.aspx?ISIN=" + dtgListing.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
        }

        private void tsbNewTicket_Click(object sender, EventArgs e)
        {
            if (bsListing.Current == null) return;
            DataRowView drvListing = bsListing.Current as DataRowView;
            if (drvListing == null) return;

            // The ticket dialog is owned by the main form and is disposed once it closes.
            if (!Modal)
            {
                cBrokerOrder order = new cBrokerOrder();
                order.ListingID = (Int32)drvListing["ID_Listing"];
                using (Trade.frmTicket ticket = new frmTicket(order))
                    ticket.ShowDialog(Program._frmMain);
            }
        }

        private void tsbiNewTicketToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tsbNewTicket_Click(sender, e);
        }

        private void tsbAddListing_Click(object sender, EventArgs e)
        {
            using (frmAddBrokerListing frm = new frmAddBrokerListing())
                frm.ShowDialog();
        }
    }
}
