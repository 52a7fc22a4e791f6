namespace ModuleMailCooperate
{
    partial class FrmSendSetting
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
            this.DgvSendSetting = new System.Windows.Forms.DataGridView();
            this.ColAliasAcc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColEdrpouCompany = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColNameCompany = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColFamilyPerson = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColNamePerson = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColPatronymicPerson = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LblPostLetters = new System.Windows.Forms.Label();
            this.TxtAddFile = new System.Windows.Forms.TextBox();
            this.BtnAddFile = new System.Windows.Forms.Button();
            this.BtnClose = new System.Windows.Forms.Button();
            this.TxtPostLetters = new System.Windows.Forms.TextBox();
            this.LblTopic = new System.Windows.Forms.Label();
            this.ScSendSetting1 = new System.Windows.Forms.SplitContainer();
            this.ScSendSetting2 = new System.Windows.Forms.SplitContainer();
            this.TxtOutFolder = new System.Windows.Forms.TextBox();
            this.LblOutFolder = new System.Windows.Forms.Label();
            this.TxtInFolder = new System.Windows.Forms.TextBox();
            this.LblInFolder = new System.Windows.Forms.Label();
            this.TxtTopic = new System.Windows.Forms.TextBox();
            this.LblAddFile = new System.Windows.Forms.Label();
            this.ScAddFile = new System.Windows.Forms.SplitContainer();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnRefresh = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DgvSendSetting)).BeginInit();
            this.ScSendSetting1.Panel1.SuspendLayout();
            this.ScSendSetting1.Panel2.SuspendLayout();
            this.ScSendSetting1.SuspendLayout();
            this.ScSendSetting2.Panel1.SuspendLayout();
            this.ScSendSetting2.Panel2.SuspendLayout();
            this.ScSendSetting2.SuspendLayout();
            this.ScAddFile.Panel1.SuspendLayout();
            this.ScAddFile.Panel2.SuspendLayout();
            this.ScAddFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // DgvSendSetting
            // 
            this.DgvSendSetting.AllowUserToAddRows = false;
            this.DgvSendSetting.AllowUserToDeleteRows = false;
            this.DgvSendSetting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvSendSetting.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColAliasAcc,
            this.ColEdrpouCompany,
            this.ColNameCompany,
            this.ColFamilyPerson,
            this.ColNamePerson,
            this.ColPatronymicPerson});
            this.DgvSendSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgvSendSetting.Location = new System.Drawing.Point(0, 0);
            this.DgvSendSetting.Name = "DgvSendSetting";
            this.DgvSendSetting.ReadOnly = true;
            this.DgvSendSetting.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvSendSetting.Size = new System.Drawing.Size(644, 135);
            this.DgvSendSetting.TabIndex = 0;
            // 
            // ColAliasAcc
            // 
            this.ColAliasAcc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColAliasAcc.DataPropertyName = "Alias";
            this.ColAliasAcc.HeaderText = "Алиас";
            this.ColAliasAcc.Name = "ColAliasAcc";
            this.ColAliasAcc.ReadOnly = true;
            // 
            // ColEdrpouCompany
            // 
            this.ColEdrpouCompany.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColEdrpouCompany.DataPropertyName = "EDRPOU";
            this.ColEdrpouCompany.HeaderText = "ЄДРПОУ";
            this.ColEdrpouCompany.Name = "ColEdrpouCompany";
            this.ColEdrpouCompany.ReadOnly = true;
            this.ColEdrpouCompany.Width = 79;
            // 
            // ColNameCompany
            // 
            this.ColNameCompany.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColNameCompany.DataPropertyName = "CompanyName";
            this.ColNameCompany.HeaderText = "Організація";
            this.ColNameCompany.Name = "ColNameCompany";
            this.ColNameCompany.ReadOnly = true;
            // 
            // ColFamilyPerson
            // 
            this.ColFamilyPerson.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColFamilyPerson.DataPropertyName = "LastName";
            this.ColFamilyPerson.HeaderText = "Прізвище";
            this.ColFamilyPerson.Name = "ColFamilyPerson";
            this.ColFamilyPerson.ReadOnly = true;
            this.ColFamilyPerson.Width = 81;
            // 
            // ColNamePerson
            // 
            this.ColNamePerson.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColNamePerson.DataPropertyName = "FirstName";
            this.ColNamePerson.HeaderText = "Ім'я";
            this.ColNamePerson.Name = "ColNamePerson";
            this.ColNamePerson.ReadOnly = true;
            this.ColNamePerson.Width = 51;
            // 
            // ColPatronymicPerson
            // 
            this.ColPatronymicPerson.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColPatronymicPerson.DataPropertyName = "MiddleName";
            this.ColPatronymicPerson.HeaderText = "По батькові";
            this.ColPatronymicPerson.Name = "ColPatronymicPerson";
            this.ColPatronymicPerson.ReadOnly = true;
            this.ColPatronymicPerson.Width = 92;
            // 
            // LblPostLetters
            // 
            this.LblPostLetters.AutoSize = true;
            this.LblPostLetters.Location = new System.Drawing.Point(298, 5);
            this.LblPostLetters.Name = "LblPostLetters";
            this.LblPostLetters.Size = new System.Drawing.Size(79, 13);
            this.LblPostLetters.TabIndex = 68;
            this.LblPostLetters.Text = "Повідомлення";
            // 
            // TxtAddFile
            // 
            this.TxtAddFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TxtAddFile.Location = new System.Drawing.Point(0, 0);
            this.TxtAddFile.Multiline = true;
            this.TxtAddFile.Name = "TxtAddFile";
            this.TxtAddFile.ReadOnly = true;
            this.TxtAddFile.Size = new System.Drawing.Size(593, 21);
            this.TxtAddFile.TabIndex = 49;
            // 
            // BtnAddFile
            // 
            this.BtnAddFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnAddFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.BtnAddFile.Location = new System.Drawing.Point(0, 0);
            this.BtnAddFile.Name = "BtnAddFile";
            this.BtnAddFile.Size = new System.Drawing.Size(36, 21);
            this.BtnAddFile.TabIndex = 52;
            this.BtnAddFile.Text = "...";
            this.BtnAddFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BtnAddFile.UseVisualStyleBackColor = true;
            this.BtnAddFile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnAddFile_MouseClick);
            // 
            // BtnClose
            // 
            this.BtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnClose.Location = new System.Drawing.Point(566, 4);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(75, 23);
            this.BtnClose.TabIndex = 1;
            this.BtnClose.Text = "Вихід";
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnClose_MouseClick);
            // 
            // TxtPostLetters
            // 
            this.TxtPostLetters.Location = new System.Drawing.Point(301, 21);
            this.TxtPostLetters.Multiline = true;
            this.TxtPostLetters.Name = "TxtPostLetters";
            this.TxtPostLetters.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TxtPostLetters.Size = new System.Drawing.Size(284, 34);
            this.TxtPostLetters.TabIndex = 67;
            // 
            // LblTopic
            // 
            this.LblTopic.AutoSize = true;
            this.LblTopic.Location = new System.Drawing.Point(5, 5);
            this.LblTopic.Name = "LblTopic";
            this.LblTopic.Size = new System.Drawing.Size(34, 13);
            this.LblTopic.TabIndex = 66;
            this.LblTopic.Text = "Тема";
            // 
            // ScSendSetting1
            // 
            this.ScSendSetting1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ScSendSetting1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.ScSendSetting1.Location = new System.Drawing.Point(0, 0);
            this.ScSendSetting1.Name = "ScSendSetting1";
            this.ScSendSetting1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // ScSendSetting1.Panel1
            // 
            this.ScSendSetting1.Panel1.Controls.Add(this.ScSendSetting2);
            // 
            // ScSendSetting1.Panel2
            // 
            this.ScSendSetting1.Panel2.Controls.Add(this.BtnClose);
            this.ScSendSetting1.Panel2.Controls.Add(this.BtnOk);
            this.ScSendSetting1.Size = new System.Drawing.Size(644, 316);
            this.ScSendSetting1.SplitterDistance = 282;
            this.ScSendSetting1.TabIndex = 1;
            // 
            // ScSendSetting2
            // 
            this.ScSendSetting2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ScSendSetting2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.ScSendSetting2.Location = new System.Drawing.Point(0, 0);
            this.ScSendSetting2.Name = "ScSendSetting2";
            this.ScSendSetting2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // ScSendSetting2.Panel1
            // 
            this.ScSendSetting2.Panel1.Controls.Add(this.DgvSendSetting);
            // 
            // ScSendSetting2.Panel2
            // 
            this.ScSendSetting2.Panel2.Controls.Add(this.BtnRefresh);
            this.ScSendSetting2.Panel2.Controls.Add(this.TxtOutFolder);
            this.ScSendSetting2.Panel2.Controls.Add(this.LblOutFolder);
            this.ScSendSetting2.Panel2.Controls.Add(this.TxtInFolder);
            this.ScSendSetting2.Panel2.Controls.Add(this.LblInFolder);
            this.ScSendSetting2.Panel2.Controls.Add(this.LblPostLetters);
            this.ScSendSetting2.Panel2.Controls.Add(this.TxtPostLetters);
            this.ScSendSetting2.Panel2.Controls.Add(this.LblTopic);
            this.ScSendSetting2.Panel2.Controls.Add(this.TxtTopic);
            this.ScSendSetting2.Panel2.Controls.Add(this.LblAddFile);
            this.ScSendSetting2.Panel2.Controls.Add(this.ScAddFile);
            this.ScSendSetting2.Size = new System.Drawing.Size(644, 282);
            this.ScSendSetting2.SplitterDistance = 135;
            this.ScSendSetting2.TabIndex = 1;
            // 
            // TxtOutFolder
            // 
            this.TxtOutFolder.Location = new System.Drawing.Point(301, 114);
            this.TxtOutFolder.Name = "TxtOutFolder";
            this.TxtOutFolder.Size = new System.Drawing.Size(284, 20);
            this.TxtOutFolder.TabIndex = 72;
            this.TxtOutFolder.Text = "D:\\1.0.251\\Out\\";
            // 
            // LblOutFolder
            // 
            this.LblOutFolder.AutoSize = true;
            this.LblOutFolder.Location = new System.Drawing.Point(298, 98);
            this.LblOutFolder.Name = "LblOutFolder";
            this.LblOutFolder.Size = new System.Drawing.Size(93, 13);
            this.LblOutFolder.TabIndex = 71;
            this.LblOutFolder.Text = "Папка ісход (Out)";
            // 
            // TxtInFolder
            // 
            this.TxtInFolder.Location = new System.Drawing.Point(8, 114);
            this.TxtInFolder.Name = "TxtInFolder";
            this.TxtInFolder.Size = new System.Drawing.Size(284, 20);
            this.TxtInFolder.TabIndex = 70;
            this.TxtInFolder.Text = "D:\\1.0.251\\In\\";
            // 
            // LblInFolder
            // 
            this.LblInFolder.AutoSize = true;
            this.LblInFolder.Location = new System.Drawing.Point(5, 98);
            this.LblInFolder.Name = "LblInFolder";
            this.LblInFolder.Size = new System.Drawing.Size(71, 13);
            this.LblInFolder.TabIndex = 69;
            this.LblInFolder.Text = "Папка вх (In)";
            // 
            // TxtTopic
            // 
            this.TxtTopic.Location = new System.Drawing.Point(8, 21);
            this.TxtTopic.Multiline = true;
            this.TxtTopic.Name = "TxtTopic";
            this.TxtTopic.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TxtTopic.Size = new System.Drawing.Size(284, 34);
            this.TxtTopic.TabIndex = 65;
            // 
            // LblAddFile
            // 
            this.LblAddFile.AutoSize = true;
            this.LblAddFile.Location = new System.Drawing.Point(5, 58);
            this.LblAddFile.Name = "LblAddFile";
            this.LblAddFile.Size = new System.Drawing.Size(71, 13);
            this.LblAddFile.TabIndex = 64;
            this.LblAddFile.Text = "Вибір файлів";
            // 
            // ScAddFile
            // 
            this.ScAddFile.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.ScAddFile.IsSplitterFixed = true;
            this.ScAddFile.Location = new System.Drawing.Point(8, 74);
            this.ScAddFile.Name = "ScAddFile";
            // 
            // ScAddFile.Panel1
            // 
            this.ScAddFile.Panel1.Controls.Add(this.TxtAddFile);
            // 
            // ScAddFile.Panel2
            // 
            this.ScAddFile.Panel2.Controls.Add(this.BtnAddFile);
            this.ScAddFile.Size = new System.Drawing.Size(633, 21);
            this.ScAddFile.SplitterDistance = 593;
            this.ScAddFile.TabIndex = 63;
            // 
            // BtnOk
            // 
            this.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnOk.Location = new System.Drawing.Point(485, 4);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(75, 23);
            this.BtnOk.TabIndex = 0;
            this.BtnOk.Text = "Ок";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnOk_MouseClick);
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.Location = new System.Drawing.Point(591, 114);
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.Size = new System.Drawing.Size(50, 23);
            this.BtnRefresh.TabIndex = 73;
            this.BtnRefresh.Text = "Обнов";
            this.BtnRefresh.UseVisualStyleBackColor = true;
            this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // FrmSendSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 316);
            this.Controls.Add(this.ScSendSetting1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MinimizeBox = false;
            this.Name = "FrmSendSetting";
            this.Text = "Дані ЕД";
            this.Shown += new System.EventHandler(this.FrmSendSetting_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.DgvSendSetting)).EndInit();
            this.ScSendSetting1.Panel1.ResumeLayout(false);
            this.ScSendSetting1.Panel2.ResumeLayout(false);
            this.ScSendSetting1.ResumeLayout(false);
            this.ScSendSetting2.Panel1.ResumeLayout(false);
            this.ScSendSetting2.Panel2.ResumeLayout(false);
            this.ScSendSetting2.Panel2.PerformLayout();
            this.ScSendSetting2.ResumeLayout(false);
            this.ScAddFile.Panel1.ResumeLayout(false);
            this.ScAddFile.Panel1.PerformLayout();
            this.ScAddFile.Panel2.ResumeLayout(false);
            this.ScAddFile.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView DgvSendSetting;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColAliasAcc;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColEdrpouCompany;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColNameCompany;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFamilyPerson;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColNamePerson;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColPatronymicPerson;
        private System.Windows.Forms.Label LblPostLetters;
        private System.Windows.Forms.TextBox TxtAddFile;
        private System.Windows.Forms.Button BtnAddFile;
        private System.Windows.Forms.Button BtnClose;
        public System.Windows.Forms.TextBox TxtPostLetters;
        private System.Windows.Forms.Label LblTopic;
        private System.Windows.Forms.SplitContainer ScSendSetting1;
        private System.Windows.Forms.SplitContainer ScSendSetting2;
        public System.Windows.Forms.TextBox TxtTopic;
        private System.Windows.Forms.Label LblAddFile;
        private System.Windows.Forms.SplitContainer ScAddFile;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.TextBox TxtOutFolder;
        private System.Windows.Forms.Label LblOutFolder;
        private System.Windows.Forms.TextBox TxtInFolder;
        private System.Windows.Forms.Label LblInFolder;
        private System.Windows.Forms.Button BtnRefresh;
    }
}
