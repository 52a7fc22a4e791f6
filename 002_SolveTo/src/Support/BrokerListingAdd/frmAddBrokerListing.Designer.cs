namespace SolveTo.Support.BrokerListingAdd
{
    partial class frmAddBrokerListing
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
            this.tslOnDate = new System.Windows.Forms.ToolStripLabel();
            this.tsbUpdate = new System.Windows.Forms.ToolStripButton();
            this.dtpOnDate = new System.Windows.Forms.DateTimePicker();
            this.dtgListingAdd = new System.Windows.Forms.DataGridView();
            this.colTICKER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colISIN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEMMIT_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colID_BrokerOTC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBrokerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAddDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgListingAdd)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslOnDate,
            this.tsbUpdate});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Size = new System.Drawing.Size(684, 25);
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tslOnDate
            // 
            this.tslOnDate.Size = new System.Drawing.Size(60, 22);
            this.tslOnDate.Text = "На дату";
            this.tslOnDate.Name = "tslOnDate";
            // 
            // tsbUpdate
            // 
            this.tsbUpdate.Size = new System.Drawing.Size(65, 22);
            this.tsbUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbUpdate.Text = "Обновить";
            this.tsbUpdate.Name = "tsbUpdate";
            this.tsbUpdate.Click += new System.EventHandler(this.tsbUpdate_Click);
            // 
            // dtpOnDate
            // 
            this.dtpOnDate.Location = new System.Drawing.Point(70, 2);
            this.dtpOnDate.Size = new System.Drawing.Size(100, 20);
            this.dtpOnDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpOnDate.TabIndex = 0;
            this.dtpOnDate.Name = "dtpOnDate";
            // 
            // dtgListingAdd
            // 
            this.dtgListingAdd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTICKER,
            this.colISIN,
            this.colEMMIT_NAME,
            this.colID_BrokerOTC,
            this.colBrokerName,
            this.colAddDate});
            this.dtgListingAdd.Location = new System.Drawing.Point(0, 25);
            this.dtgListingAdd.Size = new System.Drawing.Size(684, 337);
            this.dtgListingAdd.AllowUserToAddRows = false;
            this.dtgListingAdd.AllowUserToDeleteRows = false;
            this.dtgListingAdd.ReadOnly = true;
            this.dtgListingAdd.RowHeadersVisible = false;
            this.dtgListingAdd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgListingAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgListingAdd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgListingAdd.TabIndex = 1;
            this.dtgListingAdd.Name = "dtgListingAdd";
            // 
            // colTICKER
            // 
            this.colTICKER.DataPropertyName = "TICKER";
            this.colTICKER.HeaderText = "Тикер";
            this.colTICKER.ReadOnly = true;
            this.colTICKER.Width = 70;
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
            // colEMMIT_NAME
            // 
            this.colEMMIT_NAME.DataPropertyName = "EMMIT_NAME";
            this.colEMMIT_NAME.HeaderText = "Эмитент";
            this.colEMMIT_NAME.ReadOnly = true;
            this.colEMMIT_NAME.Width = 180;
            this.colEMMIT_NAME.Name = "colEMMIT_NAME";
            // 
            // colID_BrokerOTC
            // 
            this.colID_BrokerOTC.DataPropertyName = "ID_BrokerOTC";
            this.colID_BrokerOTC.HeaderText = "Код брокера";
            this.colID_BrokerOTC.ReadOnly = true;
            this.colID_BrokerOTC.Width = 80;
            this.colID_BrokerOTC.Name = "colID_BrokerOTC";
            // 
            // colBrokerName
            // 
            this.colBrokerName.DataPropertyName = "BrokerName";
            this.colBrokerName.HeaderText = "Брокер";
            this.colBrokerName.ReadOnly = true;
            this.colBrokerName.Width = 150;
            this.colBrokerName.Name = "colBrokerName";
            // 
            // colAddDate
            // 
            this.colAddDate.DataPropertyName = "AddDate";
            this.colAddDate.HeaderText = "Дата";
            this.colAddDate.ReadOnly = true;
            this.colAddDate.Width = 80;
            this.colAddDate.Name = "colAddDate";
            // 
            // frmAddBrokerListing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 362);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Дополнения брокеров к листингу";
            this.Controls.Add(this.dtgListingAdd);
            this.Controls.Add(this.dtpOnDate);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmAddBrokerListing";
            this.Load += new System.EventHandler(this.frmAddBrokerListing_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtgListingAdd)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tslOnDate;
        private System.Windows.Forms.ToolStripButton tsbUpdate;
        private System.Windows.Forms.DateTimePicker dtpOnDate;
        private System.Windows.Forms.DataGridView dtgListingAdd;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTICKER;
        private System.Windows.Forms.DataGridViewTextBoxColumn colISIN;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEMMIT_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID_BrokerOTC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBrokerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAddDate;
    }
}
