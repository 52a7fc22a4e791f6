namespace SolveTo.Accounts
{
    partial class frmSelectKeeper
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
            this.dtgKeepers = new System.Windows.Forms.DataGridView();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.txtFilter = new System.Windows.Forms.ToolStripTextBox();
            this.colMDO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEDRPOU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgKeepers)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.txtFilter});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(403, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // dtgKeepers
            // 
            this.dtgKeepers.AllowUserToAddRows = false;
            this.dtgKeepers.AllowUserToDeleteRows = false;
            this.dtgKeepers.AllowUserToResizeRows = false;
            this.dtgKeepers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgKeepers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMDO,
            this.colName,
            this.colEDRPOU});
            this.dtgKeepers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgKeepers.Location = new System.Drawing.Point(0, 25);
            this.dtgKeepers.Name = "dtgKeepers";
            this.dtgKeepers.ReadOnly = true;
            this.dtgKeepers.RowHeadersVisible = false;
            this.dtgKeepers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgKeepers.Size = new System.Drawing.Size(403, 277);
            this.dtgKeepers.TabIndex = 1;
            this.dtgKeepers.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgKeepers_CellDoubleClick);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(48, 22);
            this.toolStripLabel1.Text = "Фильтр";
            // 
            // txtFilter
            // 
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(150, 25);
            this.txtFilter.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
            // 
            // colMDO
            // 
            this.colMDO.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colMDO.HeaderText = "Код";
            this.colMDO.Name = "colMDO";
            this.colMDO.ReadOnly = true;
            this.colMDO.Width = 51;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.HeaderText = "Наименование";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colEDRPOU
            // 
            this.colEDRPOU.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colEDRPOU.HeaderText = "ЕГРПОУ";
            this.colEDRPOU.Name = "colEDRPOU";
            this.colEDRPOU.ReadOnly = true;
            this.colEDRPOU.Width = 76;
            // 
            // frmSelectKeeper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(403, 302);
            this.Controls.Add(this.dtgKeepers);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectKeeper";
            this.Text = "Выбор хранителя";
            this.Load += new System.EventHandler(this.frmSelectKeeper_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgKeepers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.DataGridView dtgKeepers;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox txtFilter;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMDO;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEDRPOU;
    }
}
