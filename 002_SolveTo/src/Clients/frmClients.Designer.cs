namespace SolveTo.Clients
{
    partial class frmClients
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
            this.dtgClients = new System.Windows.Forms.DataGridView();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEDRPOU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colINN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCountry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPerson = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dtgClients)).BeginInit();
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
            this.toolStrip1.Size = new System.Drawing.Size(784, 25);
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
            // dtgClients
            // 
            this.dtgClients.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colID,
            this.colName,
            this.colEDRPOU,
            this.colINN,
            this.colCountry,
            this.colAddress,
            this.colPerson,
            this.colPhone,
            this.colEmail});
            this.dtgClients.Location = new System.Drawing.Point(0, 25);
            this.dtgClients.Name = "dtgClients";
            this.dtgClients.Size = new System.Drawing.Size(784, 386);
            this.dtgClients.AllowUserToAddRows = false;
            this.dtgClients.AllowUserToDeleteRows = false;
            this.dtgClients.AllowUserToResizeRows = false;
            this.dtgClients.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgClients.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgClients.ReadOnly = true;
            this.dtgClients.RowHeadersVisible = false;
            this.dtgClients.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgClients.TabIndex = 1;
            this.dtgClients.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgClients_CellDoubleClick);
            // 
            // colID
            // 
            this.colID.Name = "colID";
            this.colID.DataPropertyName = "ID_Client";
            this.colID.HeaderText = "Код";
            this.colID.ReadOnly = true;
            this.colID.Width = 50;
            // 
            // colName
            // 
            this.colName.Name = "colName";
            this.colName.DataPropertyName = "ClientName";
            this.colName.HeaderText = "Наименование";
            this.colName.ReadOnly = true;
            this.colName.Width = 200;
            // 
            // colEDRPOU
            // 
            this.colEDRPOU.Name = "colEDRPOU";
            this.colEDRPOU.DataPropertyName = "EDRPOU";
            this.colEDRPOU.HeaderText = "ЕДРПОУ";
            this.colEDRPOU.ReadOnly = true;
            this.colEDRPOU.Width = 80;
            // 
            // colINN
            // 
            this.colINN.Name = "colINN";
            this.colINN.DataPropertyName = "INN";
            this.colINN.HeaderText = "ИНН";
            this.colINN.ReadOnly = true;
            this.colINN.Width = 80;
            // 
            // colCountry
            // 
            this.colCountry.Name = "colCountry";
            this.colCountry.DataPropertyName = "CountryCode";
            this.colCountry.HeaderText = "Страна";
            this.colCountry.ReadOnly = true;
            this.colCountry.Width = 50;
            // 
            // colAddress
            // 
            this.colAddress.Name = "colAddress";
            this.colAddress.DataPropertyName = "Address";
            this.colAddress.HeaderText = "Адрес";
            this.colAddress.ReadOnly = true;
            this.colAddress.Width = 200;
            // 
            // colPerson
            // 
            this.colPerson.Name = "colPerson";
            this.colPerson.DataPropertyName = "Person";
            this.colPerson.HeaderText = "Уполн. лицо";
            this.colPerson.ReadOnly = true;
            this.colPerson.Width = 120;
            // 
            // colPhone
            // 
            this.colPhone.Name = "colPhone";
            this.colPhone.DataPropertyName = "Phone";
            this.colPhone.HeaderText = "Телефон";
            this.colPhone.ReadOnly = true;
            this.colPhone.Width = 90;
            // 
            // colEmail
            // 
            this.colEmail.Name = "colEmail";
            this.colEmail.DataPropertyName = "EMAIL";
            this.colEmail.HeaderText = "e-mail";
            this.colEmail.ReadOnly = true;
            this.colEmail.Width = 110;
            // 
            // frmClients
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 411);
            this.Controls.Add(this.dtgClients);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmClients";
            this.Text = "Клиенты";
            ((System.ComponentModel.ISupportInitialize)(this.dtgClients)).EndInit();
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
        private System.Windows.Forms.DataGridView dtgClients;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEDRPOU;
        private System.Windows.Forms.DataGridViewTextBoxColumn colINN;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCountry;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPerson;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmail;
    }
}
