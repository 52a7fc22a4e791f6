/*
 * Lists the broker's contracts for a chosen period in a grid and turns the selected contract into
 * a depository order form. tsbUpdate_Click refills the one table the grid is bound to.
 * WriteDepoOrder fills the shipped RTF template from the contract's row, and both the save handler
 * and the send handler use it with a name from DepoFileName. Sending also needs a configured,
 * existing outgoing mail folder, and it hands the temporary file to the module's send window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using SydaRix.OTCData;
using SolveTo.DataLayer;
using SolveTo.Export;

namespace SolveTo.Mail
{
    /// <summary>
    /// Репозитарий договоров: договоры брокера за период, действующие или архивные (заключенные
    /// через JallaTix); бланк поручения депозитарию по договору; отправка договора контрагенту и
    /// бланка любому адресату JallaTix.
    /// </summary>
    public partial class frmJournalContracts : Form
    {
        /// <summary>
        /// The grid is bound once, through bs, to tblJournal, and a refresh refills this same table
        /// rather than replacing it, so the binding stays in place.
        /// </summary>
        private BindingSource bs = new BindingSource();
        private dsIOTC.tblJournalContractsDataTable tblJournal = new dsIOTC.tblJournalContractsDataTable();

        /// <summary>Шаблон бланка поручения, поставляется с программой.</summary>
        public static string DepoTemplatePath
        {
            // The path is resolved against the application's base directory, so it does not depend
            // on the current working directory.
            get { return Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates"), "DepoOrder.rtf"); }
        }

        public frmJournalContracts()
        {
            InitializeComponent();
            dtgContracts.AutoGenerateColumns = false;
            bs.DataSource = tblJournal;
            dtgContracts.DataSource = bs;
            dtpFrom.Value = DateTime.Today.AddMonths(-1);
            dtpTo.Value = DateTime.Today;
        }

        private dsIOTC.tblJournalContractsRow CurrentRow
        {
            // This is null when the grid has no current row, for example after a refresh that
            // finds nothing; both action handlers return early on null.
            get
            {
                DataRowView drv = bs.Current as DataRowView;
                return drv == null ? null : drv.Row as dsIOTC.tblJournalContractsRow;
            }
        }

        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            DateTime? dateFrom = null;
            DateTime? dateTo = null;
            // An unchecked picker sends a null bound, which leaves that side of the period open.
            if (dtpFrom.Checked)
                dateFrom = dtpFrom.Value.Date;
            // The end date is inclusive: the server takes contracts before the day after it.
            if (dtpTo.Checked)
                dateTo = dtpTo.Value.Date;
            // Clear then Merge copies the fetched rows into the bound table, so the grid shows
            // exactly the new result; the archive box selects archived contracts instead of active
            // ones.
            dsIOTC.tblJournalContractsDataTable tbl = cDataLayer.GetJournalContracts(chkArc.Checked, dateFrom, dateTo);
            tblJournal.Clear();
            tblJournal.Merge(tbl);
        }

        /// <summary>
        /// Пишет бланк поручения по договору в файл: строка cDepo, маркеры cDictionary.dictDepo.
        /// </summary>
        public static void WriteDepoOrder(dsIOTC.tblJournalContractsRow row, string strFile)
        {
            // Exceptions from building the data set or filling the template propagate; both
            // callers catch them and show the message.
            dsExport ds = cDepo.GetDepoRowDs(row);
            // Only the first row of the export table reaches the template.
            BITTemplateWork.cTemplateWork.FillTemplate(DepoTemplatePath, strFile, ds.tblJournalContracts[0], cDictionary.dictDepo);
        }

        private static string DepoFileName(dsIOTC.tblJournalContractsRow row)
        {
            // The contract number names the file, falling back to JournalID when the number is
            // null or empty; characters not allowed in file names become '_', so number 12/3 gives
            // Поручение_12_3.rtf.
            string strNum = row.IsNumNull() || row.Num == string.Empty ? row.JournalID.ToString() : row.Num;
            foreach (char ch in Path.GetInvalidFileNameChars())
                strNum = strNum.Replace(ch, '_');
            return "Поручение_" + strNum + ".rtf";
        }

        private void tsbDepo_Click(object sender, EventArgs e)
        {
            dsIOTC.tblJournalContractsRow row = CurrentRow;
            if (row == null) return;
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "rtf files (*.rtf)|*.rtf";
                dlg.DefaultExt = "rtf";
                dlg.FileName = DepoFileName(row);
                dlg.RestoreDirectory = true;
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                try
                {
                    WriteDepoOrder(row, dlg.FileName);
                }
                catch (Exception exc)
                {
                    // A failed write is reported, and the file is then not opened.
                    MessageBox.Show(exc.Message, "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                try
                {
                    // The saved file is opened with its associated program; a failure here is only
                    // logged, because the file is already written.
                    Process.Start(dlg.FileName);
                }
                catch (Exception exc)
                {
                    CLogger.WriteToLog("frmJournalContracts.tsbDepo_Click: " + exc.Message);
                }
            }
        }

        /// <summary>
        /// Бланк поручения уходит по почте JallaTix адресатам, выбранным в окне отправки модуля.
        /// </summary>
        private void tsbSendDepo_Click(object sender, EventArgs e)
        {
            dsIOTC.tblJournalContractsRow row = CurrentRow;
            // Nothing is written unless a row is selected and the outgoing folder check passes.
            if (row == null || !CheckMailFolders()) return;
            // The form is written to the temp directory under the same name that saving would use.
            string strFile = Path.Combine(Path.GetTempPath(), DepoFileName(row));
            try
            {
                WriteDepoOrder(row, strFile);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            using (ModuleMailCooperate.FrmSendSetting frm = new ModuleMailCooperate.FrmSendSetting(
                Properties.Settings.Default.MailINFolderPath, Properties.Settings.Default.MailOUTFolderPath))
            {
                // The send window gets the written file along with the configured incoming and
                // outgoing folders.
                frm.FileNames.Add(strFile);
                frm.ShowDialog(this);
            }
        }

        private static bool CheckMailFolders()
        {
            // If the path is empty or is not an existing directory, sending stops with an error
            // message.
            if (Properties.Settings.Default.MailOUTFolderPath == string.Empty ||
                !Directory.Exists(Properties.Settings.Default.MailOUTFolderPath))
            {
                MessageBox.Show("Папка исходящих JallaTix не найдена!", "Сообщение системы", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
    }
}
