/*
 * Lists the broker's clients from the shared cDataLayer.tblBrokerClients in a grid and lets the
 * user add or change one. Both actions build a row in a table of their own, show it in
 * frmClientEdit, and on OK send it through ToMessage to DataServiceLayer.BrokerClientOper. A
 * successful save is followed by cDataLayer.UpdateClients, so changes reach the list only through
 * the server. This form never writes to the bound table itself.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SydaRix.OTCData;
using SolveTo.DataLayer;

namespace SolveTo.Clients
{
    /// <summary>
    /// Клиенты брокера (vwBrokerClients): добавление и правка через frmClientEdit, сохранение на
    /// сервере через BrokerClientOper, после чего справочник клиентов перечитывается.
    /// </summary>
    public partial class frmClients : Form
    {
        /// <summary>
        /// Sits between the grid and the shared client table; its Current item is the row that Edit
        /// copies.
        /// </summary>
        private BindingSource bs = new BindingSource();

        public frmClients()
        {
            InitializeComponent();
            // The grid keeps only the columns set up in the designer instead of adding one for
            // every column of the view.
            dtgClients.AutoGenerateColumns = false;
            bs.DataSource = cDataLayer.tblBrokerClients;
            dtgClients.DataSource = bs;
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            // The new client lives in a throwaway table, so cancelling the dialog leaves the
            // shared list untouched. ID_Client 0 is what ToMessage passes on to mean a new client.
            dsIOTC.vwBrokerClientsDataTable tbl = new dsIOTC.vwBrokerClientsDataTable();
            dsIOTC.vwBrokerClientsRow row = (dsIOTC.vwBrokerClientsRow)tbl.NewRow();
            row["ID_Client"] = 0;
            tbl.Rows.Add(row);
            EditAndSave(row);
        }

        private void tsbEdit_Click(object sender, EventArgs e)
        {
            DataRowView drv = bs.Current as DataRowView;
            if (drv == null) return;
            // frmClientEdit writes into the row it gets, also when a later check keeps it open and
            // the user cancels, so it edits a copy; the list changes only through the server.
            dsIOTC.vwBrokerClientsDataTable tbl = new dsIOTC.vwBrokerClientsDataTable();
            // ImportRow copies the selected row's values into the new table, and tbl[0] is that
            // copy.
            tbl.ImportRow(drv.Row);
            EditAndSave(tbl[0]);
        }

        private void dtgClients_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, so double-clicking a header opens nothing. The
            // edit itself uses bs.Current, not e.RowIndex.
            if (e.RowIndex >= 0)
                tsbEdit_Click(sender, e);
        }

        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            // Reloads the list from the server without saving anything.
            cDataLayer.UpdateClients();
        }

        private void EditAndSave(dsIOTC.vwBrokerClientsRow row)
        {
            using (frmClientEdit frm = new frmClientEdit(row))
            {
                // Any result other than OK returns before the server is called. The dialog is
                // disposed here, but the edited values stay in the row.
                if (frm.ShowDialog(this) != DialogResult.OK) return;
            }
            string strError;
            // On failure the server's own text is shown, or a fixed message when it gave none, and
            // the reload is skipped, so the grid keeps its old data.
            if (!DataServiceLayer.Instance.BrokerClientOper(ToMessage(row), out strError))
            {
                MessageBox.Show(string.IsNullOrEmpty(strError) ? "Клиент не сохранен" : strError, "Сообщение системы",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            cDataLayer.UpdateClients();
        }

        /// <summary>
        /// The row's fields as the server's client operation takes them; ID_Client 0 adds a client.
        /// </summary>
        internal static SydaRix.Classes.cBrokerClient ToMessage(dsIOTC.vwBrokerClientsRow row)
        {
            SydaRix.Classes.cBrokerClient cl = new SydaRix.Classes.cBrokerClient();
            // Read through the indexer and checked for null, so a row whose ID_Client is missing
            // is sent as 0 like a new client.
            cl.ID_Client = row.IsNull("ID_Client") ? 0 : (int)row["ID_Client"];
            cl.ClientName = row.IsClientNameNull() ? null : row.ClientName;
            cl.EDRPOU = row.IsEDRPOUNull() ? null : row.EDRPOU;
            cl.EDRISI = row.IsEDRISINull() ? null : row.EDRISI;
            cl.NerezCode = row.IsNerezCodeNull() ? null : row.NerezCode;
            cl.INN = row.IsINNNull() ? null : row.INN;
            cl.PassportNo = row.IsPassportNoNull() ? null : row.PassportNo;
            cl.Address = row.IsAddressNull() ? null : row.Address;
            cl.Person = row.IsPersonNull() ? null : row.Person;
            cl.PersonPost = row.IsPersonPostNull() ? null : row.PersonPost;
            cl.Phone = row.IsPhoneNull() ? null : row.Phone;
            cl.Fax = row.IsFaxNull() ? null : row.Fax;
            cl.EMAIL = row.IsEMAILNull() ? null : row.EMAIL;
            // A null flag column is sent as false. The two bool fields cannot carry a null.
            cl.IsLawerClient = !row.IsIsLawerClientNull() && row.IsLawerClient;
            cl.IsNerez = !row.IsIsNerezNull() && row.IsNerez;
            cl.PassportSer = row.IsPassportSerNull() ? null : row.PassportSer;
            cl.PassportNumber = row.IsPassportNumberNull() ? null : row.PassportNumber;
            cl.PassportIssuer = row.IsPassportIssuerNull() ? null : row.PassportIssuer;
            // Only the date keeps null, through a nullable DateTime.
            cl.PassportDate = row.IsPassportDateNull() ? (DateTime?)null : row.PassportDate;
            cl.CountryCode = row.IsCountryCodeNull() ? null : row.CountryCode;
            return cl;
        }
    }
}
