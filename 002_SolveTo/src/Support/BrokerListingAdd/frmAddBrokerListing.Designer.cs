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
            this.pnlDate = new System.Windows.Forms.Panel();
            this.lblOnDate = new System.Windows.Forms.Label();
            this.dtpOnDate = new System.Windows.Forms.DateTimePicker();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.dtgListingAdd = new System.Windows.Forms.DataGridView();
            this.colTICKER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colISIN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEMMIT_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colID_BrokerOTC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBrokerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAddDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgListingAdd)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlDate
            // 
            this.pnlDate.Controls.Add(this.lblOnDate);
            this.pnlDate.Controls.Add(this.dtpOnDate);
            this.pnlDate.Controls.Add(this.btnUpdate);
            this.pnlDate.Location = new System.Drawing.Point(0, 0);
            this.pnlDate.Size = new System.Drawing.Size(684, 32);
            this.pnlDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDate.TabIndex = 0;
            this.pnlDate.Name = "pnlDate";
            // 
            // lblOnDate
            // 
            this.lblOnDate.Location = new System.Drawing.Point(8, 9);
            this.lblOnDate.AutoSize = true;
            this.lblOnDate.Text = "На дату";
            this.lblOnDate.Name = "lblOnDate";
            // 
            // dtpOnDate
            // 
            this.dtpOnDate.Location = new System.Drawing.Point(60, 5);
            this.dtpOnDate.Size = new System.Drawing.Size(100, 20);
            this.dtpOnDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpOnDate.TabIndex = 1;
            this.dtpOnDate.Name = "dtpOnDate";
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(168, 3);
            this.btnUpdate.Size = new System.Drawing.Size(80, 25);
            this.btnUpdate.Text = "Обновить";
            this.btnUpdate.TabIndex = 2;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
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
            this.dtgListingAdd.Location = new System.Drawing.Point(0, 32);
            this.dtgListingAdd.Size = new System.Drawing.Size(684, 330);
            this.dtgListingAdd.AllowUserToAddRows = false;
            this.dtgListingAdd.AllowUserToDeleteRows = false;
            this.dtgListingAdd.ReadOnly = true;
            this.dtgListingAdd.RowHeadersVisible = false;
            this.dtgListingAdd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgListingAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgListingAdd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgListingAdd.TabIndex = 3;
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
            this.Controls.Add(this.pnlDate);
            this.Name = "frmAddBrokerListing";
            this.Load += new System.EventHandler(this.frmAddBrokerListing_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtgListingAdd)).EndInit();
            this.pnlDate.ResumeLayout(false);
            this.pnlDate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlDate;
        private System.Windows.Forms.Label lblOnDate;
        private System.Windows.Forms.DateTimePicker dtpOnDate;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.DataGridView dtgListingAdd;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTICKER;
        private System.Windows.Forms.DataGridViewTextBoxColumn colISIN;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEMMIT_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID_BrokerOTC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBrokerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAddDate;
    }
}
