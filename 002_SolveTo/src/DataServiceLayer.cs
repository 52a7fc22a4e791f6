/*
 * Keeps a single client-side link to a WCF service and sends every request through one cached
 * channel, which is rebuilt whenever it faults or its factory leaves the Opened state. Each
 * business call follows the same path: the request object is packed, or packed and signed, with
 * the session key from structLoginData, then sent together with the workstation ID. Any failure is
 * logged and turned into false plus an error text. Files travel in nPacketSize chunks, opened by a
 * start call that carries the file description, while a progress bar is shown. structLoginData
 * must be filled before any of these calls, since every packing step and request reads it.
 */
namespace SolveTo
{
    using SydaRix;
    using SydaRix.Classes;
    using SolveTo.Properties;
    using Cl3ClientLib;
    using CyvaVo;
    using VelraRa;
    using System;
    using System.IO;
    using System.Net;
    using System.Security.Cryptography.X509Certificates;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Windows.Forms;

    //Реализация ДАО (Data Access Object)
    //предоставляет служебные методы работы с данными
    class DataServiceLayer
    {
        /// <summary>
        /// Factory for the service channel; null means no channel exists, and the next GetService
        /// builds one through CreateService.
        /// </summary>
        ChannelFactory<ISydaRixService> cnlFactory;
        /// <summary>
        /// Channel made by cnlFactory; it is replaced together with the factory and cleared with it
        /// in CloseService.
        /// </summary>
        ISydaRixService svcProxy;

        public bool IsCryptInit;
        /// <summary>
        /// Proxy picked in CreateService; it is also installed as the process-wide
        /// WebRequest.DefaultWebProxy.
        /// </summary>
        internal IWebProxy wProxy;

        internal bool IsInit;
        internal bool IsLogIn;
        /// <summary>
        /// Checked by SendApplication, which refuses to send unless this is true.
        /// </summary>
        internal bool IsWithCert;
        /// <summary>
        /// Session data read by every wrapper: ID_Arm_OTC goes with each request, ID_Broker_OTC and
        /// BrokerName are stamped into some payloads, and SessionKey is handed to every pack and
        /// extract call.
        /// </summary>
        internal LoginData structLoginData;

        /// <summary>
        /// When false, GetService and CreateService throw with strInitNeeded instead of touching
        /// the network.
        /// </summary>
        bool bIsControllerInit = true;
        string strInitNeeded = "ИНИЦИАЛИЗАЦИЯ НЕ ПРОШЛА";
        public bool bCloseApp = false;

        //размер пакета содержимого файла для передачи по сети, в байтах
        public int nPacketSize = 10000*100;
		/// <summary>
		/// Created lazily by the SecureDataController property; RefreshSecureDataController does
		/// nothing while it is still null.
		/// </summary>
		private SecureDataController secureDataController;

        /// <summary>
        /// Single shared instance. The private constructor below keeps other code from making a
        /// second one, so all callers share one channel and one session.
        /// </summary>
        static public DataServiceLayer Instance = new DataServiceLayer();

        private DataServiceLayer()
        {
        }

