/*
 * Shows a read-only grid of applications for a chosen date range and lets the user withdraw one of
 * them. Refresh clears the form's typed table and merges in what the data layer returns for the
 * two picked dates. The grid is bound to that table through the binding source, so every refresh
 * shows up without rebinding. Cell formatting colours rows by status, using the colours of the
 * legend swatches in the bottom panel. Withdrawal repeats the same status checks, calls the
 * service layer, and refreshes on success. The grid's column layout is saved and loaded under the
 * key "form name.grid name".
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using UIConfig;
using SolveTo.DataLayer;

namespace SolveTo.Trade
{
    public class frmAppReestr : Form
    {
        /// <summary>
        /// Alias for the designer dataset's table, which the binding source shows; clearing or
        /// merging it changes the grid directly.
        /// </summary>
        private global::SydaRix.OTCData.dsIOTC.tblApplicationsReestrDataTable tbl;

        private System.ComponentModel.IContainer components;
        private DataGridView dtgContracts;
        private Panel panel2;
        private Label lbl3;
        private Label lbl2;
        private Label lbl1;
        private Panel panel1;
        private Label label2;
        private DateTimePicker dtpTo;
        private Label label1;
        private DateTimePicker dtpFrom;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbUpdate;
        private ToolStripButton tsBtnDtgSetting;
        private ToolStripSeparator toolStripSeparator2;
        private BindingSource bs;
        private global::SydaRix.OTCData.dsIOTC dsIOTC;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbRemoveApp;
        private DataGridViewTextBoxColumn applicationIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn colIsBuyText;
        private DataGridViewTextBoxColumn acceptedTicketIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn createDateDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn eMMITNAMEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn eMMITEDRPDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iSINDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn seriesDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn termRepaymentToDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dod7NameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn priceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn quantityDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn summDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn termDeliveryDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn termPaymentDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn isCompleteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn isRemovalDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn isRejectedDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn statusMessageDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn clientNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn clientCodeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nKDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn toBrokerNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mFODataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn bankAccNoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn keeperMDODataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn keeperAccNoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nJournalIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn BasisText;

        public frmAppReestr()
        {
            InitializeComponent();
            // Only the declared columns are shown; without this the grid would add a column for
            // each further field of the table.
            dtgContracts.AutoGenerateColumns = false;

            tbl = this.dsIOTC.tblApplicationsReestr;
        }

        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            // Clearing first makes the merge a plain reload, so rows outside the new range don't
            // linger.
            tbl.Clear();

            global::SydaRix.OTCData.dsIOTC.tblApplicationsReestrDataTable tblReestr;

            // Both bounds have their time cut to midnight; whether the end date is inclusive is up
            // to the data layer.
            tblReestr = cDataLayer.GetApplicationsReestr(dtpFrom.Value.Date, dtpTo.Value.Date);
            // On a null result the table stays empty after the clear above.
            if (tblReestr != null)
            {
                tbl.Merge(tblReestr);
            }
        }

        private void tsBtnDtgSetting_Click(object sender, EventArgs e)
        {
            // Saves the current layout under the same key the Load handler reads.
            UserConfiguration.Configuration.SetDgvConfiguration(this.Name + "." + dtgContracts.Name, dtgContracts);
        }

        private void frmAppReestr_Load(object sender, EventArgs e)
        {
            UserConfiguration.Configuration.GetDgvConfiguration(this.Name + "." + dtgContracts.Name, dtgContracts);
        }

        private void dtgContracts_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Formatting can run while the table is empty or being reloaded, so indexes into the
            // binding source are checked before use.
            if (this.tbl.DefaultView.Count <= 0) return;
            if (e.RowIndex >= bs.Count || e.RowIndex < 0) return;
            if (dtgContracts.Columns[e.ColumnIndex].DataPropertyName == null) return;

            DataRowView drv = bs[e.RowIndex] as DataRowView;
            if (drv == null) return;

            global::SydaRix.OTCData.dsIOTC.tblApplicationsReestrRow row = drv.Row as global::SydaRix.OTCData.dsIOTC.tblApplicationsReestrRow;
            if (row == null) return;

            // The direction column is coloured by buy or sell alone and ignores status.
            if (dtgContracts.Columns[e.ColumnIndex].DataPropertyName == "IsBuyText")
            {
                // A null direction leaves the cell in its default style.
                if (row.IsIsBuyNull()) return;

                if (row.IsBuy)
                {
                    e.CellStyle.BackColor = Color.LightBlue;
                }
                else
                {
                    e.CellStyle.BackColor = Color.Red;
                }
            }
            else
            {
                // Status colours follow a fixed precedence: a row with both IsComplete and
                // IsRemoval set shows lbl1's colour (yellow), because completion is checked first.
                // A row with no status set keeps the default colour.
                if (!row.IsIsCompleteNull())
                {
                    // Colours come from the legend swatches, so changing a swatch's BackColor
                    // changes the row colour too.
                    e.CellStyle.BackColor = lbl1.BackColor;
                }
                else if (!row.IsIsRemovalNull())
                {
                    e.CellStyle.BackColor = lbl2.BackColor;
                }
                else if (!row.IsIsRejectedNull())
                {
                    e.CellStyle.BackColor = lbl3.BackColor;
                }

            }
        }

        /// <summary>
        /// Withdraws the current application after the status checks and a yes/no confirmation.
        /// </summary>
        private void tsbRemoveApp_Click(object sender, EventArgs e)
        {
            if (bs.Current == null) return;
            DataRowView drv = bs.Current as DataRowView;
            if (drv == null) return;

            global::SydaRix.OTCData.dsIOTC.tblApplicationsReestrRow row = drv.Row as global::SydaRix.OTCData.dsIOTC.tblApplicationsReestrRow;
            if (row == null) return;

            #region проверки

            // Same order as the formatting precedence, so the message matches the row's colour.
            if (!row.IsIsCompleteNull())
            {
                MessageBox.Show("Заявка исполнена", "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!row.IsIsRemovalNull())
            {
                MessageBox.Show("Заявка уже снята", "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!row.IsIsRejectedNull())
            {
                MessageBox.Show("Заявка отклонена", "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            #endregion

            if (MessageBox.Show("Снять заявку?", "Сообщение системы", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) != DialogResult.Yes) return;

            string message;
            // The second argument is passed as null; on failure the service returns its reason in
            // message.
            if (!DataServiceLayer.Instance.RemoveApplication(row.ApplicationID, null, out message))
            {
                // The failure is logged as well as shown, and the grid is left unchanged.
                CLogger.WriteToLog("tsbRemoveApp_Click: " + message);
                MessageBox.Show(message, "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The refresh handler doesn't use its arguments, so nulls are fine; reloading shows
            // the new status of the withdrawn row.
            tsbUpdate_Click(null, null);
            MessageBox.Show("Заявка снята!", "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the binding source, so it is disposed with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Label label3;
            Label label4;
            Label label5;
            DataGridViewCellStyle createDateStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle termRepaymentStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle quantityStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle summStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle termDeliveryStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle termPaymentStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle isCompleteStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle isRemovalStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle isRejectedStyle = new DataGridViewCellStyle();
            this.dtgContracts = new DataGridView();
            this.bs = new BindingSource(this.components);
            this.dsIOTC = new global::SydaRix.OTCData.dsIOTC();
            this.panel2 = new Panel();
            this.lbl3 = new Label();
            this.lbl2 = new Label();
            this.lbl1 = new Label();
            this.panel1 = new Panel();
            this.label2 = new Label();
            this.dtpTo = new DateTimePicker();
            this.label1 = new Label();
            this.dtpFrom = new DateTimePicker();
            this.toolStrip1 = new ToolStrip();
            this.tsbUpdate = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.tsBtnDtgSetting = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsbRemoveApp = new ToolStripButton();
            this.applicationIDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.colIsBuyText = new DataGridViewTextBoxColumn();
            this.acceptedTicketIDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.createDateDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.eMMITNAMEDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.eMMITEDRPDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.iSINDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.seriesDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.termRepaymentToDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.dod7NameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.priceDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.quantityDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.summDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.termDeliveryDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.termPaymentDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.isCompleteDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.isRemovalDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.isRejectedDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.statusMessageDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.clientNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.clientCodeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.nKDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.toBrokerNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.mFODataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.bankAccNoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.keeperMDODataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.keeperAccNoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.nJournalIDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.BasisText = new DataGridViewTextBoxColumn();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.dtgContracts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsIOTC)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            label3.Location = new Point(211, 8);
            label3.Name = "label3";
            label3.Size = new Size(79, 13);
            label3.TabIndex = 21;
            label3.Text = "- Отклонено";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            label4.Location = new Point(134, 8);
            label4.Name = "label4";
            label4.Size = new Size(50, 13);
            label4.TabIndex = 20;
            label4.Text = "- Снято";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            label5.Location = new Point(27, 7);
            label5.Name = "label5";
            label5.Size = new Size(80, 13);
            label5.TabIndex = 19;
            label5.Text = "- Исполнено";
            // 
            // dtgContracts
            // 
            this.dtgContracts.AllowUserToAddRows = false;
            this.dtgContracts.AllowUserToDeleteRows = false;
            this.dtgContracts.AllowUserToResizeRows = false;
            this.dtgContracts.AutoGenerateColumns = false;
            this.dtgContracts.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgContracts.Columns.AddRange(new DataGridViewColumn[] {
                this.applicationIDDataGridViewTextBoxColumn,
                this.colIsBuyText,
                this.acceptedTicketIDDataGridViewTextBoxColumn,
                this.createDateDataGridViewTextBoxColumn,
                this.eMMITNAMEDataGridViewTextBoxColumn,
                this.eMMITEDRPDataGridViewTextBoxColumn,
                this.iSINDataGridViewTextBoxColumn,
                this.seriesDataGridViewTextBoxColumn,
                this.termRepaymentToDataGridViewTextBoxColumn,
                this.dod7NameDataGridViewTextBoxColumn,
                this.priceDataGridViewTextBoxColumn,
                this.quantityDataGridViewTextBoxColumn,
                this.summDataGridViewTextBoxColumn,
                this.termDeliveryDataGridViewTextBoxColumn,
                this.termPaymentDataGridViewTextBoxColumn,
                this.isCompleteDataGridViewTextBoxColumn,
                this.isRemovalDataGridViewTextBoxColumn,
                this.isRejectedDataGridViewTextBoxColumn,
                this.statusMessageDataGridViewTextBoxColumn,
                this.clientNameDataGridViewTextBoxColumn,
                this.clientCodeDataGridViewTextBoxColumn,
                this.nKDDataGridViewTextBoxColumn,
                this.toBrokerNameDataGridViewTextBoxColumn,
                this.mFODataGridViewTextBoxColumn,
                this.bankAccNoDataGridViewTextBoxColumn,
                this.keeperMDODataGridViewTextBoxColumn,
                this.keeperAccNoDataGridViewTextBoxColumn,
                this.nJournalIDDataGridViewTextBoxColumn,
                this.BasisText});
            this.dtgContracts.DataSource = this.bs;
            this.dtgContracts.Dock = DockStyle.Fill;
            this.dtgContracts.Location = new Point(0, 52);
            this.dtgContracts.Name = "dtgContracts";
            this.dtgContracts.ReadOnly = true;
            this.dtgContracts.RowHeadersVisible = false;
            this.dtgContracts.Size = new Size(865, 364);
            this.dtgContracts.TabIndex = 5;
            this.dtgContracts.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dtgContracts_CellFormatting);
            // 
            // bs
            // 
            this.bs.DataMember = "tblApplicationsReestr";
            this.bs.DataSource = this.dsIOTC;
            // 
            // dsIOTC
            // 
            this.dsIOTC.DataSetName = "dsIOTC";
            this.dsIOTC.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lbl3);
            this.panel2.Controls.Add(this.lbl2);
            this.panel2.Controls.Add(this.lbl1);
            this.panel2.Controls.Add(label3);
            this.panel2.Controls.Add(label4);
            this.panel2.Controls.Add(label5);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 416);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(865, 30);
            this.panel2.TabIndex = 7;
            // 
            // lbl3
            // 
            this.lbl3.BackColor = Color.LightGreen;
            this.lbl3.BorderStyle = BorderStyle.FixedSingle;
            this.lbl3.Location = new Point(190, 5);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new Size(18, 18);
            this.lbl3.TabIndex = 23;
            // 
            // lbl2
            // 
            this.lbl2.BackColor = Color.LightCoral;
            this.lbl2.BorderStyle = BorderStyle.FixedSingle;
            this.lbl2.Location = new Point(113, 5);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new Size(18, 18);
            this.lbl2.TabIndex = 24;
            // 
            // lbl1
            // 
            this.lbl1.BackColor = Color.Yellow;
            this.lbl1.BorderStyle = BorderStyle.FixedSingle;
            this.lbl1.Location = new Point(6, 5);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new Size(18, 18);
            this.lbl1.TabIndex = 22;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dtpTo);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.dtpFrom);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(865, 27);
            this.panel1.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(211, 6);
            this.label2.Name = "label2";
            this.label2.Size = new Size(23, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "ПО";
            // 
            // dtpTo
            // 
            this.dtpTo.Location = new Point(239, 3);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new Size(166, 20);
            this.dtpTo.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(9, 6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(14, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "С";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Location = new Point(29, 3);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new Size(173, 20);
            this.dtpFrom.TabIndex = 1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.tsbUpdate,
                this.toolStripSeparator2,
                this.tsBtnDtgSetting,
                this.toolStripSeparator1,
                this.tsbRemoveApp});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(865, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbUpdate
            // 
            this.tsbUpdate.Image = global::SolveTo.Properties.Resources.reload;
            this.tsbUpdate.ImageTransparentColor = Color.Magenta;
            this.tsbUpdate.Name = "tsbUpdate";
            this.tsbUpdate.Size = new Size(81, 22);
            this.tsbUpdate.Text = "Обновить";
            this.tsbUpdate.Click += new EventHandler(this.tsbUpdate_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 25);
            // 
            // tsBtnDtgSetting
            // 
            this.tsBtnDtgSetting.Image = global::SolveTo.Properties.Resources.grid_select_row;
            this.tsBtnDtgSetting.ImageTransparentColor = Color.Magenta;
            this.tsBtnDtgSetting.Name = "tsBtnDtgSetting";
            this.tsBtnDtgSetting.Size = new Size(127, 22);
            this.tsBtnDtgSetting.Text = "Настройка списка";
            this.tsBtnDtgSetting.Click += new EventHandler(this.tsBtnDtgSetting_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // tsbRemoveApp
            // 
            this.tsbRemoveApp.Image = global::SolveTo.Properties.Resources.red_square_button;
            this.tsbRemoveApp.ImageTransparentColor = Color.Magenta;
            this.tsbRemoveApp.Name = "tsbRemoveApp";
            this.tsbRemoveApp.Size = new Size(97, 22);
            this.tsbRemoveApp.Text = "Снять заявку";
            this.tsbRemoveApp.Click += new EventHandler(this.tsbRemoveApp_Click);
            // 
            // applicationIDDataGridViewTextBoxColumn
            // 
            this.applicationIDDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.applicationIDDataGridViewTextBoxColumn.DataPropertyName = "ApplicationID";
            this.applicationIDDataGridViewTextBoxColumn.HeaderText = "Заявка №";
            this.applicationIDDataGridViewTextBoxColumn.Name = "applicationIDDataGridViewTextBoxColumn";
            this.applicationIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.applicationIDDataGridViewTextBoxColumn.Width = 83;
            // 
            // colIsBuyText
            // 
            this.colIsBuyText.DataPropertyName = "IsBuyText";
            this.colIsBuyText.HeaderText = "Направление";
            this.colIsBuyText.Name = "colIsBuyText";
            this.colIsBuyText.ReadOnly = true;
            // 
            // acceptedTicketIDDataGridViewTextBoxColumn
            // 
            this.acceptedTicketIDDataGridViewTextBoxColumn.DataPropertyName = "AcceptedTicketID";
            this.acceptedTicketIDDataGridViewTextBoxColumn.HeaderText = "Согласованный тикет";
            this.acceptedTicketIDDataGridViewTextBoxColumn.Name = "acceptedTicketIDDataGridViewTextBoxColumn";
            this.acceptedTicketIDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // createDateDataGridViewTextBoxColumn
            // 
            this.createDateDataGridViewTextBoxColumn.DataPropertyName = "CreateDate";
            createDateStyle.Format = "G";
            this.createDateDataGridViewTextBoxColumn.DefaultCellStyle = createDateStyle;
            this.createDateDataGridViewTextBoxColumn.HeaderText = "Дата подачи";
            this.createDateDataGridViewTextBoxColumn.Name = "createDateDataGridViewTextBoxColumn";
            this.createDateDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // eMMITNAMEDataGridViewTextBoxColumn
            // 
            this.eMMITNAMEDataGridViewTextBoxColumn.DataPropertyName = "EMMIT_NAME";
            this.eMMITNAMEDataGridViewTextBoxColumn.HeaderText = "Эмитент";
            this.eMMITNAMEDataGridViewTextBoxColumn.Name = "eMMITNAMEDataGridViewTextBoxColumn";
            this.eMMITNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // eMMITEDRPDataGridViewTextBoxColumn
            // 
            this.eMMITEDRPDataGridViewTextBoxColumn.DataPropertyName = "EMMIT_EDRP";
            this.eMMITEDRPDataGridViewTextBoxColumn.HeaderText = "ЕГРПОУ Эмитента";
            this.eMMITEDRPDataGridViewTextBoxColumn.Name = "eMMITEDRPDataGridViewTextBoxColumn";
            this.eMMITEDRPDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // iSINDataGridViewTextBoxColumn
            // 
            this.iSINDataGridViewTextBoxColumn.DataPropertyName = "ISIN";
            this.iSINDataGridViewTextBoxColumn.HeaderText = "ISIN";
            this.iSINDataGridViewTextBoxColumn.Name = "iSINDataGridViewTextBoxColumn";
            this.iSINDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // seriesDataGridViewTextBoxColumn
            // 
            this.seriesDataGridViewTextBoxColumn.DataPropertyName = "Series";
            this.seriesDataGridViewTextBoxColumn.HeaderText = "Серия";
            this.seriesDataGridViewTextBoxColumn.Name = "seriesDataGridViewTextBoxColumn";
            this.seriesDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // termRepaymentToDataGridViewTextBoxColumn
            // 
            this.termRepaymentToDataGridViewTextBoxColumn.DataPropertyName = "TermRepaymentTo";
            termRepaymentStyle.Format = "d";
            termRepaymentStyle.NullValue = null;
            this.termRepaymentToDataGridViewTextBoxColumn.DefaultCellStyle = termRepaymentStyle;
            this.termRepaymentToDataGridViewTextBoxColumn.HeaderText = "Дата погашения";
            this.termRepaymentToDataGridViewTextBoxColumn.Name = "termRepaymentToDataGridViewTextBoxColumn";
            this.termRepaymentToDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // dod7NameDataGridViewTextBoxColumn
            // 
            this.dod7NameDataGridViewTextBoxColumn.DataPropertyName = "dod7Name";
            this.dod7NameDataGridViewTextBoxColumn.HeaderText = "Тип";
            this.dod7NameDataGridViewTextBoxColumn.Name = "dod7NameDataGridViewTextBoxColumn";
            this.dod7NameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // priceDataGridViewTextBoxColumn
            // 
            this.priceDataGridViewTextBoxColumn.DataPropertyName = "Price";
            this.priceDataGridViewTextBoxColumn.HeaderText = "Цена, грн";
            this.priceDataGridViewTextBoxColumn.Name = "priceDataGridViewTextBoxColumn";
            this.priceDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // quantityDataGridViewTextBoxColumn
            // 
            this.quantityDataGridViewTextBoxColumn.DataPropertyName = "Quantity";
            quantityStyle.Format = "N2";
            this.quantityDataGridViewTextBoxColumn.DefaultCellStyle = quantityStyle;
            this.quantityDataGridViewTextBoxColumn.HeaderText = "Кол-во";
            this.quantityDataGridViewTextBoxColumn.Name = "quantityDataGridViewTextBoxColumn";
            this.quantityDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // summDataGridViewTextBoxColumn
            // 
            this.summDataGridViewTextBoxColumn.DataPropertyName = "Summ";
            summStyle.Format = "N2";
            this.summDataGridViewTextBoxColumn.DefaultCellStyle = summStyle;
            this.summDataGridViewTextBoxColumn.HeaderText = "Сумма, грн";
            this.summDataGridViewTextBoxColumn.Name = "summDataGridViewTextBoxColumn";
            this.summDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // termDeliveryDataGridViewTextBoxColumn
            // 
            this.termDeliveryDataGridViewTextBoxColumn.DataPropertyName = "TermDelivery";
            termDeliveryStyle.Format = "d";
            termDeliveryStyle.NullValue = null;
            this.termDeliveryDataGridViewTextBoxColumn.DefaultCellStyle = termDeliveryStyle;
            this.termDeliveryDataGridViewTextBoxColumn.HeaderText = "Дата поставки";
            this.termDeliveryDataGridViewTextBoxColumn.Name = "termDeliveryDataGridViewTextBoxColumn";
            this.termDeliveryDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // termPaymentDataGridViewTextBoxColumn
            // 
            this.termPaymentDataGridViewTextBoxColumn.DataPropertyName = "TermPayment";
            termPaymentStyle.Format = "d";
            this.termPaymentDataGridViewTextBoxColumn.DefaultCellStyle = termPaymentStyle;
            this.termPaymentDataGridViewTextBoxColumn.HeaderText = "Дата оплаты";
            this.termPaymentDataGridViewTextBoxColumn.Name = "termPaymentDataGridViewTextBoxColumn";
            this.termPaymentDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // isCompleteDataGridViewTextBoxColumn
            // 
            this.isCompleteDataGridViewTextBoxColumn.DataPropertyName = "IsComplete";
            isCompleteStyle.Format = "G";
            isCompleteStyle.NullValue = null;
            this.isCompleteDataGridViewTextBoxColumn.DefaultCellStyle = isCompleteStyle;
            this.isCompleteDataGridViewTextBoxColumn.HeaderText = "Исполнено";
            this.isCompleteDataGridViewTextBoxColumn.Name = "isCompleteDataGridViewTextBoxColumn";
            this.isCompleteDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // isRemovalDataGridViewTextBoxColumn
            // 
            this.isRemovalDataGridViewTextBoxColumn.DataPropertyName = "IsRemoval";
            isRemovalStyle.Format = "G";
            this.isRemovalDataGridViewTextBoxColumn.DefaultCellStyle = isRemovalStyle;
            this.isRemovalDataGridViewTextBoxColumn.HeaderText = "Снято";
            this.isRemovalDataGridViewTextBoxColumn.Name = "isRemovalDataGridViewTextBoxColumn";
            this.isRemovalDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // isRejectedDataGridViewTextBoxColumn
            // 
            this.isRejectedDataGridViewTextBoxColumn.DataPropertyName = "IsRejected";
            isRejectedStyle.Format = "G";
            this.isRejectedDataGridViewTextBoxColumn.DefaultCellStyle = isRejectedStyle;
            this.isRejectedDataGridViewTextBoxColumn.HeaderText = "Отклонено";
            this.isRejectedDataGridViewTextBoxColumn.Name = "isRejectedDataGridViewTextBoxColumn";
            this.isRejectedDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // statusMessageDataGridViewTextBoxColumn
            // 
            this.statusMessageDataGridViewTextBoxColumn.DataPropertyName = "StatusMessage";
            this.statusMessageDataGridViewTextBoxColumn.HeaderText = "Статус";
            this.statusMessageDataGridViewTextBoxColumn.Name = "statusMessageDataGridViewTextBoxColumn";
            this.statusMessageDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // clientNameDataGridViewTextBoxColumn
            // 
            this.clientNameDataGridViewTextBoxColumn.DataPropertyName = "ClientName";
            this.clientNameDataGridViewTextBoxColumn.HeaderText = "Клиент";
            this.clientNameDataGridViewTextBoxColumn.Name = "clientNameDataGridViewTextBoxColumn";
            this.clientNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // clientCodeDataGridViewTextBoxColumn
            // 
            this.clientCodeDataGridViewTextBoxColumn.DataPropertyName = "ClientCode";
            this.clientCodeDataGridViewTextBoxColumn.HeaderText = "Код клиента";
            this.clientCodeDataGridViewTextBoxColumn.Name = "clientCodeDataGridViewTextBoxColumn";
            this.clientCodeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nKDDataGridViewTextBoxColumn
            // 
            this.nKDDataGridViewTextBoxColumn.DataPropertyName = "NKD";
            this.nKDDataGridViewTextBoxColumn.HeaderText = "НКД";
            this.nKDDataGridViewTextBoxColumn.Name = "nKDDataGridViewTextBoxColumn";
            this.nKDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // toBrokerNameDataGridViewTextBoxColumn
            // 
            this.toBrokerNameDataGridViewTextBoxColumn.DataPropertyName = "ToBrokerName";
            this.toBrokerNameDataGridViewTextBoxColumn.HeaderText = "Контрагент";
            this.toBrokerNameDataGridViewTextBoxColumn.Name = "toBrokerNameDataGridViewTextBoxColumn";
            this.toBrokerNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // mFODataGridViewTextBoxColumn
            // 
            this.mFODataGridViewTextBoxColumn.DataPropertyName = "MFO";
            this.mFODataGridViewTextBoxColumn.HeaderText = "МФО банка";
            this.mFODataGridViewTextBoxColumn.Name = "mFODataGridViewTextBoxColumn";
            this.mFODataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bankAccNoDataGridViewTextBoxColumn
            // 
            this.bankAccNoDataGridViewTextBoxColumn.DataPropertyName = "BankAccNo";
            this.bankAccNoDataGridViewTextBoxColumn.HeaderText = "Счет в банке";
            this.bankAccNoDataGridViewTextBoxColumn.Name = "bankAccNoDataGridViewTextBoxColumn";
            this.bankAccNoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // keeperMDODataGridViewTextBoxColumn
            // 
            this.keeperMDODataGridViewTextBoxColumn.DataPropertyName = "KeeperMDO";
            this.keeperMDODataGridViewTextBoxColumn.HeaderText = "Код хранителя";
            this.keeperMDODataGridViewTextBoxColumn.Name = "keeperMDODataGridViewTextBoxColumn";
            this.keeperMDODataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // keeperAccNoDataGridViewTextBoxColumn
            // 
            this.keeperAccNoDataGridViewTextBoxColumn.DataPropertyName = "KeeperAccNo";
            this.keeperAccNoDataGridViewTextBoxColumn.HeaderText = "Счет в ЦБ";
            this.keeperAccNoDataGridViewTextBoxColumn.Name = "keeperAccNoDataGridViewTextBoxColumn";
            this.keeperAccNoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nJournalIDDataGridViewTextBoxColumn
            // 
            this.nJournalIDDataGridViewTextBoxColumn.DataPropertyName = "nJournalID";
            this.nJournalIDDataGridViewTextBoxColumn.HeaderText = "№ Договора";
            this.nJournalIDDataGridViewTextBoxColumn.Name = "nJournalIDDataGridViewTextBoxColumn";
            this.nJournalIDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // BasisText
            // 
            this.BasisText.DataPropertyName = "BasisText";
            this.BasisText.HeaderText = "На основании";
            this.BasisText.Name = "BasisText";
            this.BasisText.ReadOnly = true;
            // 
            // frmAppReestr
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(865, 446);
            this.Controls.Add(this.dtgContracts);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmAppReestr";
            this.Text = "Реестр заявок";
            this.Load += new EventHandler(this.frmAppReestr_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtgContracts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsIOTC)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
