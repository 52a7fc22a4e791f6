namespace SolveTo.LoadFromExcel
{
    partial class frmLoadOrderFromExcel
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
            this.tsbLoad = new System.Windows.Forms.ToolStripButton();
            this.tsbSend = new System.Windows.Forms.ToolStripButton();
            this.dtgOrders = new System.Windows.Forms.DataGridView();
            this.colRowNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colISIN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOperation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSumm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTermDelivery = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTermPayment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMarketPlace = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgOrders)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbLoad,
            this.tsbSend});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Size = new System.Drawing.Size(784, 25);
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbLoad
            // 
            this.tsbLoad.Size = new System.Drawing.Size(120, 22);
            this.tsbLoad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbLoad.Text = "Загрузить из файла";
            this.tsbLoad.Name = "tsbLoad";
            this.tsbLoad.Click += new System.EventHandler(this.tsbLoad_Click);
            // 
            // tsbSend
            // 
            this.tsbSend.Size = new System.Drawing.Size(130, 22);
            this.tsbSend.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSend.Enabled = false;
            this.tsbSend.Text = "Отправить котировки";
            this.tsbSend.Name = "tsbSend";
            this.tsbSend.Click += new System.EventHandler(this.tsbSend_Click);
            // 
            // dtgOrders
            // 
            this.dtgOrders.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRowNum,
            this.colISIN,
            this.colOperation,
            this.colPrice,
            this.colQuantity,
            this.colSumm,
            this.colTermDelivery,
            this.colTermPayment,
            this.colMarketPlace,
            this.colStatus});
            this.dtgOrders.Location = new System.Drawing.Point(0, 25);
            this.dtgOrders.Size = new System.Drawing.Size(784, 337);
            this.dtgOrders.AllowUserToAddRows = false;
            this.dtgOrders.AllowUserToDeleteRows = false;
            this.dtgOrders.ReadOnly = true;
            this.dtgOrders.RowHeadersVisible = false;
            this.dtgOrders.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgOrders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgOrders.TabIndex = 0;
            this.dtgOrders.Name = "dtgOrders";
            // 
            // colRowNum
            // 
            this.colRowNum.DataPropertyName = "RowNum";
            this.colRowNum.HeaderText = "Строка";
            this.colRowNum.ReadOnly = true;
            this.colRowNum.Width = 50;
            this.colRowNum.Name = "colRowNum";
            // 
            // colISIN
            // 
            this.colISIN.DataPropertyName = "ISIN";
            this.colISIN.HeaderText = "ISIN";
            this.colISIN.ReadOnly = true;
            this.colISIN.Width = 100;
            this.colISIN.Name = "colISIN";
            // 
            // colOperation
            // 
            this.colOperation.DataPropertyName = "Operation";
            this.colOperation.HeaderText = "Направление";
            this.colOperation.ReadOnly = true;
            this.colOperation.Width = 80;
            this.colOperation.Name = "colOperation";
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
            // colSumm
            // 
            this.colSumm.DataPropertyName = "Summ";
            this.colSumm.HeaderText = "Сумма";
            this.colSumm.ReadOnly = true;
            this.colSumm.Width = 90;
            this.colSumm.Name = "colSumm";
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
            // colMarketPlace
            // 
            this.colMarketPlace.DataPropertyName = "MarketPlace";
            this.colMarketPlace.HeaderText = "Рынок";
            this.colMarketPlace.ReadOnly = true;
            this.colMarketPlace.Width = 130;
            this.colMarketPlace.Name = "colMarketPlace";
            // 
            // colStatus
            // 
            this.colStatus.DataPropertyName = "Status";
            this.colStatus.HeaderText = "Состояние";
            this.colStatus.ReadOnly = true;
            this.colStatus.Width = 200;
            this.colStatus.Name = "colStatus";
            // 
            // frmLoadOrderFromExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 362);
            this.Text = "Импорт котировок из Excel";
            this.Controls.Add(this.dtgOrders);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmLoadOrderFromExcel";
            ((System.ComponentModel.ISupportInitialize)(this.dtgOrders)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbLoad;
        private System.Windows.Forms.ToolStripButton tsbSend;
        private System.Windows.Forms.DataGridView dtgOrders;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRowNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colISIN;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOperation;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSumm;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTermDelivery;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTermPayment;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMarketPlace;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
    }
}
