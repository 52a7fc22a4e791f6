/*
 * Shows incoming contract mails in a read-only grid and lets the user open the attached contract,
 * view the sender's certificate, sign, delete or mark a contract as concluded. tsbUpdate_Click
 * fills the shared table tbl, which the BindingSource bs feeds to the grid, and every other button
 * works only on the row under bs.Current, so a refresh must come first. Signing rewrites the
 * mail's XML technical data and resends it to the sender with MainGUID set to the old mail's GUID.
 * A later refresh that reads such a mail removes the listed mail with that GUID. Each action
 * builds its own Cooperator on the configured inbox and outbox folders.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Security.Cryptography.X509Certificates;

namespace SolveTo.Mail
{
    public partial class frmMailContract : Form
    {
        #region Constructors

        public frmMailContract()
        {
            InitializeComponent();

            bs.DataSource = tbl;
            // AutoGenerateColumns is turned off before DataSource is set so that only the
            // designer's columns appear, each taking its value from tbl by DataPropertyName;
            // binding first would add a generated column for every table column.
            dtgContract.AutoGenerateColumns = false;
            dtgContract.DataSource = bs;
        }

        #endregion

        #region Private

        /// <summary>
        /// Rows read from the inbox. Each refresh rebuilds it from scratch, and the delete,
        /// conclude and superseding steps shrink it.
        /// </summary>
        private dsMailInfo.tblMailsDataTable tbl = new dsMailInfo.tblMailsDataTable();
        private BindingSource bs = new BindingSource();

        /// <summary>
        /// Depth-first, case-insensitive search for the first node whose name equals NodeName. It
        /// tests doc itself first, then each child in document order, searching a child's whole
        /// subtree before the next sibling, and returns null when nothing matches.
        /// </summary>
        private XmlNode GetNodetblTechMail(XmlNode doc, string NodeName) {
            if (doc.Name.ToUpper() == NodeName.ToUpper()) return doc;
            if (doc.ChildNodes == null) return null;

            foreach (XmlNode node in doc.ChildNodes) {
                if (node.Name.ToUpper() == NodeName.ToUpper()) {
                    return node;
                }
                else {
                    XmlNode tempnode = GetNodetblTechMail(node, NodeName);
                    if (tempnode != null) {
                        return tempnode;
                    }
                }
            }

            return null;
        }
        
        #endregion

        #region Events

        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            // Clearing first means rows from an earlier refresh never stay next to the new ones,
            // even when the inbox check below aborts.
            tbl.Clear();

            if (Properties.Settings.Default.MailINFolderPath == string.Empty ||
                !Directory.Exists(Properties.Settings.Default.MailINFolderPath))
            {
                MessageBox.Show("Папка входящих JallaTix не найдена!", "Сообщение системы", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            // MainGUIDs gathered from every contract mail read; each one names an earlier mail
            // that the current mail replaces.
            List<string> lstContractUpdated = new List<string>();

            ModuleMailCooperate.Cooperator cooperator = new ModuleMailCooperate.Cooperator();
            cooperator.Initialize(Properties.Settings.Default.MailINFolderPath, null);
            List<object> all = cooperator.GetAllMessages();

            if (all != null)
            {
                foreach (var item in all)
                {
                    try
                    {
                        List<string> lst = cooperator.GetTechInfo(item);
                        // Only messages whose tech info is a two-element list tagged ContractOTC
                        // are handled; the second element is the XML of a tblTechMail table.
                        if (lst == null || lst.Count != 2 || lst[0] != "ContractOTC") continue;

                        string sTechInfo = lst[1];
                        SolveTo.Trade.dsTrade.tblTechMailDataTable tblTechMail =
                            new SolveTo.Trade.dsTrade.tblTechMailDataTable();
                        using (StringReader sr = new StringReader(sTechInfo))
                        {
                            tblTechMail.ReadXml(sr);
                        }

                        // Only the first row of the technical table is used from here on.
                        if (tblTechMail.Rows.Count < 1) continue;

                        dsMailInfo.tblMailsRow row = tbl.NewtblMailsRow();
                        row.GUID = cooperator.GetIdentity(item);
                        row.Header = cooperator.GetSubject(item);
                        row.Body = cooperator.GetBody(item);
                        row.AskBrokerID = tblTechMail[0].IsAskBrokerIDNull() ? "" : tblTechMail[0].AskBrokerID;
                        row.BidBrokerID = tblTechMail[0].IsBidBrokerIDNull() ? "" : tblTechMail[0].BidBrokerID;
                        row.IsAskSend = !tblTechMail[0].IsIsAskSendNull() && tblTechMail[0].IsAskSend;
                        row.IsBidSend = !tblTechMail[0].IsIsBidSendNull() && tblTechMail[0].IsBidSend;
                        row.AskBrokerName = tblTechMail[0].IsAskBrokerNameNull() ? "" : tblTechMail[0].AskBrokerName;
                        row.BidBrokerName = tblTechMail[0].IsBidBrokerNameNull() ? "" : tblTechMail[0].BidBrokerName;
                        // A missing TicketID becomes -1, which makes the mail be skipped a few
                        // lines below.
                        row.TicketID = tblTechMail[0].IsTicketIDNull() ? -1 : tblTechMail[0].TicketID;
                        // MainGUID is collected before the TicketID and attachment checks, so a
                        // mail that is not listed itself still removes the mail it replaces.
                        if (!tblTechMail[0].IsMainGUIDNull() && !string.IsNullOrEmpty(tblTechMail[0].MainGUID))
                        {
                            lstContractUpdated.Add(tblTechMail[0].MainGUID);
                        }

                        if (row.TicketID < 0) continue;

                        // Mails with no attachment are skipped. Only the first entry of the
                        // path-to-file-name map is kept.
                        Dictionary<string, string> dic = cooperator.GetAttachInfo(item);
                        if (dic == null || dic.Count < 1) continue;

                        row.FilePath = dic.Keys.First();
                        // FileGUID is the name of the folder that holds the attachment: for the
                        // path X\abc\doc.pdf the folder is X\abc and FileGUID becomes abc.
                        string sContractFolder = Path.GetDirectoryName(row.FilePath);
                        row.FileGUID = Path.GetFileName(sContractFolder);
                        row.FileName = dic[row.FilePath];

                        ModuleMailCooperate.AddressInfo adr = cooperator.GetFrom(item);
                        // The certificate is stored as Base64 of its raw bytes, so
                        // tsbSenderCert_Click can rebuild it without the message.
                        X509Certificate2 cert = cooperator.DeserializeCertificate(adr.Certificate);
                        row.SenderCert = Convert.ToBase64String(cert.GetRawCertData());
                        row.SenderName = adr.Name;

                        // The message object stays on the row so that delete and conclude can hand
                        // it back to DeleteMess.
                        row.Message = item;
                        row.TechInfo = sTechInfo;

                        tbl.AddtblMailsRow(row);
                    }
                    catch (Exception exc)
                    {
                        // A failure in one mail is shown and logged, and the loop goes on with the
                        // next mail; a row built but not yet added is dropped.
                        MessageBox.Show(exc.Message, "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        CLogger.WriteToLog("frmMailContracts.tsbUpdate_Click: " + exc.Message);
                    }
                }
            }

            // This pass runs after all mails are read, so a replacing mail met before the one it
            // replaces still removes it. ToList copies the rows because Delete changes the table
            // inside the inner loop.
            foreach (string guid in lstContractUpdated)
            {
                foreach (var row in tbl.ToList())
                {
                    if (row.GUID.ToUpper() == guid.ToUpper())
                    {
                        try
                        {
                            cooperator.DeleteMess(row.Message);
                            // the replaced mail leaves the list with its message
                            row.Delete();
                            row.Table.AcceptChanges();
                        }
                        catch { }
                    }
                }
            }
        }

        private void tsbShowFile_Click(object sender, EventArgs e)
        {
            // Every button repeats this chain: with no current item, or one that is not a tblMails
            // row, the click ends silently.
            if (bs.Current == null) return;
            DataRowView drv = bs.Current as DataRowView;
            if (drv == null) return;
            dsMailInfo.tblMailsRow row = drv.Row as dsMailInfo.tblMailsRow;
            if (row == null) return;

            if (row.IsFilePathNull() || !File.Exists(row.FilePath))
            {
                MessageBox.Show("Файл не найден", "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Opens the file with whatever program the shell associates with its extension.
            System.Diagnostics.Process.Start(row.FilePath);
        }

        private void tsbSenderCert_Click(object sender, EventArgs e)
        {
            if (bs.Current == null) return;
            DataRowView drv = bs.Current as DataRowView;
            if (drv == null) return;
            dsMailInfo.tblMailsRow row = drv.Row as dsMailInfo.tblMailsRow;
            if (row == null) return;

            if (row.IsSenderCertNull()) return;

            // Any failure to decode or display the certificate is ignored.
            try
            {
                X509Certificate2 cert = new X509Certificate2(Convert.FromBase64String(row.SenderCert));
                X509Certificate2UI.DisplayCertificate(cert);
            }
            catch { }
        }

        private void tsbAccept_Click(object sender, EventArgs e)
        {
            if (bs.Current == null) return;
            DataRowView drv = bs.Current as DataRowView;
            if (drv == null) return;
            dsMailInfo.tblMailsRow row = drv.Row as dsMailInfo.tblMailsRow;
            if (row == null) return;

            if (Properties.Settings.Default.MailOUTFolderPath == string.Empty ||
                !Directory.Exists(Properties.Settings.Default.MailOUTFolderPath))
            {
                MessageBox.Show("Папка исходящих JallaTix не найдена!", "Сообщение системы", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            if (MessageBox.Show("Подписать выбранный договор?", "Сообщение системы", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes) return;

            if (row.IsTechInfoNull() || string.IsNullOrEmpty(row.TechInfo))
            {
                MessageBox.Show("Отсутствуют технические данные!", "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // This local tbl holds the mail's technical table and hides the form's tbl field for
            // the rest of the method.
            SolveTo.Trade.dsTrade.tblTechMailDataTable tbl = new SolveTo.Trade.dsTrade.tblTechMailDataTable();
            using (StringReader sr = new StringReader(row.TechInfo))
            {
                tbl.ReadXml(sr);
            }

            if (tbl.Rows.Count < 1)
            {
                MessageBox.Show("Не удалось распознать технические данные!", "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The login broker signs as seller if it is the ask broker and has not signed yet;
            // failing that, it signs as buyer under the same rule. If it is both brokers and
            // neither side has signed, one click sets only IsAskSend. IDs are compared after Trim
            // and ToUpper, so ' b1 ' matches 'B1'.
            if (!tbl[0].IsAskBrokerIDNull() && tbl[0].AskBrokerID.Trim().ToUpper() == DataServiceLayer.Instance.structLoginData.ID_Broker_OTC.Trim().ToUpper() &&
                    (tbl[0].IsIsAskSendNull() || !tbl[0].IsAskSend))
            {
                tbl[0].IsAskSend = true;
            }
            else if (!tbl[0].IsBidBrokerIDNull() && tbl[0].BidBrokerID.Trim().ToUpper() == DataServiceLayer.Instance.structLoginData.ID_Broker_OTC.Trim().ToUpper() &&
                    (tbl[0].IsIsBidSendNull() || !tbl[0].IsBidSend))
            {
                tbl[0].IsBidSend = true;
            }
            else
            {
                MessageBox.Show("Невозможно поставить больше подписей!", "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // MainGUID points at the mail being answered, so a refresh that reads this reply
            // deletes the listed mail with that GUID.
            tbl[0].MainGUID = row.GUID;

            string sMessage = string.Empty;
            using (StringWriter sw = new StringWriter())
            {
                tbl.WriteXml(sw);
                sMessage = sw.ToString();
            }

            ModuleMailCooperate.Cooperator MailCooperator = new ModuleMailCooperate.Cooperator();
            MailCooperator.Initialize(Properties.Settings.Default.MailINFolderPath,
                 Properties.Settings.Default.MailOUTFolderPath);

            // The reply goes only to the original sender and carries the updated XML. The grid row
            // here keeps its old flags.
            List<ModuleMailCooperate.AddressInfo> need_to_recieve = new List<ModuleMailCooperate.AddressInfo>();
            ModuleMailCooperate.AddressInfo info = new ModuleMailCooperate.AddressInfo();
            info.Name = row.SenderName;
            need_to_recieve.Add(info);
            MailCooperator.ResendMessage(row.GUID, need_to_recieve, new List<string>() { sMessage }, true);
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            if (bs.Current == null) return;
            DataRowView drv = bs.Current as DataRowView;
            if (drv == null) return;
            dsMailInfo.tblMailsRow row = drv.Row as dsMailInfo.tblMailsRow;
            if (row == null) return;

            if (MessageBox.Show("Удалить выбранную запись?", "Сообщение системы",
                 MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes) return;

            try
            {
                ModuleMailCooperate.Cooperator cooperator = new ModuleMailCooperate.Cooperator();
                cooperator.Initialize(Properties.Settings.Default.MailINFolderPath, null);
                // The message is deleted before the row, so if DeleteMess throws, the row stays in
                // the grid.
                cooperator.DeleteMess(row.Message);

                row.Delete();
                row.Table.AcceptChanges();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsbSetCompleteContract_Click(object sender, EventArgs e)
        {
            if (bs.Current == null) return;
            DataRowView drv = bs.Current as DataRowView;
            if (drv == null) return;
            dsMailInfo.tblMailsRow row = drv.Row as dsMailInfo.tblMailsRow;
            if (row == null) return;

            // договор не подписан двумя сторонами
            if (row.IsIsAskSendNull() || !row.IsAskSend || row.IsIsBidSendNull() || !row.IsBidSend)
            {
                MessageBox.Show("Договор не подписан двумя сторонами!", "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (MessageBox.Show("Установить статус Заключен?", "Сообщение системы",
                 MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes) return;

            try
            {
                SydaRix.Classes.cMailContract mc = new SydaRix.Classes.cMailContract();
                mc.AcceptedTicketID = row.TicketID;
                mc.FileGUID = row.FileGUID;
                mc.MailGUID = row.GUID;
                mc.FileName = row.FileName;
                // IsBuy is false when the login broker is the ask broker and true otherwise: a
                // login of 'B1' with AskBrokerID 'b1 ' gives false, and any other ask broker gives
                // true.
                mc.IsBuy = (DataServiceLayer.Instance.structLoginData.ID_Broker_OTC.ToUpper().Trim() == row.AskBrokerID.Trim().ToUpper()) ? false : true;

                string sErr = null;
                // When AddMailContract fails, its error text is shown and the mail stays both in
                // the grid and in the inbox.
                if (!DataServiceLayer.Instance.AddMailContract(mc, out sErr))
                {
                    MessageBox.Show(sErr, "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    ModuleMailCooperate.Cooperator cooperator = new ModuleMailCooperate.Cooperator();
                    cooperator.Initialize(Properties.Settings.Default.MailINFolderPath, Properties.Settings.Default.MailOUTFolderPath);
                    cooperator.DeleteMess(row.Message);
                    // the concluded mail leaves the list, so it can't be added again
                    row.Delete();
                    row.Table.AcceptChanges();

                    MessageBox.Show("Статус Заключен установлен!", "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception exc)
            {
                // Exceptions from the contract call or the mail deletion are only shown here;
                // unlike the refresh, nothing is logged.
                MessageBox.Show(exc.Message, "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
