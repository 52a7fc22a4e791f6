namespace SolveTo.Trade
{
    partial class frmListing
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbUpdate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.txtFilter = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnDtgSetting = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbNewTicket = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbAnalit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbAddListing = new System.Windows.Forms.ToolStripButton();
            this.dtgListing = new System.Windows.Forms.DataGridView();
            this.colEMMIT_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEMMIT_EDRP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colISIN = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colSeries = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTICKER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDepo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPaperCos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPapersCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPapers_Rea = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAccomTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coldod7Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsbiNewTicketToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgListing)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbUpdate,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.txtFilter,
            this.toolStripSeparator2,
            this.tsBtnDtgSetting,
            this.toolStripSeparator3,
            this.tsbNewTicket,
            this.toolStripSeparator4,
            this.tsbAnalit,
            this.toolStripSeparator5,
            this.tsbAddListing});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(864, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbUpdate
            // 
            this.tsbUpdate.Image = global::SolveTo.Properties.Resources.reload;
            this.tsbUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUpdate.Name = "tsbUpdate";
            this.tsbUpdate.Size = new System.Drawing.Size(137, 22);
            this.tsbUpdate.Text = "Обновить с сервера";
            this.tsbUpdate.Click += new System.EventHandler(this.tsbUpdate_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(51, 22);
            this.toolStripLabel1.Text = "Фильтр:";
            // 
            // txtFilter
            // 
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(100, 25);
            this.txtFilter.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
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
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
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
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbAnalit
            // 
            this.tsbAnalit.Image = global::SolveTo.Properties.Resources.Autoformat_Spreadsheet;
            this.tsbAnalit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAnalit.Name = "tsbAnalit";
            this.tsbAnalit.Size = new System.Drawing.Size(86, 22);
            this.tsbAnalit.Text = "Аналитика";
            this.tsbAnalit.Visible = false;
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator5.Visible = false;
            // 
            // tsbAddListing
            // 
            this.tsbAddListing.Image = global::SolveTo.Properties.Resources.add_record2;
            this.tsbAddListing.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddListing.Name = "tsbAddListing";
            this.tsbAddListing.Size = new System.Drawing.Size(113, 22);
            this.tsbAddListing.Text = "Добавление ЦБ";
            this.tsbAddListing.Visible = false;
            this.tsbAddListing.Click += new System.EventHandler(this.tsbAddListing_Click);
            // 
            // dtgListing
            // 
            this.dtgListing.AllowUserToAddRows = false;
            this.dtgListing.AllowUserToDeleteRows = false;
            this.dtgListing.AllowUserToResizeRows = false;
            this.dtgListing.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgListing.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colEMMIT_NAME,
            this.colEMMIT_EDRP,
            this.colISIN,
            this.colSeries,
            this.colTICKER,
            this.colDepo,
            this.colCurrency,
            this.colPaperCos,
            this.colPapersCol,
            this.colPapers_Rea,
            this.colAccomTo,
            this.colType,
            this.coldod7Type});
            this.dtgListing.ContextMenuStrip = this.contextMenuStrip1;
            this.dtgListing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgListing.Location = new System.Drawing.Point(0, 25);
            this.dtgListing.Name = "dtgListing";
            this.dtgListing.ReadOnly = true;
            this.dtgListing.RowHeadersVisible = false;
            this.dtgListing.Size = new System.Drawing.Size(864, 289);
            this.dtgListing.TabIndex = 1;
            this.dtgListing.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgListing_CellContentClick);
            this.dtgListing.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgListing_CellDoubleClick);
            // 
            // colEMMIT_NAME
            // 
            this.colEMMIT_NAME.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colEMMIT_NAME.DataPropertyName = "EMMIT_NAME";
            this.colEMMIT_NAME.FillWeight = 50F;
            this.colEMMIT_NAME.HeaderText = "Эмитент";
            this.colEMMIT_NAME.MinimumWidth = 250;
            this.colEMMIT_NAME.Name = "colEMMIT_NAME";
            this.colEMMIT_NAME.ReadOnly = true;
            // 
            // colEMMIT_EDRP
            // 
            this.colEMMIT_EDRP.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colEMMIT_EDRP.DataPropertyName = "EMMIT_EDRP";
            this.colEMMIT_EDRP.HeaderText = "ЕГРПОУ";
            this.colEMMIT_EDRP.Name = "colEMMIT_EDRP";
            this.colEMMIT_EDRP.ReadOnly = true;
            this.colEMMIT_EDRP.Width = 76;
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
            // colSeries
            // 
            this.colSeries.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colSeries.DataPropertyName = "Series";
            this.colSeries.HeaderText = "Серия";
            this.colSeries.Name = "colSeries";
            this.colSeries.ReadOnly = true;
            this.colSeries.Width = 63;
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
            // colDepo
            // 
            this.colDepo.DataPropertyName = "DepoIDRCText";
            this.colDepo.HeaderText = "Депозитарий";
            this.colDepo.MinimumWidth = 50;
            this.colDepo.Name = "colDepo";
            this.colDepo.ReadOnly = true;
            this.colDepo.Width = 80;
            // 
            // colCurrency
            // 
            this.colCurrency.DataPropertyName = "CurrencyCode";
            this.colCurrency.HeaderText = "Валюта";
            this.colCurrency.MinimumWidth = 50;
            this.colCurrency.Name = "colCurrency";
            this.colCurrency.ReadOnly = true;
            this.colCurrency.Width = 60;
            // 
            // colPaperCos
            // 
            this.colPaperCos.DataPropertyName = "PAPERS_COS";
            dataGridViewCellStyle1.Format = "N2";
            this.colPaperCos.DefaultCellStyle = dataGridViewCellStyle1;
            this.colPaperCos.HeaderText = "Номинал";
            this.colPaperCos.Name = "colPaperCos";
            this.colPaperCos.ReadOnly = true;
            // 
            // colPapersCol
            // 
            this.colPapersCol.DataPropertyName = "PAPERS_KOL";
            dataGridViewCellStyle2.Format = "N0";
            this.colPapersCol.DefaultCellStyle = dataGridViewCellStyle2;
            this.colPapersCol.HeaderText = "Объем эмиссии";
            this.colPapersCol.Name = "colPapersCol";
            this.colPapersCol.ReadOnly = true;
            // 
            // colPapers_Rea
            // 
            this.colPapers_Rea.DataPropertyName = "PAPERS_REA";
            dataGridViewCellStyle3.Format = "N2";
            this.colPapers_Rea.DefaultCellStyle = dataGridViewCellStyle3;
            this.colPapers_Rea.HeaderText = "Сумма эмиссии";
            this.colPapers_Rea.Name = "colPapers_Rea";
            this.colPapers_Rea.ReadOnly = true;
            // 
            // colAccomTo
            // 
            this.colAccomTo.DataPropertyName = "TermRepaymentTo";
            dataGridViewCellStyle4.Format = "d";
            dataGridViewCellStyle4.NullValue = null;
            this.colAccomTo.DefaultCellStyle = dataGridViewCellStyle4;
            this.colAccomTo.HeaderText = "Дата погашения";
            this.colAccomTo.Name = "colAccomTo";
            this.colAccomTo.ReadOnly = true;
            // 
            // colType
            // 
            this.colType.DataPropertyName = "PaperTypeName";
            this.colType.HeaderText = "Вид";
            this.colType.MinimumWidth = 50;
            this.colType.Name = "colType";
            this.colType.ReadOnly = true;
            // 
            // coldod7Type
            // 
            this.coldod7Type.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.coldod7Type.DataPropertyName = "Dod7TypeName";
            this.coldod7Type.FillWeight = 50F;
            this.coldod7Type.HeaderText = "Тип";
            this.coldod7Type.MinimumWidth = 150;
            this.coldod7Type.Name = "coldod7Type";
            this.coldod7Type.ReadOnly = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbiNewTicketToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(169, 26);
            // 
            // tsbiNewTicketToolStripMenuItem
            // 
            this.tsbiNewTicketToolStripMenuItem.Name = "tsbiNewTicketToolStripMenuItem";
            this.tsbiNewTicketToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.tsbiNewTicketToolStripMenuItem.Text = "Новая котировка";
            this.tsbiNewTicketToolStripMenuItem.Click += new System.EventHandler(this.tsbiNewTicketToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 314);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(864, 27);
            this.panel1.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(777, 2);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmListing
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(864, 341);
            this.Controls.Add(this.dtgListing);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel1);
            this.Name = "frmListing";
            this.Text = "Список ЦБ";
            this.Load += new System.EventHandler(this.frmListing_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgListing)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.DataGridView dtgListing;
        private System.Windows.Forms.BindingSource bsListing = new System.Windows.Forms.BindingSource();
        private SydaRix.OTCData.dsIOTC.tblListingDataTable tblListing = new SydaRix.OTCData.dsIOTC.tblListingDataTable();
        private System.Windows.Forms.ToolStripButton tsbUpdate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox txtFilter;
        public int ListingID = -1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsBtnDtgSetting;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEMMIT_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEMMIT_EDRP;
        private System.Windows.Forms.DataGridViewLinkColumn colISIN;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSeries;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTICKER;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDepo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrency;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPaperCos;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPapersCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPapers_Rea;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAccomTo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private System.Windows.Forms.DataGridViewTextBoxColumn coldod7Type;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbNewTicket;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsbiNewTicketToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsbAnalit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tsbAddListing;
    }
}