        /// <summary>
        /// Returns the cached channel if its factory is Opened. Otherwise it closes the old
        /// factory, or aborts it if closing throws, and builds a new one through CreateService,
        /// returning null when that reports failure. Callers use the result directly, so any
        /// exception from the remote call is left to their own catch blocks.
        /// </summary>
        public ISydaRixService GetService()
        {
            if (!bIsControllerInit) throw new Exception(strInitNeeded);

            // a channel faulted by a failed call is not used again: its factory is dropped and made anew below
            if (cnlFactory != null && ((ICommunicationObject)svcProxy).State == CommunicationState.Faulted)
            {
                // The channel has faulted, so the whole factory is aborted rather than closed,
                // dropping the faulted channel with it.
                cnlFactory.Abort();
                cnlFactory = null;
            }

            // After the faulted check above, this branch also covers the first call and any call
            // made after CloseService.
            if (cnlFactory == null)
            {
                if (CreateService()) return svcProxy;

                cnlFactory = null;
                return null;

            }
            else if (cnlFactory != null && cnlFactory.State == CommunicationState.Opened)
            {
                return svcProxy;
            }
            else if (cnlFactory.State != CommunicationState.Opened)
            {
                // A graceful close is tried first. If it throws, the nested handlers fall back to
                // Abort and, if that also throws, simply drop the reference before rebuilding.
                try
                {
                    cnlFactory.Close();
                    cnlFactory = null;
                    if (CreateService()) return svcProxy;

                    cnlFactory = null;
                    return null;
                }
                catch
                {
                    try
                    {
                        cnlFactory.Abort();
                        cnlFactory = null;
                        if (CreateService()) return svcProxy;

                        cnlFactory = null;
                        return null;
                    }
                    catch
                    {
                        cnlFactory = null;
                        if (CreateService()) return svcProxy;

                        cnlFactory = null;
                        return null;
                    }
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Builds the factory from the endpoint configuration named epSydaRix, pointed at the
        /// address from settings, then tunes its binding and proxy and creates svcProxy. The
        /// binding cast throws InvalidCastException if that configuration is not a wsHttpBinding.
        /// Host, port and proxy settings are read on each call, so a changed setting takes effect
        /// the next time the channel is rebuilt.
        /// </summary>
        public bool CreateService()
        {
            if (!bIsControllerInit) throw new Exception(strInitNeeded);

            Uri addr = new Uri(GetUri(Settings.Default.ServerHost, Settings.Default.ServerPort));
            EndpointAddress epAddress = new EndpointAddress(addr);

            cnlFactory = new ChannelFactory<SydaRix.ISydaRixService>("epSydaRix", epAddress);
            WSHttpBinding binding = (WSHttpBinding)cnlFactory.Endpoint.Binding;

            binding.Security.Mode = SecurityMode.None;
            // квоты задаются здесь: под Mono bindingConfiguration для wsHttpBinding в app.config не работает
            binding.MaxReceivedMessageSize = int.MaxValue;
            // Lifts every XML reader limit, such as depth and string and array length, so large
            // packed payloads and file chunks are not rejected on read.
            binding.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
            
            // Without a configured proxy, the system default proxy object is reused, so the
            // credentials set below land on that shared object.
            if (!Settings.Default.IsUseProxy)
            {
                wProxy = WebRequest.DefaultWebProxy;
            }
            else
            {
                wProxy = new WebProxy(Settings.Default.ProxyAddress, Settings.Default.ProxyPort);
            }

            // When proxy authentication is off, an empty credential is still assigned, which
            // replaces any credentials the proxy had before.
            NetworkCredential nc = new NetworkCredential();
            if (Settings.Default.IsUseAutentProxy)
            {
                nc.UserName = Settings.Default.ProxyName;
                nc.Password = Settings.Default.ProxyPwd;
            }

            wProxy.Credentials = nc;
            // The binding does not receive the proxy directly. Instead it becomes the process
            // default here, and UseDefaultWebProxy below tells WCF to use it, which also affects
            // every other WebRequest in the process.
            WebRequest.DefaultWebProxy = wProxy;

            binding.UseDefaultWebProxy = true;

            svcProxy = cnlFactory.CreateChannel();

            return true;

        }

        /// <summary>
        /// Closes the factory gracefully and aborts it if Close throws. Both paths clear the
        /// factory and the channel, so the next GetService starts afresh.
        /// </summary>
        public void CloseService()
        {
            try
            {
                if (cnlFactory == null) return;

                cnlFactory.Close();
                cnlFactory = null;
                svcProxy = null;
            }
            catch
            {
                cnlFactory.Abort();
                cnlFactory = null;
                svcProxy = null;
            }
        }

        public void Dispose()
        {
            CloseService();
        }

        public static string GetUri(string strIP, int nPort)
        {
            IPAddress ipa;
            if (!IPAddress.TryParse(strIP, out ipa))
            {
                // a host name is taken as it is
                if (Uri.CheckHostName(strIP) == UriHostNameType.Dns) return string.Format("http://{0}:{1}/SydaRix/", strIP, nPort);
                // A string that is neither an IP literal nor a DNS name falls back to this fixed
                // address instead of raising an error.
                ipa = IPAddress.Parse("203.0.113.10");
            }

            return string.Format("http://{0}:{1}/SydaRix/", ipa, nPort);
        }

        #region -- ISydaRixService --

        /// <summary>
        /// Packs the ticket with the session key and sends it under the workstation ID. A refusal
        /// from the server is rethrown, so the catch block logs it and copies its text into
        /// strError, giving one exit for both transport and server errors.
        /// </summary>
        public bool SendTicket(cTicket ticket, out string strError)
        {
            strError = string.Empty;

            try
            {
                byte[] bDataToSend = PackMessage(ticket, out strError);
                // A null or empty packet ends here with false; strError then holds whatever the
                // packer reported.
                if (bDataToSend == null || bDataToSend.Length < 1) return false;

                if (!GetService().SendTicket(structLoginData.ID_Arm_OTC, bDataToSend, ref strError)) throw new Exception(strError);
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("SendTicket: " + ex.Message);
                strError = ex.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Wraps the ticket ID, the broker ID from the session and the message text into one
        /// cTicketID, then follows the same pack, send and rethrow path as SendTicket.
        /// </summary>
        public bool RemoveTicket(long TicketID, string strMessage, out string strError)
        {
            strError = string.Empty;
            try
            {
                cTicketID tID = new cTicketID();
                tID.TicketID = TicketID;
                tID.ID_BrokerOTC = structLoginData.ID_Broker_OTC;
                tID.strMessage = strMessage;

                byte[] bDataToSend = PackMessage(tID, out strError);
                if (bDataToSend == null || bDataToSend.Length < 1) return false;

                if (!GetService().RemoveTicket(structLoginData.ID_Arm_OTC, bDataToSend, ref strError)) throw new Exception(strError);

            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("RemoveTicket: " + ex.Message);
                strError = ex.Message;
                return false;
            }

            return true;


        }

        /// <summary>
        /// Stamps the broker ID and name from the session onto the caller's object, which stays
        /// modified after the call. It uses PackSignMsg, so the contract is signed as well as
        /// packed.
        /// </summary>
        public bool AddMailContract(cMailContract cMail, out string strError)
        {
            strError = string.Empty;

            try
            {
                cMail.BrokerID = structLoginData.ID_Broker_OTC;
                cMail.BrokerName = structLoginData.BrokerName;
                byte[] bDataToSend = CSecure.PackSignMsg(cMail, structLoginData.SessionKey, structLoginData.SessionKey, out strError);
                if (bDataToSend == null || bDataToSend.Length < 1) return false;

                if (!GetService().AddMailContract(structLoginData.ID_Arm_OTC, bDataToSend, ref strError)) throw new Exception(strError);
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("AddMailContract: " + ex.Message);
                strError = ex.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Follows the same signed path as AddMailContract, for a cRemoveApplication built from the
        /// arguments and the session broker ID.
        /// </summary>
        public bool RemoveApplication(long ApplicationID, string strMessage, out string strError)
        {
            strError = string.Empty;

            try
            {
                cRemoveApplication cRemove = new cRemoveApplication();
                cRemove.ApplicationID = ApplicationID;
                cRemove.ID_BrokerOTC = structLoginData.ID_Broker_OTC;
                cRemove.strMessage = strMessage;
                byte[] bDataToSend = CSecure.PackSignMsg(cRemove, structLoginData.SessionKey, structLoginData.SessionKey, out strError);
                if (bDataToSend == null || bDataToSend.Length < 1) return false;

                if (!GetService().RemoveApplication(structLoginData.ID_Arm_OTC, bDataToSend, ref strError)) throw new Exception(strError);

            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("RemoveApplication: " + ex.Message);
                strError = ex.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Unlike SendTicket, a refusal from the server returns false directly, so it is not logged
        /// and strError keeps the text the server returned.
        /// </summary>
        public bool SendTicketToMILEZO(long AcceptedTicketID, out string strError)
        {
            strError = string.Empty;

            try
            {
                cSendToMILEZO to = new cSendToMILEZO();
                to.AcceptedTicketID = AcceptedTicketID;

                byte[] bDataToSend = PackMessage(to, out strError);
                if (bDataToSend == null || bDataToSend.Length < 1) return false;

                if (!GetService().SendTicketToMILEZO(structLoginData.ID_Arm_OTC, bDataToSend, ref strError)) return false;
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("SendTicketToMILEZO: " + ex.Message);
                strError = ex.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies the MILEZOMessage fields into a CFBPMessage before packing. There is no error
        /// output, so both server refusals and exceptions are only written to the log.
        /// </summary>
        public bool AddBrokerMessage(MILEZOMessage MILEZOMes)
        {
            string strError = string.Empty;
            try
            {
                CFBPMessage o = new CFBPMessage();
                o.MessageID = MILEZOMes.MessageID;
                o.dtMessage = MILEZOMes.dtMessage;
                o.strFromBrokerID = MILEZOMes.strFromBrokerID;
                o.strFromName = MILEZOMes.strFromName;
                o.strText = MILEZOMes.strText;
                o.strToBrokerID = MILEZOMes.strToBrokerID;

                byte[] bDataToSend = PackMessage(o, out strError);
                if (bDataToSend == null || bDataToSend.Length < 1) return false;

                if (!GetService().AddBrokerMessage(structLoginData.ID_Arm_OTC, bDataToSend, ref strError))
                {
                    CLogger.WriteToLog("AddBrokerMessage: " + strError);
                    return false;
                }
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("AddBrokerMessage: " + ex.Message);
                strError = ex.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Refuses to run unless the session was opened with a certificate, since the application
        /// is sent signed by PackSignMsg. Only a null packet is checked here, and the server's own
        /// result is returned as is.
        /// </summary>
        public bool SendApplication(cApplication cApp, out string strErr)
        {
            strErr = string.Empty;
            //подпись Заявки
            if (!IsWithCert)
            {
                strErr = "Небходим вход в систему с сертификатом ЭЦП";
                return false;
            }
            try
            {
                byte[] bDataToSend = CSecure.PackSignMsg(cApp, structLoginData.SessionKey, structLoginData.SessionKey, out strErr);
                if (bDataToSend == null) return false;
                return GetService().SendApplication(structLoginData.ID_Arm_OTC, bDataToSend, ref strErr);
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("SendApplication: " + ex.Message);
                strErr = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Sets the broker ID on the caller's account object before packing, so the server receives
        /// the session's broker whatever the caller filled in.
        /// </summary>
        public bool PaperAccountWork(SydaRix.Classes.cPaperAccount acc, out string strError)
        {
            strError = string.Empty;

            try
            {
                acc.ID_Broker = structLoginData.ID_Broker_OTC;

                byte[] bData = PackMessage(acc, out strError);
                if (bData == null || bData.Length < 1) return false;

                if (!GetService().PaperAccountWork(structLoginData.ID_Arm_OTC, bData, ref strError)) return false;
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("PaperAccountWork: " + ex.Message);
                strError = ex.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// On success the server writes the new contract number into nNewNum through the ref
        /// argument. It stays empty if packing fails or an exception is caught.
        /// </summary>
        public bool SetContractNum(SydaRix.Classes.cNum num, out string nNewNum, out string strError)
        {
            strError = string.Empty;
            nNewNum = string.Empty;

            try
            {
                byte[] bData = PackMessage(num, out strError);
                if (bData == null || bData.Length < 1) return false;

                return GetService().SetContractNum(structLoginData.ID_Arm_OTC, bData, ref nNewNum, ref strError);
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("SetContractNum: " + ex.Message);
                strError = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Works like PaperAccountWork but for money accounts, except that the server's result is
        /// returned directly.
        /// </summary>
        public bool MoneyAccountWork(SydaRix.Classes.cMoneyAccount acc, out string strError)
        {
            strError = string.Empty;

            try
            {
                acc.ID_Broker = structLoginData.ID_Broker_OTC;

                byte[] bData = PackMessage(acc, out strError);
                if (bData == null || bData.Length < 1) return false;

                return GetService().MoneyAccountWork(structLoginData.ID_Arm_OTC, bData, ref strError);
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("MoneyAccountWork: " + ex.Message);
                strError = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Packs the client record without adding any session data; the service method called is
        /// ClientOper.
        /// </summary>
        public bool BrokerClientOper(SydaRix.Classes.cBrokerClient client, out string strError)
        {
            strError = string.Empty;

            try
            {
                byte[] bData = PackMessage(client, out strError);
                if (bData == null || bData.Length < 1) return false;

                return GetService().ClientOper(structLoginData.ID_Arm_OTC, bData, ref strError);
            }
            catch (Exception ex)
            {
                CLogger.WriteToLog("BrokerClientOper: " + ex.Message);
                strError = ex.Message;
                return false;
            }
        }

        #endregion

        #region -- Типовые функции --

        /// <summary>
        /// Packs any object for the wire with the current session key. All unsigned requests, and
        /// both buffers of the file start call, go through it.
        /// </summary>
        public byte[] PackMessage(object data, out string strErr)
        {
            return CSecure.PackMsg(data, structLoginData.SessionKey, structLoginData.SessionKey, out strErr);
        }

        /// <summary>
        /// Reverses PackMessage for data received from the server. The caller casts the result and
        /// treats a failed cast as failure.
        /// </summary>
        public object ExtractMessage(byte[] data, out string strErr)
        {
            return CSecure.ExtractMsg(data, structLoginData.SessionKey, structLoginData.SessionKey, out strErr);
        }

        #endregion

        #region -- File Transferring Operations --

        /// <summary>
        /// Uploads a file in packets of nPacketSize bytes and returns the server file ID, or -1 on
        /// failure. The first packet goes with the packed file description through StartSendFile,
        /// which assigns the ID. Later packets go raw through SendFile with mode 1, and the last
        /// one with mode 2. Any early return still runs the finally block, which closes the file
        /// and the progress bar.
        /// </summary>
        public long SendFile(string FileName, out string strError)
        {
            strError = string.Empty;

            // A missing file returns -1 with an empty strError.
            if (!File.Exists(FileName)) return -1;

            FileStream fs = null;
            long lngFileID = -1;
            Support.Progress.ProgressBar pb = null;

            try
            {
                fs = File.OpenRead(FileName);
                string strOnlyFileName = Path.GetFileName(FileName);
                string strOnlyExtension = Path.GetExtension(FileName);
                long fsLen = fs.Length;
                // The count is length divided by packet size, plus one. A 2,500,000-byte file
                // gives 2 + 1 = 3 packets of 1,000,000, 1,000,000 and 500,000 bytes, while an
                // exact multiple such as 2,000,000 gives 3 packets with an empty last one.
                int NumOfPackets = (int)(fsLen / nPacketSize) + 1;

                pb = new Support.Progress.ProgressBar();
                pb.InitProgress(NumOfPackets);
                pb.SetString("Отправка файла...");

                for (int i = 0; i < NumOfPackets; i++)
                {
                    byte[] bData = null;
                    if (i == NumOfPackets - 1)
                    {
                        // The last packet takes whatever remains: fsLen minus the bytes already
                        // read.
                        bData = new byte[fsLen - i * nPacketSize];
                        fs.Read(bData, 0, bData.Length);
                    }
                    else
                    {
                        bData = new byte[nPacketSize];
                        fs.Read(bData, 0, bData.Length);
                    }

                    if (i == 0)
                    {
                        //Первый пакет всегда входит в метод StartSendFile вместе с описанием файла

                        cFile cF = new cFile();
                        cF.FileName = strOnlyFileName;
                        cF.FileExtension = strOnlyExtension;
                        cF.FileLength = fsLen;

                        byte[] bCF = PackMessage(cF, out strError);
                        if (bCF == null || bCF.Length < 1) return -1;
                        byte[] bBSend = PackMessage(bData, out strError);
                        if (bBSend == null || bBSend.Length < 1) return -1;

                        // The server replies with the new file ID; any value below 1 is treated as
                        // a refusal.
                        lngFileID = GetService().StartSendFile(structLoginData.ID_Arm_OTC, bCF, bBSend, ref strError);
                        if (lngFileID < 1) return -1;
                        // With a single packet there is no later loop pass to mark the end, so an
                        // empty packet with mode 2 is sent at once.
                        if (NumOfPackets == 1) GetService().SendFile(new byte[] { }, lngFileID, 2);

                        pb.PerfomStep();
                        continue;
                    }

                    // Mode 2 marks the final packet; mode 1 marks any packet in between.
                    int nResult = GetService().SendFile(bData, lngFileID, i == NumOfPackets - 1 ? 2 : 1);
                    // Result 1 aborts with an error text, and result 2 ends early with the ID; any
                    // other value continues with the next packet.
                    if (nResult == 1)
                    {
                        //ошибка
                        strError = "Файл не найден.";
                        return -1;
                    }
                    else if (nResult == 2)
                    {
                        //на сервере все упаковано
                        return lngFileID;
                    }

                    pb.PerfomStep();
                }
            }
            catch (Exception ex)
            {
                strError = "Файл: " + ex.Message;
                // Once the server has assigned an ID, an empty packet with mode 3 is sent. Any
                // error from that call is swallowed, so the original message in strError is kept.
                if (lngFileID > 0)
                {
                    try
                    {
                        GetService().SendFile(new byte[] { }, lngFileID, 3);
                    }
                    catch
                    {
                    }
                }
                return -1;
            }
            finally
            {
                if (fs != null) fs.Close();
                if (pb != null) pb.Close();
            }

            return lngFileID;
        }

        /// <summary>
        /// Downloads a file by ID. It fetches and unpacks the cFile description, asks the user
        /// where to save it, then requests each packet by offset and length and appends it to the
        /// new file. It returns false on refusal, cancel or error, deleting any partly written
        /// file.
        /// </summary>
        public bool ReceiveFile(long nFileID, out string fileName, out string strError)
        {
            strError = string.Empty;

            FileStream fs = null;
            fileName = string.Empty;
            // IDs below 1 are rejected without calling the server, matching SendFile, which treats
            // them as failure.
            if (nFileID < 1) return false;

            Support.Progress.ProgressBar pb = null;
            try
            {
                //Сначала принимаем описание файла
                byte[] cBuffF = null;
                int nResult = GetService().StartReceiveFile(this.structLoginData.ID_Arm_OTC, nFileID, ref cBuffF, ref strError);
                // A non-zero result from the start call means refusal; strError carries the
                // server's text.
                if (nResult != 0) return false;
                
                cFile cF = ExtractMessage(cBuffF, out strError) as cFile;
                if (cF == null) return false;

                SaveFileDialog dlg = new SaveFileDialog();
                string strExtension = cF.FileExtension;
                if (!string.IsNullOrEmpty(strExtension))
                {
                    // The extension from the description fills the filter pattern, and the default
                    // extension is set only when one was sent.
                    dlg.Filter = string.Format("{0} files (*.{0})|*.{0}", strExtension);
                    dlg.DefaultExt = strExtension;

                }
                dlg.RestoreDirectory = true;
                dlg.CheckPathExists = true;
                dlg.OverwritePrompt = true;
                dlg.FileName = cF.FileName;
                

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    fileName = dlg.FileName;
                }
                else return false;

                // Any existing file is removed first, so opening in Append mode below starts from
                // an empty file and packets are written in request order.
                if (File.Exists(fileName)) File.Delete(fileName);

                fs = new FileStream(fileName, FileMode.Append);

                // Uses the same count rule as SendFile: length divided by packet size, plus one,
                // with the last packet holding the remainder.
                int NumOfPackets = (int)(cF.FileLength / nPacketSize) + 1;


                pb = new Support.Progress.ProgressBar();
                pb.InitProgress(NumOfPackets);
                pb.SetString("Получение файла...");

                byte[] bBuff = null;
                for (int i = 0; i < NumOfPackets; i++)
                {
                    // Computes the offset and length for packet i. With 2,500,000 bytes, packet 2
                    // starts at 2,000,000 and asks for 500,000.
                    long startOffs = i * nPacketSize;
                    long ReadedBytes = 0;
                    if (i == NumOfPackets - 1)
                    {
                        ReadedBytes = cF.FileLength - i * nPacketSize;
                    }
                    else
                    {
                        ReadedBytes = nPacketSize;
                    }

                    nResult = GetService().ReceiveFile(nFileID, startOffs, ReadedBytes, ref bBuff, ref strError);
                    // The stream is closed before deleting, since an open handle would block
                    // File.Delete; the finally block then closes it again.
                    if (nResult != 0 || bBuff == null) { fs.Close(); File.Delete(fileName); return false; }

                    fs.Write(bBuff, 0, bBuff.Length);
                    pb.PerfomStep();
                }

                
            }
            catch (Exception ex)
            {
                strError = "Получение файла: " + ex.Message;
                try
                {
                    // Removes the partly written file. A failure here is ignored, so the first
                    // error message is kept.
                    if (File.Exists(fileName)) File.Delete(fileName);
                }
                catch
                {
                }
                return false;
            }
            finally
            {
                if (fs != null) fs.Close();
                if (pb != null) pb.Close();
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Creates the controller on first access and returns the same instance afterwards.
        /// </summary>
        public SecureDataController SecureDataController
        {
            get
            {
                if (this.secureDataController == null)
                {
                    this.secureDataController = new SecureDataController();
                }
                return this.secureDataController;
            }
        }

        /// <summary>
        /// Passes the trade step to the controller's Refresh, but only if the property above has
        /// already created it.
        /// </summary>
        public void RefreshSecureDataController(int nTradeStep)
        {
            if (this.secureDataController == null)
            {
                return;
            }

            this.secureDataController.Refresh(nTradeStep);
        }

    }
}
