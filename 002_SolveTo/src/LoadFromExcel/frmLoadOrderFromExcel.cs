/*
 * Lets the user load quotes from an Excel sheet into a grid and send the ones not yet sent. The
 * loaded list is kept in lstOrders. After each load and after each send pass, ShowOrders rebuilds
 * the grid table from that list. Each send attempt writes its result into the order's Status and
 * IsSent fields, so pressing Send again only retries the orders that are still unsent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SolveTo.OTCLineInput;
using SolveTo.Trade;

namespace SolveTo.LoadFromExcel
{
    /// <summary>
    /// Форма "Импорт котировок из Excel": заявки листа Trade_list отправляются котировками.
    /// </summary>
    public partial class frmLoadOrderFromExcel : Form
    {
        /// <summary>
        /// This list is the single source for the grid, and it holds the per-order send state
        /// between button clicks.
        /// </summary>
        private List<cExcelOrder> lstOrders = new List<cExcelOrder>();
        /// <summary>
        /// Rows are added by position, so the order of the columns defined in the constructor must
        /// match the argument order used in ShowOrders.
        /// </summary>
        private DataTable tblOrders = new DataTable("tblExcelOrders");

        public frmLoadOrderFromExcel()
        {
            InitializeComponent();
            tblOrders.Columns.Add("RowNum", typeof(int));
            tblOrders.Columns.Add("ISIN", typeof(string));
            tblOrders.Columns.Add("Operation", typeof(string));
            tblOrders.Columns.Add("Price", typeof(double));
            tblOrders.Columns.Add("Quantity", typeof(long));
            tblOrders.Columns.Add("Summ", typeof(decimal));
            tblOrders.Columns.Add("TermDelivery", typeof(DateTime));
            tblOrders.Columns.Add("TermPayment", typeof(DateTime));
            tblOrders.Columns.Add("MarketPlace", typeof(string));
            tblOrders.Columns.Add("Status", typeof(string));
            dtgOrders.AutoGenerateColumns = false;
            dtgOrders.DataSource = tblOrders;
        }

        private void ShowOrders()
        {
            tblOrders.Clear();
            foreach (cExcelOrder eo in lstOrders)
            {
                // The market place name is looked up by ID in the shared market place table. If no
                // row matches, the grid shows an empty string.
                DataRow[] mp = DataLayer.cDataLayer.tblMarketPlaces.Select("MarketPlaceID = " + eo.Order.MarketPlaceID);
                tblOrders.Rows.Add(eo.RowNum, eo.ISIN, eo.Order.bIsBuy ? "Покупка" : "Продажа", eo.Order.Price, eo.Order.Quantity,
                    eo.Order.Summ, eo.Order.TermDelivery, eo.Order.TermPayment, mp.Length > 0 ? mp[0]["FullName"] : "", eo.Status);
            }
            // Send stays enabled only while at least one order has IsSent false. An empty list
            // therefore disables it.
            tsbSend.Enabled = lstOrders.Exists(o => !o.IsSent);
        }

        private void tsbLoad_Click(object sender, EventArgs e)
        {
            List<cExcelOrder> lst = cLoadOrderFromExcel.LoadFromExcel();
            Cursor.Current = Cursors.Default;
            // On a null result the previous list and grid are left unchanged.
            if (lst == null)
                return;
            lstOrders = lst;
            ShowOrders();
        }

        private void tsbSend_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Отправить загруженные котировки?", "Сообщение системы", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            int nSent = 0, nErr = 0;
            Cursor.Current = Cursors.WaitCursor;
            foreach (cExcelOrder eo in lstOrders)
            {
                // Orders already marked sent are skipped, so a repeated Send never sends them
                // twice.
                if (eo.IsSent)
                    continue;
                double nkd = eo.Order.GetNKD(eo.Order.TermPayment);
                // Accrued interest is computed for the payment date and clamped at zero. For
                // example, -3.5 becomes 0, while 12.4 is kept.
                eo.Order.NKD = nkd < 0 ? 0 : nkd;
                string strError;
                if (frmTicket.SendOrder(eo.Order, null, null, out strError))
                {
                    eo.IsSent = true;
                    eo.Status = "Отправлена";
                    nSent++;
                }
                else
                {
                    // A failed order keeps IsSent false, so the next Send will try it again.
                    eo.Status = "Ошибка: " + strError;
                    nErr++;
                }
            }
            Cursor.Current = Cursors.Default;
            ShowOrders();
            MessageBox.Show(String.Format("Отправлено котировок: {0}, с ошибкой: {1}", nSent, nErr), "Сообщение системы", MessageBoxButtons.OK,
                nErr > 0 ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
        }
    }
}
