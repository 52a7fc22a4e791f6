/*
 * Shows accepted tickets for a chosen date range in a read-only grid, colours rows by marketplace,
 * and offers actions on them: opening an attached file, printing through an XSLT stylesheet,
 * sending a ticket to the exchange, and creating a contract. The shared state is
 * tblAcceptedTicket. The constructor binds it to the grid through bs, tsbUpdate_Click refills it,
 * and the per-row handlers read the selected row from bs.Current. Changing the selected row
 * switches which of the send or create-contract buttons is visible. The grid layout is restored on
 * Load and saved by the settings button under the key "form name.grid name".
 */
using System;
using System.Data;
using System.Windows.Forms;
using SolveTo.DataLayer;
using SydaRix.OTCData;
using SolveTo.Support;
using static UIConfig.UserConfiguration;
using System.Xml.Xsl;
using System.IO;
using System.Xml;
using System.Diagnostics;
using SolveTo.Trade;
using SolveTo.Properties;

namespace SolveTo.Trade
{
	public partial class frmTicketReestr : Form
	{
		private BindingSource bs = new BindingSource();
		
        /// <summary>
        /// This table is refilled in place and never replaced, so bs and the grid stay attached to
        /// the same object for the life of the form.
        /// </summary>
        private dsIOTC.tblAcceptedTicketsDataTable tblAcceptedTicket = new dsIOTC.tblAcceptedTicketsDataTable();

		public frmTicketReestr()
		{
			InitializeComponent();
			// With this off, only the designer's columns appear, each mapped by DataPropertyName;
			// otherwise every table column would be added to the grid too.
			dtgContracts.AutoGenerateColumns = false;
			bs.DataSource = tblAcceptedTicket;
			dtgContracts.DataSource = bs;
			bs.CurrentChanged += new EventHandler(bs_CurrentChanged);
		}

		/// <summary>
		/// Runs when the selected row changes. A row whose MarketPlaceID is not null and equals 6
		/// shows Create contract and hides Send. Any other row, including one with a null ID, does
		/// the reverse. If nothing is selected, or the row is not a typed accepted-ticket row, the
		/// buttons are left as they were.
		/// </summary>
		void bs_CurrentChanged(object sender, EventArgs e)
		{
            if (bs.Current == null)
                return;

			DataRowView drv = (bs.Current) as DataRowView;

			if (drv == null)
				return;

            dsIOTC.tblAcceptedTicketsRow row = drv.Row as dsIOTC.tblAcceptedTicketsRow;

			if (row == null)
				return;

            if (!row.IsMarketPlaceIDNull() && row.MarketPlaceID == 6)
            {
                tsbCreateContract.Visible = true;
                tsbSendToMILEZO.Visible = false;
            }
            else
            {
            tsbSendToMILEZO.Visible = true;
                tsbCreateContract.Visible = false;
            }
		}
        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            // A bound stays null when its picker's checkbox is unchecked, so that side of the date
            // range is left open in the query.
            DateTime? dateFrom = null;
            DateTime? dateTo = null;
            if (dtpFrom.Checked)
                dateFrom = dtpFrom.Value;
            if (dtpTo.Checked)
                dateTo = dtpTo.Value;

