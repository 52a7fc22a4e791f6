namespace SolveTo.Trade
{
    partial class frmTicketReestr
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
            System.Windows.Forms.Label label11;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label4;
            System.Windows.Forms.Label label5;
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbUpdate = new System.Windows.Forms.ToolStripButton();
            this.tsbFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnDtgSetting = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSendToMILEZO = new System.Windows.Forms.ToolStripButton();
            this.tsbCreateContract = new System.Windows.Forms.ToolStripButton();
            this.dtgContracts = new System.Windows.Forms.DataGridView();
            this.colAccTicketID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ContractDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AskBrokerID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AskBrokerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BidBrokerID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BidBrokerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmmitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ISIN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SUMM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrice2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSum2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNKD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNKD2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRepoRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRepoPeriod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRepoRateSum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTermPart2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TermDelivery = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TermPayment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsCCP = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colTermRepaymentTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EMMIT_EDRP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PAPERS_COS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PaperTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TICKER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EDRISI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrencyCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Series = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dod7Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AskEDRPOU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AskTicket = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AskLawerAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AskPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AskFax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AskEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AskIsLawerBroker = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.BidEDRPOU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BidTicket = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BidLawerAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BidPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BidFax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BidEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BidIsLawerBroker = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colAskClientName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AskClientEDRPOU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AskClientINN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AskClientPassportNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AskClientEDRISI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AskClientNerezCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AskClientIsLawerClient = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.AskClientIsNerez = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.AskClientCountryCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BidClientName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BidClientEDRPOU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BidClientINN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BidClientPassportNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BidClientEDRISI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BidClientNerezCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BidClientIsLawerClient = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.BidClientIsNerez = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.BidClientCountryCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MarketPlaceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockExchangeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsbPrintOneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbl6 = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgContracts)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(399, 8);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(117, 13);
            label11.TabIndex = 25;
            label11.Text = "- Внебиржевой рынок";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(284, 8);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(79, 13);
            label3.TabIndex = 21;
            label3.Text = "- Рынок РЕПО";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(148, 8);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(99, 13);
            label4.TabIndex = 20;
            label4.Text = "- Адресный рынок";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(27, 7);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(88, 13);
            label5.TabIndex = 19;
            label5.Text = "- Рынок заявок ";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbUpdate,
            this.tsbFile,
            this.toolStripSeparator1,
            this.tsBtnDtgSetting,
            this.toolStripSeparator2,
            this.tsbPrint,
            this.toolStripSeparator3,
            this.tsbSendToMILEZO,
            this.tsbCreateContract});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(874, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbUpdate
            // 
            this.tsbUpdate.Image = global::SolveTo.Properties.Resources.reload;
            this.tsbUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUpdate.Name = "tsbUpdate";
            this.tsbUpdate.Size = new System.Drawing.Size(81, 22);
            this.tsbUpdate.Text = "Обновить";
            this.tsbUpdate.Click += new System.EventHandler(this.tsbUpdate_Click);
            // 
            // tsbFile
            // 
            this.tsbFile.Image = global::SolveTo.Properties.Resources.Print_Preview;
            this.tsbFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFile.Name = "tsbFile";
            this.tsbFile.Size = new System.Drawing.Size(56, 22);
            this.tsbFile.Text = "Файл";
            this.tsbFile.Visible = false;
            this.tsbFile.Click += new System.EventHandler(this.tsbFile_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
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
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbPrint
            // 
            this.tsbPrint.Image = global::SolveTo.Properties.Resources.Printer_2;
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(66, 22);
            this.tsbPrint.Text = "Печать";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbSendToMILEZO
            // 
            this.tsbSendToMILEZO.Image = global::SolveTo.Properties.Resources.Check;
            this.tsbSendToMILEZO.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSendToMILEZO.Name = "tsbSendToMILEZO";
            this.tsbSendToMILEZO.Size = new System.Drawing.Size(140, 22);
            this.tsbSendToMILEZO.Text = "Отправить на биржу";
            this.tsbSendToMILEZO.Visible = false;
            this.tsbSendToMILEZO.Click += new System.EventHandler(this.tsbSendToMILEZO_Click);
            // 
            // tsbCreateContract
            // 
            this.tsbCreateContract.Image = global::SolveTo.Properties.Resources.check24;
            this.tsbCreateContract.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCreateContract.Name = "tsbCreateContract";
            this.tsbCreateContract.Size = new System.Drawing.Size(159, 22);
            this.tsbCreateContract.Text = "Сформировать договор";
            this.tsbCreateContract.Visible = false;
            this.tsbCreateContract.Click += new System.EventHandler(this.tsbCreateContract_Click);
            // 
            // dtgContracts
            // 
            this.dtgContracts.AllowUserToAddRows = false;
            this.dtgContracts.AllowUserToDeleteRows = false;
            this.dtgContracts.AllowUserToResizeRows = false;
            this.dtgContracts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgContracts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAccTicketID,
            this.ContractDate,
            this.AskBrokerID,
            this.AskBrokerName,
            this.BidBrokerID,
            this.BidBrokerName,
            this.EmmitName,
            this.ISIN,
            this.Quantity,
            this.Price,
            this.SUMM,
            this.colPrice2,
            this.colSum2,
            this.colNKD,
            this.colNKD2,
            this.colRepoRate,
            this.colRepoPeriod,
            this.colRepoRateSum,
            this.colTermPart2,
            this.colStatus,
            this.TermDelivery,
            this.TermPayment,
            this.colIsCCP,
            this.colTermRepaymentTo,
            this.colFileName,
            this.EMMIT_EDRP,
            this.PAPERS_COS,
            this.PaperTypeName,
            this.TICKER,
            this.EDRISI,
            this.CurrencyCode,
            this.Series,
            this.dod7Name,
            this.AskEDRPOU,
            this.AskTicket,
            this.AskLawerAddress,
            this.AskPhone,
            this.AskFax,
            this.AskEmail,
            this.AskIsLawerBroker,
            this.BidEDRPOU,
            this.BidTicket,
            this.BidLawerAddress,
            this.BidPhone,
            this.BidFax,
            this.BidEmail,
            this.BidIsLawerBroker,
            this.colAskClientName,
            this.AskClientEDRPOU,
            this.AskClientINN,
            this.AskClientPassportNo,
            this.AskClientEDRISI,
            this.AskClientNerezCode,
            this.AskClientIsLawerClient,
            this.AskClientIsNerez,
            this.AskClientCountryCode,
            this.BidClientName,
            this.BidClientEDRPOU,
            this.BidClientINN,
            this.BidClientPassportNo,
            this.BidClientEDRISI,
            this.BidClientNerezCode,
            this.BidClientIsLawerClient,
            this.BidClientIsNerez,
            this.BidClientCountryCode,
            this.MarketPlaceName,
            this.StockExchangeName});
            this.dtgContracts.ContextMenuStrip = this.contextMenuStrip1;
            this.dtgContracts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgContracts.Location = new System.Drawing.Point(0, 52);
            this.dtgContracts.Name = "dtgContracts";
            this.dtgContracts.ReadOnly = true;
            this.dtgContracts.RowHeadersVisible = false;
            this.dtgContracts.Size = new System.Drawing.Size(874, 328);
            this.dtgContracts.TabIndex = 1;
            this.dtgContracts.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgContracts_CellFormatting);
            // 
            // colAccTicketID
            // 
            this.colAccTicketID.DataPropertyName = "AcceptedTicketID";
            this.colAccTicketID.HeaderText = "№ ";
            this.colAccTicketID.Name = "colAccTicketID";
            this.colAccTicketID.ReadOnly = true;
            // 
            // ContractDate
            // 
            this.ContractDate.DataPropertyName = "ContractDate";
            dataGridViewCellStyle1.Format = "G";
            dataGridViewCellStyle1.NullValue = null;
            this.ContractDate.DefaultCellStyle = dataGridViewCellStyle1;
            this.ContractDate.HeaderText = "Дата";
            this.ContractDate.Name = "ContractDate";
            this.ContractDate.ReadOnly = true;
            // 
            // AskBrokerID
            // 
            this.AskBrokerID.DataPropertyName = "AskBrokerID";
            this.AskBrokerID.HeaderText = "№ Продавец";
            this.AskBrokerID.Name = "AskBrokerID";
            this.AskBrokerID.ReadOnly = true;
            this.AskBrokerID.Visible = false;
            // 
            // AskBrokerName
            // 
            this.AskBrokerName.DataPropertyName = "AskBrokerName";
            this.AskBrokerName.HeaderText = "Продавец";
            this.AskBrokerName.Name = "AskBrokerName";
            this.AskBrokerName.ReadOnly = true;
            // 
            // BidBrokerID
            // 
            this.BidBrokerID.DataPropertyName = "BidBrokerID";
            this.BidBrokerID.HeaderText = "№ Покупатель";
            this.BidBrokerID.Name = "BidBrokerID";
            this.BidBrokerID.ReadOnly = true;
            this.BidBrokerID.Visible = false;
            // 
            // BidBrokerName
            // 
            this.BidBrokerName.DataPropertyName = "BidBrokerName";
            this.BidBrokerName.HeaderText = "Покупатель";
            this.BidBrokerName.Name = "BidBrokerName";
            this.BidBrokerName.ReadOnly = true;
            // 
            // EmmitName
            // 
            this.EmmitName.DataPropertyName = "EmmitName";
            this.EmmitName.HeaderText = "Эмитент";
            this.EmmitName.Name = "EmmitName";
            this.EmmitName.ReadOnly = true;
            // 
            // ISIN
            // 
            this.ISIN.DataPropertyName = "ISIN";
            this.ISIN.HeaderText = "ISIN";
            this.ISIN.Name = "ISIN";
            this.ISIN.ReadOnly = true;
            // 
            // Quantity
            // 
            this.Quantity.DataPropertyName = "Quantity";
            dataGridViewCellStyle2.Format = "N0";
            this.Quantity.DefaultCellStyle = dataGridViewCellStyle2;
            this.Quantity.HeaderText = "Кол-во шт.";
            this.Quantity.Name = "Quantity";
            this.Quantity.ReadOnly = true;
            // 
            // Price
            // 
            this.Price.DataPropertyName = "Price";
            this.Price.HeaderText = "Цена грн.";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            // 
            // SUMM
            // 
            this.SUMM.DataPropertyName = "SUMM";
            dataGridViewCellStyle3.Format = "N2";
            this.SUMM.DefaultCellStyle = dataGridViewCellStyle3;
            this.SUMM.HeaderText = "Сумма";
            this.SUMM.Name = "SUMM";
            this.SUMM.ReadOnly = true;
            // 
            // colPrice2
            // 
            this.colPrice2.DataPropertyName = "Price2";
            this.colPrice2.HeaderText = "Цена РЕПО 2";
            this.colPrice2.Name = "colPrice2";
            this.colPrice2.ReadOnly = true;
            this.colPrice2.Visible = false;
            // 
            // colSum2
            // 
            this.colSum2.DataPropertyName = "Summ2";
            dataGridViewCellStyle4.Format = "N2";
            this.colSum2.DefaultCellStyle = dataGridViewCellStyle4;
            this.colSum2.HeaderText = "Сумма РЕПО 2";
            this.colSum2.Name = "colSum2";
            this.colSum2.ReadOnly = true;
            this.colSum2.Visible = false;
            // 
            // colNKD
            // 
            this.colNKD.DataPropertyName = "NKD";
            dataGridViewCellStyle5.Format = "N2";
            this.colNKD.DefaultCellStyle = dataGridViewCellStyle5;
            this.colNKD.HeaderText = "НКД";
            this.colNKD.Name = "colNKD";
            this.colNKD.ReadOnly = true;
            this.colNKD.Visible = false;
            // 
            // colNKD2
            // 
            this.colNKD2.DataPropertyName = "NKD2";
            dataGridViewCellStyle6.Format = "N2";
            this.colNKD2.DefaultCellStyle = dataGridViewCellStyle6;
            this.colNKD2.HeaderText = "НКД 2";
            this.colNKD2.Name = "colNKD2";
            this.colNKD2.ReadOnly = true;
            this.colNKD2.Visible = false;
            // 
            // colRepoRate
            // 
            this.colRepoRate.DataPropertyName = "RepoRate";
            this.colRepoRate.HeaderText = "Ставка РЕПО %";
            this.colRepoRate.Name = "colRepoRate";
            this.colRepoRate.ReadOnly = true;
            // 
            // colRepoPeriod
            // 
            this.colRepoPeriod.DataPropertyName = "RepoPeriod";
            this.colRepoPeriod.HeaderText = "Период РЕПО";
            this.colRepoPeriod.Name = "colRepoPeriod";
            this.colRepoPeriod.ReadOnly = true;
            this.colRepoPeriod.Visible = false;
            // 
            // colRepoRateSum
            // 
            this.colRepoRateSum.DataPropertyName = "RepoRateSum";
            dataGridViewCellStyle7.Format = "N2";
            this.colRepoRateSum.DefaultCellStyle = dataGridViewCellStyle7;
            this.colRepoRateSum.HeaderText = "% Доход РЕПО";
            this.colRepoRateSum.Name = "colRepoRateSum";
            this.colRepoRateSum.ReadOnly = true;
            this.colRepoRateSum.Visible = false;
            // 
            // colTermPart2
            // 
            this.colTermPart2.DataPropertyName = "TermPart2";
            dataGridViewCellStyle8.Format = "d";
            this.colTermPart2.DefaultCellStyle = dataGridViewCellStyle8;
            this.colTermPart2.HeaderText = "Дата 2 части РЕПО";
            this.colTermPart2.Name = "colTermPart2";
            this.colTermPart2.ReadOnly = true;
            this.colTermPart2.Visible = false;
            // 
            // colStatus
            // 
            this.colStatus.DataPropertyName = "Status";
            this.colStatus.HeaderText = "Статус";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            // 
            // TermDelivery
            // 
            this.TermDelivery.DataPropertyName = "TermDelivery";
            dataGridViewCellStyle9.Format = "d";
            dataGridViewCellStyle9.NullValue = null;
            this.TermDelivery.DefaultCellStyle = dataGridViewCellStyle9;
            this.TermDelivery.HeaderText = "Дата поставки";
            this.TermDelivery.Name = "TermDelivery";
            this.TermDelivery.ReadOnly = true;
            // 
            // TermPayment
            // 
            this.TermPayment.DataPropertyName = "TermPayment";
            dataGridViewCellStyle10.Format = "d";
            dataGridViewCellStyle10.NullValue = null;
            this.TermPayment.DefaultCellStyle = dataGridViewCellStyle10;
            this.TermPayment.HeaderText = "Дата оплаты";
            this.TermPayment.Name = "TermPayment";
            this.TermPayment.ReadOnly = true;
            // 
            // colIsCCP
            // 
            this.colIsCCP.DataPropertyName = "IsCCP";
            this.colIsCCP.HeaderText = "Центральный контрагент";
            this.colIsCCP.Name = "colIsCCP";
            this.colIsCCP.ReadOnly = true;
            this.colIsCCP.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colIsCCP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colTermRepaymentTo
            // 
            this.colTermRepaymentTo.DataPropertyName = "TermRepaymentTo";
            dataGridViewCellStyle11.Format = "d";
            dataGridViewCellStyle11.NullValue = null;
            this.colTermRepaymentTo.DefaultCellStyle = dataGridViewCellStyle11;
            this.colTermRepaymentTo.HeaderText = "Дата погашения";
            this.colTermRepaymentTo.Name = "colTermRepaymentTo";
            this.colTermRepaymentTo.ReadOnly = true;
            // 
            // colFileName
            // 
            this.colFileName.DataPropertyName = "FileName";
            this.colFileName.HeaderText = "Файл";
            this.colFileName.Name = "colFileName";
            this.colFileName.ReadOnly = true;
            // 
            // EMMIT_EDRP
            // 
            this.EMMIT_EDRP.DataPropertyName = "EMMIT_EDRP";
            this.EMMIT_EDRP.HeaderText = "ЕГРПОУ Эмитента";
            this.EMMIT_EDRP.Name = "EMMIT_EDRP";
            this.EMMIT_EDRP.ReadOnly = true;
            // 
            // PAPERS_COS
            // 
            this.PAPERS_COS.DataPropertyName = "PAPERS_COS";
            dataGridViewCellStyle12.Format = "N2";
            this.PAPERS_COS.DefaultCellStyle = dataGridViewCellStyle12;
            this.PAPERS_COS.HeaderText = "Номинал грн.";
            this.PAPERS_COS.Name = "PAPERS_COS";
            this.PAPERS_COS.ReadOnly = true;
            // 
            // PaperTypeName
            // 
            this.PaperTypeName.DataPropertyName = "PaperTypeName";
            this.PaperTypeName.HeaderText = "Вид ЦБ";
            this.PaperTypeName.Name = "PaperTypeName";
            this.PaperTypeName.ReadOnly = true;
            this.PaperTypeName.Visible = false;
            // 
            // TICKER
            // 
            this.TICKER.DataPropertyName = "TICKER";
            this.TICKER.HeaderText = "Тикер ЦБ";
            this.TICKER.Name = "TICKER";
            this.TICKER.ReadOnly = true;
            // 
            // EDRISI
            // 
            this.EDRISI.DataPropertyName = "EDRISI";
            this.EDRISI.HeaderText = "ЄДРІСІ ЦБ";
            this.EDRISI.Name = "EDRISI";
            this.EDRISI.ReadOnly = true;
            this.EDRISI.Visible = false;
            // 
            // CurrencyCode
            // 
            this.CurrencyCode.DataPropertyName = "CurrencyCode";
            this.CurrencyCode.HeaderText = "Валюта";
            this.CurrencyCode.Name = "CurrencyCode";
            this.CurrencyCode.ReadOnly = true;
            // 
            // Series
            // 
            this.Series.DataPropertyName = "Series";
            this.Series.HeaderText = "Серия";
            this.Series.Name = "Series";
            this.Series.ReadOnly = true;
            // 
            // dod7Name
            // 
            this.dod7Name.DataPropertyName = "dod7Name";
            this.dod7Name.HeaderText = "Тип ЦБ";
            this.dod7Name.Name = "dod7Name";
            this.dod7Name.ReadOnly = true;
            // 
            // AskEDRPOU
            // 
            this.AskEDRPOU.DataPropertyName = "AskEDRPOU";
            this.AskEDRPOU.HeaderText = "Прод. ЕГРПОУ";
            this.AskEDRPOU.Name = "AskEDRPOU";
            this.AskEDRPOU.ReadOnly = true;
            this.AskEDRPOU.Visible = false;
            // 
            // AskTicket
            // 
            this.AskTicket.DataPropertyName = "AskTicket";
            this.AskTicket.HeaderText = "Прод. Тикер";
            this.AskTicket.Name = "AskTicket";
            this.AskTicket.ReadOnly = true;
            this.AskTicket.Visible = false;
            // 
            // AskLawerAddress
            // 
            this.AskLawerAddress.DataPropertyName = "AskLawerAddress";
            this.AskLawerAddress.HeaderText = "Прод. Адрес";
            this.AskLawerAddress.Name = "AskLawerAddress";
            this.AskLawerAddress.ReadOnly = true;
            this.AskLawerAddress.Visible = false;
            // 
            // AskPhone
            // 
            this.AskPhone.DataPropertyName = "AskPhone";
            this.AskPhone.HeaderText = "Прод. Тел.";
            this.AskPhone.Name = "AskPhone";
            this.AskPhone.ReadOnly = true;
            this.AskPhone.Visible = false;
            // 
            // AskFax
            // 
            this.AskFax.DataPropertyName = "AskFax";
            this.AskFax.HeaderText = "Прод. Факс";
            this.AskFax.Name = "AskFax";
            this.AskFax.ReadOnly = true;
            this.AskFax.Visible = false;
            // 
            // AskEmail
            // 
            this.AskEmail.DataPropertyName = "AskEmail";
            this.AskEmail.HeaderText = "Прод. email";
            this.AskEmail.Name = "AskEmail";
            this.AskEmail.ReadOnly = true;
            this.AskEmail.Visible = false;
            // 
            // AskIsLawerBroker
            // 
            this.AskIsLawerBroker.DataPropertyName = "AskIsLawerBroker";
            this.AskIsLawerBroker.HeaderText = "Прод. Юр. лицо";
            this.AskIsLawerBroker.Name = "AskIsLawerBroker";
            this.AskIsLawerBroker.ReadOnly = true;
            this.AskIsLawerBroker.Visible = false;
            // 
            // BidEDRPOU
            // 
            this.BidEDRPOU.DataPropertyName = "BidEDRPOU";
            this.BidEDRPOU.HeaderText = "Покуп. ЕГРПОУ";
            this.BidEDRPOU.Name = "BidEDRPOU";
            this.BidEDRPOU.ReadOnly = true;
            this.BidEDRPOU.Visible = false;
            // 
            // BidTicket
            // 
            this.BidTicket.DataPropertyName = "BidTicket";
            this.BidTicket.HeaderText = "Покуп. Тикер";
            this.BidTicket.Name = "BidTicket";
            this.BidTicket.ReadOnly = true;
            this.BidTicket.Visible = false;
            // 
            // BidLawerAddress
            // 
            this.BidLawerAddress.DataPropertyName = "BidLawerAddress";
            this.BidLawerAddress.HeaderText = "Покуп. Адрес";
            this.BidLawerAddress.Name = "BidLawerAddress";
            this.BidLawerAddress.ReadOnly = true;
            this.BidLawerAddress.Visible = false;
            // 
            // BidPhone
            // 
            this.BidPhone.DataPropertyName = "BidPhone";
            this.BidPhone.HeaderText = "Покуп. Тел.";
            this.BidPhone.Name = "BidPhone";
            this.BidPhone.ReadOnly = true;
            this.BidPhone.Visible = false;
            // 
            // BidFax
            // 
            this.BidFax.DataPropertyName = "BidFax";
            this.BidFax.HeaderText = "Покуп. Факс";
            this.BidFax.Name = "BidFax";
            this.BidFax.ReadOnly = true;
            this.BidFax.Visible = false;
            // 
            // BidEmail
            // 
            this.BidEmail.DataPropertyName = "BidEmail";
            this.BidEmail.HeaderText = "Покуп. email";
            this.BidEmail.Name = "BidEmail";
            this.BidEmail.ReadOnly = true;
            this.BidEmail.Visible = false;
            // 
            // BidIsLawerBroker
            // 
            this.BidIsLawerBroker.DataPropertyName = "BidIsLawerBroker";
            this.BidIsLawerBroker.HeaderText = "Покуп. Юр. лицо";
            this.BidIsLawerBroker.Name = "BidIsLawerBroker";
            this.BidIsLawerBroker.ReadOnly = true;
            this.BidIsLawerBroker.Visible = false;
            // 
            // colAskClientName
            // 
            this.colAskClientName.DataPropertyName = "AskClientName";
            this.colAskClientName.HeaderText = "Прод. Клиент";
            this.colAskClientName.Name = "colAskClientName";
            this.colAskClientName.ReadOnly = true;
            this.colAskClientName.Visible = false;
            // 
            // AskClientEDRPOU
            // 
            this.AskClientEDRPOU.DataPropertyName = "AskClientEDRPOU";
            this.AskClientEDRPOU.HeaderText = "Прод. кл. ЕГРПОУ";
            this.AskClientEDRPOU.Name = "AskClientEDRPOU";
            this.AskClientEDRPOU.ReadOnly = true;
            this.AskClientEDRPOU.Visible = false;
            // 
            // AskClientINN
            // 
            this.AskClientINN.DataPropertyName = "AskClientINN";
            this.AskClientINN.HeaderText = "Прод. кл. ИНН";
            this.AskClientINN.Name = "AskClientINN";
            this.AskClientINN.ReadOnly = true;
            this.AskClientINN.Visible = false;
            // 
            // AskClientPassportNo
            // 
            this.AskClientPassportNo.DataPropertyName = "AskClientPassportNo";
            this.AskClientPassportNo.HeaderText = "Прод. кл. Паспорт";
            this.AskClientPassportNo.Name = "AskClientPassportNo";
            this.AskClientPassportNo.ReadOnly = true;
            this.AskClientPassportNo.Visible = false;
            // 
            // AskClientEDRISI
            // 
            this.AskClientEDRISI.DataPropertyName = "AskClientEDRISI";
            this.AskClientEDRISI.HeaderText = "Прод. кл. ЄДРІСІ";
            this.AskClientEDRISI.Name = "AskClientEDRISI";
            this.AskClientEDRISI.ReadOnly = true;
            this.AskClientEDRISI.Visible = false;
            // 
            // AskClientNerezCode
            // 
            this.AskClientNerezCode.DataPropertyName = "AskClientNerezCode";
            this.AskClientNerezCode.HeaderText = "Прод. кл. Код нерез.";
            this.AskClientNerezCode.Name = "AskClientNerezCode";
            this.AskClientNerezCode.ReadOnly = true;
            this.AskClientNerezCode.Visible = false;
            // 
            // AskClientIsLawerClient
            // 
            this.AskClientIsLawerClient.DataPropertyName = "AskClientIsLawerClient";
            this.AskClientIsLawerClient.HeaderText = "Прод. кл. Юр. лицо";
            this.AskClientIsLawerClient.Name = "AskClientIsLawerClient";
            this.AskClientIsLawerClient.ReadOnly = true;
            this.AskClientIsLawerClient.Visible = false;
            // 
            // AskClientIsNerez
            // 
            this.AskClientIsNerez.DataPropertyName = "AskClientIsNerez";
            this.AskClientIsNerez.HeaderText = "Прод. кл. нерезидент";
            this.AskClientIsNerez.Name = "AskClientIsNerez";
            this.AskClientIsNerez.ReadOnly = true;
            this.AskClientIsNerez.Visible = false;
            // 
            // AskClientCountryCode
            // 
            this.AskClientCountryCode.DataPropertyName = "AskClientCountryCode";
            this.AskClientCountryCode.HeaderText = "Прод. кл. страна";
            this.AskClientCountryCode.Name = "AskClientCountryCode";
            this.AskClientCountryCode.ReadOnly = true;
            this.AskClientCountryCode.Visible = false;
            // 
            // BidClientName
            // 
            this.BidClientName.DataPropertyName = "BidClientName";
            this.BidClientName.HeaderText = "Покуп. Клиент";
            this.BidClientName.Name = "BidClientName";
            this.BidClientName.ReadOnly = true;
            this.BidClientName.Visible = false;
            // 
            // BidClientEDRPOU
            // 
            this.BidClientEDRPOU.DataPropertyName = "BidClientEDRPOU";
            this.BidClientEDRPOU.HeaderText = "Покуп кл. ЕГРПОУ";
            this.BidClientEDRPOU.Name = "BidClientEDRPOU";
            this.BidClientEDRPOU.ReadOnly = true;
            this.BidClientEDRPOU.Visible = false;
            // 
            // BidClientINN
            // 
            this.BidClientINN.DataPropertyName = "BidClientINN";
            this.BidClientINN.HeaderText = "Покуп кл. ИНН";
            this.BidClientINN.Name = "BidClientINN";
            this.BidClientINN.ReadOnly = true;
            this.BidClientINN.Visible = false;
            // 
            // BidClientPassportNo
            // 
            this.BidClientPassportNo.DataPropertyName = "BidClientPassportNo";
            this.BidClientPassportNo.HeaderText = "Покуп кл. Паспорт";
            this.BidClientPassportNo.Name = "BidClientPassportNo";
            this.BidClientPassportNo.ReadOnly = true;
            this.BidClientPassportNo.Visible = false;
            // 
            // BidClientEDRISI
            // 
            this.BidClientEDRISI.DataPropertyName = "BidClientEDRISI";
            this.BidClientEDRISI.HeaderText = "Покуп кл. ЄДРІСІ";
            this.BidClientEDRISI.Name = "BidClientEDRISI";
            this.BidClientEDRISI.ReadOnly = true;
            this.BidClientEDRISI.Visible = false;
            // 
            // BidClientNerezCode
            // 
            this.BidClientNerezCode.DataPropertyName = "BidClientNerezCode";
            this.BidClientNerezCode.HeaderText = "Покуп кл. Код нерез.";
            this.BidClientNerezCode.Name = "BidClientNerezCode";
            this.BidClientNerezCode.ReadOnly = true;
            this.BidClientNerezCode.Visible = false;
            // 
            // BidClientIsLawerClient
            // 
            this.BidClientIsLawerClient.DataPropertyName = "BidClientIsLawerClient";
            this.BidClientIsLawerClient.HeaderText = "Покуп кл. Юр. лицо";
            this.BidClientIsLawerClient.Name = "BidClientIsLawerClient";
            this.BidClientIsLawerClient.ReadOnly = true;
            this.BidClientIsLawerClient.Visible = false;
            // 
            // BidClientIsNerez
            // 
            this.BidClientIsNerez.DataPropertyName = "BidClientIsNerez";
            this.BidClientIsNerez.HeaderText = "Покуп кл. нерезидент";
            this.BidClientIsNerez.Name = "BidClientIsNerez";
            this.BidClientIsNerez.ReadOnly = true;
            this.BidClientIsNerez.Visible = false;
            // 
            // BidClientCountryCode
            // 
            this.BidClientCountryCode.DataPropertyName = "BidClientCountryCode";
            this.BidClientCountryCode.HeaderText = "Покуп кл. страна";
            this.BidClientCountryCode.Name = "BidClientCountryCode";
            this.BidClientCountryCode.ReadOnly = true;
            this.BidClientCountryCode.Visible = false;
            // 
            // MarketPlaceName
            // 
            this.MarketPlaceName.DataPropertyName = "MarketPlaceName";
            this.MarketPlaceName.HeaderText = "Рынок";
            this.MarketPlaceName.Name = "MarketPlaceName";
            this.MarketPlaceName.ReadOnly = true;
            // 
            // StockExchangeName
            // 
            this.StockExchangeName.DataPropertyName = "StockExchangeName";
            this.StockExchangeName.HeaderText = "Биржа";
            this.StockExchangeName.Name = "StockExchangeName";
            this.StockExchangeName.ReadOnly = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPrintOneToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(114, 26);
            // 
            // tsbPrintOneToolStripMenuItem
            // 
            this.tsbPrintOneToolStripMenuItem.Name = "tsbPrintOneToolStripMenuItem";
            this.tsbPrintOneToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.tsbPrintOneToolStripMenuItem.Text = "Печать";
            this.tsbPrintOneToolStripMenuItem.Click += new System.EventHandler(this.tsbPrintOneToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dtpTo);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.dtpFrom);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(874, 27);
            this.panel1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(211, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "ПО";
            // 
            // dtpTo
            // 
            this.dtpTo.Location = new System.Drawing.Point(239, 3);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.ShowCheckBox = true;
            this.dtpTo.Size = new System.Drawing.Size(166, 20);
            this.dtpTo.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "С";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Location = new System.Drawing.Point(29, 3);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.ShowCheckBox = true;
            this.dtpFrom.Size = new System.Drawing.Size(173, 20);
            this.dtpFrom.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lbl6);
            this.panel2.Controls.Add(label11);
            this.panel2.Controls.Add(this.lbl3);
            this.panel2.Controls.Add(this.lbl2);
            this.panel2.Controls.Add(this.lbl1);
            this.panel2.Controls.Add(label3);
            this.panel2.Controls.Add(label4);
            this.panel2.Controls.Add(label5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 380);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(874, 30);
            this.panel2.TabIndex = 3;
            // 
            // lbl6
            // 
            this.lbl6.BackColor = System.Drawing.Color.Violet;
            this.lbl6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl6.Location = new System.Drawing.Point(375, 5);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(18, 18);
            this.lbl6.TabIndex = 26;
            // 
            // lbl3
            // 
            this.lbl3.BackColor = System.Drawing.Color.LightBlue;
            this.lbl3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl3.Location = new System.Drawing.Point(263, 5);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(18, 18);
            this.lbl3.TabIndex = 23;
            // 
            // lbl2
            // 
            this.lbl2.BackColor = System.Drawing.Color.LemonChiffon;
            this.lbl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl2.Location = new System.Drawing.Point(127, 5);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(18, 18);
            this.lbl2.TabIndex = 24;
            // 
            // lbl1
            // 
            this.lbl1.BackColor = System.Drawing.Color.Orange;
            this.lbl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl1.Location = new System.Drawing.Point(6, 5);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(18, 18);
            this.lbl1.TabIndex = 22;
            // 
            // frmTicketReestr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(874, 410);
            this.Controls.Add(this.dtgContracts);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmTicketReestr";
            this.Text = "Реестр тикетов";
            this.Load += new System.EventHandler(this.frmTicketReestr_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgContracts)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbUpdate;
        private System.Windows.Forms.DataGridView dtgContracts;
        private System.Windows.Forms.ToolStripButton tsbFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsBtnDtgSetting;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsbPrintOneToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbSendToMILEZO;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbl6;
        private System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.Label lbl2;
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.ToolStripButton tsbCreateContract;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAccTicketID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ContractDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn AskBrokerID;
        private System.Windows.Forms.DataGridViewTextBoxColumn AskBrokerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn BidBrokerID;
        private System.Windows.Forms.DataGridViewTextBoxColumn BidBrokerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmmitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ISIN;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn SUMM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrice2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSum2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNKD;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNKD2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRepoRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRepoPeriod;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRepoRateSum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTermPart2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn TermDelivery;
        private System.Windows.Forms.DataGridViewTextBoxColumn TermPayment;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsCCP;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTermRepaymentTo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn EMMIT_EDRP;
        private System.Windows.Forms.DataGridViewTextBoxColumn PAPERS_COS;
        private System.Windows.Forms.DataGridViewTextBoxColumn PaperTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn TICKER;
        private System.Windows.Forms.DataGridViewTextBoxColumn EDRISI;
        private System.Windows.Forms.DataGridViewTextBoxColumn CurrencyCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Series;
        private System.Windows.Forms.DataGridViewTextBoxColumn dod7Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn AskEDRPOU;
        private System.Windows.Forms.DataGridViewTextBoxColumn AskTicket;
        private System.Windows.Forms.DataGridViewTextBoxColumn AskLawerAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn AskPhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn AskFax;
        private System.Windows.Forms.DataGridViewTextBoxColumn AskEmail;
        private System.Windows.Forms.DataGridViewCheckBoxColumn AskIsLawerBroker;
        private System.Windows.Forms.DataGridViewTextBoxColumn BidEDRPOU;
        private System.Windows.Forms.DataGridViewTextBoxColumn BidTicket;
        private System.Windows.Forms.DataGridViewTextBoxColumn BidLawerAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn BidPhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn BidFax;
        private System.Windows.Forms.DataGridViewTextBoxColumn BidEmail;
        private System.Windows.Forms.DataGridViewCheckBoxColumn BidIsLawerBroker;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAskClientName;
        private System.Windows.Forms.DataGridViewTextBoxColumn AskClientEDRPOU;
        private System.Windows.Forms.DataGridViewTextBoxColumn AskClientINN;
        private System.Windows.Forms.DataGridViewTextBoxColumn AskClientPassportNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn AskClientEDRISI;
        private System.Windows.Forms.DataGridViewTextBoxColumn AskClientNerezCode;
        private System.Windows.Forms.DataGridViewCheckBoxColumn AskClientIsLawerClient;
        private System.Windows.Forms.DataGridViewCheckBoxColumn AskClientIsNerez;
        private System.Windows.Forms.DataGridViewTextBoxColumn AskClientCountryCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn BidClientName;
        private System.Windows.Forms.DataGridViewTextBoxColumn BidClientEDRPOU;
        private System.Windows.Forms.DataGridViewTextBoxColumn BidClientINN;
        private System.Windows.Forms.DataGridViewTextBoxColumn BidClientPassportNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn BidClientEDRISI;
        private System.Windows.Forms.DataGridViewTextBoxColumn BidClientNerezCode;
        private System.Windows.Forms.DataGridViewCheckBoxColumn BidClientIsLawerClient;
        private System.Windows.Forms.DataGridViewCheckBoxColumn BidClientIsNerez;
        private System.Windows.Forms.DataGridViewTextBoxColumn BidClientCountryCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn MarketPlaceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockExchangeName;
    }
}
