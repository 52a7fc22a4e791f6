namespace SolveTo.Trade
{
    partial class frmOwnTicket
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbRemove = new System.Windows.Forms.ToolStripButton();
            this.tslMessage = new System.Windows.Forms.ToolStripLabel();
            this.tstxtMessage = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbAccept = new System.Windows.Forms.ToolStripButton();
            this.tsbCounter = new System.Windows.Forms.ToolStripButton();
            this.tsbInfo = new System.Windows.Forms.ToolStripButton();
            this.tsBtnDtgSetting = new System.Windows.Forms.ToolStripButton();
            this.dtgOwnTickets = new System.Windows.Forms.DataGridView();
            this.colTicketID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrderTypeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBrokerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTICKER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colISIN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsBuy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMarketPlaceNameLawer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTermDelivery = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTermPayment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPeriodTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgOwnTickets)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbRemove,
            this.tslMessage,
            this.tstxtMessage,
            this.toolStripSeparator1,
            this.tsbAccept,
            this.tsbCounter,
            this.tsbInfo,
            this.tsBtnDtgSetting});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Size = new System.Drawing.Size(884, 25);
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbRemove
            // 
            this.tsbRemove.Size = new System.Drawing.Size(110, 22);
            this.tsbRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbRemove.Text = "Снять котировку";
            this.tsbRemove.Name = "tsbRemove";
            this.tsbRemove.Click += new System.EventHandler(this.tsbRemove_Click);
            // 
            // tslMessage
            // 
            this.tslMessage.Size = new System.Drawing.Size(50, 22);
            this.tslMessage.Text = "Причина";
            this.tslMessage.Name = "tslMessage";
            // 
            // tstxtMessage
            // 
            this.tstxtMessage.Size = new System.Drawing.Size(200, 25);
            this.tstxtMessage.TextBox.MinimumSize = new System.Drawing.Size(200, 0);
            this.tstxtMessage.Name = "tstxtMessage";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tsbAccept
            // 
            this.tsbAccept.Size = new System.Drawing.Size(60, 22);
            this.tsbAccept.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbAccept.Text = "Акцепт";
            this.tsbAccept.Name = "tsbAccept";
            this.tsbAccept.Click += new System.EventHandler(this.tsbAccept_Click);
            // 
            // tsbCounter
            // 
            this.tsbCounter.Size = new System.Drawing.Size(130, 22);
            this.tsbCounter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCounter.Text = "Встречная котировка";
            this.tsbCounter.Name = "tsbCounter";
            this.tsbCounter.Click += new System.EventHandler(this.tsbCounter_Click);
            // 
            // tsbInfo
            // 
            this.tsbInfo.Size = new System.Drawing.Size(90, 22);
            this.tsbInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbInfo.Text = "Информация";
            this.tsbInfo.Name = "tsbInfo";
            this.tsbInfo.Click += new System.EventHandler(this.tsbInfo_Click);
            // 
            // tsBtnDtgSetting
            // 
            this.tsBtnDtgSetting.Size = new System.Drawing.Size(130, 22);
            this.tsBtnDtgSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtnDtgSetting.Text = "Сохранить таблицу";
            this.tsBtnDtgSetting.Name = "tsBtnDtgSetting";
            this.tsBtnDtgSetting.Click += new System.EventHandler(this.tsBtnDtgSetting_Click);
            // 
            // dtgOwnTickets
            // 
            this.dtgOwnTickets.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTicketID,
            this.colOrderTypeID,
            this.colBrokerName,
            this.colTICKER,
            this.colISIN,
            this.colIsBuy,
            this.colPrice,
            this.colQuantity,
            this.colMarketPlaceNameLawer,
            this.colTermDelivery,
            this.colTermPayment,
            this.colPeriodTo});
            this.dtgOwnTickets.Location = new System.Drawing.Point(0, 25);
            this.dtgOwnTickets.Size = new System.Drawing.Size(884, 337);
            this.dtgOwnTickets.AllowUserToAddRows = false;
            this.dtgOwnTickets.AllowUserToDeleteRows = false;
            this.dtgOwnTickets.ReadOnly = true;
            this.dtgOwnTickets.RowHeadersVisible = false;
            this.dtgOwnTickets.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgOwnTickets.MultiSelect = false;
            this.dtgOwnTickets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgOwnTickets.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgOwnTickets.TabIndex = 0;
            this.dtgOwnTickets.Name = "dtgOwnTickets";
            this.dtgOwnTickets.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgOwnTickets_CellFormatting);
            // 
            // colTicketID
            // 
            this.colTicketID.DataPropertyName = "TicketID";
            this.colTicketID.HeaderText = "Номер";
            this.colTicketID.ReadOnly = true;
            this.colTicketID.Width = 60;
            this.colTicketID.Name = "colTicketID";
            // 
            // colOrderTypeID
            // 
            this.colOrderTypeID.DataPropertyName = "OrderTypeID";
            this.colOrderTypeID.HeaderText = "Вид";
            this.colOrderTypeID.ReadOnly = true;
            this.colOrderTypeID.Width = 80;
            this.colOrderTypeID.Name = "colOrderTypeID";
            // 
            // colBrokerName
            // 
            this.colBrokerName.DataPropertyName = "BrokerName";
            this.colBrokerName.HeaderText = "Брокер";
            this.colBrokerName.ReadOnly = true;
            this.colBrokerName.Width = 130;
            this.colBrokerName.Name = "colBrokerName";
            // 
            // colTICKER
            // 
            this.colTICKER.DataPropertyName = "TICKER";
            this.colTICKER.HeaderText = "Тикер";
            this.colTICKER.ReadOnly = true;
            this.colTICKER.Width = 60;
            this.colTICKER.Name = "colTICKER";
            // 
            // colISIN
            // 
            this.colISIN.DataPropertyName = "ISIN";
            this.colISIN.HeaderText = "ISIN";
            this.colISIN.ReadOnly = true;
            this.colISIN.Width = 100;
            this.colISIN.Name = "colISIN";
            // 
            // colIsBuy
            // 
            this.colIsBuy.DataPropertyName = "IsBuy";
            this.colIsBuy.HeaderText = "Направление";
            this.colIsBuy.ReadOnly = true;
            this.colIsBuy.Width = 80;
            this.colIsBuy.Name = "colIsBuy";
            // 
            // colPrice
            // 
            this.colPrice.DataPropertyName = "Price";
            this.colPrice.HeaderText = "Цена";
            this.colPrice.ReadOnly = true;
            this.colPrice.Width = 80;
            this.colPrice.Name = "colPrice";
            // 
            // colQuantity
            // 
            this.colQuantity.DataPropertyName = "Quantity";
            this.colQuantity.HeaderText = "Количество";
            this.colQuantity.ReadOnly = true;
            this.colQuantity.Width = 80;
            this.colQuantity.Name = "colQuantity";
            // 
            // colMarketPlaceNameLawer
            // 
            this.colMarketPlaceNameLawer.DataPropertyName = "MarketPlaceNameLawer";
            this.colMarketPlaceNameLawer.HeaderText = "Рынок";
            this.colMarketPlaceNameLawer.ReadOnly = true;
            this.colMarketPlaceNameLawer.Width = 120;
            this.colMarketPlaceNameLawer.Name = "colMarketPlaceNameLawer";
            // 
            // colTermDelivery
            // 
            this.colTermDelivery.DataPropertyName = "TermDelivery";
            this.colTermDelivery.HeaderText = "Срок поставки";
            this.colTermDelivery.ReadOnly = true;
            this.colTermDelivery.Width = 90;
            this.colTermDelivery.Name = "colTermDelivery";
            // 
            // colTermPayment
            // 
            this.colTermPayment.DataPropertyName = "TermPayment";
            this.colTermPayment.HeaderText = "Срок оплаты";
            this.colTermPayment.ReadOnly = true;
            this.colTermPayment.Width = 90;
            this.colTermPayment.Name = "colTermPayment";
            // 
            // colPeriodTo
            // 
            this.colPeriodTo.DataPropertyName = "PeriodTo";
            this.colPeriodTo.HeaderText = "Действует по";
            this.colPeriodTo.ReadOnly = true;
            this.colPeriodTo.Width = 110;
            this.colPeriodTo.Name = "colPeriodTo";
            // 
            // frmOwnTicket
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 362);
            this.Text = "Свои котировки";
            this.Controls.Add(this.dtgOwnTickets);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmOwnTicket";
            this.Load += new System.EventHandler(this.frmOwnTicket_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOwnTicket_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dtgOwnTickets)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbRemove;
        private System.Windows.Forms.ToolStripLabel tslMessage;
        private System.Windows.Forms.ToolStripTextBox tstxtMessage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbAccept;
        private System.Windows.Forms.ToolStripButton tsbCounter;
        private System.Windows.Forms.ToolStripButton tsbInfo;
        private System.Windows.Forms.ToolStripButton tsBtnDtgSetting;
        private System.Windows.Forms.DataGridView dtgOwnTickets;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTicketID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderTypeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBrokerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTICKER;
        private System.Windows.Forms.DataGridViewTextBoxColumn colISIN;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsBuy;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMarketPlaceNameLawer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTermDelivery;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTermPayment;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPeriodTo;
    }
}
