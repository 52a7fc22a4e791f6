namespace SolveTo.Mail
{
    partial class frmMailContract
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
            this.tsbShowFile = new System.Windows.Forms.ToolStripButton();
            this.separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSenderCert = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbAccept = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSetCompleteContract = new System.Windows.Forms.ToolStripButton();
            this.dtgContract = new System.Windows.Forms.DataGridView();
            this.colTicketID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSender = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAskBrokerID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsAskSend = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colBidBrokerID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsBidSend = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBody = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFileGuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgContract)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbUpdate,
            this.toolStripSeparator1,
            this.tsbShowFile,
            this.separator1,
            this.tsbSenderCert,
            this.toolStripSeparator2,
            this.tsbAccept,
            this.toolStripSeparator3,
            this.tsbDelete,
            this.toolStripSeparator4,
            this.tsbSetCompleteContract});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(852, 25);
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
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbShowFile
            // 
            this.tsbShowFile.Image = global::SolveTo.Properties.Resources.Print_Preview;
            this.tsbShowFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbShowFile.Name = "tsbShowFile";
            this.tsbShowFile.Size = new System.Drawing.Size(138, 22);
            this.tsbShowFile.Text = "Просмотр договора";
            this.tsbShowFile.Click += new System.EventHandler(this.tsbShowFile_Click);
            // 
            // separator1
            // 
            this.separator1.Name = "separator1";
            this.separator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbSenderCert
            // 
            this.tsbSenderCert.Image = global::SolveTo.Properties.Resources.User;
            this.tsbSenderCert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSenderCert.Name = "tsbSenderCert";
            this.tsbSenderCert.Size = new System.Drawing.Size(165, 22);
            this.tsbSenderCert.Text = "Сертификат отправителя";
            this.tsbSenderCert.Click += new System.EventHandler(this.tsbSenderCert_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbAccept
            // 
            this.tsbAccept.Image = global::SolveTo.Properties.Resources.Check;
            this.tsbAccept.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAccept.Name = "tsbAccept";
            this.tsbAccept.Size = new System.Drawing.Size(134, 22);
            this.tsbAccept.Text = "Подписать договор";
            this.tsbAccept.Click += new System.EventHandler(this.tsbAccept_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbDelete
            // 
            this.tsbDelete.Image = global::SolveTo.Properties.Resources.Remove;
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(111, 22);
            this.tsbDelete.Text = "Удалить запись";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbSetCompleteContract
            // 
            this.tsbSetCompleteContract.Image = global::SolveTo.Properties.Resources.check24;
            this.tsbSetCompleteContract.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSetCompleteContract.Name = "tsbSetCompleteContract";
            this.tsbSetCompleteContract.Size = new System.Drawing.Size(83, 22);
            this.tsbSetCompleteContract.Text = "Заключен";
            this.tsbSetCompleteContract.Click += new System.EventHandler(this.tsbSetCompleteContract_Click);
            // 
            // dtgContract
            // 
            this.dtgContract.AllowUserToAddRows = false;
            this.dtgContract.AllowUserToDeleteRows = false;
            this.dtgContract.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgContract.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTicketID,
            this.colSender,
            this.colAskBrokerID,
            this.colIsAskSend,
            this.colBidBrokerID,
            this.colIsBidSend,
            this.colHeader,
            this.colBody,
            this.colFileName,
            this.colFileGuid});
            this.dtgContract.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgContract.Location = new System.Drawing.Point(0, 25);
            this.dtgContract.Name = "dtgContract";
            this.dtgContract.ReadOnly = true;
            this.dtgContract.RowHeadersVisible = false;
            this.dtgContract.Size = new System.Drawing.Size(852, 358);
            this.dtgContract.TabIndex = 1;
            // 
            // colTicketID
            // 
            this.colTicketID.DataPropertyName = "TicketID";
            this.colTicketID.HeaderText = "№ Согласованного тикета";
            this.colTicketID.Name = "colTicketID";
            this.colTicketID.ReadOnly = true;
            // 
            // colSender
            // 
            this.colSender.DataPropertyName = "SenderName";
            this.colSender.HeaderText = "Отправитель";
            this.colSender.Name = "colSender";
            this.colSender.ReadOnly = true;
            // 
            // colAskBrokerID
            // 
            this.colAskBrokerID.DataPropertyName = "AskBrokerName";
            this.colAskBrokerID.HeaderText = "Продавец";
            this.colAskBrokerID.Name = "colAskBrokerID";
            this.colAskBrokerID.ReadOnly = true;
            // 
            // colIsAskSend
            // 
            this.colIsAskSend.DataPropertyName = "IsAskSend";
            this.colIsAskSend.HeaderText = "Продавец";
            this.colIsAskSend.Name = "colIsAskSend";
            this.colIsAskSend.ReadOnly = true;
            // 
            // colBidBrokerID
            // 
            this.colBidBrokerID.DataPropertyName = "BidBrokerName";
            this.colBidBrokerID.HeaderText = "Покупатель";
            this.colBidBrokerID.Name = "colBidBrokerID";
            this.colBidBrokerID.ReadOnly = true;
            // 
            // colIsBidSend
            // 
            this.colIsBidSend.DataPropertyName = "IsBidSend";
            this.colIsBidSend.HeaderText = "Покупатель";
            this.colIsBidSend.Name = "colIsBidSend";
            this.colIsBidSend.ReadOnly = true;
            // 
            // colHeader
            // 
            this.colHeader.DataPropertyName = "Header";
            this.colHeader.HeaderText = "Заголовок письма";
            this.colHeader.Name = "colHeader";
            this.colHeader.ReadOnly = true;
            // 
            // colBody
            // 
            this.colBody.DataPropertyName = "Body";
            this.colBody.HeaderText = "Текст письма";
            this.colBody.Name = "colBody";
            this.colBody.ReadOnly = true;
            // 
            // colFileName
            // 
            this.colFileName.DataPropertyName = "FileName";
            this.colFileName.HeaderText = "Файл";
            this.colFileName.Name = "colFileName";
            this.colFileName.ReadOnly = true;
            // 
            // colFileGuid
            // 
            this.colFileGuid.DataPropertyName = "FileGUID";
            this.colFileGuid.HeaderText = "Идент. файла";
            this.colFileGuid.Name = "colFileGuid";
            this.colFileGuid.ReadOnly = true;
            // 
            // frmMailContract
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(852, 383);
            this.Controls.Add(this.dtgContract);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmMailContract";
            this.Text = "Обмен JallaTix";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgContract)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbUpdate;
        private System.Windows.Forms.DataGridView dtgContract;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbShowFile;
        private System.Windows.Forms.ToolStripSeparator separator1;
        private System.Windows.Forms.ToolStripButton tsbSenderCert;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbAccept;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTicketID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSender;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAskBrokerID;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsAskSend;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBidBrokerID;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsBidSend;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHeader;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBody;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFileGuid;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsbSetCompleteContract;
    }
}
