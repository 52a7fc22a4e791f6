namespace CyvaVo
{
    partial class FrmMessenger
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

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbOpenChat = new System.Windows.Forms.ToolStripButton();
            this.dtgBrokers = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEDRPOU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNew = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgBrokers)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOpenChat});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(360, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbOpenChat
            // 
            this.tsbOpenChat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbOpenChat.Name = "tsbOpenChat";
            this.tsbOpenChat.Size = new System.Drawing.Size(90, 22);
            this.tsbOpenChat.Text = "Открыть чат";
            this.tsbOpenChat.Click += new System.EventHandler(this.tsbOpenChat_Click);
            // 
            // dtgBrokers
            // 
            this.dtgBrokers.AllowUserToAddRows = false;
            this.dtgBrokers.AllowUserToDeleteRows = false;
            this.dtgBrokers.AllowUserToResizeRows = false;
            this.dtgBrokers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgBrokers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colEDRPOU,
            this.colID,
            this.colNew});
            this.dtgBrokers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgBrokers.Location = new System.Drawing.Point(0, 25);
            this.dtgBrokers.MultiSelect = false;
            this.dtgBrokers.Name = "dtgBrokers";
            this.dtgBrokers.ReadOnly = true;
            this.dtgBrokers.RowHeadersVisible = false;
            this.dtgBrokers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgBrokers.Size = new System.Drawing.Size(360, 235);
            this.dtgBrokers.TabIndex = 1;
            this.dtgBrokers.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgBrokers_CellDoubleClick);
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.HeaderText = "Брокер";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colEDRPOU
            // 
            this.colEDRPOU.HeaderText = "ЕДРПОУ";
            this.colEDRPOU.Name = "colEDRPOU";
            this.colEDRPOU.ReadOnly = true;
            this.colEDRPOU.Width = 80;
            // 
            // colID
            // 
            this.colID.HeaderText = "Код";
            this.colID.Name = "colID";
            this.colID.ReadOnly = true;
            this.colID.Width = 70;
            // 
            // colNew
            // 
            this.colNew.HeaderText = "Новые";
            this.colNew.Name = "colNew";
            this.colNew.ReadOnly = true;
            this.colNew.Width = 50;
            // 
            // FrmMessenger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 260);
            this.Controls.Add(this.dtgBrokers);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmMessenger";
            this.Text = "Сообщения брокеров";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMessenger_FormClosing);
            this.Resize += new System.EventHandler(this.FrmMessenger_Resize);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgBrokers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbOpenChat;
        private System.Windows.Forms.DataGridView dtgBrokers;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEDRPOU;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNew;
    }
}
