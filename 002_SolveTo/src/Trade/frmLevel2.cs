/*
 * Shows the order book for one listing in a virtual-mode grid: bid tickets, then a thin black
 * separator row, then ask tickets. When the shared SecureDataController reports new data, the
 * handler moves to the UI thread. There it copies the current tickets into the form's own dataset,
 * rebuilds tblLevel2 from them in FillLevel2 and resets the grid row count. The grid then pulls
 * each cell through CellValueNeeded and colors it in CellFormatting. Context menu commands find
 * the ticket behind the selected row and open viewer, order or messenger windows. Market loading
 * is turned on when this is the only trade or Level-2 window at load, and off when it is the only
 * one left at close.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.ServiceModel;

using UIConfig;

using SydaRix.OTCData;
using SolveTo.DataLayer;

namespace SolveTo.Trade
{
    /// <summary>
    /// Форма Level-2
    /// </summary>
    public partial class frmLevel2 : Form
    {
        /// <summary>
        /// Form-local dataset: tblTicket holds a copy of the controller's tickets, and tblLevel2 is
        /// the display table the grid reads by row index.
        /// </summary>
        dsTrade ds = new dsTrade();

        /// <summary>
        /// Идентификатор бумаги.
        /// </summary>
        public int nListingID = -1;

        /// <summary>
        /// Высота ячейки.
        /// </summary>
        int ndefaultHeight = 22;

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        /// <param name="ListingID">Идентификатор бумаги.</param>
        public frmLevel2(int ListingID)
        {
            InitializeComponent();

            // When the listing row exists, the title gets its CPInfo appended; a null CPInfo
            // appends only a space, and a missing row leaves the designer title.
            dsIOTC.tblListingRow drCP = DataLayer.cDataLayer.GetRowtblListing(ListingID);
            if (drCP != null)
                Text = Text + " " + (drCP.IsCPInfoNull() ? "" : drCP.CPInfo);
            nListingID = ListingID;
            // Read from the row template after InitializeComponent, so that a row which stops
            // being the separator can be restored to the designer height.
            ndefaultHeight = dtgLevel2.RowTemplate.Height;
        }

        #region private

        /// <summary>
        /// Обработка события LOAD.
        /// При загрузке окна Level-2 настраиваем обработчики событий и настраиваем отображение таблицы
        /// </summary>
        /// <param name="sender">Отправитель события.</param>
        /// <param name="e">Параметры события.</param>
        private void frmLevel2_Load(Object sender, EventArgs e)
        {
            // Counts trade and Level-2 MDI children; a count of one or less means no other such
            // window is keeping market data loaded.
            int nCnt = 0;
            foreach (Form form in Program._frmMain.MdiChildren)
            {
                if (form is frmTrade || form is frmLevel2)
                    nCnt++;
            }
            // Subscribed before any refresh is requested, so data delivered by that refresh
            // reaches this form.
            DataServiceLayer.Instance.SecureDataController.NewDataResived += new EventHandler(SecureDataController_NewDataResived);
            // If no other window is loading, the controller is told to load market data and is
            // refreshed with -2. Otherwise the data is already present, and the grid is filled at
            // once by calling the handler directly.
            if (nCnt <= 1)
            {
                DataServiceLayer.Instance.SecureDataController.IsMarketLoad = true;
                DataServiceLayer.Instance.RefreshSecureDataController(-2);
            }
            else
                SecureDataController_NewDataResived(null, null);

            // Restores the saved grid layout stored under "frmLevel2.dtgLevel2", the same key that
            // the grid-settings command writes.
            UserConfiguration.Configuration.GetDgvConfiguration(this.Name + "." + dtgLevel2.Name, dtgLevel2);
        }

        /// <summary>
        /// Обработка события смены данных.
        /// Обработчик события смены данных. Обновляет данные. Подключен к конкретному обьекту <paramref name="sender">sender</paramref>.
        /// </summary>
        /// <param name="sender">Отправитель события.</param>
        /// <param name="e">Параметры события.</param>
        private void SecureDataController_NewDataResived(object sender, EventArgs e)
        {
            // An event that arrives after the form is disposed is ignored.
            if (IsDisposed)
                return;
            // When the event comes from another thread, the update is marshalled to the UI thread
            // with a blocking Invoke. Any exception from it is only written to the log, so it does
            // not reach the raiser of the event.
            if (InvokeRequired)
            {
                try
                {
                    Invoke(new UpdateDataDelegate(UpdatePublicData));
                }
                catch (Exception Ex)
                {
                    CLogger.WriteToLog(DateTime.Now.ToString() + " SecureDataController_NewDataResived: " + Ex.Message);
                }
            }
            else
                UpdatePublicData();
        }

        /// <summary>
        /// Обновление данных.
        /// Обновление данных.
        /// </summary>
        private void UpdatePublicData()
        {
            // A null ticket set leaves the previous book on screen.
            if (DataServiceLayer.Instance.SecureDataController.GetTickets() == null)
                return;

            // tblTicket is cleared before merging, so tickets gone from the controller drop out.
            // The broker and market-place tables are merged without clearing.
            ds.tblTicket.Clear();
            ds.tblTicket.Merge(DataServiceLayer.Instance.SecureDataController.GetTickets());
            ds.vwBrokers.Merge(cDataLayer.tblBrokers);
            ds.vwMarketPlaces.Merge(cDataLayer.tblMarketPlaces);

            FillLevel2();

            // The count is bid rows plus one separator plus ask rows, so even an empty book yields
            // one row.
            int nCount = ds.tblLevel2.DefaultView.Count;
            if (dtgLevel2.InvokeRequired == true)
                dtgLevel2.Invoke(new UpdateDataGridDelegate(UpdateDataGrid), new object[] { nCount });
            else
            {
                // Setting RowCount makes the virtual grid size itself to the rebuilt table. The
                // body is then invalidated so visible cells are requested again even when the
                // count is unchanged.
                dtgLevel2.RowCount = nCount;
                cGlobals.InvalidateDataGrid(ref dtgLevel2);
            }
        }

        /// <summary>
        /// Обновляет количество строк в таблице Level-2.
        /// </summary>
        /// 
        private void UpdateDataGrid(int nCount)
        {
            // UI-thread counterpart of the direct branch in UpdatePublicData, reached through the
            // grid's Invoke.
            dtgLevel2.RowCount = nCount;
            cGlobals.InvalidateDataGrid(ref dtgLevel2);
        }

        /// <summary>
        /// Обработка закрытия формы Level-2.
        /// </summary>
        /// <param name="sender">Отправитель события.</param>
        /// <param name="e">Параметры события.</param>
        private void frmLevel2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removing a fresh delegate instance works because delegates compare equal by target
            // and method.
            DataServiceLayer.Instance.SecureDataController.NewDataResived -= new EventHandler(SecureDataController_NewDataResived);

            // The closing form is still among MdiChildren here. A count of one or less means it is
            // the last trade or Level-2 window, so market loading is turned off.
            int nCnt = 0;
            foreach (Form form in Program._frmMain.MdiChildren)
            {
                if (form is frmTrade || form is frmLevel2)
                    nCnt++;
            }
            if (nCnt <= 1)
                DataServiceLayer.Instance.SecureDataController.IsMarketLoad = false;
        }

        /// <summary>
        /// Обработка события необходимости прочитать ячейку.
        /// </summary>
        /// <param name="sender">Отправитель события.</param>
        /// <param name="e">Параметры события.</param>
        private void dtgLevel2_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // In virtual mode, values come from tblLevel2's default view by row index and from the
            // column's DataPropertyName. Requests past the end of the view are left empty rather
            // than read.
            if (ds.tblLevel2.DefaultView.Count <= 0)
                return;
            if (e.RowIndex >= ds.tblLevel2.DefaultView.Count)
                return;
            if (dtgLevel2.Columns[e.ColumnIndex].DataPropertyName == null)
                return;
            e.Value = ds.tblLevel2.DefaultView[e.RowIndex][dtgLevel2.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// Линия разделения Bid и Offer
        /// </summary>
        int nLineRow;

        /// <summary>
        /// Обработка события изменения формата ячейки.
        /// </summary>
        /// <param name="sender">Отправитель события.</param>
        /// <param name="e">Параметры события.</param>
        private void dtgLevel2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Uses the same guards as CellValueNeeded. FillLevel2 adds rows in display order and
            // no sort or filter is set on this view, so grid row index equals view index.
            if (ds.tblLevel2.DefaultView.Count <= 0)
                return;
            if (e.RowIndex >= ds.tblLevel2.DefaultView.Count)
                return;
            if (dtgLevel2.Columns[e.ColumnIndex].DataPropertyName == null)
                return;

            // The separator is drawn as a 3-pixel black band. Its selection colors are also black,
            // so selecting it shows no highlight.
            if (nLineRow == e.RowIndex)
            {
                dtgLevel2.Rows[e.RowIndex].Cells[dtgLevel2.Columns[e.ColumnIndex].Name].Style.BackColor = Color.Black;
                dtgLevel2.Rows[e.RowIndex].Height = 3;
                dtgLevel2.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = Color.Black;
                dtgLevel2.Rows[e.RowIndex].DefaultCellStyle.SelectionForeColor = Color.Black;
                return;
            }

            // Every other row is reset to the template height and system selection colors. The
            // separator index moves on each rebuild, and a row that was the separator before would
            // otherwise stay thin and black.
            dtgLevel2.Rows[e.RowIndex].Height = ndefaultHeight;
            dtgLevel2.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dtgLevel2.Rows[e.RowIndex].DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            // Empty cells, such as the ask quantity on a bid row, are painted white.
            if (ds.tblLevel2.DefaultView[e.RowIndex][dtgLevel2.Columns[e.ColumnIndex].DataPropertyName] == DBNull.Value)
            {
                dtgLevel2.Rows[e.RowIndex].Cells[dtgLevel2.Columns[e.ColumnIndex].Name].Style.BackColor = Color.White;
                return;
            }

            // Bid quantities are light blue. Price and ask quantity follow the row's side: a row
            // without an ask quantity is a bid and gets light blue, while an ask row gets light
            // salmon.
            switch (dtgLevel2.Columns[e.ColumnIndex].DataPropertyName)
            {
                case "BidQuantity":
                    dtgLevel2.Rows[e.RowIndex].Cells[dtgLevel2.Columns[e.ColumnIndex].Name].Style.BackColor = Color.LightBlue;
                    break;
                case "Price":
                case "AskQuantity":
                    if (ds.tblLevel2.DefaultView[e.RowIndex]["AskQuantity"] == DBNull.Value)
                    {
                        dtgLevel2.Rows[e.RowIndex].Cells[dtgLevel2.Columns[e.ColumnIndex].Name].Style.BackColor = Color.LightBlue;
                        break;
                    }
                    dtgLevel2.Rows[e.RowIndex].Cells[dtgLevel2.Columns[e.ColumnIndex].Name].Style.BackColor = Color.LightSalmon;
                    break;
            }
        }

        /// <summary>
        /// Фильтрация акций Level-2
        /// </summary>
        private void FillLevel2()
        {
            // The book is rebuilt from scratch on every update. Bids come first, sorted by price
            // ascending and, at equal price, oldest first. Example: bids at 10 and 11 and asks at
            // 12 and 13 give rows 10, 11, separator, 12, 13.
            ds.tblLevel2.Clear();

            ds.tblTicket.DefaultView.RowFilter = "ListingID = " + nListingID + " AND IsBuy = True";
            ds.tblTicket.DefaultView.Sort = "Price asc, CreateDate asc";
            foreach (DataRowView drvT in ds.tblTicket.DefaultView)
            {
                dsTrade.tblTicketRow drT = drvT.Row as dsTrade.tblTicketRow;
                dsTrade.tblLevel2Row drLevel2 = ds.tblLevel2.NewtblLevel2Row();
                drLevel2.Price = drT.Price;
                drLevel2.BidQuantity = drT.Quantity;
                drLevel2.BidTicketID = drT.TicketID;
                drLevel2.BrokerName = drT.IsBrokerNameNull() ? "" : drT.BrokerName;
                drLevel2.MarketPlaceNameLawer = drT.IsMarketPlaceNameLawerNull() ? "" : drT.MarketPlaceNameLawer;
                drLevel2.ID_BrokerOTC = drT.IsID_BrokerOTCNull() ? "" : drT.ID_BrokerOTC;
                ds.tblLevel2.AddtblLevel2Row(drLevel2);
            }

            // The separator is added with no fields set, and its index equals the number of bid
            // rows: with three bids it is row 3.
            dsTrade.tblLevel2Row drSepRow = ds.tblLevel2.NewtblLevel2Row();
            ds.tblLevel2.AddtblLevel2Row(drSepRow);
            nLineRow = ds.tblLevel2.Rows.Count - 1;

            // Asks are sorted by price ascending and, at equal price, newest first. The ticket
            // view's filter and sort stay set to the ask side after this method returns.
            ds.tblTicket.DefaultView.RowFilter = "ListingID = " + nListingID + " AND IsBuy = False";
            ds.tblTicket.DefaultView.Sort = "Price asc, CreateDate desc";
            foreach (DataRowView drvT in ds.tblTicket.DefaultView)
            {
                dsTrade.tblTicketRow drT = drvT.Row as dsTrade.tblTicketRow;
                dsTrade.tblLevel2Row drLevel2 = ds.tblLevel2.NewtblLevel2Row();
                drLevel2.Price = drT.Price;
                drLevel2.AskQuantity = drT.Quantity;
                drLevel2.AskTicketID = drT.TicketID;
                drLevel2.BrokerName = drT.IsBrokerNameNull() ? "" : drT.BrokerName;
                drLevel2.MarketPlaceNameLawer = drT.IsMarketPlaceNameLawerNull() ? "" : drT.MarketPlaceNameLawer;
                drLevel2.ID_BrokerOTC = drT.IsID_BrokerOTCNull() ? "" : drT.ID_BrokerOTC;
                ds.tblLevel2.AddtblLevel2Row(drLevel2);
            }

            // Marks the rebuilt rows as unchanged.
            ds.tblLevel2.AcceptChanges();
        }
        #endregion

        #region Контекстное меню
        /// <summary>
        /// Обработка события необходимости представления данных о заявке.
        /// </summary>
        /// <param name="sender">Отправитель события.</param>
        /// <param name="e">Параметры события.</param>
        private void cmstsbViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dtgLevel2.Rows.Count <= 0)
                return;
            DataRowView drc = GetCurrentDataRow();
            if (drc == null)
                return;
            // The ticket ID is taken from whichever of AskTicketID or BidTicketID is set, and rows
            // built by FillLevel2 carry only one. On the separator both are empty, so the lookup
            // runs with -1, and a value that fails to parse leaves 0.
            long lTicketID = -1;
            if (drc["AskTicketID"] != DBNull.Value)
                long.TryParse(drc["AskTicketID"].ToString(), out lTicketID);
            if (drc["BidTicketID"] != DBNull.Value)
                long.TryParse(drc["BidTicketID"].ToString(), out lTicketID);
            // The ticket is looked up in the form's own copy from the last update, and only the
            // first match is shown in a modal viewer.
            DataRow[] drs = ds.tblTicket.Select("TicketID = " + lTicketID);

            if (drs != null && drs.Length > 0)
            {
                frmTicketView FormTicketView = new frmTicketView(drs[0]);
                FormTicketView.ShowDialog(Program._frmMain);
            }
        }

        /// <summary>
        /// Обработка события необходимости акцептовать заявку.
        /// </summary>
        /// <param name="sender">Отправитель события.</param>
        /// <param name="e">Параметры события.</param>
        private void tsbAcceptTicketToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the same ticket lookup as the view command and returns when nothing matches.
            // The found row is passed to cBrokerOrder.FillOrder with 2 before the order form is
            // shown modally over the main form.
            dsTrade.tblTicketRow drTicket = null;
            if (dtgLevel2.Rows.Count <= 0)
                return;
            DataRowView drc = GetCurrentDataRow();
            if (drc == null)
                return;
            long lTicketID = -1;
            if (drc["AskTicketID"] != DBNull.Value)
                long.TryParse(drc["AskTicketID"].ToString(), out lTicketID);
            if (drc["BidTicketID"] != DBNull.Value)
                long.TryParse(drc["BidTicketID"].ToString(), out lTicketID);
            DataRow[] drs = ds.tblTicket.Select("TicketID = " + lTicketID);
            if (drs != null && drs.Length > 0)
                drTicket = drs[0] as dsTrade.tblTicketRow;
            if (drTicket == null)
                return;
            cBrokerOrder brokerOrder = new cBrokerOrder();
            brokerOrder.FillOrder(drTicket, 2);
            frmTicket FormTicket = new frmTicket(brokerOrder);
            FormTicket.ShowDialog(Program._frmMain);
        }

        /// <summary>
        /// Обработка события необходимости выставить встречную заявку заявку.
        /// </summary>
        /// <param name="sender">Отправитель события.</param>
        /// <param name="e">Параметры события.</param>
        private void tsbCounterTicketToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Identical to the accept command except that FillOrder receives 3.
            dsTrade.tblTicketRow drTicket = null;
            if (dtgLevel2.Rows.Count <= 0)
                return;
            DataRowView drc = GetCurrentDataRow();
            if (drc == null)
                return;
            long lTicketID = -1;
            if (drc["AskTicketID"] != DBNull.Value)
                long.TryParse(drc["AskTicketID"].ToString(), out lTicketID);
            if (drc["BidTicketID"] != DBNull.Value)
                long.TryParse(drc["BidTicketID"].ToString(), out lTicketID);
            DataRow[] drs = ds.tblTicket.Select("TicketID = " + lTicketID);
            if (drs != null && drs.Length > 0)
                drTicket = drs[0] as dsTrade.tblTicketRow;
            if (drTicket == null)
                return;
            cBrokerOrder brokerOrder = new cBrokerOrder();
            brokerOrder.FillOrder(drTicket, 3);
            frmTicket FormTicket = new frmTicket(brokerOrder);
            FormTicket.ShowDialog(Program._frmMain);
        }

        /// <summary>
        /// Обработка события необходимости сохранить раскладывки таблицы.
        /// </summary>
        /// <param name="sender">Отправитель события.</param>
        /// <param name="e">Параметры события.</param>
        private void tsbGridSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saves the grid's current layout under the key that Load reads back.
            UserConfiguration.Configuration.SetDgvConfiguration(this.Name + "." + dtgLevel2.Name, dtgLevel2);
        }

        /// <summary>
        /// Обработка события необходимости отправить сообщение брокеру.
        /// </summary>
        /// <param name="sender">Отправитель события.</param>
        /// <param name="e">Параметры события.</param>
        private void tsbMessageToBrokerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dsTrade.tblLevel2Row drLevel2 = null;

            if (dtgLevel2.Rows.Count <= 0)
                return;

            DataRowView drc = GetCurrentDataRow();
            if (drc == null)
                return;
            // The message goes to the broker whose ID is stored on the selected row; the separator
            // row holds none.
            drLevel2 = drc.Row as dsTrade.tblLevel2Row;
            if (drLevel2 == null || drLevel2.IsNull("ID_BrokerOTC"))
                return;

            // The messenger is opened through the main form's Invoke, with the selected row's
            // broker ID as the argument.
            frmMain.ShowMessengerDel _ShowMessenger = new frmMain.ShowMessengerDel(Program._frmMain.ShowMessenger);
            Program._frmMain.Invoke(_ShowMessenger, drLevel2.ID_BrokerOTC);
        }
        #endregion
        #region Misc

        /// <summary>
        /// Set CurrentCell before using this
        /// </summary>
        /// <returns>Select(0) DataRowView</returns>
        private DataRowView GetCurrentDataRow()
        {
            // Focuses the grid first. Returns null when there is no current cell, the book is
            // empty, or the current index lies outside the view; otherwise it returns the view row
            // at that index, which may be the separator.
            dtgLevel2.Select();
            if (dtgLevel2.CurrentCell == null)
                return null;
            if (ds.tblLevel2.DefaultView.Count == 0)
                return null;
            if (dtgLevel2.CurrentCell.RowIndex >= 0 && dtgLevel2.CurrentCell.RowIndex < ds.tblLevel2.DefaultView.Count)
                return ds.tblLevel2.DefaultView[dtgLevel2.CurrentCell.RowIndex];

            return null;
        }
        #endregion

        #region Delegates
        /// <summary>
        /// Обработка событий обновления данных.
        /// </summary>
        private delegate void UpdateDataDelegate();

        /// <summary>
        /// Обработка событий обновления данных.
        /// </summary>
        private delegate void UpdateDataGridDelegate(int nCount);

        /// <summary>
        /// Обновление данных.
        /// </summary>
        private delegate void UpdateDataTableDelegate(DataTable tbl);

        #endregion
    }
}
