/*
 * Runs the in-program messenger as a single instance built by the static constructor, which also
 * fills the shared broker list with an administrator entry followed by the brokers from the data
 * layer. ShowMessenger either brings an existing messenger MDI child forward or creates one,
 * stores the caller's two signal delegates and then calls Init. Init starts a background thread
 * that polls for broker messages every second. Each message is saved, passed to the form on the
 * main form's thread, and may trigger a sound. The bBleam flag is shared by the polling thread and
 * the focus handler: polling sets it when it raises the new-message signal, and the handler clears
 * it once the messenger window has focus.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using BITTemplateWork;
using SydaRix.OTCData;
using SolveTo.DataLayer;
using CyvaVo;

namespace SolveTo.Support
{
    /// <summary>
    /// Класс-обертка для интеграции мессенджера в программу
    /// </summary>
    class Messenger
    {
        /// <summary>
        /// Invoked on the main form when messages arrive from a sender who has no open individual
        /// chat and the messenger is not focused.
        /// </summary>
        public delegate void StartBleam();
        /// <summary>
        /// Invoked on the main form when the messenger regains focus after a new-message signal.
        /// </summary>
        public delegate void EndBleam();

        internal static Messenger Instance;

        StartBleam delegNewMessage = null;
        EndBleam delegReciveMessage = null;
        bool bBleam = false;
        /// <summary>
        /// Never set; while false, SetOneAddress is never called.
        /// </summary>
        static bool bOneAddress = false;
        FrmMessenger frmMessenger = null;
        /// <summary>
        /// Passed by reference to the FrmMessenger constructor, so any handler the form assigns is
        /// stored here. While it is null, polling does nothing.
        /// </summary>
        ReciveMILEZOMessage delegateRecive = null;
        private object syncObject = new object();

        /// <summary>
        /// Конструктор
        /// </summary>
        private Messenger()
        {
            // Added before the loaded brokers, so the administrator entry comes first in the
            // shared list.
            classBrokers obj = new classBrokers();
            obj.BrokerID = "OTCAdmin";
            obj.BrokerName = "Администратор";
            obj.BrokerEDRPOU = "00000000";
            

            classBrokers.lstBrokers.Add(obj);
            Messenger.LoadBrokersList(false);
        }

        /// <summary>
        /// Runs on first use of the class, so login data must already be set by then for the broker
        /// list to exclude the current broker.
        /// </summary>
        static Messenger()
        {
            Instance = new Messenger();
        }

        /// <summary>
        /// Иициализация обьекта
        /// </summary>
        void Init()
        {
            // The same handler serves entry, focus and window-state changes, so any of them can
            // end the signal.
            frmMessenger.Enter += new EventHandler(frmMessenger_Enter);
            frmMessenger.GotFocus += new EventHandler(frmMessenger_Enter);
            frmMessenger.WindowStateChanged += new EventHandler(frmMessenger_Enter);

            Thread thInit = new Thread(new ThreadStart(doWork));
            thInit.IsBackground = true;
            // The thread is a background thread, so it does not keep the process alive when the
            // application exits.
            thInit.SetApartmentState(ApartmentState.STA);
            thInit.Start();
        }

        private void doWork()
        {
            // Sleeps before each poll, so the first poll happens about one second after start. Any
            // exception is swallowed, so one failed poll does not end the loop.
            while (!DataServiceLayer.Instance.bCloseApp)
            {
                Thread.Sleep(1000);
                try
                {
                    ReceiveNewMessages(null, null);
                }
                catch
                {
                }
            }
        }

        private void frmMessenger_Enter(object sender, EventArgs e)
        {
            bool lockTaken = false;
            try
            {
                // Taken with the lockTaken flag, so the finally block releases the lock only if it
                // was actually acquired.
                Monitor.Enter(syncObject, ref lockTaken);
                if ((delegReciveMessage != null) && (bBleam) && (ContainFocus(frmMessenger)))
                {
                    // Invoke runs the delegate synchronously on the main form's thread. The flag
                    // is cleared only after that call, so a failed call leaves the signal on.
                    Program._frmMain.Invoke(delegReciveMessage);
                    bBleam = false;
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(syncObject);
                }
            }
        }

        private void ReceiveNewMessages(object sender, EventArgs e)
        {
            if (delegateRecive == null)
                return;

            dsIOTC.BrokerMessagesDataTable tblMessage = cDataLayer.GetBrokerMessages();

            if ((tblMessage == null) || (tblMessage.Rows.Count <= 0))
                return;

            bool bMdi = true;
            List<string> lstBrokers = new List<string>();
            // Collects the upper-cased tags of open individual chat windows, which are compared
            // with the sender IDs below.
            foreach (Form frm in Program._frmMain.MdiChildren)
            {
                CyvaVo.frmIndividualChat objChat = frm as CyvaVo.frmIndividualChat;
                if (objChat != null)
                {
                    if (!lstBrokers.Contains(objChat.Tag.ToString().ToUpper()))
                        lstBrokers.Add(objChat.Tag.ToString().ToUpper());
                }
            }

            // Collects distinct senders, skipping the logged-in broker. For example, if the
            // logged-in broker is B1, messages come from A, C and B1, and only a chat for "a" is
            // open, then C has no open chat, bMdi becomes false and the signal may fire. If every
            // message is from B1, the list stays empty and bMdi stays true.
            List<string> lstSenders = new List<string>();
            foreach (dsIOTC.BrokerMessagesRow row in tblMessage)
                if (!lstSenders.Contains(row.strFromBrokerID.ToUpper()))
                    if (row.strFromBrokerID.ToUpper() != DataServiceLayer.Instance.structLoginData.ID_Broker_OTC.ToUpper())
                        lstSenders.Add(row.strFromBrokerID.ToUpper());

            foreach (string strBrokerID in lstSenders)
                if (!lstBrokers.Contains(strBrokerID))
                {
                    bMdi = false;
                    break;
                }

            // The signal fires once: while bBleam is true, later polls skip this block until the
            // focus handler clears it.
            if ((delegNewMessage != null) && (!bBleam) && (!bMdi) && (!ContainFocus(frmMessenger)))
            {
                Program._frmMain.Invoke(delegNewMessage);
                bBleam = true;
            }

            bool bPlaySound = false;
            foreach (dsIOTC.BrokerMessagesRow row in tblMessage)
            {
                MILEZOMessage msg = new MILEZOMessage();

                //Перезаполнение структуры сообщения
                msg.MessageID = row.MessageID;
                msg.dtMessage = row.dtMessage;
                // Each nullable column is copied only when it is present, so a missing value
                // leaves the message field at its default.
                if (!row.IsstrFromBrokerIDNull()) msg.strFromBrokerID = row.strFromBrokerID;
                if (!row.IsstrFromNameNull()) msg.strFromName = row.strFromName;
                if (!row.IsstrTextNull()) msg.strText = row.strText;
                if (!row.IsstrToBrokerIDNull()) msg.strToBrokerID = row.strToBrokerID;

                // The sound is requested only if at least one message comes from someone other
                // than the logged-in broker.
                if (msg.strFromBrokerID.ToUpper() != DataServiceLayer.Instance.structLoginData.ID_Broker_OTC.ToUpper())
                    bPlaySound = true;

                // Each message is stored locally before the form receives it. Invoke blocks this
                // polling thread until the form has handled the message.
                cMessengerDB.saveMessage(msg);
                Program._frmMain.Invoke(delegateRecive, new object[] { msg });
            }

            // A sound failure is logged and does not stop the poll.
            if (bPlaySound && Properties.Settings.Default.bSoundOnMessage)
            {
                try
                {
                    playSound(Properties.Resources.message);
                }
                catch (Exception ex)
                {
                    CLogger.WriteToLog("playSound: " + ex.Message);
                }
            }
        }

        private static void playSound(System.IO.Stream streamSound)
        {
            System.Media.SoundPlayer objPlayer = new System.Media.SoundPlayer();
            objPlayer.Stream = streamSound;
            objPlayer.Load();
            objPlayer.Play();
        }

        /// <summary>
        /// Returns true only when the form exists, is not minimized, is an MDI child, some form of
        /// the application is active, and the form is its parent's active MDI child.
        /// </summary>
        bool ContainFocus(Form frm)
        {
            if (frm == null)
                return false;
            if (frm.WindowState == FormWindowState.Minimized)
                return false;
            if (frm.MdiParent == null)
                return false;
            Form Parent = frm.MdiParent;
            if (Parent == null)
                return false;
            if (Form.ActiveForm == null)
                return false;
            if (Object.ReferenceEquals(Parent.ActiveMdiChild, frm))
                return true;
            return false;
        }


        /// <summary>
        /// Вывод окна мессенджера
        /// </summary>
        internal void ShowMessenger(frmMain frmMain, bool bHide, string BrokerID, ref StartBleam delNewMessage, ref EndBleam delReciveMessage)
        {
            // If a messenger window already exists, it is activated and optionally restored and
            // opened on BrokerID, and nothing new is created.
            foreach (Form frm in frmMain.MdiChildren)
                if (frm is FrmMessenger)
                {
                    if (!bHide)
                    {
                        if (!string.IsNullOrEmpty(BrokerID))
                            frmMessenger.OpenWindowWithBroker(BrokerID);
                        frm.Show();
                        if (frm.WindowState == FormWindowState.Minimized)
                            frm.WindowState = FormWindowState.Normal;
                    }
                    frm.Activate();
                    return;
                }


            // Without both delegates no messenger is built, and polling never starts.
            if ((delNewMessage == null) || (delReciveMessage == null))
                return;

            delegNewMessage = delNewMessage;
            delegReciveMessage = delReciveMessage;

            MILEZOMessage.GetMessages delegateForMessege = new MILEZOMessage.GetMessages(cMessengerDB.getMessage);
            MILEZOMessage.GetLastMessages delegateLastMessages = new MILEZOMessage.GetLastMessages(cMessengerDB.getLastMessages);
            MILEZOMessage.RemoveMessages delegateRemove = new MILEZOMessage.RemoveMessages(cMessengerDB.deleteMessages);

            frmMessenger = new FrmMessenger(DataServiceLayer.Instance.structLoginData.ID_Broker_OTC,
                                            ref delegateRecive,
                                            ref delegateForMessege,
                                            ref delegateLastMessages,
                                            ref delegateRemove);

            // The event is static, so this subscription is made on the type rather than on this
            // form instance.
            FrmMessenger.eventSendMessage += new SendMILEZOMessage(SendMessage);

            frmMessenger.MdiParent = frmMain;
            if (!bHide)
                frmMessenger.Show();

            if (bOneAddress)
                frmMessenger.SetOneAddress();

            if (!string.IsNullOrEmpty(BrokerID))
                frmMessenger.OpenWindowWithBroker(BrokerID);

            // Starts polling only after the form and its receive delegate exist.
            Init();
        }

        private void SendMessage(MILEZOMessage msg)
        {
            // Sender fields are always overwritten with the logged-in broker's data before the
            // message is stored.
            msg.strFromBrokerID = DataServiceLayer.Instance.structLoginData.ID_Broker_OTC;
            msg.strFromName = DataServiceLayer.Instance.structLoginData.BrokerName;
            DataServiceLayer.Instance.AddBrokerMessage(msg);
        }
       

        /// <summary>
        /// Загрузка списка брокеров для чата, адрессата сообщения
        /// </summary>
        /// <param name="bIsReload">Загрузка повторная(при входе)</param>
        /// <returns></returns>
        private static bool LoadBrokersList(bool bIsReload)
        {
            try
            {
                // The logged-in broker is excluded with a case-insensitive comparison. Missing
                // names or EDRPOU codes become empty strings.
                foreach (dsIOTC.vwBrokersRow rowBroker in cDataLayer.tblBrokers)
                    if (rowBroker.ID_BrokerOTC.ToUpper() != DataServiceLayer.Instance.structLoginData.ID_Broker_OTC.ToUpper())
                    {
                        classBrokers obj = new classBrokers();
                        obj.BrokerID = rowBroker.ID_BrokerOTC;
                        obj.BrokerName = rowBroker.IsLawerNameNull() ? string.Empty : rowBroker.LawerName;
                        obj.BrokerEDRPOU = rowBroker.IsEDRPOUNull() ? string.Empty : rowBroker.EDRPOU;
                        CyvaVo.classBrokers.lstBrokers.Add(obj);
                    }
                return true;
            }
            catch (Exception ex)
            {
                // On error, entries added before the failure stay in the shared list, and the
                // method returns false.
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
