namespace SolveTo.Trade
{
    partial class frmTrade
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbInfo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbNewTicket = new System.Windows.Forms.ToolStripButton();
            this.tsbOwnApp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnTicketImport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnDtgSetting = new System.Windows.Forms.ToolStripButton();
            this.tsbFilter = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpMarketGroup = new System.Windows.Forms.TabPage();
            this.dtgTicketsGroup = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroupISIN = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPaperTypeG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAskPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAskQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBidPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBidQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBidBrokerTicket = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBidBrokerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBidBrokerEDRPOU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBidMarketPlaceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBidStockExchangeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsbAcceptTicketToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbCounterTicketToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsbtnShowLevel2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsbtnShowInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbMessageToBroker = new System.Windows.Forms.ToolStripMenuItem();
            this.tpMarket = new System.Windows.Forms.TabPage();
            this.dtgTickets = new System.Windows.Forms.DataGridView();
            this.colTICKER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colISIN = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colEMMIT_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEMMIT_EDRP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPaperType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSeries = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrencyCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRepoRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrice2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsBuy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBrokerTicket = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBrokerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBrokerEDRPOU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMarketPlaceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStockExchangeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTermDelivery = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTermPayment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsAddressToBroker = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colPeriodFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPeriodTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCreateDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colClientName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colClientCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pAddFilter = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbIsBuy = new System.Windows.Forms.ComboBox();
            this.cmbMarketPlace = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pFilter = new System.Windows.Forms.Panel();
            this.cmbPaperType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpMarketGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgTicketsGroup)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.tpMarket.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgTickets)).BeginInit();
            this.pAddFilter.SuspendLayout();
            this.pFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbInfo,
            this.toolStripSeparator1,
            this.tsbNewTicket,
            this.tsbOwnApp,
            this.toolStripSeparator2,
            this.btnTicketImport,
            this.toolStripSeparator3,
            this.tsBtnDtgSetting,
            this.tsbFilter});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(888, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbInfo
            // 
            this.tsbInfo.Image = global::SolveTo.Properties.Resources.Information;
            this.tsbInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInfo.Name = "tsbInfo";
            this.tsbInfo.Size = new System.Drawing.Size(84, 22);
            this.tsbInfo.Text = "Просмотр";
            this.tsbInfo.Click += new System.EventHandler(this.tsbInfo_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbNewTicket
            // 
            this.tsbNewTicket.Image = global::SolveTo.Properties.Resources.plus;
            this.tsbNewTicket.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNewTicket.Name = "tsbNewTicket";
            this.tsbNewTicket.Size = new System.Drawing.Size(121, 22);
            this.tsbNewTicket.Text = "Новая котировка";
            this.tsbNewTicket.Click += new System.EventHandler(this.tsbNewTicket_Click);
            // 
            // tsbOwnApp
            // 
            this.tsbOwnApp.Image = global::SolveTo.Properties.Resources.empty;
            this.tsbOwnApp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOwnApp.Name = "tsbOwnApp";
            this.tsbOwnApp.Size = new System.Drawing.Size(116, 22);
            this.tsbOwnApp.Text = "Свои котировки";
            this.tsbOwnApp.Click += new System.EventHandler(this.tsbOwnApp_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnTicketImport
            // 
            this.btnTicketImport.Image = global::SolveTo.Properties.Resources.Excel_16;
            this.btnTicketImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTicketImport.Name = "btnTicketImport";
            this.btnTicketImport.Size = new System.Drawing.Size(132, 22);
            this.btnTicketImport.Text = "Импорт котировок";
            this.btnTicketImport.Click += new System.EventHandler(this.btnTicketImport_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnDtgSetting
            // 
            this.tsBtnDtgSetting.Image = global::SolveTo.Properties.Resources.grid_select_row;
            this.tsBtnDtgSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnDtgSetting.Name = "tsBtnDtgSetting";
            this.tsBtnDtgSetting.Size = new System.Drawing.Size(127, 22);
            this.tsBtnDtgSetting.Text = "Настройка списка";
            this.tsBtnDtgSetting.Click += new System.EventHandler(this.tsBtnDtgSetting_Click);
            // 
            // tsbFilter
            // 
            this.tsbFilter.Image = global::SolveTo.Properties.Resources.Find;
            this.tsbFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFilter.Name = "tsbFilter";
            this.tsbFilter.Size = new System.Drawing.Size(68, 22);
            this.tsbFilter.Text = "Фильтр";
            this.tsbFilter.Click += new System.EventHandler(this.tsbFilter_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpMarketGroup);
            this.tabControl1.Controls.Add(this.tpMarket);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 57);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(888, 341);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tpMarketGroup
            // 
            this.tpMarketGroup.Controls.Add(this.dtgTicketsGroup);
            this.tpMarketGroup.Location = new System.Drawing.Point(4, 22);
            this.tpMarketGroup.Name = "tpMarketGroup";
            this.tpMarketGroup.Size = new System.Drawing.Size(880, 315);
            this.tpMarketGroup.TabIndex = 1;
            this.tpMarketGroup.Text = "Котировки";
            this.tpMarketGroup.UseVisualStyleBackColor = true;
            // 
            // dtgTicketsGroup
            // 
            this.dtgTicketsGroup.AllowUserToAddRows = false;
            this.dtgTicketsGroup.AllowUserToDeleteRows = false;
            this.dtgTicketsGroup.AllowUserToResizeRows = false;
            this.dtgTicketsGroup.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dtgTicketsGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgTicketsGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.colGroupISIN,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.colPaperTypeG,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.colAskPrice,
            this.colAskQuantity,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn14,
            this.colBidPrice,
            this.colBidQuantity,
            this.colBidBrokerTicket,
            this.colBidBrokerName,
            this.colBidBrokerEDRPOU,
            this.colBidMarketPlaceName,
            this.colBidStockExchangeName});
            this.dtgTicketsGroup.ContextMenuStrip = this.contextMenuStrip1;
            this.dtgTicketsGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgTicketsGroup.Location = new System.Drawing.Point(0, 0);
            this.dtgTicketsGroup.MultiSelect = false;
            this.dtgTicketsGroup.Name = "dtgTicketsGroup";
            this.dtgTicketsGroup.ReadOnly = true;
            this.dtgTicketsGroup.RowHeadersVisible = false;
            this.dtgTicketsGroup.Size = new System.Drawing.Size(880, 315);
            this.dtgTicketsGroup.TabIndex = 1;
            this.dtgTicketsGroup.VirtualMode = true;
            this.dtgTicketsGroup.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgTicketsGroup_CellClick);
            this.dtgTicketsGroup.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dtgTicketsGroup_CellValueNeeded);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "TICKER";
            this.dataGridViewTextBoxColumn1.HeaderText = "Тикер";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 63;
            // 
            // colGroupISIN
            // 
            this.colGroupISIN.ActiveLinkColor = System.Drawing.Color.DarkGreen;
            this.colGroupISIN.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colGroupISIN.DataPropertyName = "ISIN";
            this.colGroupISIN.HeaderText = "ISIN";
            this.colGroupISIN.LinkColor = System.Drawing.Color.Red;
            this.colGroupISIN.Name = "colGroupISIN";
            this.colGroupISIN.ReadOnly = true;
            this.colGroupISIN.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colGroupISIN.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colGroupISIN.VisitedLinkColor = System.Drawing.Color.Red;
            this.colGroupISIN.Width = 53;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "EMMIT_NAME";
            this.dataGridViewTextBoxColumn3.HeaderText = "Эмитент";
            this.dataGridViewTextBoxColumn3.MinimumWidth = 50;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 250;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "EMMIT_EDRP";
            this.dataGridViewTextBoxColumn4.HeaderText = "ЕГРПОУ Эмитента";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Visible = false;
            // 
            // colPaperTypeG
            // 
            this.colPaperTypeG.DataPropertyName = "PaperTypeName";
            this.colPaperTypeG.HeaderText = "Тип ЦБ";
            this.colPaperTypeG.Name = "colPaperTypeG";
            this.colPaperTypeG.ReadOnly = true;
            this.colPaperTypeG.Visible = false;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "Series";
            this.dataGridViewTextBoxColumn5.HeaderText = "Серия";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Visible = false;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "CurrencyCode";
            this.dataGridViewTextBoxColumn6.HeaderText = "Валюта";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Visible = false;
            // 
            // colAskPrice
            // 
            this.colAskPrice.DataPropertyName = "AskPrice";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightSalmon;
            this.colAskPrice.DefaultCellStyle = dataGridViewCellStyle1;
            this.colAskPrice.HeaderText = "Ask Цена";
            this.colAskPrice.Name = "colAskPrice";
            this.colAskPrice.ReadOnly = true;
            this.colAskPrice.Width = 80;
            // 
            // colAskQuantity
            // 
            this.colAskQuantity.DataPropertyName = "AskQuantity";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightSalmon;
            dataGridViewCellStyle2.Format = "N0";
            this.colAskQuantity.DefaultCellStyle = dataGridViewCellStyle2;
            this.colAskQuantity.HeaderText = "Ask Кол-во";
            this.colAskQuantity.Name = "colAskQuantity";
            this.colAskQuantity.ReadOnly = true;
            this.colAskQuantity.Width = 85;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "AskBrokerTicket";
            this.dataGridViewTextBoxColumn10.HeaderText = "Ask Брокер";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.Visible = false;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "AskBrokerName";
            this.dataGridViewTextBoxColumn11.HeaderText = "Ask Наим. брокера";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.Visible = false;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.DataPropertyName = "AskBrokerEDRPOU";
            this.dataGridViewTextBoxColumn12.HeaderText = "Ask ЕГРПОУ брокера";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.Visible = false;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.DataPropertyName = "AskMarketPlaceName";
            this.dataGridViewTextBoxColumn13.HeaderText = "Ask Рынок";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.Visible = false;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.DataPropertyName = "AskStockExchangeName";
            this.dataGridViewTextBoxColumn14.HeaderText = "Ask Биржа";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            this.dataGridViewTextBoxColumn14.Visible = false;
            // 
            // colBidPrice
            // 
            this.colBidPrice.DataPropertyName = "BidPrice";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightBlue;
            this.colBidPrice.DefaultCellStyle = dataGridViewCellStyle3;
            this.colBidPrice.HeaderText = "Bid Цена";
            this.colBidPrice.Name = "colBidPrice";
            this.colBidPrice.ReadOnly = true;
            this.colBidPrice.Width = 80;
            // 
            // colBidQuantity
            // 
            this.colBidQuantity.DataPropertyName = "BidQuantity";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle4.Format = "N0";
            this.colBidQuantity.DefaultCellStyle = dataGridViewCellStyle4;
            this.colBidQuantity.HeaderText = "Bid Кол-во";
            this.colBidQuantity.Name = "colBidQuantity";
            this.colBidQuantity.ReadOnly = true;
            this.colBidQuantity.Width = 85;
            // 
            // colBidBrokerTicket
            // 
            this.colBidBrokerTicket.DataPropertyName = "BidBrokerTicket";
            this.colBidBrokerTicket.HeaderText = "Bid Брокер";
            this.colBidBrokerTicket.Name = "colBidBrokerTicket";
            this.colBidBrokerTicket.ReadOnly = true;
            this.colBidBrokerTicket.Visible = false;
            // 
            // colBidBrokerName
            // 
            this.colBidBrokerName.DataPropertyName = "BidBrokerName";
            this.colBidBrokerName.HeaderText = "Bid Наим. брокера";
            this.colBidBrokerName.Name = "colBidBrokerName";
            this.colBidBrokerName.ReadOnly = true;
            this.colBidBrokerName.Visible = false;
            // 
            // colBidBrokerEDRPOU
            // 
            this.colBidBrokerEDRPOU.DataPropertyName = "BidBrokerEDRPOU";
            this.colBidBrokerEDRPOU.HeaderText = "Bid ЕГРПОУ брокера";
            this.colBidBrokerEDRPOU.Name = "colBidBrokerEDRPOU";
            this.colBidBrokerEDRPOU.ReadOnly = true;
            this.colBidBrokerEDRPOU.Visible = false;
            // 
            // colBidMarketPlaceName
            // 
            this.colBidMarketPlaceName.DataPropertyName = "BidMarketPlaceName";
            this.colBidMarketPlaceName.HeaderText = "Bid Рынок";
            this.colBidMarketPlaceName.Name = "colBidMarketPlaceName";
            this.colBidMarketPlaceName.ReadOnly = true;
            this.colBidMarketPlaceName.Visible = false;
            // 
            // colBidStockExchangeName
            // 
            this.colBidStockExchangeName.DataPropertyName = "BidStockExchangeName";
            this.colBidStockExchangeName.HeaderText = "Bid Биржа";
            this.colBidStockExchangeName.Name = "colBidStockExchangeName";
            this.colBidStockExchangeName.ReadOnly = true;
            this.colBidStockExchangeName.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAcceptTicketToolStripMenuItem,
            this.tsbCounterTicketToolStripMenuItem,
            this.cmsbtnShowLevel2ToolStripMenuItem,
            this.cmsbtnShowInfoToolStripMenuItem,
            this.tsbMessageToBroker});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(195, 114);
            // 
            // tsbAcceptTicketToolStripMenuItem
            // 
            this.tsbAcceptTicketToolStripMenuItem.Name = "tsbAcceptTicketToolStripMenuItem";
            this.tsbAcceptTicketToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.tsbAcceptTicketToolStripMenuItem.Text = "Акцепт котировки";
            this.tsbAcceptTicketToolStripMenuItem.Click += new System.EventHandler(this.tsbAcceptTicketToolStripMenuItem_Click);
            // 
            // tsbCounterTicketToolStripMenuItem
            // 
            this.tsbCounterTicketToolStripMenuItem.Name = "tsbCounterTicketToolStripMenuItem";
            this.tsbCounterTicketToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.tsbCounterTicketToolStripMenuItem.Text = "Выставить встречную";
            this.tsbCounterTicketToolStripMenuItem.Click += new System.EventHandler(this.tsbCounterTicketToolStripMenuItem_Click);
            // 
            // cmsbtnShowLevel2ToolStripMenuItem
            // 
            this.cmsbtnShowLevel2ToolStripMenuItem.Name = "cmsbtnShowLevel2ToolStripMenuItem";
            this.cmsbtnShowLevel2ToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.cmsbtnShowLevel2ToolStripMenuItem.Text = "Стакан";
            this.cmsbtnShowLevel2ToolStripMenuItem.Click += new System.EventHandler(this.cmsbtnShowLevel2ToolStripMenuItem_Click);
            // 
            // cmsbtnShowInfoToolStripMenuItem
            // 
            this.cmsbtnShowInfoToolStripMenuItem.Name = "cmsbtnShowInfoToolStripMenuItem";
            this.cmsbtnShowInfoToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.cmsbtnShowInfoToolStripMenuItem.Text = "Просмотр";
            this.cmsbtnShowInfoToolStripMenuItem.Click += new System.EventHandler(this.cmsbtnShowInfoToolStripMenuItem_Click);
            // 
            // tsbMessageToBroker
            // 
            this.tsbMessageToBroker.Name = "tsbMessageToBroker";
            this.tsbMessageToBroker.Size = new System.Drawing.Size(194, 22);
            this.tsbMessageToBroker.Text = "Сообщение брокеру";
            this.tsbMessageToBroker.Click += new System.EventHandler(this.tsbMessageToBroker_Click);
            // 
            // tpMarket
            // 
            this.tpMarket.Controls.Add(this.dtgTickets);
            this.tpMarket.Controls.Add(this.pAddFilter);
            this.tpMarket.Location = new System.Drawing.Point(4, 22);
            this.tpMarket.Name = "tpMarket";
            this.tpMarket.Padding = new System.Windows.Forms.Padding(3);
            this.tpMarket.Size = new System.Drawing.Size(880, 315);
            this.tpMarket.TabIndex = 0;
            this.tpMarket.Text = "Все котировки";
            this.tpMarket.UseVisualStyleBackColor = true;
            // 
            // dtgTickets
            // 
            this.dtgTickets.AllowUserToAddRows = false;
            this.dtgTickets.AllowUserToDeleteRows = false;
            this.dtgTickets.AllowUserToResizeRows = false;
            this.dtgTickets.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dtgTickets.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgTickets.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTICKER,
            this.colISIN,
            this.colEMMIT_NAME,
            this.colEMMIT_EDRP,
            this.colPaperType,
            this.colSeries,
            this.colCurrencyCode,
            this.colPrice,
            this.colQuantity,
            this.colRepoRate,
            this.colPrice2,
            this.colIsBuy,
            this.colBrokerTicket,
            this.colBrokerName,
            this.colBrokerEDRPOU,
            this.colMarketPlaceName,
            this.colStockExchangeName,
            this.colTermDelivery,
            this.colTermPayment,
            this.colIsAddressToBroker,
            this.colPeriodFrom,
            this.colPeriodTo,
            this.colCreateDate,
            this.colClientName,
            this.colClientCode});
            this.dtgTickets.ContextMenuStrip = this.contextMenuStrip1;
            this.dtgTickets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgTickets.Location = new System.Drawing.Point(3, 31);
            this.dtgTickets.MultiSelect = false;
            this.dtgTickets.Name = "dtgTickets";
            this.dtgTickets.ReadOnly = true;
            this.dtgTickets.RowHeadersVisible = false;
            this.dtgTickets.Size = new System.Drawing.Size(874, 281);
            this.dtgTickets.TabIndex = 0;
            this.dtgTickets.VirtualMode = true;
            this.dtgTickets.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgTickets_CellContentClick);
            this.dtgTickets.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgTickets_CellFormatting);
            this.dtgTickets.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dtgTickets_CellValueNeeded);
            // 
            // colTICKER
            // 
            this.colTICKER.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colTICKER.DataPropertyName = "TICKER";
            this.colTICKER.HeaderText = "Тикер";
            this.colTICKER.Name = "colTICKER";
            this.colTICKER.ReadOnly = true;
            this.colTICKER.Width = 63;
            // 
            // colISIN
            // 
            this.colISIN.ActiveLinkColor = System.Drawing.Color.DarkGreen;
            this.colISIN.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colISIN.DataPropertyName = "ISIN";
            this.colISIN.HeaderText = "ISIN";
            this.colISIN.LinkColor = System.Drawing.Color.Red;
            this.colISIN.Name = "colISIN";
            this.colISIN.ReadOnly = true;
            this.colISIN.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colISIN.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colISIN.VisitedLinkColor = System.Drawing.Color.Red;
            this.colISIN.Width = 53;
            // 
            // colEMMIT_NAME
            // 
            this.colEMMIT_NAME.DataPropertyName = "EMMIT_NAME";
            this.colEMMIT_NAME.HeaderText = "Эмитент";
            this.colEMMIT_NAME.Name = "colEMMIT_NAME";
            this.colEMMIT_NAME.ReadOnly = true;
            // 
            // colEMMIT_EDRP
            // 
            this.colEMMIT_EDRP.DataPropertyName = "EMMIT_EDRP";
            this.colEMMIT_EDRP.HeaderText = "ЕГРПОУ Эмитента";
            this.colEMMIT_EDRP.Name = "colEMMIT_EDRP";
            this.colEMMIT_EDRP.ReadOnly = true;
            this.colEMMIT_EDRP.Visible = false;
            // 
            // colPaperType
            // 
            this.colPaperType.DataPropertyName = "PaperTypeName";
            this.colPaperType.HeaderText = "Тип ЦБ";
            this.colPaperType.Name = "colPaperType";
            this.colPaperType.ReadOnly = true;
            this.colPaperType.Visible = false;
            // 
            // colSeries
            // 
            this.colSeries.DataPropertyName = "Series";
            this.colSeries.HeaderText = "Серия";
            this.colSeries.Name = "colSeries";
            this.colSeries.ReadOnly = true;
            this.colSeries.Visible = false;
            // 
            // colCurrencyCode
            // 
            this.colCurrencyCode.DataPropertyName = "CurrencyCode";
            this.colCurrencyCode.HeaderText = "Валюта";
            this.colCurrencyCode.Name = "colCurrencyCode";
            this.colCurrencyCode.ReadOnly = true;
            this.colCurrencyCode.Visible = false;
            // 
            // colPrice
            // 
            this.colPrice.DataPropertyName = "Price";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPrice.DefaultCellStyle = dataGridViewCellStyle5;
            this.colPrice.HeaderText = "Цена";
            this.colPrice.Name = "colPrice";
            this.colPrice.ReadOnly = true;
            this.colPrice.Width = 70;
            // 
            // colQuantity
            // 
            this.colQuantity.DataPropertyName = "Quantity";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N0";
            this.colQuantity.DefaultCellStyle = dataGridViewCellStyle6;
            this.colQuantity.HeaderText = "Кол-во";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.ReadOnly = true;
            this.colQuantity.Width = 70;
            // 
            // colRepoRate
            // 
            this.colRepoRate.DataPropertyName = "RepoRate";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colRepoRate.DefaultCellStyle = dataGridViewCellStyle7;
            this.colRepoRate.HeaderText = "Ставка РЕПО %";
            this.colRepoRate.Name = "colRepoRate";
            this.colRepoRate.ReadOnly = true;
            this.colRepoRate.Width = 110;
            // 
            // colPrice2
            // 
            this.colPrice2.DataPropertyName = "Price2";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPrice2.DefaultCellStyle = dataGridViewCellStyle8;
            this.colPrice2.HeaderText = "Цена РЕПО 2";
            this.colPrice2.Name = "colPrice2";
            this.colPrice2.ReadOnly = true;
            this.colPrice2.Visible = false;
            // 
            // colIsBuy
            // 
            this.colIsBuy.DataPropertyName = "IsBuy";
            this.colIsBuy.HeaderText = "Направление";
            this.colIsBuy.Name = "colIsBuy";
            this.colIsBuy.ReadOnly = true;
            // 
            // colBrokerTicket
            // 
            this.colBrokerTicket.DataPropertyName = "BrokerTicket";
            this.colBrokerTicket.HeaderText = "Брокер";
            this.colBrokerTicket.Name = "colBrokerTicket";
            this.colBrokerTicket.ReadOnly = true;
            // 
            // colBrokerName
            // 
            this.colBrokerName.DataPropertyName = "BrokerName";
            this.colBrokerName.HeaderText = "Наим. брокера";
            this.colBrokerName.Name = "colBrokerName";
            this.colBrokerName.ReadOnly = true;
            this.colBrokerName.Visible = false;
            // 
            // colBrokerEDRPOU
            // 
            this.colBrokerEDRPOU.DataPropertyName = "BrokerEDRPOU";
            this.colBrokerEDRPOU.HeaderText = "ЕГРПОУ брокера";
            this.colBrokerEDRPOU.Name = "colBrokerEDRPOU";
            this.colBrokerEDRPOU.ReadOnly = true;
            this.colBrokerEDRPOU.Visible = false;
            // 
            // colMarketPlaceName
            // 
            this.colMarketPlaceName.DataPropertyName = "MarketPlaceName";
            this.colMarketPlaceName.HeaderText = "Рынок";
            this.colMarketPlaceName.Name = "colMarketPlaceName";
            this.colMarketPlaceName.ReadOnly = true;
            // 
            // colStockExchangeName
            // 
            this.colStockExchangeName.DataPropertyName = "StockExchangeName";
            this.colStockExchangeName.HeaderText = "Биржа";
            this.colStockExchangeName.Name = "colStockExchangeName";
            this.colStockExchangeName.ReadOnly = true;
            // 
            // colTermDelivery
            // 
            this.colTermDelivery.DataPropertyName = "TermDelivery";
            dataGridViewCellStyle9.Format = "d";
            dataGridViewCellStyle9.NullValue = null;
            this.colTermDelivery.DefaultCellStyle = dataGridViewCellStyle9;
            this.colTermDelivery.HeaderText = "Дата поставки";
            this.colTermDelivery.Name = "colTermDelivery";
            this.colTermDelivery.ReadOnly = true;
            this.colTermDelivery.Visible = false;
            // 
            // colTermPayment
            // 
            this.colTermPayment.DataPropertyName = "TermPayment";
            dataGridViewCellStyle10.Format = "d";
            this.colTermPayment.DefaultCellStyle = dataGridViewCellStyle10;
            this.colTermPayment.HeaderText = "Дата оплаты";
            this.colTermPayment.Name = "colTermPayment";
            this.colTermPayment.ReadOnly = true;
            this.colTermPayment.Visible = false;
            // 
            // colIsAddressToBroker
            // 
            this.colIsAddressToBroker.DataPropertyName = "IsAddressToBroker";
            this.colIsAddressToBroker.HeaderText = "Адресный";
            this.colIsAddressToBroker.Name = "colIsAddressToBroker";
            this.colIsAddressToBroker.ReadOnly = true;
            this.colIsAddressToBroker.Visible = false;
            // 
            // colPeriodFrom
            // 
            this.colPeriodFrom.DataPropertyName = "PeriodFrom";
            dataGridViewCellStyle11.Format = "g";
            dataGridViewCellStyle11.NullValue = null;
            this.colPeriodFrom.DefaultCellStyle = dataGridViewCellStyle11;
            this.colPeriodFrom.HeaderText = "Период с";
            this.colPeriodFrom.Name = "colPeriodFrom";
            this.colPeriodFrom.ReadOnly = true;
            this.colPeriodFrom.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colPeriodFrom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPeriodFrom.Visible = false;
            // 
            // colPeriodTo
            // 
            this.colPeriodTo.DataPropertyName = "PeriodTo";
            dataGridViewCellStyle12.Format = "g";
            this.colPeriodTo.DefaultCellStyle = dataGridViewCellStyle12;
            this.colPeriodTo.HeaderText = "Период по";
            this.colPeriodTo.Name = "colPeriodTo";
            this.colPeriodTo.ReadOnly = true;
            this.colPeriodTo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colPeriodTo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPeriodTo.Visible = false;
            // 
            // colCreateDate
            // 
            this.colCreateDate.DataPropertyName = "CreateDate";
            dataGridViewCellStyle13.Format = "G";
            dataGridViewCellStyle13.NullValue = null;
            this.colCreateDate.DefaultCellStyle = dataGridViewCellStyle13;
            this.colCreateDate.HeaderText = "Дата подачи";
            this.colCreateDate.Name = "colCreateDate";
            this.colCreateDate.ReadOnly = true;
            this.colCreateDate.Visible = false;
            // 
            // colClientName
            // 
            this.colClientName.DataPropertyName = "ClientName";
            this.colClientName.HeaderText = "Клиент";
            this.colClientName.Name = "colClientName";
            this.colClientName.ReadOnly = true;
            this.colClientName.Visible = false;
            // 
            // colClientCode
            // 
            this.colClientCode.DataPropertyName = "ClientCode";
            this.colClientCode.HeaderText = "Код клиента";
            this.colClientCode.Name = "colClientCode";
            this.colClientCode.ReadOnly = true;
            this.colClientCode.Visible = false;
            // 
            // pAddFilter
            // 
            this.pAddFilter.Controls.Add(this.label2);
            this.pAddFilter.Controls.Add(this.cmbIsBuy);
            this.pAddFilter.Controls.Add(this.cmbMarketPlace);
            this.pAddFilter.Controls.Add(this.label3);
            this.pAddFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pAddFilter.Location = new System.Drawing.Point(3, 3);
            this.pAddFilter.Name = "pAddFilter";
            this.pAddFilter.Size = new System.Drawing.Size(874, 28);
            this.pAddFilter.TabIndex = 7;
            this.pAddFilter.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Рынок:";
            // 
            // cmbIsBuy
            // 
            this.cmbIsBuy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsBuy.FormattingEnabled = true;
            this.cmbIsBuy.Location = new System.Drawing.Point(419, 4);
            this.cmbIsBuy.Name = "cmbIsBuy";
            this.cmbIsBuy.Size = new System.Drawing.Size(130, 21);
            this.cmbIsBuy.TabIndex = 5;
            this.cmbIsBuy.SelectedIndexChanged += new System.EventHandler(this.cmbIsBuy_SelectedIndexChanged);
            // 
            // cmbMarketPlace
            // 
            this.cmbMarketPlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarketPlace.FormattingEnabled = true;
            this.cmbMarketPlace.Location = new System.Drawing.Point(63, 3);
            this.cmbMarketPlace.Name = "cmbMarketPlace";
            this.cmbMarketPlace.Size = new System.Drawing.Size(301, 21);
            this.cmbMarketPlace.TabIndex = 3;
            this.cmbMarketPlace.SelectedIndexChanged += new System.EventHandler(this.cmbMarketPlace_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(374, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Напр.:";
            // 
            // pFilter
            // 
            this.pFilter.Controls.Add(this.cmbPaperType);
            this.pFilter.Controls.Add(this.label4);
            this.pFilter.Controls.Add(this.txtFilter);
            this.pFilter.Controls.Add(this.label1);
            this.pFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pFilter.Location = new System.Drawing.Point(0, 25);
            this.pFilter.Name = "pFilter";
            this.pFilter.Size = new System.Drawing.Size(888, 32);
            this.pFilter.TabIndex = 3;
            this.pFilter.Visible = false;
            // 
            // cmbPaperType
            // 
            this.cmbPaperType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaperType.FormattingEnabled = true;
            this.cmbPaperType.Location = new System.Drawing.Point(205, 5);
            this.cmbPaperType.Name = "cmbPaperType";
            this.cmbPaperType.Size = new System.Drawing.Size(159, 21);
            this.cmbPaperType.TabIndex = 8;
            this.cmbPaperType.SelectedIndexChanged += new System.EventHandler(this.cmbPaperType_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(170, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Тип:";
            // 
            // txtFilter
            // 
            this.txtFilter.Location = new System.Drawing.Point(63, 5);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(100, 20);
            this.txtFilter.TabIndex = 1;
            this.txtFilter.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Фильтр:";
            // 
            // frmTrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(888, 398);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pFilter);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmTrade";
            this.Text = "Рынок ценовых предложений";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTrade_FormClosing);
            this.Load += new System.EventHandler(this.frmTrade_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tpMarketGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgTicketsGroup)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tpMarket.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgTickets)).EndInit();
            this.pAddFilter.ResumeLayout(false);
            this.pAddFilter.PerformLayout();
            this.pFilter.ResumeLayout(false);
            this.pFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbNewTicket;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpMarket;
        private System.Windows.Forms.DataGridView dtgTickets;
        private System.Windows.Forms.ToolStripButton tsbOwnApp;
        private System.Windows.Forms.Panel pFilter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFilter;
        private System.Windows.Forms.ToolStripButton tsBtnDtgSetting;
        private System.Windows.Forms.TabPage tpMarketGroup;
        private System.Windows.Forms.DataGridView dtgTicketsGroup;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbInfo;
        private System.Windows.Forms.ToolStripButton tsbFilter;
        private System.Windows.Forms.ComboBox cmbPaperType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pAddFilter;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbIsBuy;
        private System.Windows.Forms.ComboBox cmbMarketPlace;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cmsbtnShowInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cmsbtnShowLevel2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsbAcceptTicketToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsbCounterTicketToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsbMessageToBroker;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewLinkColumn colGroupISIN;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPaperTypeG;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAskPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAskQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBidPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBidQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBidBrokerTicket;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBidBrokerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBidBrokerEDRPOU;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBidMarketPlaceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBidStockExchangeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTICKER;
        private System.Windows.Forms.DataGridViewLinkColumn colISIN;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEMMIT_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEMMIT_EDRP;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPaperType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSeries;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrencyCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRepoRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrice2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsBuy;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBrokerTicket;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBrokerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBrokerEDRPOU;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMarketPlaceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStockExchangeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTermDelivery;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTermPayment;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsAddressToBroker;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPeriodFrom;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPeriodTo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCreateDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClientName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClientCode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnTicketImport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    }
}
