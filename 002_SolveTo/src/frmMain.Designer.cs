namespace SolveTo
{
    partial class frmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.msFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.msExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbMessangerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbCloseAllWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbClearWindowSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbUpdateAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.msChangeAuthDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbWindowToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbCascadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbHorizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbVerticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbDictionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tbShowPaperAccountsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbShowMoneyAccountsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbListing = new System.Windows.Forms.ToolStripButton();
            this.tsbTradePlace = new System.Windows.Forms.ToolStripButton();
            this.tsbClients = new System.Windows.Forms.ToolStripButton();
            this.tsbContracts = new System.Windows.Forms.ToolStripButton();
            this.tsbAppReestr = new System.Windows.Forms.ToolStripButton();
            this.tsbContractReestr = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbChat = new System.Windows.Forms.ToolStripButton();
            this.btnCloseAllWindows = new System.Windows.Forms.ToolStripButton();
            this.tsbContractsMail = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msFileToolStripMenuItem,
            this.tsbToolsToolStripMenuItem,
            this.tsbWindowToolStripMenuItem1,
            this.tsbDictionsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(757, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // msFileToolStripMenuItem
            // 
            this.msFileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msExitToolStripMenuItem});
            this.msFileToolStripMenuItem.Name = "msFileToolStripMenuItem";
            this.msFileToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.msFileToolStripMenuItem.Text = "Файл";
            // 
            // msExitToolStripMenuItem
            // 
            this.msExitToolStripMenuItem.Name = "msExitToolStripMenuItem";
            this.msExitToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
            this.msExitToolStripMenuItem.Text = "Выход";
            this.msExitToolStripMenuItem.Click += new System.EventHandler(this.msExitToolStripMenuItem_Click);
            // 
            // tsbToolsToolStripMenuItem
            // 
            this.tsbToolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbMessangerToolStripMenuItem,
            this.tsbWindowToolStripMenuItem,
            this.tsbUpdateAllToolStripMenuItem,
            this.msChangeAuthDataToolStripMenuItem,
            this.btnSettingsToolStripMenuItem});
            this.tsbToolsToolStripMenuItem.Name = "tsbToolsToolStripMenuItem";
            this.tsbToolsToolStripMenuItem.Size = new System.Drawing.Size(95, 20);
            this.tsbToolsToolStripMenuItem.Text = "Инструменты";
            // 
            // tsbMessangerToolStripMenuItem
            // 
            this.tsbMessangerToolStripMenuItem.Name = "tsbMessangerToolStripMenuItem";
            this.tsbMessangerToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.tsbMessangerToolStripMenuItem.Text = "Обмен сообщениями";
            this.tsbMessangerToolStripMenuItem.Click += new System.EventHandler(this.btnBleam_Click);
            // 
            // tsbWindowToolStripMenuItem
            // 
            this.tsbWindowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbCloseAllWindowToolStripMenuItem,
            this.tsbClearWindowSettingsToolStripMenuItem});
            this.tsbWindowToolStripMenuItem.Name = "tsbWindowToolStripMenuItem";
            this.tsbWindowToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.tsbWindowToolStripMenuItem.Text = "Окна";
            // 
            // tsbCloseAllWindowToolStripMenuItem
            // 
            this.tsbCloseAllWindowToolStripMenuItem.Name = "tsbCloseAllWindowToolStripMenuItem";
            this.tsbCloseAllWindowToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.tsbCloseAllWindowToolStripMenuItem.Text = "Закрыть все окна";
            this.tsbCloseAllWindowToolStripMenuItem.Click += new System.EventHandler(this.tsbCloseAllWindowToolStripMenuItem_Click);
            // 
            // tsbClearWindowSettingsToolStripMenuItem
            // 
            this.tsbClearWindowSettingsToolStripMenuItem.Name = "tsbClearWindowSettingsToolStripMenuItem";
            this.tsbClearWindowSettingsToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.tsbClearWindowSettingsToolStripMenuItem.Text = "Сбросить настройки окон";
            this.tsbClearWindowSettingsToolStripMenuItem.Click += new System.EventHandler(this.tsbClearWindowSettingsToolStripMenuItem_Click);
            // 
            // tsbUpdateAllToolStripMenuItem
            // 
            this.tsbUpdateAllToolStripMenuItem.Name = "tsbUpdateAllToolStripMenuItem";
            this.tsbUpdateAllToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.tsbUpdateAllToolStripMenuItem.Text = "Обновить справочники";
            this.tsbUpdateAllToolStripMenuItem.Click += new System.EventHandler(this.tsbUpdateAllToolStripMenuItem_Click);
            // 
            // msChangeAuthDataToolStripMenuItem
            // 
            this.msChangeAuthDataToolStripMenuItem.Name = "msChangeAuthDataToolStripMenuItem";
            this.msChangeAuthDataToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.msChangeAuthDataToolStripMenuItem.Text = "Смена пароля";
            this.msChangeAuthDataToolStripMenuItem.Click += new System.EventHandler(this.msChangeAuthDataToolStripMenuItem_Click);
            // 
            // btnSettingsToolStripMenuItem
            // 
            this.btnSettingsToolStripMenuItem.Name = "btnSettingsToolStripMenuItem";
            this.btnSettingsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.btnSettingsToolStripMenuItem.Text = "Настройки";
            this.btnSettingsToolStripMenuItem.Click += new System.EventHandler(this.btnSettingsToolStripMenuItem_Click);
            // 
            // tsbWindowToolStripMenuItem1
            // 
            this.tsbWindowToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbCascadeToolStripMenuItem,
            this.tsbHorizontalToolStripMenuItem,
            this.tsbVerticalToolStripMenuItem});
            this.tsbWindowToolStripMenuItem1.Name = "tsbWindowToolStripMenuItem1";
            this.tsbWindowToolStripMenuItem1.Size = new System.Drawing.Size(101, 20);
            this.tsbWindowToolStripMenuItem1.Text = "Расположение";
            // 
            // tsbCascadeToolStripMenuItem
            // 
            this.tsbCascadeToolStripMenuItem.Name = "tsbCascadeToolStripMenuItem";
            this.tsbCascadeToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.tsbCascadeToolStripMenuItem.Text = "Каскадом";
            this.tsbCascadeToolStripMenuItem.Click += new System.EventHandler(this.CascadeToolStripMenuItem_Click);
            // 
            // tsbHorizontalToolStripMenuItem
            // 
            this.tsbHorizontalToolStripMenuItem.Name = "tsbHorizontalToolStripMenuItem";
            this.tsbHorizontalToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.tsbHorizontalToolStripMenuItem.Text = "Горизонтально";
            this.tsbHorizontalToolStripMenuItem.Click += new System.EventHandler(this.TileHorizontalToolStripMenuItem_Click);
            // 
            // tsbVerticalToolStripMenuItem
            // 
            this.tsbVerticalToolStripMenuItem.Name = "tsbVerticalToolStripMenuItem";
            this.tsbVerticalToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.tsbVerticalToolStripMenuItem.Text = "Вертикально";
            this.tsbVerticalToolStripMenuItem.Click += new System.EventHandler(this.TileVerticleToolStripMenuItem_Click);
            // 
            // tsbDictionsToolStripMenuItem
            // 
            this.tsbDictionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbShowPaperAccountsToolStripMenuItem,
            this.tsbShowMoneyAccountsToolStripMenuItem});
            this.tsbDictionsToolStripMenuItem.Name = "tsbDictionsToolStripMenuItem";
            this.tsbDictionsToolStripMenuItem.Size = new System.Drawing.Size(94, 20);
            this.tsbDictionsToolStripMenuItem.Text = "Справочники";
            // 
            // tbShowPaperAccountsToolStripMenuItem
            // 
            this.tbShowPaperAccountsToolStripMenuItem.Name = "tbShowPaperAccountsToolStripMenuItem";
            this.tbShowPaperAccountsToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.tbShowPaperAccountsToolStripMenuItem.Text = "Счета в ЦБ";
            this.tbShowPaperAccountsToolStripMenuItem.Click += new System.EventHandler(this.tbShowPaperAccountsToolStripMenuItem_Click);
            // 
            // tsbShowMoneyAccountsToolStripMenuItem
            // 
            this.tsbShowMoneyAccountsToolStripMenuItem.Name = "tsbShowMoneyAccountsToolStripMenuItem";
            this.tsbShowMoneyAccountsToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.tsbShowMoneyAccountsToolStripMenuItem.Text = "Счета в ДС";
            this.tsbShowMoneyAccountsToolStripMenuItem.Click += new System.EventHandler(this.tsbShowMoneyAccountsToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbListing,
            this.tsbTradePlace,
            this.tsbClients,
            this.tsbContracts,
            this.tsbAppReestr,
            this.tsbContractReestr});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(757, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbListing
            // 
            this.tsbListing.Image = global::SolveTo.Properties.Resources.Templates;
            this.tsbListing.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbListing.Name = "tsbListing";
            this.tsbListing.Size = new System.Drawing.Size(87, 22);
            this.tsbListing.Text = "Список ЦБ";
            this.tsbListing.Click += new System.EventHandler(this.tsbListing_Click);
            // 
            // tsbTradePlace
            // 
            this.tsbTradePlace.Image = global::SolveTo.Properties.Resources.Autoformat_Spreadsheet;
            this.tsbTradePlace.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTradePlace.Name = "tsbTradePlace";
            this.tsbTradePlace.Size = new System.Drawing.Size(192, 22);
            this.tsbTradePlace.Text = "Рынок ценовых предложений";
            this.tsbTradePlace.Click += new System.EventHandler(this.tsbTradePlace_Click);
            // 
            // tsbClients
            // 
            this.tsbClients.Image = global::SolveTo.Properties.Resources.User;
            this.tsbClients.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClients.Name = "tsbClients";
            this.tsbClients.Size = new System.Drawing.Size(75, 22);
            this.tsbClients.Text = "Клиенты";
            this.tsbClients.Click += new System.EventHandler(this.tsbClients_Click);
            // 
            // tsbContracts
            // 
            this.tsbContracts.Image = global::SolveTo.Properties.Resources.empty;
            this.tsbContracts.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbContracts.Name = "tsbContracts";
            this.tsbContracts.Size = new System.Drawing.Size(109, 22);
            this.tsbContracts.Text = "Реестр тикетов";
            this.tsbContracts.Click += new System.EventHandler(this.tsbContracts_Click);
            // 
            // tsbAppReestr
            // 
            this.tsbAppReestr.Image = global::SolveTo.Properties.Resources.Print_Preview___2;
            this.tsbAppReestr.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAppReestr.Name = "tsbAppReestr";
            this.tsbAppReestr.Size = new System.Drawing.Size(103, 22);
            this.tsbAppReestr.Text = "Реестр заявок";
            this.tsbAppReestr.Click += new System.EventHandler(this.tsbAppReestr_Click);
            // 
            // tsbContractReestr
            // 
            this.tsbContractReestr.Image = global::SolveTo.Properties.Resources.Print_Preview;
            this.tsbContractReestr.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbContractReestr.Name = "tsbContractReestr";
            this.tsbContractReestr.Size = new System.Drawing.Size(159, 22);
            this.tsbContractReestr.Text = "Репозитарий договоров";
            this.tsbContractReestr.Click += new System.EventHandler(this.tsbContractReestr_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbChat,
            this.btnCloseAllWindows,
            this.tsbContractsMail,
            this.toolStripButton1});
            this.toolStrip2.Location = new System.Drawing.Point(0, 49);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(757, 25);
            this.toolStrip2.TabIndex = 4;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsbChat
            // 
            this.tsbChat.Image = global::SolveTo.Properties.Resources.icon_chat;
            this.tsbChat.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbChat.Name = "tsbChat";
            this.tsbChat.Size = new System.Drawing.Size(148, 22);
            this.tsbChat.Text = "Обмен сообщениями";
            this.tsbChat.Click += new System.EventHandler(this.tsbChat_Click);
            // 
            // btnCloseAllWindows
            // 
            this.btnCloseAllWindows.Image = global::SolveTo.Properties.Resources.Remove;
            this.btnCloseAllWindows.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCloseAllWindows.Name = "btnCloseAllWindows";
            this.btnCloseAllWindows.Size = new System.Drawing.Size(123, 22);
            this.btnCloseAllWindows.Text = "Закрыть все окна";
            this.btnCloseAllWindows.Click += new System.EventHandler(this.tsbCloseAllWindowToolStripMenuItem_Click);
            // 
            // tsbContractsMail
            // 
            this.tsbContractsMail.Image = global::SolveTo.Properties.Resources.UnReadMail;
            this.tsbContractsMail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbContractsMail.Name = "tsbContractsMail";
            this.tsbContractsMail.Size = new System.Drawing.Size(144, 22);
            this.tsbContractsMail.Text = "Обмен JallaTix";
            this.tsbContractsMail.Click += new System.EventHandler(this.tsbContractsMail_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::SolveTo.Properties.Resources.Autoformat_Spreadsheet;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(159, 22);
            this.toolStripButton1.Text = "Договора JallaTix";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click_1);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(757, 407);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(559, 126);
            this.Name = "frmMain";
            this.Text = "Contoso OTC Терминал";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem msFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem msExitToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripMenuItem msChangeAuthDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbListing;
        private System.Windows.Forms.ToolStripButton tsbTradePlace;
        private System.Windows.Forms.ToolStripMenuItem tsbWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsbCloseAllWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsbClearWindowSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsbWindowToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsbCascadeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsbHorizontalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsbVerticalToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbClients;
        private System.Windows.Forms.ToolStripButton tsbContracts;
        private System.Windows.Forms.ToolStripMenuItem btnSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsbMessangerToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btnCloseAllWindows;
        private System.Windows.Forms.ToolStripButton tsbChat;
        private System.Windows.Forms.ToolStripMenuItem tsbToolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsbUpdateAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsbDictionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tbShowPaperAccountsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsbShowMoneyAccountsToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbAppReestr;
        private System.Windows.Forms.ToolStripButton tsbContractReestr;
        private System.Windows.Forms.ToolStripButton tsbContractsMail;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
    }
}
