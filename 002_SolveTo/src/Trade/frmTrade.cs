/*
 * Shows a live list of price quotes in two virtual-mode grids, one with single quotes and one with
 * grouped ask/bid rows per listing, and opens order, view, order-book and messenger windows from
 * the selected row. Incoming data reaches the form through the secure data controller's
 * NewDataResived event and the listing-updated event; both lead to UpdatePublicData, which copies
 * the controller's tables into the local dataset and resets the grids' row counts. Grid cells are
 * then pulled on demand by the CellValueNeeded handlers from each table's DefaultView, so the
 * view's RowFilter, set by FilterData, decides which rows appear. The form counts open frmTrade
 * and frmLevel2 MDI children on load and on close to decide when market loading is switched on and
 * off.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.ServiceModel;
using System.Threading;
using UIConfig.Forms;
using SolveTo;
using TISSupport.FormKeeper;
using System.ComponentModel;

namespace SolveTo.Trade
{
    /// <summary>
    /// Форма "Рынок ценовых предложения" 
    /// </summary>
    public partial class frmTrade : UIForm, IKeepedForm
    {
        /// <summary>
        /// UpdateDataDelegate and UpdateDataGridDelegate carry UpdatePublicData and the row-count
        /// updates to the UI thread through Invoke when an event arrives on another thread.
        /// </summary>
        private delegate void UpdateDataDelegate();
        private delegate void UpdateDataGridDelegate(int nCount);
        private delegate void UpdateDataTableDelegate(DataTable tbl);

        /// <summary>
        /// Stays false until InitFilters has bound all combo boxes, so FilterData ignores the
        /// SelectedIndexChanged events raised while their data sources are being set.
        /// </summary>
        private bool bFiltersInit;
        /// <summary>
        /// Local copy of listings, brokers, market places, paper types and tickets; the grids read
        /// only from this dataset, never from the controller directly.
        /// </summary>
        private dsTrade ds = new dsTrade();

        public frmTrade()
        {
            InitializeComponent();

            /* Загрузка конфигурации формы */
            FormStartPosition startPosition = StartPosition;
            // StartPosition is forced to Manual so a stored location can take effect; if no stored
            // form configuration is applied, the designer's start position is put back.
            StartPosition = FormStartPosition.Manual;
            if (!UIConfig.UserConfiguration.Configuration.GetFrmConfiguration(this))
                this.StartPosition = startPosition;

            // Grid layouts are keyed by form name plus grid name, the same keys
            // tsBtnDtgSetting_Click writes under.
            UIConfig.UserConfiguration.Configuration.GetDgvConfiguration(this.Name + "." + this.dtgTickets.Name, this.dtgTickets);
            UIConfig.UserConfiguration.Configuration.GetDgvConfiguration(this.Name + "." + this.dtgTicketsGroup.Name, this.dtgTicketsGroup);
        }

        /// <summary>
        /// With rows present on the active tab, opens a ticket prefilled with the current row's
        /// ListingID; a row without a ListingID, or no current row, opens nothing. Only when the
        /// active tab has no rows does a blank ticket open.
        /// </summary>
        private void tsbNewTicket_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tpMarket && dtgTickets.Rows.Count > 0)
            {   
                DataRowView drv = GetCurrentDataRowTicket();
                if (drv == null)
                    return;

                if (drv["ListingID"] != DBNull.Value)
                {
                    cBrokerOrder brokerOrder = new cBrokerOrder();
                    brokerOrder.ListingID = (int)drv["ListingID"];

                    frmTicket _frmTicket = new frmTicket(brokerOrder);
                    _frmTicket.ShowDialog(Program._frmMain);
                }
            }
            else if (tabControl1.SelectedTab == tpMarketGroup && dtgTicketsGroup.Rows.Count > 0)
            {
                DataRowView drv = GetCurrentDataRowTicketGroup();
                if (drv == null)
                    return;

                if (drv["ListingID"] != DBNull.Value)
                {
                    cBrokerOrder brokerOrder = new cBrokerOrder();
                    brokerOrder.ListingID = (int)drv["ListingID"];

                    frmTicket _frmTicket = new frmTicket(brokerOrder);
                    _frmTicket.ShowDialog(Program._frmMain);
                }
            }
            else
            {
                frmTicket _frmTicket = new frmTicket();
                _frmTicket.ShowDialog(Program._frmMain);
            }
        }


        #region IKeepedForm Members

        /// <summary>
        /// Only the base form state is kept; no extra data is stored with it.
        /// </summary>
        public KeepedFormState GetState()
        {
            return FormStateKeeper.MakeFormState(this, null, null);
        }

        public void SetState(KeepedFormState state)
        {
            // A state captured for another form type is ignored rather than applied.
            if (state.FormType.ToString() != this.GetType().ToString())
                return;
            FormStateKeeper.ApplyBaseFormState(this, state);
        }

        

        /// <summary>
        /// Subscribes to listing updates first, then fills the lookup tables, which InitFilters
        /// needs for the market-place and paper-type lists.
        /// </summary>
        private void frmTrade_Load(object sender, EventArgs e)
        {
            SolveTo.DataLayer.cDataLayer.tblListingUpdated += new ThreadStart(cDataLayer_tblListingUpdated);

            // для правильног отображения ID(тикеров) 
            ds.tblListing.Merge(DataLayer.cDataLayer.tblListing);
            ds.vwBrokers.Merge(DataLayer.cDataLayer.tblBrokers);
            ds.vwMarketPlaces.Merge(DataLayer.cDataLayer.tblMarketPlaces);
            ds.vwPaperTypes.Merge(DataLayer.cDataLayer.tblPaperTypes);

            InitFilters();

            // Counts trade and order-book windows among the main form's MDI children; the same
            // count in frmTrade_FormClosing decides when market loading is switched off.
            int OpenForms = 0;
            foreach (Form f in Program._frmMain.MdiChildren)
            {
                if (f is frmTrade || f is frmLevel2)
                    OpenForms++;
            }

            DataServiceLayer.Instance.SecureDataController.NewDataResived += new EventHandler(SecureDataController_NewDataResived);
            // When no more than one such window is found, market loading is turned on and the
            // controller is asked to refresh with -2; otherwise the controller already holds
            // market data and the handler is called directly to show it.
            if (OpenForms <= 1)
            {
                DataServiceLayer.Instance.SecureDataController.IsMarketLoad = true;
                DataServiceLayer.Instance.RefreshSecureDataController(-2);
            }
            else
                SecureDataController_NewDataResived(null, null);
        }

        /// <summary>
        /// Replaces the local listing copy with the data layer's current table, then reruns the
        /// ticket update so the grids are redrawn.
        /// </summary>
        void cDataLayer_tblListingUpdated()
        {
            ds.tblListing.Clear();
            ds.tblListing.Merge(DataLayer.cDataLayer.tblListing);
            SecureDataController_NewDataResived(null, null);
        }

        /// <summary>
        /// Shared entry point for controller events, listing updates and filter changes; returns
        /// early once the form is disposed and runs UpdatePublicData on the UI thread.
        /// </summary>
        void SecureDataController_NewDataResived(object sender, EventArgs e)
        {
            if (this.IsDisposed)
                return;

            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new UpdateDataDelegate(UpdatePublicData));
                }
                catch (Exception exp)
                {
                    // Any exception thrown by Invoke is logged instead of reaching the thread that
                    // raised the event.
                    CLogger.WriteToLog(System.DateTime.Now.ToString() + " PublicDataController_NewDataResived: " + exp.Message);
                }
            }
            else
                UpdatePublicData();
        }

        /// <summary>
        /// Does nothing while the controller has no ticket table yet. Otherwise both local tables
        /// are cleared and refilled, so each update fully replaces the previous data.
        /// </summary>
        private void UpdatePublicData()
        {
            if (DataServiceLayer.Instance.SecureDataController.GetTickets() == null)
                return;

            ds.tblTicket.Clear();
            ds.tblTicket.Merge(DataServiceLayer.Instance.SecureDataController.GetTickets());

            ds.tblTicketsGroup.Clear();
            ds.tblTicketsGroup.Merge(DataServiceLayer.Instance.SecureDataController.GetTicketsGroup());

            /* Удаление заявок, созданные на основе акцепта или встречной котировки */
            DataRow[] dr = ds.tblTicket.Select("OrderTypeID <> " + (int)Classes.cListsCoder.enOrderType.enOrderTypeTrade);
            // Rows whose OrderTypeID is anything other than the trade order type are removed, and
            // AcceptChanges keeps those removals from lingering as deleted rows in the table.
            if (dr != null && dr.Length > 0)
            {
                foreach (DataRow d in dr)
                    ds.tblTicket.Rows.Remove(d);

                ds.tblTicket.AcceptChanges();
            }
           
            // The count comes from DefaultView, so it already reflects the current RowFilter; the
            // virtual grid shows exactly that many rows.
            int iCount = ds.tblTicket.DefaultView.Count;
            if (dtgTickets.InvokeRequired)
                dtgTickets.Invoke(new UpdateDataGridDelegate(UpdateDataGrid), new object[] {iCount});
            else
            {
                dtgTickets.RowCount = iCount;
                cGlobals.InvalidateDataGrid(ref dtgTickets);
            }

            int iCountG = ds.tblTicketsGroup.DefaultView.Count;
            if (dtgTicketsGroup.InvokeRequired)
                dtgTicketsGroup.Invoke(new UpdateDataGridDelegate(UpdateDataGridGroup), new object[] { iCountG});
            else
            {
                dtgTicketsGroup.RowCount = iCountG;
                cGlobals.InvalidateDataGrid(ref dtgTicketsGroup);
            }
        }

        /// <summary>
        /// Invoke target that sets the ticket grid's virtual row count and forces a repaint.
        /// </summary>
        private void UpdateDataGrid(int nCount)
        {
            dtgTickets.RowCount = nCount;
            cGlobals.InvalidateDataGrid(ref dtgTickets);
        }
        /// <summary>
        /// Invoke target that does the same for the grouped grid.
        /// </summary>
        private void UpdateDataGridGroup(int nCount)
        {
            dtgTicketsGroup.RowCount = nCount;
            cGlobals.InvalidateDataGrid(ref dtgTicketsGroup);
        }


        /// <summary>
        /// Unsubscribes both events so a closed form is no longer called by the data layer.
        /// </summary>
        private void frmTrade_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataServiceLayer.Instance.SecureDataController.NewDataResived -= new EventHandler(SecureDataController_NewDataResived);
            SolveTo.DataLayer.cDataLayer.tblListingUpdated -= new ThreadStart(cDataLayer_tblListingUpdated);

            //Закрываем данные
            int OpenForms = 0;
            foreach (Form f in Program._frmMain.MdiChildren)
            {
                if (f is frmTrade || f is frmLevel2)
                    OpenForms++;
            }

            // The count still includes this closing form, so market loading is switched off only
            // when it is the last trade or order-book window.
            if (OpenForms <= 1)
                DataServiceLayer.Instance.SecureDataController.IsMarketLoad = false;

            
        }

        /// <summary>
        /// Virtual-mode supplier: maps the grid row index onto the filtered DefaultView row and the
        /// column's DataPropertyName onto a table column. The index guard protects against a grid
        /// row count that has not yet caught up with a smaller table.
        /// </summary>
        private void dtgTickets_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if(ds.tblTicket.DefaultView.Count <= 0)
                return;
            if (e.RowIndex >= ds.tblTicket.DefaultView.Count)
                return;

            if(dtgTickets.Columns[e.ColumnIndex].DataPropertyName == null)
                return;

            // DBNull leaves e.Value unset, so the cell shows empty.
            if (ds.tblTicket.DefaultView[e.RowIndex][dtgTickets.Columns[e.ColumnIndex].DataPropertyName] == DBNull.Value)
                return;

            // The boolean direction is shown as text: true becomes "Покупка" and false becomes
            // "Продажа".
            if (dtgTickets.Columns[e.ColumnIndex].DataPropertyName == "IsBuy")
            {
                object IsBuy = ds.tblTicket.DefaultView[e.RowIndex][dtgTickets.Columns[e.ColumnIndex].DataPropertyName];
                if(Convert.ToBoolean(IsBuy))
                    e.Value = "Покупка";
                else
                    e.Value = "Продажа";
            }
            else
                e.Value = ds.tblTicket.DefaultView[e.RowIndex][dtgTickets.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// Colors each cell as it is painted: direction cells are light blue for buy and light
        /// coral for sell, and every other cell of an address-to-broker row is thistle, otherwise
        /// white.
        /// </summary>
        private void dtgTickets_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (ds.tblTicket.DefaultView.Count <=0)
                return;
            if (e.RowIndex >= ds.tblTicket.DefaultView.Count)
                return;

            if(dtgTickets.Columns[e.ColumnIndex].DataPropertyName == null)
                return;

            if (dtgTickets.Columns[e.ColumnIndex].DataPropertyName == "IsBuy")
            {
                object IsBuy = ds.tblTicket.DefaultView[e.RowIndex][dtgTickets.Columns[e.ColumnIndex].DataPropertyName];
                if (Convert.ToBoolean(IsBuy))
                    dtgTickets.Rows[e.RowIndex].Cells[dtgTickets.Columns[e.ColumnIndex].Name].Style.BackColor = Color.LightBlue;
                else
                    dtgTickets.Rows[e.RowIndex].Cells[dtgTickets.Columns[e.ColumnIndex].Name].Style.BackColor = Color.LightCoral;
            }
            else
            {
                object IsAddressToBroker = ds.tblTicket.DefaultView[e.RowIndex]["IsAddressToBroker"];
                bool outIsAddressToBroker = false;
                // The flag is read through its string form, so only a value that parses as true
                // colors the row; DBNull and unparseable values give white.
                if (IsAddressToBroker != DBNull.Value && bool.TryParse(IsAddressToBroker.ToString(), out outIsAddressToBroker) && outIsAddressToBroker)
                    dtgTickets.Rows[e.RowIndex].Cells[dtgTickets.Columns[e.ColumnIndex].Name].Style.BackColor = Color.Thistle;
                else
                    dtgTickets.Rows[e.RowIndex].Cells[dtgTickets.Columns[e.ColumnIndex].Name].Style.BackColor = Color.White;
            }
        }

        /// <summary>
        /// ID/Name pair bound to the filter combo boxes; ID -1 stands for "all", which FilterData
        /// treats as no condition because it adds a clause only for values of 0 or more.
        /// </summary>
        private class FilterClass
        {
            private int _ID;

            public int ID
            {
                get { return _ID; }
                set { _ID = value; }
            }
            private string _Name;

            public string Name
            {
                get { return _Name; }
                set { _Name = value; }
            }
        }

        /// <summary>
        /// Builds the three filter lists, each headed by an ID -1 "all" entry. Setting DataSource
        /// and SelectedIndex fires SelectedIndexChanged, which FilterData ignores until
        /// bFiltersInit is set at the end.
        /// </summary>
        private void InitFilters()
        {
            // Биржи
            BindingList<FilterClass> sourceMarketPlaces = new BindingList<FilterClass>();
            FilterClass fc = new FilterClass();
            fc.ID = -1;
            fc.Name = "Все рынки";
            sourceMarketPlaces.Add(fc);
            //
            foreach (dsTrade.vwMarketPlacesRow row in ds.vwMarketPlaces)
            {
                fc = new FilterClass();
                fc.ID = row.MarketPlaceID;
                fc.Name = row.FullName;
            
                sourceMarketPlaces.Add(fc);
            }
            cmbMarketPlace.DisplayMember = "Name";
            cmbMarketPlace.ValueMember = "ID";
            cmbMarketPlace.DataSource = sourceMarketPlaces;
            cmbMarketPlace.SelectedIndex = 0;
            /**************************************/

            //Типы ц/б
            BindingList<FilterClass> sourcePaperTypes = new BindingList<FilterClass>();
            fc = new FilterClass();
            fc.ID = -1;
            fc.Name = "Все типы";
            sourcePaperTypes.Add(fc);
            //
            foreach (dsTrade.vwPaperTypesRow row in ds.vwPaperTypes)
            {
                fc = new FilterClass();
                fc.ID = row.PaperTypeID;
                fc.Name = row.TypeName;
            
                sourcePaperTypes.Add(fc);
            }
            cmbPaperType.DisplayMember = "Name";
            cmbPaperType.ValueMember = "ID";
            cmbPaperType.DataSource = sourcePaperTypes;
            cmbPaperType.SelectedIndex = 0;
            /**************************************/

            // Направление
            BindingList<FilterClass> sourceDirections = new BindingList<FilterClass>();
            fc = new FilterClass();
            fc.ID = -1;
            fc.Name = "Все";
            sourceDirections.Add(fc);
            // Direction IDs 0 and 1 become IsBuy = False and IsBuy = True in FilterData.
            fc = new FilterClass();
            fc.ID = 0;
            fc.Name = "Продажа";
            sourceDirections.Add(fc);
            fc = new FilterClass();
            fc.ID = 1;
            fc.Name = "Покупка";
            sourceDirections.Add(fc);

            cmbIsBuy.DisplayMember = "Name";
            cmbIsBuy.ValueMember = "ID";
            cmbIsBuy.DataSource = sourceDirections;
            cmbIsBuy.SelectedIndex = 0;
            /**************************************/

            bFiltersInit = true;
        }

        /// <summary>
        /// Makes user text literal inside a LIKE pattern by bracketing wildcard and bracket
        /// characters and doubling single quotes. Example: "50%" becomes "50[%]" and "O'B" becomes
        /// "O''B".
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char ch in value)
            {
                if (ch == '*' || ch == '%' || ch == '[' || ch == ']')
                    sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'')
                    sb.Append("''");
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds the RowFilter expressions from the text box and combo boxes. The grouped table
        /// gets only the text and paper-type conditions, while the ticket table also gets direction
        /// and market place, because those are added after the grouped filter is assigned.
        /// </summary>
        private void FilterData()
        {
            if (!bFiltersInit)
                return;

            string sFilter = String.Empty; 
            string sMILEZOFilter = txtFilter.Text.Trim();
            // The same escaped text is matched as a substring of ISIN, issuer code, issuer name
            // and ticker, joined with "or".
            if (!String.IsNullOrEmpty(sMILEZOFilter))
                sFilter = String.Format("(ISIN like '%{0}%' or EMMIT_EDRP like '%{0}%' or EMMIT_NAME like '%{0}%' or TICKER like '%{0}%')", EscapeLikeValue(sMILEZOFilter));
            
            if ((int)cmbPaperType.SelectedValue >= 0)
            {
                if (sFilter.Length > 0)
                    sFilter += " AND ";
                sFilter += String.Format("(PaperTypeID = {0})", (int)cmbPaperType.SelectedValue);
            }

            ds.tblTicketsGroup.DefaultView.RowFilter = sFilter;

            if ((int)cmbIsBuy.SelectedValue >= 0)
            {
                if (sFilter.Length > 0)
                    sFilter += " AND ";
                // Example: text "UA", paper type 3, direction 1 and all market places give the
                // grouped filter "(ISIN like '%UA%' or ...) AND (PaperTypeID = 3)", and the ticket
                // filter adds " AND (IsBuy = True)".
                sFilter += String.Format("(IsBuy = {0})", (int)cmbIsBuy.SelectedValue == 1 ? "True" : "False");
            }

            if ((int)cmbMarketPlace.SelectedValue >= 0)
            {
                if (sFilter.Length > 0)
                    sFilter += " AND ";
                sFilter += String.Format("(MarketPlaceID = {0})", (int)cmbMarketPlace.SelectedValue);
            }
            ds.tblTicket.DefaultView.RowFilter = sFilter;

            // Reruns the data update so the virtual row counts match the newly filtered views.
            SecureDataController_NewDataResived(null, null);
        }


        #endregion

        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            FilterData();
        }

        private void cmbMarketPlace_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilterData();
        }


        private void cmbIsBuy_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilterData();
        }

        private void cmbPaperType_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilterData();
        }

        private void tsbFilter_Click(object sender, EventArgs e)
        {
            // Both filter panels are shown or hidden together, following the negation of pFilter's
            // current visibility.
            pAddFilter.Visible = pFilter.Visible = !pFilter.Visible;
        }

        private void tsbOwnApp_Click(object sender, EventArgs e)
        {
            // Opens the own-quotes window through the main form, on its thread when called from
            // another one.
            ThreadStart th = new ThreadStart(Program._frmMain.ShowOwnAppForm);
            if (Program._frmMain.InvokeRequired)   //если метод класса вызван из чужого потока
                Program._frmMain.Invoke(th);       //то вызываем делегат th в главном потоке
            else
                Program._frmMain.ShowOwnAppForm(); //иначе вызываем метод как обычно
        }

        /// <summary>
        /// Passes the grid of the active tab to SetDgvConfiguration under the same key the
        /// constructor reads.
        /// </summary>
        private void tsBtnDtgSetting_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tpMarket)
                UIConfig.UserConfiguration.Configuration.SetDgvConfiguration(this.Name + "." + this.dtgTickets.Name, this.dtgTickets);

            if (tabControl1.SelectedTab == tpMarketGroup)
                UIConfig.UserConfiguration.Configuration.SetDgvConfiguration(this.Name + "." + this.dtgTicketsGroup.Name, this.dtgTicketsGroup);

        }

        /// <summary>
        /// Grouped-grid counterpart of dtgTickets_CellValueNeeded, with no value conversion.
        /// </summary>
        private void dtgTicketsGroup_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (ds.tblTicketsGroup.DefaultView.Count <= 0)
                return;
            if (e.RowIndex >= ds.tblTicketsGroup.DefaultView.Count)
                return;

            if (dtgTicketsGroup.Columns[e.ColumnIndex].DataPropertyName == null)
                return;

            if (ds.tblTicketsGroup.DefaultView[e.RowIndex][dtgTicketsGroup.Columns[e.ColumnIndex].DataPropertyName] == DBNull.Value)
                return;

            e.Value = ds.tblTicketsGroup.DefaultView[e.RowIndex][dtgTicketsGroup.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// Row counts are zeroed and then rebuilt by UpdatePublicData on every tab switch. The
        /// message-to-broker menu item is shown only on the all-quotes tab.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mono: строки виртуальной таблицы, заданные на скрытой вкладке, не показываются - число строк задается заново
            dtgTickets.RowCount = dtgTicketsGroup.RowCount = 0;
            UpdatePublicData();
            if(tabControl1.SelectedTab == tpMarketGroup)
            {
                tsbMessageToBroker.Visible = false;
                return;
            }
            tsbMessageToBroker.Visible = true;
        }

        /// <summary>
        /// Focuses the grid and returns the filtered-view row under the current cell, or null when
        /// there is no current cell, no rows, or the index lies outside the view.
        /// </summary>
        private DataRowView GetCurrentDataRowTicket()
        {
            dtgTickets.Select();

            if (dtgTickets.CurrentCell == null)
                return null;

            if (ds.tblTicket.DefaultView.Count == 0)
                return null;

            if (dtgTickets.CurrentCell.RowIndex >= 0 && dtgTickets.CurrentCell.RowIndex < ds.tblTicket.DefaultView.Count)
                return ds.tblTicket.DefaultView[dtgTickets.CurrentCell.RowIndex];
            else
                return null;
        }

        /// <summary>
        /// Same lookup for the grouped grid and its view.
        /// </summary>
        private DataRowView GetCurrentDataRowTicketGroup()
        {
            dtgTicketsGroup.Select();

            if (dtgTicketsGroup.CurrentCell == null)
                return null;

            if (ds.tblTicketsGroup.DefaultView.Count == 0)
                return null;

            if (dtgTicketsGroup.CurrentCell.RowIndex >= 0 && dtgTicketsGroup.CurrentCell.RowIndex < ds.tblTicketsGroup.DefaultView.Count)
                return ds.tblTicketsGroup.DefaultView[dtgTicketsGroup.CurrentCell.RowIndex];
            else
                return null;
        }

        /// <summary>
        /// On the all-quotes tab, shows the current row. On the grouped tab, the current column
        /// chooses the ask or bid ticket, and that ticket is looked up in the ticket table; an
        /// empty side shows nothing.
        /// </summary>
        private void tsbInfo_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tpMarket)
            {
                if (dtgTickets.Rows.Count <= 0)
                    return;

                DataRowView drv = GetCurrentDataRowTicket();
                if (drv == null)
                    return;

                frmTicketView _frmTicketView = new frmTicketView(drv.Row);
                _frmTicketView.ShowDialog(Program._frmMain);
            }

            if (tabControl1.SelectedTab == tpMarketGroup)
            {
                if (dtgTicketsGroup.Rows.Count <= 0)
                    return;

                DataRowView drv = GetCurrentDataRowTicketGroup();
                if (drv == null)
                    return;
                long xTicketID = 0;

                if(dtgTicketsGroup.Columns[dtgTicketsGroup.CurrentCell.ColumnIndex].DataPropertyName == "AskPrice" || dtgTicketsGroup.Columns[dtgTicketsGroup.CurrentCell.ColumnIndex].DataPropertyName == "AskQuantity")
                {
                    if (drv["AskTicketID"] == DBNull.Value)
                        return;

                    xTicketID = Convert.ToInt64(drv["AskTicketID"]);
                }

                if (dtgTicketsGroup.Columns[dtgTicketsGroup.CurrentCell.ColumnIndex].DataPropertyName == "BidPrice" || dtgTicketsGroup.Columns[dtgTicketsGroup.CurrentCell.ColumnIndex].DataPropertyName == "BidQuantity")
                {
                    if (drv["BidTicketID"] == DBNull.Value)
                        return;

                    xTicketID = Convert.ToInt64(drv["BidTicketID"]);
                }

                // A current cell in neither the ask nor the bid price or quantity column leaves
                // xTicketID at 0, and the window opens only if a ticket with that ID is found.
                DataRow[] dr = ds.tblTicket.Select("TicketID = " + xTicketID);
                if (dr != null && dr.Length > 0)
                {
                    frmTicketView _frmTicketView = new frmTicketView(dr[0]);
                    _frmTicketView.ShowDialog(Program._frmMain);
                }
            }
        }

        /// <summary>
        /// Context-menu entry that reuses the toolbar view handler.
        /// </summary>
        private void cmsbtnShowInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tsbInfo_Click(sender, e);
        }

        /// <summary>
        /// Opens the order book for the current row's listing, bringing forward an already open
        /// frmLevel2 with the same nListingID instead of opening a second one. Failures, such as a
        /// DBNull ListingID in the int cast, are logged.
        /// </summary>
        private void cmsbtnShowLevel2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tpMarket)
            {
                if (dtgTickets.Rows.Count <= 0)
                    return;

                DataRowView drv = GetCurrentDataRowTicket();
                if (drv == null)
                    return;

                try
                {
                    int ListingID = (int)drv["ListingID"];

                    foreach (Form f in Program._frmMain.MdiChildren)
                    {
                        if (f is frmLevel2)
                        {
                            frmLevel2 frmOpenLevel2 = f as frmLevel2;
                            if (frmOpenLevel2.nListingID == ListingID)
                            {
                                frmOpenLevel2.Activate();
                                return;
                            }
                        }
                    }

                    frmLevel2 frmNewLevel2 = new frmLevel2(ListingID);
                    frmNewLevel2.MdiParent = Program._frmMain;
                    frmNewLevel2.Show();
                }
                catch (Exception exp)
                {
                    CLogger.WriteToLog("cmsbtnShowLevel2ToolStripMenuItem_Click :" + exp.Message);
                }
            }

            if (tabControl1.SelectedTab == tpMarketGroup)
            {
                if (dtgTicketsGroup.Rows.Count <= 0)
                    return;

                DataRowView drv = GetCurrentDataRowTicketGroup();
                if (drv == null)
                    return;

                try
                {
                    int ListingID = (int)drv["ListingID"];

                    foreach (Form f in Program._frmMain.MdiChildren)
                    {
                        if (f is frmLevel2)
                        {
                            frmLevel2 frmOpenLevel2 = f as frmLevel2;
                            if (frmOpenLevel2.nListingID == ListingID)
                            {
                                frmOpenLevel2.Activate();
                                return;
                            }
                        }
                    }

                    frmLevel2 frmNewLevel2 = new frmLevel2(ListingID);
                    frmNewLevel2.MdiParent = Program._frmMain;
                    frmNewLevel2.Show();
                }
                catch (Exception exp)
                {
                    CLogger.WriteToLog("cmsbtnShowLevel2ToolStripMenuItem_Click :" + exp.Message);
                }
            }

        }

        /// <summary>
        /// Returns the typed ticket row behind the selection, using the same ask/bid column choice
        /// as tsbInfo_Click on the grouped tab; null means nothing usable is selected.
        /// </summary>
        private dsTrade.tblTicketRow GetCurrentTicket()
        {
            dsTrade.tblTicketRow tr = null;                

            if (tabControl1.SelectedTab == tpMarket)
            {
                if (dtgTickets.Rows.Count <= 0)
                    return null;

                DataRowView drv = GetCurrentDataRowTicket();
                if (drv == null)
                    return null;

                tr = drv.Row as dsTrade.tblTicketRow;
            }


            if (tabControl1.SelectedTab == tpMarketGroup)
            {
                if (dtgTicketsGroup.Rows.Count <= 0)
                    return null;

                DataRowView drv = GetCurrentDataRowTicketGroup();
                if (drv == null)
                    return null;

                long xTicketID = 0;
                if (dtgTicketsGroup.Columns[dtgTicketsGroup.CurrentCell.ColumnIndex].DataPropertyName == "AskPrice" || dtgTicketsGroup.Columns[dtgTicketsGroup.CurrentCell.ColumnIndex].DataPropertyName == "AskQuantity")
                {
                    if (drv["AskTicketID"] == DBNull.Value)
                        return null;

                    xTicketID = Convert.ToInt64(drv["AskTicketID"]);
                }

                if (dtgTicketsGroup.Columns[dtgTicketsGroup.CurrentCell.ColumnIndex].DataPropertyName == "BidPrice" || dtgTicketsGroup.Columns[dtgTicketsGroup.CurrentCell.ColumnIndex].DataPropertyName == "BidQuantity")
                {
                    if (drv["BidTicketID"] == DBNull.Value)
                        return null;

                    xTicketID = Convert.ToInt64(drv["BidTicketID"]);
                }

                DataRow[] dr = ds.tblTicket.Select("TicketID = " + xTicketID);
                if (dr != null && dr.Length > 0)
                    tr = dr[0] as dsTrade.tblTicketRow;
            }

            return tr;                
        }

        /// <summary>
        /// Opens a ticket prefilled from the selected quote with FillOrder mode 2, where the
        /// counter-quote handler passes 3.
        /// </summary>
        private void tsbAcceptTicketToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dsTrade.tblTicketRow tr = GetCurrentTicket();
            if (tr == null)
                return;

            cBrokerOrder brokerOrder = new cBrokerOrder();
            brokerOrder.FillOrder(tr, 2);
            frmTicket _frmTicket = new frmTicket(brokerOrder);
            _frmTicket.ShowDialog(Program._frmMain);
        }

        private void tsbCounterTicketToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dsTrade.tblTicketRow tr = GetCurrentTicket();
            if (tr == null)
                return;

            cBrokerOrder brokerOrder = new cBrokerOrder();
            brokerOrder.FillOrder(tr, 3);
            frmTicket _frmTicket = new frmTicket(brokerOrder);
            _frmTicket.ShowDialog(Program._frmMain);
        }



        /// <summary>
        /// Sends no message for quotes without a broker ID, or for the user's own quotes; the
        /// broker IDs are compared trimmed and upper-cased.
        /// </summary>
        private void tsbMessageToBroker_Click(object sender, EventArgs e)
        {
            dsTrade.tblTicketRow tr = GetCurrentTicket();
            if (tr == null)
                return;

            if (tr.IsID_BrokerOTCNull())
                return;

            if (tr.ID_BrokerOTC.ToUpper().Trim() == DataServiceLayer.Instance.structLoginData.ID_Broker_OTC.ToUpper().Trim())
            {
                MessageBox.Show("Это Ваша котировка", "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            frmMain.ShowMessengerDel _ShowMessenger = new frmMain.ShowMessengerDel(Program._frmMain.ShowMessenger);
            // The messenger is opened on the main form's thread with the quote's broker ID.
            Program._frmMain.Invoke(_ShowMessenger, tr.ID_BrokerOTC); 
        }

        /// <summary>
        /// Wired to CellContentClick. The index guard drops clicks on headers, which report -1, and
        /// indexes beyond the grid.
        /// </summary>
        private void dtgTicketsGroup_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((dtgTicketsGroup.Columns.Count <= e.ColumnIndex || e.ColumnIndex < 0) ||
                (dtgTicketsGroup.Rows.Count <= e.RowIndex || e.RowIndex < 0))
                return;

            // Opening an external securities page is controlled by a user setting and happens only
            // for a non-empty ISIN cell.
            if (!SolveTo.Properties.Settings.Default.IsRedirectToFBPISIN)
                return;

            if (dtgTicketsGroup.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null ||
                dtgTicketsGroup.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Trim() == String.Empty)
                return;

            if (dtgTicketsGroup.Columns[e.ColumnIndex].DataPropertyName == "ISIN")
                System.Diagnostics.Process.Start(@"http://securities.example/SecuritiesInfo.aspx?ISIN=" + dtgTicketsGroup.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
        }

        /// <summary>
        /// Same ISIN link handling for the all-quotes grid.
        /// </summary>
        private void dtgTickets_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((dtgTickets.Columns.Count <= e.ColumnIndex || e.ColumnIndex < 0) ||
                (dtgTickets.Rows.Count <= e.RowIndex || e.RowIndex < 0))
                return;

            if (!SolveTo.Properties.Settings.Default.IsRedirectToFBPISIN)
                return;

            if (dtgTickets.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null ||
                dtgTickets.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Trim() == String.Empty)
                return;

            if (dtgTickets.Columns[e.ColumnIndex].DataPropertyName == "ISIN")
                System.Diagnostics.Process.Start(@"http://securities.example/SecuritiesInfo.aspx?ISIN=" + dtgTickets.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
        }

        /// <summary>
        /// Keeps a single import window: an open one is brought forward, otherwise a new MDI child
        /// is created.
        /// </summary>
        private void btnTicketImport_Click(object sender, EventArgs e)
        {
            foreach (Form f in Program._frmMain.MdiChildren)
            {
                if (f is LoadFromExcel.frmLoadOrderFromExcel)
                {
                    LoadFromExcel.frmLoadOrderFromExcel frmOpenLoadOrder = f as LoadFromExcel.frmLoadOrderFromExcel;
                    frmOpenLoadOrder.Activate();
                    return;
                }
            }
            LoadFromExcel.frmLoadOrderFromExcel frmImportTicket = new LoadFromExcel.frmLoadOrderFromExcel();
            frmImportTicket.MdiParent = Program._frmMain;
            frmImportTicket.Show();
        }



        
    }
}