            dsIOTC.tblAcceptedTicketsDataTable tbl = cDataLayer.GetAcceptedTickets(dateFrom, dateTo);
            // On a null result the loaded rows are kept. Otherwise Clear followed by Merge swaps
            // the contents while keeping the bound table instance.
            if(tbl!=null)
            {
                tblAcceptedTicket.Clear();
                tblAcceptedTicket.Merge(tbl);
            }
        }
        private void tsbFile_Click(object sender, EventArgs e)
        {
            if (bs.Current == null)
                return;

            DataRowView drv = (bs.Current) as DataRowView;

            if (drv == null)
                return;

            dsIOTC.tblAcceptedTicketsRow row = drv.Row as dsIOTC.tblAcceptedTicketsRow;

            if (row == null)
                return;

            // A null or non-positive FileID means there is nothing to fetch, so the handler stops
            // here.
            if (row.IsFileIDNull() || row.FileID < 1)
                return ;

            String strFile;

            String strError;

            // On success ReceiveFile puts a file path in strFile. On failure, a message is shown
            // only when the error text is not empty.
            if (!DataServiceLayer.Instance.ReceiveFile(row.FileID, out strFile, out strError))
            {
                if (!String.IsNullOrEmpty(strError))
                    MessageBox.Show(strError, "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            try
            {
                // Opens the path with the program associated with it; any failure is only written
                // to the log.
                Process.Start(strFile);
            }
            catch (Exception exp)
            {
                CLogger.WriteToLog("tsbFile_Click" + 
                    exp.Message);

            }
        }

        private void tsBtnDtgSetting_Click(object sender, EventArgs e)
        {
                    Configuration.SetDgvConfiguration(this.Name + "." +
            dtgContracts.Name, dtgContracts);
        }

        private void frmTicketReestr_Load(object sender, EventArgs e)
        {
            // Uses the same key as tsBtnDtgSetting_Click, so the layout saved there is what gets
            // restored here.
            Configuration.GetDgvConfiguration(this.Name + "." +
                dtgContracts.Name, dtgContracts);
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // The negative ID selects the whole-table branch of PrintReestr.
            PrintReestr(-1);
        }

        /// <summary>
        /// Builds an HTML printout and shows it in a modal BrowseMeForm. A negative ID copies every
        /// loaded row. Any other ID copies only the row with that AcceptedTicketID, and the method
        /// returns silently if no row matches. The rows are written as XML without schema and
        /// transformed with XSLT\printTicket.xslt from the startup folder; any exception is
        /// reported in a message box.
        /// </summary>
        private void PrintReestr(long AcceptedTicketID)
        {
            string strAppPath = Application.StartupPath;
            string strTransformFilePath = strAppPath + "\\XSLT\\printTicket.xslt";

            try
            {
                // Null means the stylesheet receives no parameters.
                XsltArgumentList xslTransformArguments = null;

                XslCompiledTransform xslt = new XslCompiledTransform();
                xslt.Load(strTransformFilePath, null, null);

                using (MemoryStream memStream = new MemoryStream())
                {
                    // doesn't work with XslTransform, so I create an XMLReader
                    using (dsIOTC ds = new dsIOTC())
	                {

                        if (AcceptedTicketID < 0)
                        {
                            ds.tblAcceptedTickets.Merge(tblAcceptedTicket);
                        }
                        else
                        {
                            // Clone copies structure only, so this merge brings in the columns but
                            // no rows before the single import.
                            ds.tblAcceptedTickets.Merge(tblAcceptedTicket.Clone());

                            // The filter is the ID appended to the text; for example, 42 gives
                            // "AcceptedTicketID = 42".
                            DataRow[] rows = tblAcceptedTicket.Select("AcceptedTicketID = " + AcceptedTicketID);

                            if (rows == null || rows.Length < 1)
                                return;

                            ds.tblAcceptedTickets.ImportRow(rows[0]);
                        }

                        // Clearing the namespace makes the written elements unqualified.
                        ds.Namespace = string.Empty;

                        using (StreamWriter writer = new StreamWriter(memStream))
                        {
                            ds.WriteXml(writer, XmlWriteMode.IgnoreSchema);
                            // WriteXml leaves the position at the end, so without this rewind the
                            // reader would start at the end of the stream.
                            memStream.Seek(0, SeekOrigin.Begin);
                            using (MemoryStream htmlStream = new MemoryStream())
                            {
                                xslt.Transform(XmlReader.Create(memStream), xslTransformArguments, XmlWriter.Create(htmlStream));
                                // The HTML output is rewound so that BrowseMeForm reads it from
                                // the start.
                                htmlStream.Seek(0, SeekOrigin.Begin);
                                memStream.Close();
                                writer.Close();

                                using (BrowseMeForm frmDoc = new BrowseMeForm(htmlStream))
                                {
                                    frmDoc.Text = "Друкована форма документу"; // "Друкована форма документу" -- "Печатная форма документа" 
                                    frmDoc.ShowDialog(this);
                                }
                                htmlStream.Close();
                            }
                        }
	                }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsbPrintOneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bs.Current == null)
                return;

            DataRowView drv = (bs.Current) as DataRowView;

            if (drv == null)
                return;

            dsIOTC.tblAcceptedTicketsRow row = drv.Row as dsIOTC.tblAcceptedTicketsRow;

            if (row == null)
                return;

            PrintReestr(row.AcceptedTicketID);
        }
        private void tsbSendToMILEZO_Click(object sender, EventArgs e)
        {
            if (bs.Current == null)
                return;

            DataRowView drv = (bs.Current) as DataRowView;

            if (drv == null)
                return;

            dsIOTC.tblAcceptedTicketsRow row = drv.Row as dsIOTC.tblAcceptedTicketsRow;

            if (row == null)
                return;

            if (!row.IsMarketPlaceIDNull() && row.MarketPlaceID == 6)
            {
                MessageBox.Show("Тикет сформирован для внебиржевого рынка!", "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // The marketplace notice above does not end the handler; every selected row still
            // reaches this confirmation.
            if (MessageBox.Show("Отправить тикет на биржу?", "Сообщение системы", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            string strError;
            // Sends by AcceptedTicketID. On false, the returned error text is appended below the
            // failure message.
            if (!DataServiceLayer.Instance.SendTicketToMILEZO(row.AcceptedTicketID, out strError))
            {
                MessageBox.Show("Не удалось отправить тикет на биржу.\r\n"+strError, "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("Тикет отправлен на биржу!", "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Sets a cell's back colour from its row's MarketPlaceID, taking the colour from the
        /// legend swatches lbl1, lbl2, lbl3 and lbl6 so the legend and the grid match. IDs 4 and 5,
        /// any other value, and null keep the default colour. e.RowIndex is used as an index into
        /// DefaultView, the view bs presents for a DataTable, and the checks before it stop an
        /// index past its end.
        /// </summary>
        private void dtgContracts_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (tblAcceptedTicket.DefaultView.Count <= 0)
                return;

            if (e.RowIndex >= tblAcceptedTicket.DefaultView.Count)
                return;

            dsIOTC.tblAcceptedTicketsRow row = tblAcceptedTicket.DefaultView[e.RowIndex].Row as dsIOTC.tblAcceptedTicketsRow;
            if (row == null)
                return;
            if (row.IsMarketPlaceIDNull())
                return;
            switch (row.MarketPlaceID)
            {
                 case 1:
                    e.CellStyle.BackColor = lbl1.BackColor;
                    break;
                 case 2:
                    e.CellStyle.BackColor = lbl2.BackColor;
                    break;
                 case 3:
                    e.CellStyle.BackColor = lbl3.BackColor;
                    break;
                 case 4:
                 case 5:
                    break;
                 case 6:
                    e.CellStyle.BackColor = lbl6.BackColor;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Opens frmCreateContractApp modally for the selected row. When MarketPlaceID is not 6, a
        /// notice is shown first, but the form still opens.
        /// </summary>
        private void tsbCreateContract_Click(object sender, EventArgs e)
        {
            if (bs.Current == null)
                return;

            DataRowView drv = (bs.Current) as DataRowView;

            if (drv == null)
                return;

            dsIOTC.tblAcceptedTicketsRow row = drv.Row as dsIOTC.tblAcceptedTicketsRow;

            if (row == null)
                return;

            if (row.MarketPlaceID != 6)
            {
                MessageBox.Show("Тикет сформирован для биржевого рынка!", "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            using (var frm = new frmCreateContractApp(row))
                frm.ShowDialog();
        }
	}
}
