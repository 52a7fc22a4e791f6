/*
 * Main MDI window of the terminal: it opens and reuses child windows from the toolbar and menu,
 * and keeps a local trade dataset filled from the shared dictionary tables in cDataLayer. It saves
 * its window layout and the states of its tracked child windows as a Base64 setting when it
 * closes, and restores them on load. The chat button blinks through a WinForms timer stored in its
 * Tag while the messenger signals a new message, and the taskbar button flashes through
 * FlashWindowEx. The application stops either on a normal close, which logs out from the service,
 * or through StopAppInternal from another thread.
 */
using System;
using System.Windows.Forms;
using TISSupport.FormKeeper;
using System.Threading;
using SolveTo.DataLayer;
using SolveTo.Trade;
using System.Runtime.InteropServices;
using static SolveTo.Support.Messenger;
using SolveTo.Support;
using SolveTo.Clients;
using SolveTo.Accounts;
using SolveTo.Mail;

namespace SolveTo
{
    public partial class frmMain : UIConfig.Forms.UIForm, IKeepedForm
    {
        #region Переменные

        /// <summary>
        /// Holds the trade window opened most recently. Several trade windows may be open at once,
        /// because ShowTradeForm never reuses an existing one.
        /// </summary>
        frmTrade _frmTrade;
        /// <summary>
        /// Holds the single own-ticket window; ShowOwnAppForm activates an existing one instead of
        /// creating a second.
        /// </summary>
        frmOwnTicket _frmOwnApp;
        

        /// <summary>
        /// Local copy of the listing, broker and market-place tables, filled by merging from
        /// cDataLayer in frmMain_Load and refreshed by cDataLayer_tblListingUpdated.
        /// </summary>
        private dsTrade _dsTrade = new dsTrade();
        public dsTrade DsTrade
        {
            get { return _dsTrade; }
        }

        // Иконка
        private ToolStripButton btnBleam;
        /// <summary>
        /// Selects the colour for the next blink tick; timeBleam_Tick flips it each time.
        /// </summary>
        private Boolean bCurrColor;


        public static String AppTitle = String.Empty;

        #endregion

        /// <summary>
        /// Tracks the child windows whose state GetState saves: only the trade and own-ticket
        /// windows, registered in ShowTradeForm and ShowOwnAppForm.
        /// </summary>
        private FormStateKeeper formKeeper = new FormStateKeeper();

        internal delegate void ShowMessengerDel(String BrokerID);

#region Конструктор, Load, Закрытие
        public frmMain()
        {
            this.InitializeComponent();
            // The chat toolbar button also serves as the blinking indicator, and its Tag holds the
            // blink timer while it blinks.
            this.btnBleam = this.tsbChat;

            // проверка конфигурации
            FormStartPosition oldStartPosition = this.StartPosition;
            // Manual start position lets a saved location apply. If no saved configuration was
            // applied, the designer's start position comes back.
            this.StartPosition = FormStartPosition.Manual;
            if (!UIConfig.UserConfiguration.Configuration.GetFrmConfiguration(this))                
                this.StartPosition = oldStartPosition;            
        }


        private void frmMain_Load(object sender, EventArgs e)
        {
            // The title joins the designer caption, the product version and the logged-in broker
            // name, and the result is kept in the static AppTitle.
            AppTitle = this.Text + " v." + Application.ProductVersion + " " + DataServiceLayer.Instance.structLoginData.BrokerName;
            this.Text = AppTitle;

            if (DataServiceLayer.Instance.IsCryptInit)
            {   
                this.Text += " (ЦИФРОВАЯ ПОДПИСЬ)";
            }
          
            // Загрузим справочники
            SolveTo.DataLayer.cDataLayer.InitDict();
            // After a listing reload in cDataLayer this handler copies the new rows into the local
            // dataset.
            SolveTo.DataLayer.cDataLayer.tblListingUpdated += new ThreadStart(cDataLayer_tblListingUpdated);

            this._dsTrade.tblListing.Merge(cDataLayer.tblListing);
            this._dsTrade.vwBrokers.Merge(cDataLayer.tblBrokers);
            this._dsTrade.vwMarketPlaces.Merge(cDataLayer.tblMarketPlaces);

            // Создадим мессенджер
            ShowMessenger(true, String.Empty);
            // The messenger is created hidden at startup, so it can raise blink notifications
            // before the user opens it.
            btnBleam.Click += new EventHandler(btnBleam_Click);

            // восстановление состояния окон
            string baseData = Properties.Settings.Default.OTCFormsState;
            // An empty setting means nothing was saved or the settings were reset, and the window
            // then opens with its default layout.
            if (baseData != null && baseData != String.Empty)
            {
                // перезагрузка состояния
                KeepedFormState state = FormStateKeeper.LoadStateFromBase64(baseData);

                // применение состояния
                SetState(state);
            }
        }

