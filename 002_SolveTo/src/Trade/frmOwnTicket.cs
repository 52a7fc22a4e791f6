/*
 * Shows the broker's own tickets plus other brokers' tickets whose order type is set and is not
 * the trade type, all taken from the shared secure data controller. From the grid the user can
 * withdraw an own ticket, or open a modal ticket dialog to accept or counter another broker's
 * ticket. On load the form subscribes to NewDataResived and unsubscribes on closing. Each
 * notification rebuilds the local table on the UI thread and reselects the previously current
 * ticket by TicketID.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SydaRix;
using UIConfig.Forms;
using TISSupport.FormKeeper;

namespace SolveTo.Trade
{
    /// <summary>
    /// Форма "Свои котировки": действующие тикеты брокера и адресованные ему акцепты и встречные
    /// котировки других брокеров; снятие своего тикета, акцепт и встречная котировка.
    /// </summary>
    public partial class frmOwnTicket : UIForm, IKeepedForm
    {
        /// <summary>
        /// Used with Invoke so that UpdateOwnData runs on the UI thread.
        /// </summary>
        private delegate void UpdateDataDelegate();
        /// <summary>
        /// Private dataset whose tblOwnTickets is the grid's data source; UpdateOwnData clears and
        /// refills it on every refresh.
        /// </summary>
        private dsTrade ds = new dsTrade();

        public frmOwnTicket()
        {
            InitializeComponent();

            // Switches to Manual so a saved location can apply; if no saved configuration is
            // found, the designer's start position is put back.
            FormStartPosition startPosition = StartPosition;
            StartPosition = FormStartPosition.Manual;
            if (!UIConfig.UserConfiguration.Configuration.GetFrmConfiguration(this))
                this.StartPosition = startPosition;

            // Only designer-defined columns are shown. The saved layout is loaded under the same
            // key that tsBtnDtgSetting_Click saves to.
            dtgOwnTickets.AutoGenerateColumns = false;
            dtgOwnTickets.DataSource = ds.tblOwnTickets;
            UIConfig.UserConfiguration.Configuration.GetDgvConfiguration(this.Name + "." + this.dtgOwnTickets.Name, this.dtgOwnTickets);
        }

        #region IKeepedForm Members

        public KeepedFormState GetState()
        {
            return FormStateKeeper.MakeFormState(this, null, null);
        }

        public void SetState(KeepedFormState state)
        {
            // Ignores state that was saved for a different form type.
            if (state.FormType.ToString() != this.GetType().ToString())
                return;
            FormStateKeeper.ApplyBaseFormState(this, state);
        }

        #endregion

        /// <summary>
        /// Counts the main form's MDI children of the three market form types, including this form
        /// once it is a child.
        /// </summary>
        private int MarketFormsCount()
        {
            int n = 0;
            foreach (Form f in Program._frmMain.MdiChildren)
                if (f is frmTrade || f is frmLevel2 || f is frmOwnTicket)
                    n++;
            return n;
        }

        private void frmOwnTicket_Load(object sender, EventArgs e)
        {
            // Subscribes before any refresh so the refresh's notification reaches this form.
            DataServiceLayer.Instance.SecureDataController.NewDataResived += new EventHandler(SecureDataController_NewDataResived);
            // With no other market form open, sets IsMarketLoad and requests a reload; otherwise
            // the controller already holds data, so the grid is filled at once.
            if (MarketFormsCount() <= 1)
            {
                DataServiceLayer.Instance.SecureDataController.IsMarketLoad = true;
                DataServiceLayer.Instance.RefreshSecureDataController(-2);
            }
            else
                UpdateOwnData();
        }

        private void frmOwnTicket_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A fresh delegate instance still removes the handler because delegate equality
            // compares target and method.
            DataServiceLayer.Instance.SecureDataController.NewDataResived -= new EventHandler(SecureDataController_NewDataResived);
            // This form is still counted during FormClosing, so a count of one or less means it is
            // the last market form.
            if (MarketFormsCount() <= 1)
                DataServiceLayer.Instance.SecureDataController.IsMarketLoad = false;
        }

        void SecureDataController_NewDataResived(object sender, EventArgs e)
        {
            // Notifications can arrive after disposal, when Invoke would fail.
            if (this.IsDisposed)
                return;
            try
            {
                // The event may be raised off the UI thread; Invoke waits for the update to
                // finish. Failures are logged, not rethrown.
                if (this.InvokeRequired)
                    this.Invoke(new UpdateDataDelegate(UpdateOwnData));
                else
                    UpdateOwnData();
            }
            catch (Exception exp)
            {
                CLogger.WriteToLog(System.DateTime.Now.ToString() + " frmOwnTicket NewDataResived: " + exp.Message);
            }
        }

        private bool IsOwn(DataRow row)
        {
            // A null broker id means not own; both ids are trimmed and upper-cased, so " ab1"
            // matches "AB1".
            return row["ID_BrokerOTC"] != DBNull.Value &&
                row["ID_BrokerOTC"].ToString().Trim().ToUpper() == DataServiceLayer.Instance.structLoginData.ID_Broker_OTC.Trim().ToUpper();
        }

        /// <summary>
        /// Свои тикеты и чужие акцепты/встречные котировки (OrderTypeID не 1), видимые брокеру.
        /// </summary>
        private void UpdateOwnData()
        {
            DataTable tbl = DataServiceLayer.Instance.SecureDataController.GetTickets();
            if (tbl == null)
                return;

            // The current TicketID is saved before Clear discards the bound rows; -1 marks no
            // selection.
            long nCurrent = GetCurrentRow() == null ? -1 : GetCurrentRow().TicketID;
            // BeginLoadData suspends notifications and index upkeep during the bulk refill.
            ds.tblOwnTickets.BeginLoadData();
            ds.tblOwnTickets.Clear();
            foreach (DataRow r in tbl.Rows)
            {
                bool bOwn = IsOwn(r);
                // Own rows are always kept. A foreign row is dropped when its OrderTypeID is null
                // or equals the trade type.
                if (!bOwn && (r["OrderTypeID"] == DBNull.Value || Convert.ToInt32(r["OrderTypeID"]) == (int)Classes.cListsCoder.enOrderType.enOrderTypeTrade))
                    continue;
                DataRow nr = ds.tblOwnTickets.NewRow();
                // Copies by column name, and only for columns present in the source; any other
                // column keeps its default.
                foreach (DataColumn col in ds.tblOwnTickets.Columns)
                    if (tbl.Columns.Contains(col.ColumnName))
                        nr[col.ColumnName] = r[col.ColumnName];
                ds.tblOwnTickets.Rows.Add(nr);
            }
            ds.tblOwnTickets.EndLoadData();
            // Marks all refilled rows as unchanged.
            ds.tblOwnTickets.AcceptChanges();

            // Reselects by TicketID; if that ticket is gone, the grid keeps its default current
            // row.
            if (nCurrent > 0)
                foreach (DataGridViewRow gr in dtgOwnTickets.Rows)
                {
                    DataRowView drv = gr.DataBoundItem as DataRowView;
                    if (drv != null && (long)drv["TicketID"] == nCurrent)
                    {
                        dtgOwnTickets.CurrentCell = gr.Cells[0];
                        break;
                    }
                }
        }

        private dsTrade.tblOwnTicketsRow GetCurrentRow()
        {
            if (dtgOwnTickets.CurrentRow == null)
                return null;
            DataRowView drv = dtgOwnTickets.CurrentRow.DataBoundItem as DataRowView;
            // Returns null when there is no current row or it is not backed by a tblOwnTickets
            // row.
            return drv == null ? null : drv.Row as dsTrade.tblOwnTicketsRow;
        }

        private void dtgOwnTickets_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Skips header cells and empty values.
            if (e.RowIndex < 0 || e.Value == null || e.Value == DBNull.Value)
                return;
            string prop = dtgOwnTickets.Columns[e.ColumnIndex].DataPropertyName;
            if (prop == "IsBuy")
            {
                e.Value = (bool)e.Value ? "Покупка" : "Продажа";
                // The colour is read from the cell's raw value, because e.Value already holds the
                // text: true gives LightBlue, anything else LightCoral.
                e.CellStyle.BackColor = (dtgOwnTickets.Rows[e.RowIndex].Cells[e.ColumnIndex].Value is bool && (bool)dtgOwnTickets.Rows[e.RowIndex].Cells[e.ColumnIndex].Value) ? Color.LightBlue : Color.LightCoral;
                e.FormattingApplied = true;
            }
            else if (prop == "OrderTypeID")
            {
                // Codes 2 and 3 match those passed by tsbAccept_Click and tsbCounter_Click; every
                // other code is shown as a quote.
                switch (Convert.ToInt32(e.Value))
                {
                    case 2: e.Value = "Акцепт"; break;
                    case 3: e.Value = "Встречная"; break;
                    default: e.Value = "Котировка"; break;
                }
                e.FormattingApplied = true;
            }
        }

        private void tsbRemove_Click(object sender, EventArgs e)
        {
            dsTrade.tblOwnTicketsRow row = GetCurrentRow();
            if (row == null)
                return;
            if (!IsOwn(row))
            {
                MessageBox.Show("Снять можно только свою котировку", "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show("Снять котировку " + row.TicketID + "?", "Сообщение системы", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            string strError;
            // Sends the trimmed text from the toolbar message box along with the removal. On
            // failure the error is shown and no refresh follows.
            if (!DataServiceLayer.Instance.RemoveTicket(row.TicketID, tstxtMessage.Text.Trim(), out strError))
            {
                MessageBox.Show("Не удалось снять котировку.\r\n" + strError, "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("Котировка снята!", "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The grid updates through the resulting NewDataResived notification, not directly.
            DataServiceLayer.Instance.RefreshSecureDataController(-2);
        }

        /// <summary>
        /// Builds an order of the given type from the selected foreign row and shows it in a modal
        /// ticket dialog owned by the main form; own rows are refused.
        /// </summary>
        private void ShowTicket(int OrderTypeID)
        {
            dsTrade.tblOwnTicketsRow row = GetCurrentRow();
            if (row == null)
                return;
            if (IsOwn(row))
            {
                MessageBox.Show("Это Ваша котировка", "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            cBrokerOrder brokerOrder = new cBrokerOrder();
            brokerOrder.FillOrder(row, OrderTypeID);
            frmTicket _frmTicket = new frmTicket(brokerOrder);
            _frmTicket.ShowDialog(Program._frmMain);
        }

        private void tsbAccept_Click(object sender, EventArgs e)
        {
            ShowTicket(2);
        }

        private void tsbCounter_Click(object sender, EventArgs e)
        {
            ShowTicket(3);
        }

        private void tsbInfo_Click(object sender, EventArgs e)
        {
            dsTrade.tblOwnTicketsRow row = GetCurrentRow();
            if (row == null)
                return;
            // Details are available for own and foreign rows alike.
            frmTicketView _frmTicketView = new frmTicketView(row);
            _frmTicketView.ShowDialog(Program._frmMain);
        }

        private void tsBtnDtgSetting_Click(object sender, EventArgs e)
        {
            // Saves the grid layout under the key the constructor reads it from.
            UIConfig.UserConfiguration.Configuration.SetDgvConfiguration(this.Name + "." + this.dtgOwnTickets.Name, this.dtgOwnTickets);
        }
    }
}
