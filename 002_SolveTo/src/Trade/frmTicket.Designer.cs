namespace SolveTo.Trade
{
    partial class frmTicket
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
            this.lblListing = new System.Windows.Forms.Label();
            this.txtListing = new System.Windows.Forms.TextBox();
            this.btnListing = new System.Windows.Forms.Button();
            this.pnlDirection = new System.Windows.Forms.Panel();
            this.rbBuy = new System.Windows.Forms.RadioButton();
            this.rbSell = new System.Windows.Forms.RadioButton();
            this.lblDirection = new System.Windows.Forms.Label();
            this.lblMarketPlace = new System.Windows.Forms.Label();
            this.cmbMarketPlace = new System.Windows.Forms.ComboBox();
            this.lblClient = new System.Windows.Forms.Label();
            this.cmbClient = new System.Windows.Forms.ComboBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.txtPrice = new SolveTo.Support.TextBoxDoubleMask();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.txtQuantity = new System.Windows.Forms.TextBox();
            this.lblSumm = new System.Windows.Forms.Label();
            this.txtSumm = new System.Windows.Forms.TextBox();
            this.lblNKD = new System.Windows.Forms.Label();
            this.txtNKD = new System.Windows.Forms.TextBox();
            this.lblTermDelivery = new System.Windows.Forms.Label();
            this.dtpTermDelivery = new System.Windows.Forms.DateTimePicker();
            this.lblTermPayment = new System.Windows.Forms.Label();
            this.dtpTermPayment = new System.Windows.Forms.DateTimePicker();
            this.gbRepo = new System.Windows.Forms.GroupBox();
            this.lblTermPart2 = new System.Windows.Forms.Label();
            this.dtpTermPart2 = new System.Windows.Forms.DateTimePicker();
            this.lblPrice2 = new System.Windows.Forms.Label();
            this.txtPrice2 = new SolveTo.Support.TextBoxDoubleMask();
            this.lblSumm2 = new System.Windows.Forms.Label();
            this.txtSumm2 = new System.Windows.Forms.TextBox();
            this.lblNKD2 = new System.Windows.Forms.Label();
            this.txtNKD2 = new System.Windows.Forms.TextBox();
            this.lblRepoPeriod = new System.Windows.Forms.Label();
            this.txtRepoPeriod = new System.Windows.Forms.TextBox();
            this.lblRepoRate = new System.Windows.Forms.Label();
            this.txtRepoRate = new System.Windows.Forms.TextBox();
            this.lblRepoRateSumm = new System.Windows.Forms.Label();
            this.txtRepoRateSumm = new System.Windows.Forms.TextBox();
            this.chkIsCCP = new System.Windows.Forms.CheckBox();
            this.chkIsMILEZOOnly = new System.Windows.Forms.CheckBox();
            this.chkIsAddressToBrokers = new System.Windows.Forms.CheckBox();
            this.clbBrokers = new System.Windows.Forms.CheckedListBox();
            this.gbPeriod = new System.Windows.Forms.GroupBox();
            this.chkPeriod = new System.Windows.Forms.CheckBox();
            this.lblPeriodFrom = new System.Windows.Forms.Label();
            this.dtpPeriodFrom = new System.Windows.Forms.DateTimePicker();
            this.lblPeriodTo = new System.Windows.Forms.Label();
            this.dtpPeriodTo = new System.Windows.Forms.DateTimePicker();
            this.lblFile = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.btnFile = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlDirection.SuspendLayout();
            this.gbRepo.SuspendLayout();
            this.gbPeriod.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblListing
            // 
            this.lblListing.Location = new System.Drawing.Point(12, 15);
            this.lblListing.AutoSize = true;
            this.lblListing.Text = "Ценная бумага";
            this.lblListing.Name = "lblListing";
            // 
            // txtListing
            // 
            this.txtListing.Location = new System.Drawing.Point(120, 12);
            this.txtListing.Size = new System.Drawing.Size(330, 20);
            this.txtListing.ReadOnly = true;
            this.txtListing.TabIndex = 0;
            this.txtListing.Name = "txtListing";
            // 
            // btnListing
            // 
            this.btnListing.Location = new System.Drawing.Point(456, 10);
            this.btnListing.Size = new System.Drawing.Size(30, 23);
            this.btnListing.Text = "...";
            this.btnListing.TabIndex = 1;
            this.btnListing.Name = "btnListing";
            this.btnListing.Click += new System.EventHandler(this.btnListing_Click);
            // 
            // pnlDirection
            // 
            this.pnlDirection.Controls.Add(this.rbBuy);
            this.pnlDirection.Controls.Add(this.rbSell);
            this.pnlDirection.Location = new System.Drawing.Point(120, 38);
            this.pnlDirection.Size = new System.Drawing.Size(250, 24);
            this.pnlDirection.TabIndex = 2;
            this.pnlDirection.Name = "pnlDirection";
            // 
            // rbBuy
            // 
            this.rbBuy.Location = new System.Drawing.Point(0, 3);
            this.rbBuy.Size = new System.Drawing.Size(80, 17);
            this.rbBuy.AutoSize = true;
            this.rbBuy.Text = "Покупка";
            this.rbBuy.TabIndex = 3;
            this.rbBuy.Name = "rbBuy";
            this.rbBuy.CheckedChanged += new System.EventHandler(this.Value_Changed);
            // 
            // rbSell
            // 
            this.rbSell.Location = new System.Drawing.Point(100, 3);
            this.rbSell.Size = new System.Drawing.Size(80, 17);
            this.rbSell.AutoSize = true;
            this.rbSell.Text = "Продажа";
            this.rbSell.TabIndex = 4;
            this.rbSell.Name = "rbSell";
            // 
            // lblDirection
            // 
            this.lblDirection.Location = new System.Drawing.Point(12, 43);
            this.lblDirection.AutoSize = true;
            this.lblDirection.Text = "Направление";
            this.lblDirection.Name = "lblDirection";
            // 
            // lblMarketPlace
            // 
            this.lblMarketPlace.Location = new System.Drawing.Point(12, 71);
            this.lblMarketPlace.AutoSize = true;
            this.lblMarketPlace.Text = "Рынок";
            this.lblMarketPlace.Name = "lblMarketPlace";
            // 
            // cmbMarketPlace
            // 
            this.cmbMarketPlace.Location = new System.Drawing.Point(120, 68);
            this.cmbMarketPlace.Size = new System.Drawing.Size(366, 21);
            this.cmbMarketPlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarketPlace.TabIndex = 5;
            this.cmbMarketPlace.Name = "cmbMarketPlace";
            this.cmbMarketPlace.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblClient
            // 
            this.lblClient.Location = new System.Drawing.Point(12, 98);
            this.lblClient.AutoSize = true;
            this.lblClient.Text = "Клиент";
            this.lblClient.Name = "lblClient";
            // 
            // cmbClient
            // 
            this.cmbClient.Location = new System.Drawing.Point(120, 95);
            this.cmbClient.Size = new System.Drawing.Size(366, 21);
            this.cmbClient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClient.TabIndex = 6;
            this.cmbClient.Name = "cmbClient";
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(12, 125);
            this.lblPrice.AutoSize = true;
            this.lblPrice.Text = "Цена";
            this.lblPrice.Name = "lblPrice";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(120, 122);
            this.txtPrice.Size = new System.Drawing.Size(120, 20);
            this.txtPrice.TabIndex = 7;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblQuantity
            // 
            this.lblQuantity.Location = new System.Drawing.Point(256, 125);
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.Text = "Количество";
            this.lblQuantity.Name = "lblQuantity";
            // 
            // txtQuantity
            // 
            this.txtQuantity.Location = new System.Drawing.Point(366, 122);
            this.txtQuantity.Size = new System.Drawing.Size(120, 20);
            this.txtQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQuantity.TabIndex = 8;
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblSumm
            // 
            this.lblSumm.Location = new System.Drawing.Point(12, 151);
            this.lblSumm.AutoSize = true;
            this.lblSumm.Text = "Сумма";
            this.lblSumm.Name = "lblSumm";
            // 
            // txtSumm
            // 
            this.txtSumm.Location = new System.Drawing.Point(120, 148);
            this.txtSumm.Size = new System.Drawing.Size(120, 20);
            this.txtSumm.ReadOnly = true;
            this.txtSumm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSumm.TabIndex = 9;
            this.txtSumm.Name = "txtSumm";
            // 
            // lblNKD
            // 
            this.lblNKD.Location = new System.Drawing.Point(256, 151);
            this.lblNKD.AutoSize = true;
            this.lblNKD.Text = "НКД";
            this.lblNKD.Name = "lblNKD";
            // 
            // txtNKD
            // 
            this.txtNKD.Location = new System.Drawing.Point(366, 148);
            this.txtNKD.Size = new System.Drawing.Size(120, 20);
            this.txtNKD.ReadOnly = true;
            this.txtNKD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNKD.TabIndex = 10;
            this.txtNKD.Name = "txtNKD";
            // 
            // lblTermDelivery
            // 
            this.lblTermDelivery.Location = new System.Drawing.Point(12, 177);
            this.lblTermDelivery.AutoSize = true;
            this.lblTermDelivery.Text = "Срок поставки";
            this.lblTermDelivery.Name = "lblTermDelivery";
            // 
            // dtpTermDelivery
            // 
            this.dtpTermDelivery.Location = new System.Drawing.Point(120, 174);
            this.dtpTermDelivery.Size = new System.Drawing.Size(120, 20);
            this.dtpTermDelivery.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTermDelivery.TabIndex = 11;
            this.dtpTermDelivery.Name = "dtpTermDelivery";
            this.dtpTermDelivery.ValueChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblTermPayment
            // 
            this.lblTermPayment.Location = new System.Drawing.Point(256, 177);
            this.lblTermPayment.AutoSize = true;
            this.lblTermPayment.Text = "Срок оплаты";
            this.lblTermPayment.Name = "lblTermPayment";
            // 
            // dtpTermPayment
            // 
            this.dtpTermPayment.Location = new System.Drawing.Point(366, 174);
            this.dtpTermPayment.Size = new System.Drawing.Size(120, 20);
            this.dtpTermPayment.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTermPayment.TabIndex = 12;
            this.dtpTermPayment.Name = "dtpTermPayment";
            this.dtpTermPayment.ValueChanged += new System.EventHandler(this.Value_Changed);
            // 
            // gbRepo
            // 
            this.gbRepo.Controls.Add(this.lblTermPart2);
            this.gbRepo.Controls.Add(this.dtpTermPart2);
            this.gbRepo.Controls.Add(this.lblPrice2);
            this.gbRepo.Controls.Add(this.txtPrice2);
            this.gbRepo.Controls.Add(this.lblSumm2);
            this.gbRepo.Controls.Add(this.txtSumm2);
            this.gbRepo.Controls.Add(this.lblNKD2);
            this.gbRepo.Controls.Add(this.txtNKD2);
            this.gbRepo.Controls.Add(this.lblRepoPeriod);
            this.gbRepo.Controls.Add(this.txtRepoPeriod);
            this.gbRepo.Controls.Add(this.lblRepoRate);
            this.gbRepo.Controls.Add(this.txtRepoRate);
            this.gbRepo.Controls.Add(this.lblRepoRateSumm);
            this.gbRepo.Controls.Add(this.txtRepoRateSumm);
            this.gbRepo.Location = new System.Drawing.Point(12, 200);
            this.gbRepo.Size = new System.Drawing.Size(474, 100);
            this.gbRepo.Visible = false;
            this.gbRepo.Text = "Вторая часть РЕПО";
            this.gbRepo.TabIndex = 13;
            this.gbRepo.Name = "gbRepo";
            // 
            // lblTermPart2
            // 
            this.lblTermPart2.Location = new System.Drawing.Point(8, 22);
            this.lblTermPart2.AutoSize = true;
            this.lblTermPart2.Text = "Дата";
            this.lblTermPart2.Name = "lblTermPart2";
            // 
            // dtpTermPart2
            // 
            this.dtpTermPart2.Location = new System.Drawing.Point(108, 19);
            this.dtpTermPart2.Size = new System.Drawing.Size(120, 20);
            this.dtpTermPart2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTermPart2.TabIndex = 14;
            this.dtpTermPart2.Name = "dtpTermPart2";
            this.dtpTermPart2.ValueChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblPrice2
            // 
            this.lblPrice2.Location = new System.Drawing.Point(244, 22);
            this.lblPrice2.AutoSize = true;
            this.lblPrice2.Text = "Цена";
            this.lblPrice2.Name = "lblPrice2";
            // 
            // txtPrice2
            // 
            this.txtPrice2.Location = new System.Drawing.Point(346, 19);
            this.txtPrice2.Size = new System.Drawing.Size(120, 20);
            this.txtPrice2.TabIndex = 15;
            this.txtPrice2.Name = "txtPrice2";
            this.txtPrice2.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblSumm2
            // 
            this.lblSumm2.Location = new System.Drawing.Point(8, 48);
            this.lblSumm2.AutoSize = true;
            this.lblSumm2.Text = "Сумма";
            this.lblSumm2.Name = "lblSumm2";
            // 
            // txtSumm2
            // 
            this.txtSumm2.Location = new System.Drawing.Point(108, 45);
            this.txtSumm2.Size = new System.Drawing.Size(120, 20);
            this.txtSumm2.ReadOnly = true;
            this.txtSumm2.TabIndex = 16;
            this.txtSumm2.Name = "txtSumm2";
            // 
            // lblNKD2
            // 
            this.lblNKD2.Location = new System.Drawing.Point(244, 48);
            this.lblNKD2.AutoSize = true;
            this.lblNKD2.Text = "НКД";
            this.lblNKD2.Name = "lblNKD2";
            // 
            // txtNKD2
            // 
            this.txtNKD2.Location = new System.Drawing.Point(346, 45);
            this.txtNKD2.Size = new System.Drawing.Size(120, 20);
            this.txtNKD2.ReadOnly = true;
            this.txtNKD2.TabIndex = 17;
            this.txtNKD2.Name = "txtNKD2";
            // 
            // lblRepoPeriod
            // 
            this.lblRepoPeriod.Location = new System.Drawing.Point(8, 74);
            this.lblRepoPeriod.AutoSize = true;
            this.lblRepoPeriod.Text = "Период, дн.";
            this.lblRepoPeriod.Name = "lblRepoPeriod";
            // 
            // txtRepoPeriod
            // 
            this.txtRepoPeriod.Location = new System.Drawing.Point(108, 71);
            this.txtRepoPeriod.Size = new System.Drawing.Size(40, 20);
            this.txtRepoPeriod.ReadOnly = true;
            this.txtRepoPeriod.TabIndex = 18;
            this.txtRepoPeriod.Name = "txtRepoPeriod";
            // 
            // lblRepoRate
            // 
            this.lblRepoRate.Location = new System.Drawing.Point(152, 74);
            this.lblRepoRate.AutoSize = true;
            this.lblRepoRate.Text = "Доходн., %";
            this.lblRepoRate.Name = "lblRepoRate";
            // 
            // txtRepoRate
            // 
            this.txtRepoRate.Location = new System.Drawing.Point(216, 71);
            this.txtRepoRate.Size = new System.Drawing.Size(50, 20);
            this.txtRepoRate.ReadOnly = true;
            this.txtRepoRate.TabIndex = 19;
            this.txtRepoRate.Name = "txtRepoRate";
            // 
            // lblRepoRateSumm
            // 
            this.lblRepoRateSumm.Location = new System.Drawing.Point(272, 74);
            this.lblRepoRateSumm.AutoSize = true;
            this.lblRepoRateSumm.Text = "Сумма дох.";
            this.lblRepoRateSumm.Name = "lblRepoRateSumm";
            // 
            // txtRepoRateSumm
            // 
            this.txtRepoRateSumm.Location = new System.Drawing.Point(346, 71);
            this.txtRepoRateSumm.Size = new System.Drawing.Size(120, 20);
            this.txtRepoRateSumm.ReadOnly = true;
            this.txtRepoRateSumm.TabIndex = 20;
            this.txtRepoRateSumm.Name = "txtRepoRateSumm";
            // 
            // chkIsCCP
            // 
            this.chkIsCCP.Location = new System.Drawing.Point(12, 308);
            this.chkIsCCP.Size = new System.Drawing.Size(150, 17);
            this.chkIsCCP.AutoSize = true;
            this.chkIsCCP.Text = "Сделка с ЦК";
            this.chkIsCCP.TabIndex = 21;
            this.chkIsCCP.Name = "chkIsCCP";
            // 
            // chkIsMILEZOOnly
            // 
            this.chkIsMILEZOOnly.Location = new System.Drawing.Point(200, 308);
            this.chkIsMILEZOOnly.Size = new System.Drawing.Size(200, 17);
            this.chkIsMILEZOOnly.AutoSize = true;
            this.chkIsMILEZOOnly.Text = "Только через биржу";
            this.chkIsMILEZOOnly.TabIndex = 22;
            this.chkIsMILEZOOnly.Name = "chkIsMILEZOOnly";
            // 
            // chkIsAddressToBrokers
            // 
            this.chkIsAddressToBrokers.Location = new System.Drawing.Point(12, 332);
            this.chkIsAddressToBrokers.Size = new System.Drawing.Size(150, 17);
            this.chkIsAddressToBrokers.AutoSize = true;
            this.chkIsAddressToBrokers.Text = "Адресная котировка";
            this.chkIsAddressToBrokers.TabIndex = 23;
            this.chkIsAddressToBrokers.Name = "chkIsAddressToBrokers";
            this.chkIsAddressToBrokers.CheckedChanged += new System.EventHandler(this.chkIsAddressToBrokers_CheckedChanged);
            // 
            // clbBrokers
            // 
            this.clbBrokers.Location = new System.Drawing.Point(12, 352);
            this.clbBrokers.Size = new System.Drawing.Size(474, 64);
            this.clbBrokers.CheckOnClick = true;
            this.clbBrokers.Enabled = false;
            this.clbBrokers.TabIndex = 24;
            this.clbBrokers.Name = "clbBrokers";
            // 
            // gbPeriod
            // 
            this.gbPeriod.Controls.Add(this.chkPeriod);
            this.gbPeriod.Controls.Add(this.lblPeriodFrom);
            this.gbPeriod.Controls.Add(this.dtpPeriodFrom);
            this.gbPeriod.Controls.Add(this.lblPeriodTo);
            this.gbPeriod.Controls.Add(this.dtpPeriodTo);
            this.gbPeriod.Location = new System.Drawing.Point(12, 420);
            this.gbPeriod.Size = new System.Drawing.Size(474, 48);
            this.gbPeriod.Text = "Период действия котировки";
            this.gbPeriod.TabIndex = 25;
            this.gbPeriod.Name = "gbPeriod";
            // 
            // chkPeriod
            // 
            this.chkPeriod.Location = new System.Drawing.Point(8, 20);
            this.chkPeriod.Size = new System.Drawing.Size(100, 17);
            this.chkPeriod.AutoSize = true;
            this.chkPeriod.Text = "Ограничить";
            this.chkPeriod.TabIndex = 26;
            this.chkPeriod.Name = "chkPeriod";
            this.chkPeriod.CheckedChanged += new System.EventHandler(this.chkPeriod_CheckedChanged);
            // 
            // lblPeriodFrom
            // 
            this.lblPeriodFrom.Location = new System.Drawing.Point(120, 21);
            this.lblPeriodFrom.AutoSize = true;
            this.lblPeriodFrom.Text = "с";
            this.lblPeriodFrom.Name = "lblPeriodFrom";
            // 
            // dtpPeriodFrom
            // 
            this.dtpPeriodFrom.Location = new System.Drawing.Point(140, 17);
            this.dtpPeriodFrom.Size = new System.Drawing.Size(140, 20);
            this.dtpPeriodFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPeriodFrom.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dtpPeriodFrom.Enabled = false;
            this.dtpPeriodFrom.TabIndex = 27;
            this.dtpPeriodFrom.Name = "dtpPeriodFrom";
            // 
            // lblPeriodTo
            // 
            this.lblPeriodTo.Location = new System.Drawing.Point(290, 21);
            this.lblPeriodTo.AutoSize = true;
            this.lblPeriodTo.Text = "по";
            this.lblPeriodTo.Name = "lblPeriodTo";
            // 
            // dtpPeriodTo
            // 
            this.dtpPeriodTo.Location = new System.Drawing.Point(316, 17);
            this.dtpPeriodTo.Size = new System.Drawing.Size(140, 20);
            this.dtpPeriodTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPeriodTo.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dtpPeriodTo.Enabled = false;
            this.dtpPeriodTo.TabIndex = 28;
            this.dtpPeriodTo.Name = "dtpPeriodTo";
            // 
            // lblFile
            // 
            this.lblFile.Location = new System.Drawing.Point(12, 479);
            this.lblFile.AutoSize = true;
            this.lblFile.Text = "Файл";
            this.lblFile.Name = "lblFile";
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(120, 476);
            this.txtFile.Size = new System.Drawing.Size(330, 20);
            this.txtFile.TabIndex = 29;
            this.txtFile.Name = "txtFile";
            // 
            // btnFile
            // 
            this.btnFile.Location = new System.Drawing.Point(456, 474);
            this.btnFile.Size = new System.Drawing.Size(30, 23);
            this.btnFile.Text = "...";
            this.btnFile.TabIndex = 30;
            this.btnFile.Name = "btnFile";
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(300, 508);
            this.btnOK.Size = new System.Drawing.Size(90, 25);
            this.btnOK.Text = "Отправить";
            this.btnOK.TabIndex = 31;
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(396, 508);
            this.btnCancel.Size = new System.Drawing.Size(90, 25);
            this.btnCancel.Text = "Отмена";
            this.btnCancel.TabIndex = 32;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmTicket
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(498, 545);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Котировка";
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnFile);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.gbPeriod);
            this.Controls.Add(this.clbBrokers);
            this.Controls.Add(this.chkIsAddressToBrokers);
            this.Controls.Add(this.chkIsMILEZOOnly);
            this.Controls.Add(this.chkIsCCP);
            this.Controls.Add(this.gbRepo);
            this.Controls.Add(this.dtpTermPayment);
            this.Controls.Add(this.lblTermPayment);
            this.Controls.Add(this.dtpTermDelivery);
            this.Controls.Add(this.lblTermDelivery);
            this.Controls.Add(this.txtNKD);
            this.Controls.Add(this.lblNKD);
            this.Controls.Add(this.txtSumm);
            this.Controls.Add(this.lblSumm);
            this.Controls.Add(this.txtQuantity);
            this.Controls.Add(this.lblQuantity);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.cmbClient);
            this.Controls.Add(this.lblClient);
            this.Controls.Add(this.cmbMarketPlace);
            this.Controls.Add(this.lblMarketPlace);
            this.Controls.Add(this.lblDirection);
            this.Controls.Add(this.pnlDirection);
            this.Controls.Add(this.btnListing);
            this.Controls.Add(this.txtListing);
            this.Controls.Add(this.lblListing);
            this.Name = "frmTicket";
            this.Load += new System.EventHandler(this.frmTicket_Load);
            this.pnlDirection.ResumeLayout(false);
            this.pnlDirection.PerformLayout();
            this.gbRepo.ResumeLayout(false);
            this.gbRepo.PerformLayout();
            this.gbPeriod.ResumeLayout(false);
            this.gbPeriod.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblListing;
        private System.Windows.Forms.TextBox txtListing;
        private System.Windows.Forms.Button btnListing;
        private System.Windows.Forms.Panel pnlDirection;
        private System.Windows.Forms.RadioButton rbBuy;
        private System.Windows.Forms.RadioButton rbSell;
        private System.Windows.Forms.Label lblDirection;
        private System.Windows.Forms.Label lblMarketPlace;
        private System.Windows.Forms.ComboBox cmbMarketPlace;
        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.ComboBox cmbClient;
        private System.Windows.Forms.Label lblPrice;
        private SolveTo.Support.TextBoxDoubleMask txtPrice;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.TextBox txtQuantity;
        private System.Windows.Forms.Label lblSumm;
        private System.Windows.Forms.TextBox txtSumm;
        private System.Windows.Forms.Label lblNKD;
        private System.Windows.Forms.TextBox txtNKD;
        private System.Windows.Forms.Label lblTermDelivery;
        private System.Windows.Forms.DateTimePicker dtpTermDelivery;
        private System.Windows.Forms.Label lblTermPayment;
        private System.Windows.Forms.DateTimePicker dtpTermPayment;
        private System.Windows.Forms.GroupBox gbRepo;
        private System.Windows.Forms.Label lblTermPart2;
        private System.Windows.Forms.DateTimePicker dtpTermPart2;
        private System.Windows.Forms.Label lblPrice2;
        private SolveTo.Support.TextBoxDoubleMask txtPrice2;
        private System.Windows.Forms.Label lblSumm2;
        private System.Windows.Forms.TextBox txtSumm2;
        private System.Windows.Forms.Label lblNKD2;
        private System.Windows.Forms.TextBox txtNKD2;
        private System.Windows.Forms.Label lblRepoPeriod;
        private System.Windows.Forms.TextBox txtRepoPeriod;
        private System.Windows.Forms.Label lblRepoRate;
        private System.Windows.Forms.TextBox txtRepoRate;
        private System.Windows.Forms.Label lblRepoRateSumm;
        private System.Windows.Forms.TextBox txtRepoRateSumm;
        private System.Windows.Forms.CheckBox chkIsCCP;
        private System.Windows.Forms.CheckBox chkIsMILEZOOnly;
        private System.Windows.Forms.CheckBox chkIsAddressToBrokers;
        private System.Windows.Forms.CheckedListBox clbBrokers;
        private System.Windows.Forms.GroupBox gbPeriod;
        private System.Windows.Forms.CheckBox chkPeriod;
        private System.Windows.Forms.Label lblPeriodFrom;
        private System.Windows.Forms.DateTimePicker dtpPeriodFrom;
        private System.Windows.Forms.Label lblPeriodTo;
        private System.Windows.Forms.DateTimePicker dtpPeriodTo;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Button btnFile;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