        /// <summary>
        /// Clear comes before Merge because Merge only adds or updates rows, so rows removed from
        /// the source table would otherwise stay in the local copy.
        /// </summary>
        void cDataLayer_tblListingUpdated()
        {
            this._dsTrade.tblListing.Clear();
            this._dsTrade.tblListing.Merge(cDataLayer.tblListing);
        }

        /// <summary>
        /// Ends the session when the window closes: it stops the secure data controller, marks the
        /// application as closing and logs out, sending the public RSA key as XML. An error during
        /// logout only goes to the log and does not cancel the close.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                DataServiceLayer.Instance.SecureDataController.Exit();
                DataServiceLayer.Instance.bCloseApp = true;
                DataServiceLayer.Instance.GetService().Logout(DataServiceLayer.Instance.structLoginData.ID_Arm_OTC, cCryptoService.RSAprov.ToXmlString(false));
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("Logout: " + ex.Message);
            }
        }

        /// <summary>
        /// Saves the window state on each close, so the layout and tracked children come back on
        /// the next start through frmMain_Load.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            Properties.Settings.Default.OTCFormsState = FormStateKeeper.SaveStateToBase64(this.GetState());
            Properties.Settings.Default.Save();

            base.OnClosing(e);
        }

        #endregion
        #region: Запоминание состояния окон

        /// <summary>
        /// Получить состояние формы.
        /// </summary>       
        public KeepedFormState GetState()
        {
            // Dependent form states come from formKeeper, so only the trade and own-ticket windows
            // are included.
            return FormStateKeeper.MakeFormState(this, this.formKeeper, null);
        }



        /// <summary>
        /// Установить состояние формы.
        /// </summary>
        /// <param name="state">Состояние.</param>
        public void SetState(KeepedFormState state)
        {
            // Ignores a state saved for another form type.
            if (state.FormType.ToString() != GetType().ToString()) return;            
            FormStateKeeper.ApplyBaseFormState(this, state);
            if (state.DependFormsStates == null) return;

            // Each saved trade state opens its own trade window. With two saved trade windows, two
            // are created, and each receives its state right after it is shown.
            foreach (KeepedFormState st in state.DependFormsStates)            
                if (st.FormType.ToString() == "SolveTo.Trade.frmTrade")
                {
                    this.ShowTradeForm();
                    if (_frmTrade != null)
                        _frmTrade.SetState(st);
                }

            // Own-ticket states come after the trade windows. A second matching state only
            // reactivates the window already created and applies its state to that same window.
            foreach (KeepedFormState st in state.DependFormsStates)
                if (st.FormType.ToString() == "SolveTo.Trade.frmOwnTicket")
                {
                    this.ShowOwnAppForm();
                    if (_frmOwnApp != null)
                        _frmOwnApp.SetState(st);
                }
        }

        #endregion

        #region Внутренние методы

        /// <summary>
        /// Can be called from any thread: Invoke runs StopApp on the UI thread and waits for it to
        /// finish.
        /// </summary>
        internal void StopAppInternal(String strMessage)
        {
            ParameterizedThreadStart pts = new ParameterizedThreadStart(StopApp);
            this.Invoke(pts, new Object[] { strMessage });
        }

        /// <summary>
        /// Shuts the application down. It sets the closing flag, shows an optional message, closes
        /// each modal owned dialog with Cancel so that no ShowDialog call keeps the loop waiting,
        /// closes the main window and then calls Application.Exit. Errors from each close are
        /// swallowed so shutdown continues.
        /// </summary>
        private void StopApp(Object strMessage)
        {
            DataServiceLayer.Instance.bCloseApp = true;

            // A null or whitespace-only message skips the message box.
            if (strMessage != null && strMessage.ToString().Trim() != String.Empty)
                MessageBox.Show(strMessage.ToString(), "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Stop);

            try
            {
                if (this.OwnedForms != null)                
                    foreach (Form frm in this.OwnedForms)                    
                        if (frm.Modal)                        
                            try
                            {
                                frm.DialogResult = DialogResult.Cancel;
                                frm.Close();
                            }
                            catch { }
                this.Close();
            }
            catch { }
            
            Application.Exit();  
        }



        #endregion

        #region Дополнительные окна

        /// <summary>
        /// Always creates a new trade window and registers it with formKeeper so its state is saved
        /// on close.
        /// </summary>
        private void ShowTradeForm()
        {
            _frmTrade = new frmTrade();
            this.formKeeper.AddForm(this._frmTrade);
            _frmTrade.MdiParent = this;
            _frmTrade.FormClosed += new FormClosedEventHandler(_frmTrade_FormClosed);
            _frmTrade.Show();
        }

        /// <summary>
        /// _frmTrade is cleared only when the MDI children include no trade window.
        /// </summary>
        private void _frmTrade_FormClosed(object sender, FormClosedEventArgs e)
        {
            int n = 0;
            foreach (Form frm in this.MdiChildren)            
                if (frm is frmTrade)
                    n++;
            if (n<1)
                _frmTrade = null;   
        }


        /// <summary>
        /// Reuses an open own-ticket window. Otherwise it creates one, registers it for state
        /// saving and clears _frmOwnApp when it closes.
        /// </summary>
        internal void ShowOwnAppForm()
        {
            foreach (Form frm in this.MdiChildren)
                if (frm is frmOwnTicket)
                {
                    frm.Activate();
                    return;
                }

            _frmOwnApp = new frmOwnTicket();
            this.formKeeper.AddForm(this._frmOwnApp);
            _frmOwnApp.MdiParent = this;
            _frmOwnApp.FormClosed += new FormClosedEventHandler(_frmOwnApp_FormClosed);
            _frmOwnApp.Show();
        }
        void _frmOwnApp_FormClosed(object sender, FormClosedEventArgs e)
        {
            _frmOwnApp = null;
        }

        #endregion



        private void msExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Login, old password and new password are each packed by PackMessage before they go to
        /// the service. The service reports failure by returning false and filling strError, which
        /// is then shown to the user.
        /// </summary>
        private void msChangeAuthDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (frmChangePassword frm = new frmChangePassword())
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    String strError;
                    Byte[] baLogin = DataServiceLayer.Instance.PackMessage(frm.Login, out strError);
                    Byte[] baPassword = DataServiceLayer.Instance.PackMessage(frm.Password, out strError);
                    Byte[] baNewPassword = DataServiceLayer.Instance.PackMessage(frm.NewPassword, out strError);

                    if (!DataServiceLayer.Instance.GetService().ChangePassword(DataServiceLayer.Instance.structLoginData.ID_Arm_OTC,                                                                              
                                                                              baLogin, baPassword, baNewPassword, out strError))
                       MessageBox.Show(strError, "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    else
                       MessageBox.Show("Пароль изменен", "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

        }

        /// <summary>
        /// Single-instance pattern: an open listing window is activated, otherwise a new one is
        /// created as an MDI child. The handlers for clients, tickets, applications and contracts
        /// follow the same pattern.
        /// </summary>
        private void tsbListing_Click(object sender, EventArgs e)
        {
            foreach (Form frm in this.MdiChildren)            
                if (frm is frmListing)
                {
                    frm.Activate();
                    return;
                }
            frmListing newfrm = new frmListing();
            newfrm.MdiParent = this;
            newfrm.Show();
        }

        private void tsbTradePlace_Click(object sender, EventArgs e)
        {            
            this.ShowTradeForm();
        }

        /// <summary>
        /// Closes every child window first, then clears the UI configuration and both saved
        /// settings and writes the settings to disk.
        /// </summary>
        private void tsbClearWindowSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.tsbCloseAllWindowToolStripMenuItem_Click(null, null);
            UIConfig.UserConfiguration.Configuration.ClearConfig();
            Properties.Settings.Default.OTCUIConfigSave = String.Empty;
            Properties.Settings.Default.OTCFormsState = String.Empty;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// MdiChildren returns an array, so closing forms inside the loop does not disturb the
        /// iteration. An exception from one form is swallowed so the remaining windows still close.
        /// </summary>
        private void tsbCloseAllWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form frm in this.MdiChildren)
            {
                try
                {
                    frm.Close();
                }
                catch
                { }
            }
        }

        private void CascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.Cascade);
        }

        private void TileVerticleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileVertical);
        }

        private void TileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void tsbClients_Click(object sender, EventArgs e)
        {
            foreach (Form frm in this.MdiChildren)
                if (frm is frmClients)
                {
                    frm.Activate();
                    return;
                }
            frmClients newFrm = new frmClients();
            newFrm.MdiParent = this;
            newFrm.Show();
        }

        private void tsbContracts_Click(object sender, EventArgs e)
        {
            foreach (Form frm in this.MdiChildren)
                if (frm is frmTicketReestr)
                {
                    frm.Activate();
                    return;
                }
            frmTicketReestr newFrm = new frmTicketReestr();
            newFrm.MdiParent = this;
            newFrm.Show();
        }

        private void btnSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SolveTo.Support.FrmMarketSettings frm = new SolveTo.Support.FrmMarketSettings())
                frm.ShowDialog();
        }


        /// <summary>
        /// Пиликнуть на панели задач
        /// </summary>
        /// <param name="isStop"></param>               
        public void Flash(Boolean isStop)
        {
            // Flash settings: cbSize must hold the structure size, flag 0 stops flashing and flag
            // 2 flashes the taskbar button. A count of uint.MaxValue keeps it flashing until
            // Flash(true) stops it.
            FLASHWINFO info = new FLASHWINFO();
            info.cbSize = Convert.ToUInt32(Marshal.SizeOf(typeof(FLASHWINFO)));
            info.hwnd = this.Handle;
            info.dwFlags = isStop ? 0 : 2;
            info.uCount = uint.MaxValue;
            FlashWindowEx(ref info);
        }

        [DllImport("user32.dll")]
        static extern int FlashWindowEx(ref FLASHWINFO pwfi);
        /// <summary>
        /// Field order and types follow the native FLASHWINFO layout that FlashWindowEx reads.
        /// </summary>
        public struct FLASHWINFO
        {
            public UInt32 cbSize;
            public IntPtr hwnd;
            public Int32 dwFlags;
            public UInt32 uCount;
            public Int32 dwTimeout;
        }

        #region: Messenger

        private void btnBleam_Click(object sender, EventArgs e)
        {
            ShowMessenger(false, String.Empty);
            this.EndBleam();
        }

        /// <summary>
        /// A request to chat with the user's own broker ID is ignored; the comparison ignores case
        /// through ToUpper on both sides.
        /// </summary>
        internal void ShowMessenger(String BrokerID)
        {
            if (BrokerID.ToUpper() == DataServiceLayer.Instance.structLoginData.ID_Broker_OTC.ToUpper())
                return;
            this.ShowMessenger(false, BrokerID);
            this.EndBleam();
        }

        /// <summary>
        /// Passes this form's StartBleam and EndBleam to the messenger, which can then start and
        /// stop the chat-button blinking.
        /// </summary>
        private void ShowMessenger(Boolean bHide, String BrokerID)
        {            
            Support.Messenger.StartBleam startBleam = new Support.Messenger.StartBleam(StartBleam);
            Support.Messenger.EndBleam endBleam = new Support.Messenger.EndBleam(EndBleam);
            Support.Messenger.Instance.ShowMessenger(this, bHide, BrokerID, ref startBleam, ref endBleam);
        }

        /// <summary>
        /// A non-null Tag means a timer is already running, so repeated notifications do not start
        /// another timer or flash.
        /// </summary>
        private void StartBleam()
        {
            if (this.btnBleam.Tag == null)
            {
                System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer();
                // At 500 ms per tick the colour alternates red and blue, giving one full cycle per
                // second.
                tmr.Interval = 500;
                tmr.Tick += new EventHandler(timeBleam_Tick);
                btnBleam.Tag = tmr;
                tmr.Start();
                this.Flash(false);
            }
        }

        private void timeBleam_Tick(object sender, EventArgs e)
        {
            if (bCurrColor)
                btnBleam.ForeColor = System.Drawing.Color.Red;
            else
                btnBleam.ForeColor = System.Drawing.Color.Blue;
            this.bCurrColor = !this.bCurrColor;
        }

        /// <summary>
        /// Stops the timer, stops taskbar flashing, clears Tag so the next StartBleam can start
        /// again and restores the black text.
        /// </summary>
        private void EndBleam()
        {
            if (btnBleam.Tag != null)
            {
                System.Windows.Forms.Timer tmr = btnBleam.Tag as System.Windows.Forms.Timer;
                tmr.Stop();
                this.Flash(true);
                btnBleam.Tag = null;
                btnBleam.ForeColor = System.Drawing.Color.Black;
            }
        }

        #endregion

        private void tsbChat_Click(object sender, EventArgs e)
        {
            ShowMessenger(false, String.Empty);
            this.EndBleam();
        }

        /// <summary>
        /// Reloads the dictionaries in cDataLayer and then refreshes the secure data controller.
        /// </summary>
        private void tsbUpdateAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SolveTo.DataLayer.cDataLayer.InitDict();
            DataServiceLayer.Instance.RefreshSecureDataController(-2);
        }

        private void tbShowPaperAccountsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SolveTo.Accounts.frmPaperAccounts frmAcc = new SolveTo.Accounts.frmPaperAccounts())
                frmAcc.ShowDialog();
        }

        private void tsbShowMoneyAccountsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SolveTo.Accounts.frmMoneyAccounts frmMoney = new SolveTo.Accounts.frmMoneyAccounts())
                frmMoney.ShowDialog();
        }

        private void tsbAppReestr_Click(object sender, EventArgs e)
        {
            foreach (Form frm in this.MdiChildren)
                if (frm is frmAppReestr)
                {
                    frm.Activate();
                    return;
                }
            frmAppReestr newfrm = new frmAppReestr();
            newfrm.MdiParent = this;
            newfrm.Show();
        }

        private void tsbContractReestr_Click(object sender, EventArgs e)
        {
            foreach (Form frm in this.MdiChildren)
                if (frm is frmJournalContracts)
                {
                    frm.Activate();
                    return;
                }
            frmJournalContracts newfrm = new frmJournalContracts();
            newfrm.MdiParent = this;
            newfrm.Show();
        }

        private void tsbContractsMail_Click(object sender, EventArgs e)
        {
            foreach (Form frm in this.MdiChildren)
                if (frm is frmMailContract)
                {
                    frm.Activate();
                    return;
                }
            frmMailContract newfrm = new frmMailContract();
            newfrm.MdiParent = this;
            newfrm.Show();
        }

        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            foreach (Form frm in this.MdiChildren)
                if (frm is frmJournalContractMail)
                {
                    frm.Activate();
                    return;
                }
            frmJournalContractMail newfrm = new frmJournalContractMail();
            newfrm.MdiParent = this;
            newfrm.Show();
        }
    }
}
