namespace SolveTo.Trade
{
    partial class frmLevel2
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
            this.dtgLevel2 = new System.Windows.Forms.DataGridView();
            this.colBidQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBidPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAskQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMarket = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBrokerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsbAcceptTicketToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbCounterTicketToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmstsbViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbMessageToBrokerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbGridSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dtgLevel2)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtgLevel2
            // 
            this.dtgLevel2.AllowUserToAddRows = false;
            this.dtgLevel2.AllowUserToDeleteRows = false;
            this.dtgLevel2.AllowUserToResizeRows = false;
            this.dtgLevel2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgLevel2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colBidQuantity,
            this.colBidPrice,
            this.colAskQuantity,
            this.colMarket,
            this.colBrokerName});
            this.dtgLevel2.ContextMenuStrip = this.contextMenuStrip1;
            this.dtgLevel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgLevel2.Location = new System.Drawing.Point(0, 0);
            this.dtgLevel2.Name = "dtgLevel2";
            this.dtgLevel2.RowHeadersVisible = false;
            this.dtgLevel2.Size = new System.Drawing.Size(472, 373);
            this.dtgLevel2.TabIndex = 0;
            this.dtgLevel2.VirtualMode = true;
            this.dtgLevel2.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgLevel2_CellFormatting);
            this.dtgLevel2.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dtgLevel2_CellValueNeeded);
            // 
            // colBidQuantity
            // 
            this.colBidQuantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colBidQuantity.DataPropertyName = "BidQuantity";
            dataGridViewCellStyle1.Format = "N0";
            this.colBidQuantity.DefaultCellStyle = dataGridViewCellStyle1;
            this.colBidQuantity.HeaderText = "Bid Кол-во шт.";
            this.colBidQuantity.Name = "colBidQuantity";
            this.colBidQuantity.ReadOnly = true;
            this.colBidQuantity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colBidPrice
            // 
            this.colBidPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colBidPrice.DataPropertyName = "Price";
            this.colBidPrice.HeaderText = "Цена грн.";
            this.colBidPrice.Name = "colBidPrice";
            this.colBidPrice.ReadOnly = true;
            this.colBidPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colAskQuantity
            // 
            this.colAskQuantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAskQuantity.DataPropertyName = "AskQuantity";
            dataGridViewCellStyle2.Format = "N0";
            this.colAskQuantity.DefaultCellStyle = dataGridViewCellStyle2;
            this.colAskQuantity.HeaderText = "Ask Кол-во шт.";
            this.colAskQuantity.Name = "colAskQuantity";
            this.colAskQuantity.ReadOnly = true;
            this.colAskQuantity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMarket
            // 
            this.colMarket.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colMarket.DataPropertyName = "MarketPlaceNameLawer";
            this.colMarket.HeaderText = "Рынок";
            this.colMarket.MinimumWidth = 35;
            this.colMarket.Name = "colMarket";
            this.colMarket.ReadOnly = true;
            this.colMarket.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMarket.Width = 50;
            // 
            // colBrokerName
            // 
            this.colBrokerName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colBrokerName.DataPropertyName = "BrokerName";
            this.colBrokerName.HeaderText = "Брокер";
            this.colBrokerName.MinimumWidth = 35;
            this.colBrokerName.Name = "colBrokerName";
            this.colBrokerName.ReadOnly = true;
            this.colBrokerName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAcceptTicketToolStripMenuItem,
            this.tsbCounterTicketToolStripMenuItem,
            this.cmstsbViewToolStripMenuItem,
            this.tsbMessageToBrokerToolStripMenuItem,
            this.tsbGridSettingsToolStripMenuItem});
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
            // cmstsbViewToolStripMenuItem
            // 
            this.cmstsbViewToolStripMenuItem.Name = "cmstsbViewToolStripMenuItem";
            this.cmstsbViewToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.cmstsbViewToolStripMenuItem.Text = "Просмотр";
            this.cmstsbViewToolStripMenuItem.Click += new System.EventHandler(this.cmstsbViewToolStripMenuItem_Click);
            // 
            // tsbMessageToBrokerToolStripMenuItem
            // 
            this.tsbMessageToBrokerToolStripMenuItem.Name = "tsbMessageToBrokerToolStripMenuItem";
            this.tsbMessageToBrokerToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.tsbMessageToBrokerToolStripMenuItem.Text = "Сообщение брокеру";
            this.tsbMessageToBrokerToolStripMenuItem.Click += new System.EventHandler(this.tsbMessageToBrokerToolStripMenuItem_Click);
            // 
            // tsbGridSettingsToolStripMenuItem
            // 
            this.tsbGridSettingsToolStripMenuItem.Name = "tsbGridSettingsToolStripMenuItem";
            this.tsbGridSettingsToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.tsbGridSettingsToolStripMenuItem.Text = "Настройка списка";
            this.tsbGridSettingsToolStripMenuItem.Click += new System.EventHandler(this.tsbGridSettingsToolStripMenuItem_Click);
            // 
            // frmLevel2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 373);
            this.Controls.Add(this.dtgLevel2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLevel2";
            this.Text = "Стакан";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLevel2_FormClosing);
            this.Load += new System.EventHandler(this.frmLevel2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtgLevel2)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dtgLevel2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cmstsbViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsbAcceptTicketToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsbCounterTicketToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsbGridSettingsToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBidQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBidPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAskQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMarket;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBrokerName;
        private System.Windows.Forms.ToolStripMenuItem tsbMessageToBrokerToolStripMenuItem;
    }
}
