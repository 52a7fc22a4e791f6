/*
 * Drives a WinForms dialog that builds a new quote, an acceptance or a counter-quote from a
 * cBrokerOrder. The order is then sent as a cTicket. On load, the market, client and broker lists
 * are bound, the order is shown, and the controls it fixes are locked. Every edited value goes
 * through Recalc, which runs ReadOrder to copy the fields back into the same order object, then
 * recomputes the sum, NKD and REPO values. On OK, the order is read again and checked by
 * CheckOrder, then SendOrder uploads the optional file before the ticket itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using SydaRix;
using SydaRix.Classes;
using SolveTo.DataLayer;

namespace SolveTo.Trade
{
    /// <summary>
    /// Форма "Котировка": новая котировка (OrderTypeID 1), акцепт (2) или встречная котировка (3)
    /// по тикету рынка или своему тикету.
    /// </summary>
    public partial class frmTicket : Form
    {
        /// <summary>
        /// Shared state for the whole dialog: the shown values come from it, and ReadOrder and
        /// Recalc write back into it. For an acceptance it keeps the ticket's NKD and REPO values.
        /// </summary>
        private cBrokerOrder order;
        /// <summary>
        /// Set during Load so that change events fired by binding and ShowOrder do not run Recalc
        /// on a half-filled form.
        /// </summary>
        private bool bLoading;

        public frmTicket() : this(new cBrokerOrder())
        {
        }

        public frmTicket(cBrokerOrder brokerOrder)
        {
            InitializeComponent();
            // A null argument falls back to an empty order, so no later handler has to check order
            // for null.
            order = brokerOrder ?? new cBrokerOrder();
        }

        private void frmTicket_Load(object sender, EventArgs e)
        {
            bLoading = true;

            cmbMarketPlace.DisplayMember = "FullName";
            cmbMarketPlace.ValueMember = "MarketPlaceID";
            cmbMarketPlace.DataSource = new DataView(cDataLayer.tblMarketPlaces);

            // клиент не обязателен: первая строка "без клиента"
            DataTable tblClients = new DataTable();
            tblClients.Columns.Add("ID_Client", typeof(int));
            tblClients.Columns.Add("ClientName", typeof(string));
            // The -1 row is selected by default, and ReadOrder copies it into ClientID as -1.
            // ShowOrder only moves the selection for ClientID > 0.
            tblClients.Rows.Add(-1, "<без клиента>");
            foreach (DataRow r in cDataLayer.tblBrokerClients.Rows)
                tblClients.Rows.Add(r["ID_Client"], r["ClientName"]);
            cmbClient.DisplayMember = "ClientName";
            cmbClient.ValueMember = "ID_Client";
            cmbClient.DataSource = tblClients;

            // The logged-in broker's own ID is left out of the address list, using a trimmed,
            // case-insensitive comparison.
            foreach (SydaRix.OTCData.dsIOTC.vwBrokersRow r in cDataLayer.tblBrokers)
                if (r.ID_BrokerOTC.Trim().ToUpper() != DataServiceLayer.Instance.structLoginData.ID_Broker_OTC.Trim().ToUpper())
                    clbBrokers.Items.Add(new BrokerItem(r.ID_BrokerOTC, r.IsLawerNameNull() ? r.ID_BrokerOTC : r.LawerName));

            ShowOrder();
            bLoading = false;
            // Recalc runs once after bLoading is cleared, because the change events during loading
            // were ignored.
            Recalc();
        }

        /// <summary>Элемент списка брокеров адресной котировки.</summary>
        private class BrokerItem
        {
            public string ID;
            public string Name;
            public BrokerItem(string id, string name) { ID = id; Name = name; }
            /// <summary>
            /// ToString is what the checked list box shows for each broker, as "ID - Name".
            /// </summary>
            public override string ToString() { return ID + " - " + Name; }
        }

        private void ShowOrder()
        {
            switch (order.OrderTypeID)
            {
                case 2:
                    this.Text = "Акцепт котировки";
                    break;
                case 3:
                    this.Text = "Встречная котировка";
                    break;
                default:
                    this.Text = "Новая котировка";
                    break;
            }

            ShowListing();
            rbBuy.Checked = order.bIsBuy;
            rbSell.Checked = !order.bIsBuy;
            if (order.MarketPlaceID > 0)
                cmbMarketPlace.SelectedValue = order.MarketPlaceID;
            if (order.ClientID > 0)
                cmbClient.SelectedValue = order.ClientID;
            // Price, quantity and second price are filled only for a copy. Otherwise the text
            // boxes keep their designer text, and ReadOrder may reject them until the user types
            // numbers.
            if (order.IsCopy)
            {
                txtPrice.Text = order.Price.ToString();
                txtQuantity.Text = order.Quantity.ToString();
                txtPrice2.Text = order.Price2.ToString();
            }
            dtpTermDelivery.Value = order.TermDelivery;
            dtpTermPayment.Value = order.TermPayment;
            dtpTermPart2.Value = order.TermPart2;
            chkIsCCP.Checked = order.IsCCP;
            chkIsMILEZOOnly.Checked = order.IsMILEZOOnly;
            chkIsAddressToBrokers.Checked = order.IsAddressToBrokers;

            // копия чужого тикета: бумага, направление и рынок заданы тикетом, адрес - его брокер
            bool bCopy = order.OrderTypeID != (int)Classes.cListsCoder.enOrderType.enOrderTypeTrade;
            // Every order type other than a plain trade has its listing, direction, market,
            // addressing, CCP flag and period fixed by the source ticket.
            btnListing.Enabled = !bCopy;
            rbBuy.Enabled = rbSell.Enabled = !bCopy;
            cmbMarketPlace.Enabled = !bCopy;
            chkIsAddressToBrokers.Enabled = clbBrokers.Enabled = !bCopy;
            chkIsCCP.Enabled = !bCopy;
            // акцепт - на условиях тикета
            bool bAccept = order.OrderTypeID == 2;
            // An acceptance is further fixed to the ticket's price, quantity and dates. A
            // counter-quote may still change them.
            txtPrice.ReadOnly = txtQuantity.ReadOnly = txtPrice2.ReadOnly = bAccept;
            dtpTermDelivery.Enabled = dtpTermPayment.Enabled = dtpTermPart2.Enabled = !bAccept;
            gbPeriod.Enabled = !bCopy;
        }

        private void ShowListing()
        {
            SydaRix.OTCData.dsIOTC.tblListingRow row = cDataLayer.GetRowtblListing(order.ListingID);
            if (row == null)
            {
                txtListing.Text = string.Empty;
                return;
            }
            txtListing.Text = String.Format("{0} {1} {2}", row["TICKER"], row["ISIN"], row["EMMIT_NAME"]).Trim();
            // The currency comes from the listing row and is kept only when the row has one. A
            // missing value leaves the previous CurrencyCode in place.
            if (row["CurrencyCode"] != DBNull.Value)
                order.CurrencyCode = row["CurrencyCode"].ToString();
        }

        private void btnListing_Click(object sender, EventArgs e)
        {
            using (frmListing frm = new frmListing(order.ListingID))
            {
                // A cancelled dialog or a negative ListingID leaves the current listing unchanged.
                if (frm.ShowDialog(this) != DialogResult.OK || frm.ListingID < 0)
                    return;
                order.ListingID = frm.ListingID;
                // Cleared on every listing change, so the details of the previous security are not
                // carried over to the new one.
                order.ObligationDetails = null;
            }
            ShowListing();
            Recalc();
        }

        private bool IsRepo
        {
            // SelectedValue is not an int before the combo is bound or while nothing is selected,
            // so the form is then treated as non-REPO.
            get { return cmbMarketPlace.SelectedValue is int && (int)cmbMarketPlace.SelectedValue == (int)Classes.cListsCoder.enMarketPlace.enMarketRepo; }
        }

        /// <summary>
        /// Переносит поля формы в заявку; false, если цена или количество не число.
        /// </summary>
        private bool ReadOrder(out string strError)
        {
            strError = string.Empty;
            double dbl;
            long lng;
            // A failure returns at once, so fields before the failing one are already written into
            // order and later ones keep their old values.
            if (!double.TryParse(txtPrice.Text, out dbl))
            {
                strError = "Неверно указана цена";
                return false;
            }
            order.Price = dbl;
            if (!long.TryParse(txtQuantity.Text, out lng))
            {
                strError = "Неверно указано количество";
                return false;
            }
            order.Quantity = lng;
            order.bIsBuy = rbBuy.Checked;
            order.MarketPlaceID = cmbMarketPlace.SelectedValue is int ? (int)cmbMarketPlace.SelectedValue : -1;
            order.ClientID = cmbClient.SelectedValue is int ? (int)cmbClient.SelectedValue : -1;
            order.TermDelivery = dtpTermDelivery.Value.Date;
            order.TermPayment = dtpTermPayment.Value.Date;
            order.IsCCP = chkIsCCP.Checked;
            order.IsMILEZOOnly = chkIsMILEZOOnly.Checked;
            order.IsAddressToBrokers = chkIsAddressToBrokers.Checked;
            order.PeriodFrom = chkPeriod.Checked ? (DateTime?)dtpPeriodFrom.Value : null;
            order.PeriodTo = chkPeriod.Checked ? (DateTime?)dtpPeriodTo.Value : null;
            // Rounded in double, then converted. For example, Price 0.125 and Quantity 1 give
            // 0.13, because midpoints round away from zero rather than to even.
            order.Summ = Convert.ToDecimal(Math.Round(order.Price * order.Quantity, 2, MidpointRounding.AwayFromZero));
            // The second-part price and date are read only for REPO. Otherwise TermPart2 keeps its
            // earlier value, and SendOrder replaces it with TermDelivery.
            if (IsRepo)
            {
                if (!double.TryParse(txtPrice2.Text, out dbl))
                {
                    strError = "Неверно указана цена второй части РЕПО";
                    return false;
                }
                order.Price2 = dbl;
                order.TermPart2 = dtpTermPart2.Value.Date;
                // Unlike Summ, the product is converted to decimal first and then rounded in
                // decimal.
                order.Summ2 = Math.Round(Convert.ToDecimal(order.Quantity * order.Price2), 2, MidpointRounding.AwayFromZero);
            }
            return true;
        }

        /// <summary>Сумма, НКД и значения РЕПО по введенным полям.</summary>
        private void Recalc()
        {
            if (bLoading)
                return;
            // The REPO group is shown even when the parse below fails, so switching the market
            // updates the layout at once.
            gbRepo.Visible = IsRepo;
            string strError;
            // On a parse error the sum and NKD boxes keep their last values; the message is shown
            // only by btnOK_Click.
            if (!ReadOrder(out strError))
                return;
            txtSumm.Text = order.Summ.ToString("N2");
            // акцепт берет НКД и значения РЕПО из тикета
            if (order.OrderTypeID != 2 && order.ListingID > 0)
            {
                double nkd = order.GetNKD(order.TermPayment);
                // A negative NKD from GetNKD is shown and sent as 0.
                order.NKD = nkd < 0 ? 0 : nkd;
                if (IsRepo)
                {
                    // The second-part NKD is taken on TermPart2. It must be set before
                    // CalcRepoValues, which runs after both NKD values are stored.
                    double nkd2 = order.GetNKD(order.TermPart2);
                    order.NKD2 = nkd2 < 0 ? 0 : nkd2;
                    order.CalcRepoValues();
                }
            }
            txtNKD.Text = order.NKD.ToString("N2");
            if (IsRepo)
            {
                txtSumm2.Text = order.Summ2.ToString("N2");
                txtNKD2.Text = order.NKD2.ToString("N2");
                txtRepoPeriod.Text = order.RepoPeriod.ToString();
                txtRepoRate.Text = order.RepoRate.ToString();
                txtRepoRateSumm.Text = order.RepoRateSumm.ToString("N2");
            }
        }

        private void Value_Changed(object sender, EventArgs e)
        {
            Recalc();
        }

        private void chkIsAddressToBrokers_CheckedChanged(object sender, EventArgs e)
        {
            // Also checks Enabled, so a locked copy cannot re-enable the broker list by toggling
            // the box.
            clbBrokers.Enabled = chkIsAddressToBrokers.Checked && chkIsAddressToBrokers.Enabled;
        }

        private void chkPeriod_CheckedChanged(object sender, EventArgs e)
        {
            dtpPeriodFrom.Enabled = dtpPeriodTo.Enabled = chkPeriod.Checked;
        }

        private void btnFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Все файлы (*.*)|*.*";
                dlg.RestoreDirectory = true;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    txtFile.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// Проверка заявки перед отправкой; пустая строка - заявка верна.
        /// </summary>
        internal static string CheckOrder(cBrokerOrder order)
        {
            // A listing ID that no longer has a row in the listing table is treated the same as no
            // listing.
            if (order.ListingID < 0 || cDataLayer.GetRowtblListing(order.ListingID) == null)
                return "Не выбрана ценная бумага";
            if (order.MarketPlaceID < 0)
                return "Не выбран рынок";
            if (order.Price <= 0)
                return "Цена должна быть больше нуля";
            if (order.Quantity <= 0)
                return "Количество должно быть больше нуля";
            // Today is allowed, since only the date parts are compared and dates before today are
            // refused.
            if (order.TermPayment.Date < DateTime.Now.Date || order.TermDelivery.Date < DateTime.Now.Date)
                return "Сроки поставки и оплаты не могут быть в прошлом";
            // Checked only when both bounds are present, which ReadOrder sets together from
            // chkPeriod.
            if (order.PeriodFrom.HasValue && order.PeriodTo.HasValue && order.PeriodTo.Value < order.PeriodFrom.Value)
                return "Неверно указан период действия котировки";
            if (order.MarketPlaceID == (int)Classes.cListsCoder.enMarketPlace.enMarketRepo)
            {
                if (order.Price2 <= 0)
                    return "Цена второй части РЕПО должна быть больше нуля";
                // A second-part date equal to the delivery date passes.
                if (order.TermPart2.Date < order.TermDelivery.Date)
                    return "Дата второй части РЕПО раньше даты поставки";
            }
            // Any type other than a plain trade must refer to a ticket by a MainTicketID of at
            // least 1.
            if (order.OrderTypeID != (int)Classes.cListsCoder.enOrderType.enOrderTypeTrade && order.MainTicketID < 1)
                return "Не указан тикет для акцепта";
            return string.Empty;
        }

        /// <summary>
        /// Отправляет заявку котировкой (cTicket) через DataServiceLayer.SendTicket; файл, если задан,
        /// уходит раньше через SendFile.
        /// </summary>
        internal static bool SendOrder(cBrokerOrder order, string strFileName, string strAddressBrokers, out string strError)
        {
            // CheckOrder runs again here because this static method can be called without the
            // form.
            strError = CheckOrder(order);
            if (strError.Length > 0)
                return false;

            cTicket ticket = new cTicket();
            ticket.ID_BrokerOTC = DataServiceLayer.Instance.structLoginData.ID_Broker_OTC;
            ticket.ID_Arm_OTC = DataServiceLayer.Instance.structLoginData.ID_Arm_OTC;
            ticket.ListingID = order.ListingID;
            ticket.Price = order.Price;
            ticket.Quantity = order.Quantity;
            ticket.TermDelivery = order.TermDelivery;
            ticket.TermPayment = order.TermPayment;
            ticket.IsAddressToBroker = order.IsAddressToBrokers;
            ticket.IsBuy = order.bIsBuy;
            ticket.MarketPlaceID = order.MarketPlaceID;
            ticket.PeriodFrom = order.PeriodFrom;
            ticket.PeriodTo = order.PeriodTo;
            // акцепт и встречная котировка адресованы брокеру тикета
            ticket.AddressBrokers = order.OrderTypeID != (int)Classes.cListsCoder.enOrderType.enOrderTypeTrade ? order.AcceptTicketBrokerID : strAddressBrokers;
            ticket.IsMILEZOOnly = order.IsMILEZOOnly;
            ticket.ClientID = order.ClientID;
            ticket.OrderTypeID = order.OrderTypeID;
            ticket.MainTicketID = order.MainTicketID;
            ticket.IsCCP = order.IsCCP;
            ticket.NKD = order.NKD;
            ticket.NKD2 = order.NKD2;
            ticket.RepoRate = order.RepoRate;
            ticket.RepoPeriod = order.RepoPeriod;
            ticket.RepoRateSum = order.RepoRateSumm;
            // Outside REPO, the second-part date sent is the delivery date.
            ticket.TermPart2 = order.MarketPlaceID == (int)Classes.cListsCoder.enMarketPlace.enMarketRepo ? order.TermPart2 : order.TermDelivery;
            ticket.Price2 = order.Price2;

            if (!String.IsNullOrEmpty(strFileName))
            {
                if (!File.Exists(strFileName))
                {
                    strError = "Файл не найден: " + strFileName;
                    return false;
                }
                // The file is uploaded before the ticket, so its ID can go into the ticket. An ID
                // below 1 counts as failure, and the error text from SendFile is added to the
                // message.
                ticket.FileID = DataServiceLayer.Instance.SendFile(strFileName, out strError);
                if (ticket.FileID < 1)
                {
                    strError = "Не удалось отправить файл. " + strError;
                    return false;
                }
                ticket.FileName = Path.GetFileName(strFileName);
                ticket.FileExtension = Path.GetExtension(strFileName);
            }

            return DataServiceLayer.Instance.SendTicket(ticket, out strError);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string strError;
            // Parse errors are reported here, because Recalc only returns silently on them.
            if (!ReadOrder(out strError))
            {
                MessageBox.Show(strError, "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Recalc reads the form again and stores the NKD and REPO values in order before it is
            // checked and sent.
            Recalc();

            List<string> lstBrokers = new List<string>();
            foreach (BrokerItem item in clbBrokers.CheckedItems)
                lstBrokers.Add(item.ID);
            // An empty broker selection is refused only for an addressed plain trade. Other types
            // are addressed to the ticket's broker in SendOrder.
            if (order.IsAddressToBrokers && order.OrderTypeID == (int)Classes.cListsCoder.enOrderType.enOrderTypeTrade && lstBrokers.Count < 1)
            {
                MessageBox.Show("Не выбраны брокеры адресной котировки", "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string strCheck = CheckOrder(order);
            if (strCheck.Length > 0)
            {
                MessageBox.Show(strCheck, "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            // The checked broker IDs go out as one string separated by semicolons, and an empty
            // file path means no attachment.
            bool bRes = SendOrder(order, txtFile.Text.Trim(), String.Join(";", lstBrokers.ToArray()), out strError);
            Cursor.Current = Cursors.Default;
            if (!bRes)
            {
                MessageBox.Show("Котировка не отправлена.\r\n" + strError, "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MessageBox.Show(order.OrderTypeID == 2 ? "Котировка акцептована!" : "Котировка отправлена!", "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // DialogResult OK is set only after a successful send. Every failure path above keeps
            // the dialog open.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
