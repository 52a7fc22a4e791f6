namespace SolveTo.Mail
{
    partial class frmJournalContracts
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
            this.tsbUpdate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDepo = new System.Windows.Forms.ToolStripButton();
            this.tsbSendDepo = new System.Windows.Forms.ToolStripButton();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.chkArc = new System.Windows.Forms.CheckBox();
            this.dtgContracts = new System.Windows.Forms.DataGridView();
            this.colJournalID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContractDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAskBroker = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBidBroker = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmmit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colISIN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSumm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dtgContracts)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbUpdate,
            this.toolStripSeparator1,
            this.tsbDepo,
            this.tsbSendDepo});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(884, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbUpdate
            // 
            this.tsbUpdate.Name = "tsbUpdate";
            this.tsbUpdate.Size = new System.Drawing.Size(81, 22);
            this.tsbUpdate.Image = global::SolveTo.Properties.Resources.reload;
            this.tsbUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUpdate.Text = "Обновить";
            this.tsbUpdate.Click += new System.EventHandler(this.tsbUpdate_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbDepo
            // 
            this.tsbDepo.Name = "tsbDepo";
            this.tsbDepo.Size = new System.Drawing.Size(110, 22);
            this.tsbDepo.Image = global::SolveTo.Properties.Resources.Templates;
            this.tsbDepo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDepo.Text = "Бланк поручения";
            this.tsbDepo.Click += new System.EventHandler(this.tsbDepo_Click);
            // 
            // tsbSendDepo
            // 
            this.tsbSendDepo.Name = "tsbSendDepo";
            this.tsbSendDepo.Size = new System.Drawing.Size(150, 22);
            this.tsbSendDepo.Text = "Отправить бланк по почте";
            this.tsbSendDepo.Click += new System.EventHandler(this.tsbSendDepo_Click);
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.label1);
            this.pnlFilter.Controls.Add(this.dtpFrom);
            this.pnlFilter.Controls.Add(this.label2);
            this.pnlFilter.Controls.Add(this.dtpTo);
            this.pnlFilter.Controls.Add(this.chkArc);
            this.pnlFilter.Location = new System.Drawing.Point(0, 25);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(884, 32);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 13);
            this.label1.AutoSize = true;
            this.label1.Text = "С";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Location = new System.Drawing.Point(28, 5);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(130, 20);
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrom.TabIndex = 0;
            this.dtpFrom.ShowCheckBox = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(170, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 13);
            this.label2.AutoSize = true;
            this.label2.Text = "по";
            // 
            // dtpTo
            // 
            this.dtpTo.Location = new System.Drawing.Point(197, 5);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(130, 20);
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTo.TabIndex = 1;
            this.dtpTo.ShowCheckBox = true;
            // 
            // chkArc
            // 
            this.chkArc.Location = new System.Drawing.Point(345, 7);
            this.chkArc.Name = "chkArc";
            this.chkArc.Size = new System.Drawing.Size(60, 17);
            this.chkArc.AutoSize = true;
            this.chkArc.TabIndex = 2;
            this.chkArc.Text = "Архив (заключенные через JallaTix)";
            this.chkArc.UseVisualStyleBackColor = true;
            // 
            // dtgContracts
            // 
            this.dtgContracts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colJournalID,
            this.colNum,
            this.colContractDate,
            this.colAskBroker,
            this.colBidBroker,
            this.colEmmit,
            this.colISIN,
            this.colQuantity,
            this.colPrice,
            this.colSumm});
            this.dtgContracts.Location = new System.Drawing.Point(0, 57);
            this.dtgContracts.Name = "dtgContracts";
            this.dtgContracts.Size = new System.Drawing.Size(884, 354);
            this.dtgContracts.AllowUserToAddRows = false;
            this.dtgContracts.AllowUserToDeleteRows = false;
            this.dtgContracts.AllowUserToResizeRows = false;
            this.dtgContracts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgContracts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgContracts.ReadOnly = true;
            this.dtgContracts.RowHeadersVisible = false;
            this.dtgContracts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgContracts.TabIndex = 2;
            // 
            // colJournalID
            // 
            this.colJournalID.Name = "colJournalID";
            this.colJournalID.DataPropertyName = "JournalID";
            this.colJournalID.HeaderText = "№ журнала";
            this.colJournalID.ReadOnly = true;
            this.colJournalID.Width = 60;
            // 
            // colNum
            // 
            this.colNum.Name = "colNum";
            this.colNum.DataPropertyName = "Num";
            this.colNum.HeaderText = "№ договора";
            this.colNum.ReadOnly = true;
            this.colNum.Width = 80;
            // 
            // colContractDate
            // 
            this.colContractDate.Name = "colContractDate";
            this.colContractDate.DataPropertyName = "ContractDate";
            this.colContractDate.HeaderText = "Дата договора";
            this.colContractDate.ReadOnly = true;
            this.colContractDate.Width = 110;
            // 
            // colAskBroker
            // 
            this.colAskBroker.Name = "colAskBroker";
            this.colAskBroker.DataPropertyName = "AskBrokerName";
            this.colAskBroker.HeaderText = "Продавец";
            this.colAskBroker.ReadOnly = true;
            this.colAskBroker.Width = 150;
            // 
            // colBidBroker
            // 
            this.colBidBroker.Name = "colBidBroker";
            this.colBidBroker.DataPropertyName = "BidBrokerName";
            this.colBidBroker.HeaderText = "Покупатель";
            this.colBidBroker.ReadOnly = true;
            this.colBidBroker.Width = 150;
            // 
            // colEmmit
            // 
            this.colEmmit.Name = "colEmmit";
            this.colEmmit.DataPropertyName = "EmmitName";
            this.colEmmit.HeaderText = "Эмитент";
            this.colEmmit.ReadOnly = true;
            this.colEmmit.Width = 160;
            // 
            // colISIN
            // 
            this.colISIN.Name = "colISIN";
            this.colISIN.DataPropertyName = "ISIN";
            this.colISIN.HeaderText = "ISIN";
            this.colISIN.ReadOnly = true;
            this.colISIN.Width = 100;
            // 
            // colQuantity
            // 
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.DataPropertyName = "Quantity";
            this.colQuantity.HeaderText = "Количество";
            this.colQuantity.ReadOnly = true;
            this.colQuantity.Width = 80;
            // 
            // colPrice
            // 
            this.colPrice.Name = "colPrice";
            this.colPrice.DataPropertyName = "Price";
            this.colPrice.HeaderText = "Цена";
            this.colPrice.ReadOnly = true;
            this.colPrice.Width = 80;
            // 
            // colSumm
            // 
            this.colSumm.Name = "colSumm";
            this.colSumm.DataPropertyName = "SUMM";
            this.colSumm.HeaderText = "Сумма";
            this.colSumm.ReadOnly = true;
            this.colSumm.Width = 100;
            // 
            // frmJournalContracts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 411);
            this.Controls.Add(this.dtgContracts);
            this.Controls.Add(this.pnlFilter);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmJournalContracts";
            this.Text = "Репозитарий договоров";
            ((System.ComponentModel.ISupportInitialize)(this.dtgContracts)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbUpdate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbDepo;
        private System.Windows.Forms.ToolStripButton tsbSendDepo;
        private System.Windows.Forms.Panel pnlFilter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.CheckBox chkArc;
        private System.Windows.Forms.DataGridView dtgContracts;
        private System.Windows.Forms.DataGridViewTextBoxColumn colJournalID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContractDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAskBroker;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBidBroker;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmmit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colISIN;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSumm;
    }
}
