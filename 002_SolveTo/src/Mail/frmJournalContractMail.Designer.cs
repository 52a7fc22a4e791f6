namespace SolveTo.Mail
{
    partial class frmJournalContractMail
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
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.dtgContracts = new System.Windows.Forms.DataGridView();
            this.colTicketID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCreateDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBroker = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsBuy = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMailGUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFileGUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dtgContracts)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbUpdate});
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
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.label1);
            this.pnlFilter.Controls.Add(this.dtpFrom);
            this.pnlFilter.Controls.Add(this.label2);
            this.pnlFilter.Controls.Add(this.dtpTo);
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
            // 
            // dtgContracts
            // 
            this.dtgContracts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTicketID,
            this.colCreateDate,
            this.colBroker,
            this.colIsBuy,
            this.colFileName,
            this.colMailGUID,
            this.colFileGUID});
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
            // colTicketID
            // 
            this.colTicketID.Name = "colTicketID";
            this.colTicketID.DataPropertyName = "AcceptedTicketID";
            this.colTicketID.HeaderText = "№ согласованного тикета";
            this.colTicketID.ReadOnly = true;
            this.colTicketID.Width = 90;
            // 
            // colCreateDate
            // 
            this.colCreateDate.Name = "colCreateDate";
            this.colCreateDate.DataPropertyName = "CreateDate";
            this.colCreateDate.HeaderText = "Дата";
            this.colCreateDate.ReadOnly = true;
            this.colCreateDate.Width = 110;
            // 
            // colBroker
            // 
            this.colBroker.Name = "colBroker";
            this.colBroker.DataPropertyName = "BrokerName";
            this.colBroker.HeaderText = "Брокер";
            this.colBroker.ReadOnly = true;
            this.colBroker.Width = 170;
            // 
            // colIsBuy
            // 
            this.colIsBuy.Name = "colIsBuy";
            this.colIsBuy.DataPropertyName = "IsBuy";
            this.colIsBuy.HeaderText = "Покупка";
            this.colIsBuy.ReadOnly = true;
            this.colIsBuy.Width = 60;
            // 
            // colFileName
            // 
            this.colFileName.Name = "colFileName";
            this.colFileName.DataPropertyName = "FileName";
            this.colFileName.HeaderText = "Файл";
            this.colFileName.ReadOnly = true;
            this.colFileName.Width = 180;
            // 
            // colMailGUID
            // 
            this.colMailGUID.Name = "colMailGUID";
            this.colMailGUID.DataPropertyName = "MailGUID";
            this.colMailGUID.HeaderText = "Идент. письма";
            this.colMailGUID.ReadOnly = true;
            this.colMailGUID.Width = 150;
            // 
            // colFileGUID
            // 
            this.colFileGUID.Name = "colFileGUID";
            this.colFileGUID.DataPropertyName = "FileGUID";
            this.colFileGUID.HeaderText = "Идент. файла";
            this.colFileGUID.ReadOnly = true;
            this.colFileGUID.Width = 150;
            // 
            // frmJournalContractMail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 411);
            this.Controls.Add(this.dtgContracts);
            this.Controls.Add(this.pnlFilter);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmJournalContractMail";
            this.Text = "Договора JallaTix";
            this.Load += new System.EventHandler(this.frmJournalContractMail_Load);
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
        private System.Windows.Forms.Panel pnlFilter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.DataGridView dtgContracts;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTicketID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCreateDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBroker;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsBuy;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMailGUID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFileGUID;
    }
}
