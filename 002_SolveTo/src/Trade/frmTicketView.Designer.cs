namespace SolveTo.Trade
{
    partial class frmTicketView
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
            this.dtgFields = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtgFields)).BeginInit();
            this.SuspendLayout();
            // 
            // dtgFields
            // 
            this.dtgFields.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colValue});
            this.dtgFields.Location = new System.Drawing.Point(12, 12);
            this.dtgFields.Size = new System.Drawing.Size(420, 380);
            this.dtgFields.AllowUserToAddRows = false;
            this.dtgFields.AllowUserToDeleteRows = false;
            this.dtgFields.ReadOnly = true;
            this.dtgFields.RowHeadersVisible = false;
            this.dtgFields.ColumnHeadersVisible = false;
            this.dtgFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgFields.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgFields.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dtgFields.TabIndex = 0;
            this.dtgFields.Name = "dtgFields";
            // 
            // colName
            // 
            this.colName.HeaderText = "Поле";
            this.colName.ReadOnly = true;
            this.colName.Width = 180;
            this.colName.Name = "colName";
            // 
            // colValue
            // 
            this.colValue.HeaderText = "Значение";
            this.colValue.ReadOnly = true;
            this.colValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colValue.Name = "colValue";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(342, 400);
            this.btnClose.Size = new System.Drawing.Size(90, 25);
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Text = "Закрыть";
            this.btnClose.TabIndex = 1;
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmTicketView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(444, 437);
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Котировка";
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dtgFields);
            this.Name = "frmTicketView";
            this.Load += new System.EventHandler(this.frmTicketView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtgFields)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dtgFields;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.Button btnClose;
    }
}
