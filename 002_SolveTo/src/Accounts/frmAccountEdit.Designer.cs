namespace SolveTo.Accounts
{
    partial class frmAccountEdit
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
            this.label1 = new System.Windows.Forms.Label();
            this.ddClient = new System.Windows.Forms.ComboBox();
            this.lblDepo = new System.Windows.Forms.Label();
            this.ddDepo = new System.Windows.Forms.ComboBox();
            this.lblKeeper = new System.Windows.Forms.Label();
            this.txtKeeper = new System.Windows.Forms.TextBox();
            this.btnKeeper = new System.Windows.Forms.Button();
            this.lblBank = new System.Windows.Forms.Label();
            this.ddBank = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtAccNo = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.AutoSize = true;
            this.label1.Text = "Клиент";
            // 
            // ddClient
            // 
            this.ddClient.Location = new System.Drawing.Point(110, 12);
            this.ddClient.Name = "ddClient";
            this.ddClient.Size = new System.Drawing.Size(300, 21);
            this.ddClient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddClient.TabIndex = 0;
            // 
            // lblDepo
            // 
            this.lblDepo.Location = new System.Drawing.Point(12, 42);
            this.lblDepo.Name = "lblDepo";
            this.lblDepo.Size = new System.Drawing.Size(80, 13);
            this.lblDepo.AutoSize = true;
            this.lblDepo.Text = "Депозитарий";
            // 
            // ddDepo
            // 
            this.ddDepo.Location = new System.Drawing.Point(110, 39);
            this.ddDepo.Name = "ddDepo";
            this.ddDepo.Size = new System.Drawing.Size(80, 21);
            this.ddDepo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddDepo.TabIndex = 1;
            // 
            // lblKeeper
            // 
            this.lblKeeper.Location = new System.Drawing.Point(12, 69);
            this.lblKeeper.Name = "lblKeeper";
            this.lblKeeper.Size = new System.Drawing.Size(60, 13);
            this.lblKeeper.AutoSize = true;
            this.lblKeeper.Text = "Хранитель";
            // 
            // txtKeeper
            // 
            this.txtKeeper.Location = new System.Drawing.Point(110, 66);
            this.txtKeeper.Name = "txtKeeper";
            this.txtKeeper.Size = new System.Drawing.Size(266, 20);
            this.txtKeeper.ReadOnly = true;
            this.txtKeeper.TabIndex = 2;
            // 
            // btnKeeper
            // 
            this.btnKeeper.Location = new System.Drawing.Point(382, 65);
            this.btnKeeper.Name = "btnKeeper";
            this.btnKeeper.Size = new System.Drawing.Size(28, 22);
            this.btnKeeper.TabIndex = 3;
            this.btnKeeper.Text = "...";
            this.btnKeeper.UseVisualStyleBackColor = true;
            this.btnKeeper.Click += new System.EventHandler(this.btnKeeper_Click);
            // 
            // lblBank
            // 
            this.lblBank.Location = new System.Drawing.Point(12, 42);
            this.lblBank.Name = "lblBank";
            this.lblBank.Size = new System.Drawing.Size(32, 13);
            this.lblBank.AutoSize = true;
            this.lblBank.Text = "Банк";
            // 
            // ddBank
            // 
            this.ddBank.Location = new System.Drawing.Point(110, 39);
            this.ddBank.Name = "ddBank";
            this.ddBank.Size = new System.Drawing.Size(300, 21);
            this.ddBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddBank.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.AutoSize = true;
            this.label2.Text = "Номер счета";
            // 
            // txtAccNo
            // 
            this.txtAccNo.Location = new System.Drawing.Point(110, 93);
            this.txtAccNo.Name = "txtAccNo";
            this.txtAccNo.Size = new System.Drawing.Size(300, 20);
            this.txtAccNo.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(254, 126);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "Сохранить";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(335, 126);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // frmAccountEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 161);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtAccNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ddBank);
            this.Controls.Add(this.lblBank);
            this.Controls.Add(this.btnKeeper);
            this.Controls.Add(this.txtKeeper);
            this.Controls.Add(this.lblKeeper);
            this.Controls.Add(this.ddDepo);
            this.Controls.Add(this.lblDepo);
            this.Controls.Add(this.ddClient);
            this.Controls.Add(this.label1);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "frmAccountEdit";
            this.Text = "Счет";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ddClient;
        private System.Windows.Forms.Label lblDepo;
        private System.Windows.Forms.ComboBox ddDepo;
        private System.Windows.Forms.Label lblKeeper;
        private System.Windows.Forms.TextBox txtKeeper;
        private System.Windows.Forms.Button btnKeeper;
        private System.Windows.Forms.Label lblBank;
        private System.Windows.Forms.ComboBox ddBank;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtAccNo;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
