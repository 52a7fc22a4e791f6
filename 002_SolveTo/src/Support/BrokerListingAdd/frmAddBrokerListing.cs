/*
 * Shows the securities that brokers added to the listing on the date picked in dtpOnDate. The form
 * keeps its own flat table bound to the grid. Each refresh clears that table and fetches the day's
 * additions. For each addition it looks up the ticker, ISIN and issuer in the listing table and
 * the broker's name in the broker table. Loading the form runs the same refresh once.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SolveTo.DataLayer;

namespace SolveTo.Support.BrokerListingAdd
{
    /// <summary>
    /// Форма "Дополнения брокеров к листингу": ценные бумаги, добавленные брокерами на дату
    /// (GetSecureListingBrokersAdd).
    /// </summary>
    public partial class frmAddBrokerListing : Form
    {
        private DataTable tblAdd = new DataTable("tblListingBrokersAdd");

        public frmAddBrokerListing()
        {
            InitializeComponent();
            tblAdd.Columns.Add("ID_Listing", typeof(int));
            tblAdd.Columns.Add("TICKER", typeof(string));
            tblAdd.Columns.Add("ISIN", typeof(string));
            tblAdd.Columns.Add("EMMIT_NAME", typeof(string));
            tblAdd.Columns.Add("ID_BrokerOTC", typeof(string));
            tblAdd.Columns.Add("BrokerName", typeof(string));
            tblAdd.Columns.Add("AddDate", typeof(DateTime));
            // The grid builds no columns from tblAdd, so it shows only the columns it already
            // defines.
            dtgListingAdd.AutoGenerateColumns = false;
            dtgListingAdd.DataSource = tblAdd;
        }

        private void frmAddBrokerListing_Load(object sender, EventArgs e)
        {
            btnUpdate_Click(null, null);
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            tblAdd.Clear();
            SydaRix.OTCData.dsIOTC.tblListingBrokersAddDataTable tbl = cDataLayer.GetSecureListingBrokersAdd(dtpOnDate.Value.Date);
            foreach (DataRow r in tbl.Rows)
            {
                DataRow nr = tblAdd.NewRow();
                nr["ID_Listing"] = r["ID_Listing"];
                nr["ID_BrokerOTC"] = r["ID_BrokerOTC"];
                // AddDate is copied only when the returned table has that column; otherwise it
                // stays DBNull in the grid.
                if (tbl.Columns.Contains("AddDate"))
                    nr["AddDate"] = r["AddDate"];
                // A null listing ID skips the lookup, and so does a null result from
                // GetRowtblListing; in both cases ticker, ISIN and issuer stay empty.
                if (r["ID_Listing"] != DBNull.Value)
                {
                    SydaRix.OTCData.dsIOTC.tblListingRow lr = cDataLayer.GetRowtblListing((int)r["ID_Listing"]);
                    if (lr != null)
                    {
                        nr["TICKER"] = lr["TICKER"];
                        nr["ISIN"] = lr["ISIN"];
                        nr["EMMIT_NAME"] = lr["EMMIT_NAME"];
                    }
                }
                if (r["ID_BrokerOTC"] != DBNull.Value)
                {
                    // Single quotes are doubled so the ID stays one string literal in the Select
                    // filter (O'K becomes 'O''K'). If several brokers match, only the first one's
                    // LawerName is used.
                    DataRow[] br = cDataLayer.tblBrokers.Select("ID_BrokerOTC = '" + r["ID_BrokerOTC"].ToString().Replace("'", "''") + "'");
                    if (br.Length > 0)
                        nr["BrokerName"] = br[0]["LawerName"];
                }
                tblAdd.Rows.Add(nr);
            }
        }
    }
}
