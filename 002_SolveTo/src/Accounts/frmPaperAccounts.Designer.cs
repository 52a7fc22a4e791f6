namespace SolveTo.Accounts
{
    partial class frmPaperAccounts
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
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbUpdate = new System.Windows.Forms.ToolStripButton();
            this.dtgAccounts = new System.Windows.Forms.DataGridView();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colClient = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMDO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeeper = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAccNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dtgAccounts)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAdd,
            this.tsbEdit,
            this.toolStripSeparator1,
            this.tsbUpdate});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(684, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbAdd
            // 
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Size = new System.Drawing.Size(63, 22);
            this.tsbAdd.Text = "Добавить";
            this.tsbAdd.Click += new System.EventHandler(this.tsbAdd_Click);
            // 
            // tsbEdit
            // 
            this.tsbEdit.Name = "tsbEdit";
            this.tsbEdit.Size = new System.Drawing.Size(65, 22);
            this.tsbEdit.Text = "Изменить";
            this.tsbEdit.Click += new System.EventHandler(this.tsbEdit_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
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
            // dtgAccounts
            // 
            this.dtgAccounts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colID,
            this.colClient,
            this.colMDO,
            this.colKeeper,
            this.colAccNo});
            this.dtgAccounts.Location = new System.Drawing.Point(0, 25);
            this.dtgAccounts.Name = "dtgAccounts";
            this.dtgAccounts.Size = new System.Drawing.Size(684, 336);
            this.dtgAccounts.AllowUserToAddRows = false;
            this.dtgAccounts.AllowUserToDeleteRows = false;
            this.dtgAccounts.AllowUserToResizeRows = false;
            this.dtgAccounts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgAccounts.ReadOnly = true;
            this.dtgAccounts.RowHeadersVisible = false;
            this.dtgAccounts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgAccounts.TabIndex = 1;
            this.dtgAccounts.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgAccounts_CellDoubleClick);
            // 
            // colID
            // 
            this.colID.Name = "colID";
            this.colID.DataPropertyName = "ID_Account";
            this.colID.HeaderText = "№";
            this.colID.ReadOnly = true;
            this.colID.Width = 50;
            // 
            // colClient
            // 
            this.colClient.Name = "colClient";
            this.colClient.DataPropertyName = "ClientName";
            this.colClient.HeaderText = "Клиент";
            this.colClient.ReadOnly = true;
            this.colClient.Width = 200;
            // 
            // colMDO
            // 
            this.colMDO.Name = "colMDO";
            this.colMDO.DataPropertyName = "KeeperMDO";
            this.colMDO.HeaderText = "Код хранителя";
            this.colMDO.ReadOnly = true;
            this.colMDO.Width = 90;
            // 
            // colKeeper
            // 
            this.colKeeper.Name = "colKeeper";
            this.colKeeper.DataPropertyName = "KeeperName";
            this.colKeeper.HeaderText = "Хранитель";
            this.colKeeper.ReadOnly = true;
            this.colKeeper.Width = 200;
            // 
            // colAccNo
            // 
            this.colAccNo.Name = "colAccNo";
            this.colAccNo.DataPropertyName = "KeeperAccNo";
            this.colAccNo.HeaderText = "Номер счета";
            this.colAccNo.ReadOnly = true;
            this.colAccNo.Width = 120;
            // 
            // frmPaperAccounts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 361);
            this.Controls.Add(this.dtgAccounts);
            this.Controls.Add(this.toolStrip1);
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "frmPaperAccounts";
            this.Text = "Счета в ценных бумагах";
            ((System.ComponentModel.ISupportInitialize)(this.dtgAccounts)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbAdd;
        private System.Windows.Forms.ToolStripButton tsbEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbUpdate;
        private System.Windows.Forms.DataGridView dtgAccounts;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClient;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMDO;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeeper;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAccNo;
    }
}
