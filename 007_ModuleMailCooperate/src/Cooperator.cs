/*
 * Exchanges mail messages with another process through two shared folders. Incoming messages are
 * read from subfolders of the IN folder, each holding messageInfoCMS.xml and a semafore.txt
 * marker, into a typed DSMessage data set. Its rows are handed out as plain objects and are later
 * passed back to the accessor methods. Outgoing messages are built as MessageOUT rows in that same
 * shared data set, filled by the setters and AddAttachment, then written by SendMessage into an
 * OUT subfolder named by the message id. Address book and state requests write a file to OUT and
 * poll IN for a reply for up to ten seconds, and Initialize must run first because every path is
 * built from the two folders it stores.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Data;

namespace ModuleMailCooperate
{
    /// <summary>
    /// One instance keeps one shared data set, so rows returned by one read call belong to tables
    /// that the next read call clears.
    /// </summary>
    public class Cooperator
    {
        /// <summary>
        /// These names are relative to the IN or OUT folder or to a message subfolder in them; the
        /// address book and state exchanges use the same name in both directions.
        /// </summary>
        public const string messFileNameXML = "messageInfoCMS.xml";
        public const string addressFileNameXML = "addressBook.xml";
        public const string messStateFileNameXML = "messageState.xml";
        /// <summary>
        /// Request files written straight into OUT by GetMessageByGuid and SaveFileFromAttach;
        /// WriteXml replaces any earlier request of the same kind.
        /// </summary>
        public const string messByGuidRequest = "messByGuidRequest.xml";
        public const string fileByGuidRequest = "fileByGuidRequest.xml";
        /// <summary>
        /// Read from IN by GetResendGuids.
        /// </summary>
        public const string resendDictionaryFileNameXML = "resendDictionary.xml";

        /// <summary>
        /// Set only by Initialize; every path is joined to these with a literal backslash.
        /// </summary>
        private string IN_folder;
        private string OUT_folder;

        /// <summary>
        /// Shared working data set used by incoming reads, outgoing message building and the
        /// message states reply alike, so its tables are cleared between uses.
        /// </summary>
        private DSMessage ds = new DSMessage();

        /// <summary>
        /// Only stores the paths; no folder is checked or created here.
        /// </summary>
        public void Initialize(string in_folder, string out_folder)
        {
            IN_folder = in_folder;
            OUT_folder = out_folder;
        }

        // Входящие
        // -----------------
        // Возвращает true, в случае успеха, false - при отсутствии новых сообщений
        public bool GetNextMessage(out Object _Message)
        {
            // Scans IN subfolders in the order Directory.GetDirectories returns them and loads the
            // first one holding both the XML and the marker; a folder without the marker is
            // skipped. The same folder comes back on the next call until DeleteMess removes it.
            _Message = null;

            string[] subFolders = Directory.GetDirectories(IN_folder);
            if (subFolders.Length == 0)
                return false;

            foreach (string subFolder in subFolders)
            {
                string[] messageFile = Directory.GetFiles(subFolder, messFileNameXML);
                string[] semaphoreFile = Directory.GetFiles(subFolder, @"semafore.txt");
                if ((semaphoreFile.Length == 1) && (messageFile.Length == 1))
                {
                    // Clearing first leaves only this one file's rows in ds, so row 0 of MessageIN
                    // is the message just read.
                    ds.Clear();
                    ds.ReadXml(messageFile[0]);
                    _Message = ds.MessageIN.Rows[0];
                    return true;
                }
            }
            return false;
        }

        // возвращает список новых сообщений
        public List<object> GetAllMessages()
        {
            // Each complete folder is read into its own data set and then merged into the shared
            // one, so the result gathers all complete messages found in IN.
            List<object> res = new List<object>();

            string[] subFolders = Directory.GetDirectories(IN_folder);
            if (subFolders.Length == 0)
                return res;

            // Очищаем набор данных. Результирующая таблица 
            // будет получена за счет объединения
            ds.Clear();
            // i counts rows handed out so far; if a merge grows MessageIN past i, the new row sits
            // at index i. Example: after two folders i is 2, the third merge makes Count 3, row 2
            // is added and i becomes 3; a merge that adds no row adds nothing to the list.
            int i = 0;
            foreach (string subFolder in subFolders)
            {
                string[] messageFile = Directory.GetFiles(subFolder, messFileNameXML);
                string[] semaphoreFile = Directory.GetFiles(subFolder, @"semafore.txt");
                // 2. Если есть файлы messageInfoCMS.xml и semafore.txt внутри папки, то:
                if (semaphoreFile.Length == 1 && messageFile.Length == 1)
                {
                    DSMessage messDs = new DSMessage();
                    messDs.ReadXml(messageFile[0]);

                    // объединяем с общим набором данных. 
                    ds.MessageIN.Merge(messDs.MessageIN);

                    // проставляем в наборе TechInfo столбец MesGuid
                    string MesGuid = (messDs.MessageIN.Rows[0] as DSMessage.MessageINRow).MesGuid;
                    // Stamping before the merge lets GetTechInfo pick each message's rows from the
                    // combined table, where rows with no MesGuid would match every message.
                    foreach (DataRow dr in messDs.TechInfo.Rows)
                    {
                        dr["MesGuid"] = MesGuid;
                    }

                    // объединяем с общим набором данных.
                    ds.TechInfo.Merge(messDs.TechInfo);

                    if (ds.MessageIN.Rows.Count > i)
                    {
                        // получили новую строку
                        // Создаем список ссылок на строки и возвращаем
                        res.Add(ds.MessageIN.Rows[i]);
                        i++;
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Like GetAllMessages but limited to folders whose name is in ids, the folder name being
        /// the message id. Each file is read straight into the shared data set, appending its rows,
        /// and i moves one step per matching folder, so the i-th MessageIN row is the one handed
        /// out.
        /// </summary>
        public List<object> GetMessagesByIdentity(List<string> ids)
        {
            List<object> res = new List<object>();
            string[] subFolders = Directory.GetDirectories(IN_folder);
            if (subFolders.Length == 0)
                return res;

            // Очищаем набор данных. Результирующая таблица 
            // будет получена за счет объединения
            ds.Clear();
            int i = 0;
            foreach (string subFolder in subFolders)
            {
                string[] messageFile = Directory.GetFiles(subFolder, messFileNameXML);
                string[] semaphoreFile = Directory.GetFiles(subFolder, @"semafore.txt");
                if ((semaphoreFile.Length == 1) && (messageFile.Length == 1))
                {
                    // GetFileName of a directory path yields its last segment; List.Contains
                    // compares it with the ids using ordinary case-sensitive string equality.
                    string guid = Path.GetFileName(subFolder);
                    if (ids.Contains(guid))
                    {
                        ds.ReadXml(messageFile[0]);
                        // Incoming rows carry no MesGuid: they are stamped with the message's, as in
                        // GetAllMessages, so each message gets only its own.
                        foreach (string table in new[] { "TechInfo", "AttachedFileIN", "SignIN" })
                            foreach (DataRow dr in ds.Tables[table].Rows)
                                if (dr.IsNull("MesGuid")) dr["MesGuid"] = ds.MessageIN[i].MesGuid;
                        res.Add(ds.MessageIN.Rows[i++]);
                    }
                }
            }

            return res;

        }

        /// <summary>
        /// Incoming rows only: any other object makes the cast throw InvalidCastException. Name and
        /// certificate bytes are copied from the row's sender columns.
        /// </summary>
        public AddressInfo GetFrom(Object _Message)
        {
            DSMessage.MessageINRow row = (DSMessage.MessageINRow)_Message;
            AddressInfo from = new AddressInfo();

            from.Name = row.SenderName;
            from.Certificate = row.SenderCertificate;

            return from;
        }

        #region временно

        /// <summary>
        /// Null gives null. Data not starting with the DER tag goes to BinaryFormatter, with a
        /// binder that limits which types it may create; a plain X509Certificate stream passes the
        /// binder but yields null through the as cast. An empty array skips the DER branch and
        /// reaches the formatter with an empty stream.
        /// </summary>
        public X509Certificate2 DeserializeCertificate(byte[] data)
        {
            if (data == null)
                return null;
            // Raw DER (a SEQUENCE, 0x30), as the mail relay stand-in delivers it: Mono's BinaryFormatter
            // can't rebuild an X509Certificate2.
            if (data.Length > 0 && data[0] == 0x30)
                return new X509Certificate2(data);

            // The stream is moved back to position 0 after writing because Deserialize reads from
            // the current position.
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf =
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            bf.Binder = new CertificateBinder();
            ms.Write(data, 0, data.Length);
            ms.Seek(0, System.IO.SeekOrigin.Begin);
            return bf.Deserialize(ms) as X509Certificate2;
        }

        // допускает при десериализации только типы сертификатов
        private sealed class CertificateBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// Matches on the full type name only and ignores assemblyName; any other name throws,
            /// which aborts Deserialize.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(X509Certificate2).FullName)
                    return typeof(X509Certificate2);
                if (typeName == typeof(X509Certificate).FullName)
                    return typeof(X509Certificate);
                throw new System.Runtime.Serialization.SerializationException(
                    string.Format("Type not allowed: {0}", typeName));
            }
        }
        #endregion

        public string GetIdentity(Object _Message)
        {
            // Accepts rows of both directions, unlike the other accessors, and returns null for
            // anything else instead of throwing.
            if (_Message is DSMessage.MessageINRow)
            {
                DSMessage.MessageINRow row = (DSMessage.MessageINRow)_Message;
                return row.MesGuid;
            }
            else
                if (_Message is DSMessage.MessageOUTRow)
                {
                    DSMessage.MessageOUTRow row = (DSMessage.MessageOUTRow)_Message;
                    return row.MesGuid;
                }
            return null;
        }

        public string GetSubject(Object _Message)
        {
            // Incoming rows only; an outgoing row fails the cast.
            DSMessage.MessageINRow row = (DSMessage.MessageINRow)_Message;
            return row.Topic;
        }

        public string GetBody(Object _Message)
        {
            DSMessage.MessageINRow row = (DSMessage.MessageINRow)_Message;
            return row.Body;
        }

        /// <summary>
        /// Removes the whole incoming folder named by the row's id, attachments included.
        /// </summary>
        public void DeleteMess(Object _Message)
        {
            DSMessage.MessageINRow row = (DSMessage.MessageINRow)_Message;

            string messFolder = GetInMessageFolder(row.MesGuid);
            // The marker goes first, so if the recursive delete stops partway the folder is no
            // longer complete and the scans skip it.
            System.IO.File.Delete(string.Format("{0}\\semafore.txt", messFolder));
            System.IO.Directory.Delete(messFolder, true);
        }

        // путь к папке входящего сообщения; идентификатор должен быть одним именем папки
        private string GetInMessageFolder(string mesGuid)
        {
            // Rejects null, empty, names made only of dots and spaces (such as ".."), and names
            // with characters invalid in a file name, which include the platform's directory
            // separator. Example: "a.b" passes, "..." trims to empty and throws ArgumentException.
            if (string.IsNullOrEmpty(mesGuid) || mesGuid.Trim('.', ' ').Length == 0 ||
                mesGuid.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                throw new ArgumentException(string.Format("Invalid message identifier: {0}", mesGuid));
            return string.Format("{0}\\{1}", IN_folder, mesGuid);
        }

        /// <summary>
        /// Each subfolder of the message folder holds one attachment's files. Every file is copied
        /// flat into _DestFolder under its own name, so File.Copy throws if that name already
        /// exists there, including when two attachments share a file name.
        /// </summary>
        public void SaveAttachments(Object _Message, string _DestFolder)
        {
            DSMessage.MessageINRow row = (DSMessage.MessageINRow)_Message;

            // Проверяем есть ли аттачменты
            string[] attFolders = Directory.GetDirectories(GetInMessageFolder(row.MesGuid));

            // Перебираем аттачменты
            foreach (string attFolder in attFolders)
            {
                foreach (string attFile in Directory.GetFiles(attFolder))
                {
                    File.Copy(attFile, string.Format("{0}\\{1}", _DestFolder,
                        Path.GetFileName(attFile)));
                }
            }
        }

        /// <summary>
        /// Keys are full source paths and values are file names. Paths are unique, so Add cannot
        /// collide, while two values may be equal.
        /// </summary>
        public Dictionary<string, string> GetAttachInfo(Object _Message)
        {
            Dictionary<string, string> res = new Dictionary<string, string>();

            DSMessage.MessageINRow row = (DSMessage.MessageINRow)_Message;

            // Проверяем есть ли аттачменты
            string[] attFolders = Directory.GetDirectories(GetInMessageFolder(row.MesGuid));

            // Перебираем аттачменты
            foreach (string attFolder in attFolders)
            {
                foreach (string attFile in Directory.GetFiles(attFolder))
                {
                    res.Add(attFile,  Path.GetFileName(attFile));
                }
            }

            return res;
        }

        // Исходящие
        // -----------------
        public Object NewMailMessage()
        {
            // The row is created but not added to MessageOUT; SendMessage adds it. The new guid
            // names the OUT subfolder and ties receiver rows to this message.
            DSMessage.MessageOUTRow row = ds.MessageOUT.NewMessageOUTRow();
            row.MesGuid = Guid.NewGuid().ToString();
            return row;
        }
        /// <summary>
        /// Copies the file right away to OUT\MesGuid\attachGuid\fileName and records the attach
        /// guid on the row, so the files are in place before SendMessage writes the XML and the
        /// marker into the same folder.
        /// </summary>
        public void AddAttachment(Object _Message, string _FileName)
        {
            DSMessage.MessageOUTRow row = (DSMessage.MessageOUTRow)_Message;

            // создаем требуемый каталог
            string messPath = row.MesGuid;
            string sendPath = string.Format("{0}\\{1}", OUT_folder, messPath);

            if (!Directory.Exists(sendPath))
                Directory.CreateDirectory(sendPath);

            // получаем AttachGuid.
            Guid attachID = Guid.NewGuid();

            // Формируем атрибут AttachesIdentity
            string attaches = row.IsAttachesNull() ? string.Empty : row.Attaches;
            // A null or empty Attaches starts the list with no separator. Example: a second
            // attachment turns "A" into "A|B".
            if (attaches.Length > 0)
                attaches += '|';

            attaches += attachID.ToString();

            // 07.06.2013:
            //    Почему-то не проставлялся AttachesIdentity в строках таблицы MessageOUT
            //    (в БД), поэтому присвоили его напрямую.
            row.Attaches = attaches;
            // правда теперь и для строк в самом XML-е тоже проставляется, это нормально
            // не должно мешать работе в будущем.
           
            // создаем каталог под attach-файл.
            string destPath = string.Format("{0}\\{1}", sendPath, attachID);
            if (!Directory.Exists(destPath))
                Directory.CreateDirectory(destPath);

            // копируем файл.
            File.Copy(_FileName, string.Format("{0}\\{1}\\{2}", sendPath, attachID, Path.GetFileName(_FileName)));
        }
        /// <summary>
        /// Each call adds one receiver row to the shared RecieversOUT, so repeated calls address
        /// several receivers. The rows stay until SendMessage clears the table and are written with
        /// whichever message is sent next.
        /// </summary>
        public void SetTo(Object _Message, AddressInfo _To)
        {
            DSMessage.MessageOUTRow row = (DSMessage.MessageOUTRow)_Message;

            DSMessage.RecieversOUTRow rcvRow = ds.RecieversOUT.NewRecieversOUTRow();
            rcvRow.RecieverName = _To.Name;
            rcvRow.RecieverCertificate = _To.Certificate;
            rcvRow.MesGuid = row.MesGuid;
            ds.RecieversOUT.AddRecieversOUTRow(rcvRow);
        }

        public void SetSubject(Object _Message, string _Subject)
        {
            DSMessage.MessageOUTRow row = (DSMessage.MessageOUTRow)_Message;
            row.Topic = _Subject;
        }

        public void SetBody(Object _Message, string _Body)
        {
            DSMessage.MessageOUTRow row = (DSMessage.MessageOUTRow)_Message;
            row.Body = _Body;
        }

        /// <summary>
        /// Устанавливает технологическую инфо сообщения
        /// </summary>
        /// <param name="_Message"></param>
        /// <param name="_TechInfo"></param>
        public void SetTechInfo(Object _Message, List<string> _TechInfo)
        {
            // The table is reached through the row's data set, which for a row from NewMailMessage
            // is the shared ds. The rows get no MesGuid; they are written with the whole data set
            // by SendMessage and cleared after it. A null list adds nothing.
            DSMessage.MessageOUTRow row = (DSMessage.MessageOUTRow)_Message;

            DSMessage.TechInfoDataTable temptb = (DSMessage.TechInfoDataTable)(row.Table.DataSet.Tables["TechInfo"]);

            if (_TechInfo != null)
            {
                foreach (string info in _TechInfo)
                {
                    DSMessage.TechInfoRow ri = temptb.NewTechInfoRow();
                    ri.Info = info;
                    temptb.AddTechInfoRow(ri);
                }
            }
        }

        /// <summary>
        /// Устанавливает тип сообщения
        /// </summary>
        /// <param name="_Message"></param>
        /// <param name="type"></param>
        public void SetMessageType(Object _Message, MessageTypes type)
        {
            DSMessage.MessageOUTRow row = (DSMessage.MessageOUTRow)_Message;
            // Stored as the enum's integer, e.g. Ticket becomes 5.
            row.MessageType = (int)type;
        }

        /// <summary>
        /// Отправляет сообщение
        /// </summary>
        /// <param name="_Message"></param>
        /// <returns></returns>
        public string SendMessage(Object _Message)
        {
            // Order matters: the row is added, the whole shared data set is written, and only then
            // is the marker created, so a reader waiting for semafore.txt finds the finished XML.
            // WriteXml writes every table of ds, so anything still loaded there, such as incoming
            // rows or message states, goes into the file too.
            DSMessage.MessageOUTRow row = (DSMessage.MessageOUTRow)_Message;

            ds.MessageOUT.AddMessageOUTRow(row);
            string messPath = row.MesGuid;

            // Создаем подкаталог для сообщения
            string sendPath = string.Format("{0}\\{1}", OUT_folder, messPath);
            if (!Directory.Exists(sendPath))
                Directory.CreateDirectory(sendPath);

            // Записываем файл с данными
            ds.WriteXml(string.Format("{0}\\{1}\\{2}", OUT_folder,
                messPath, messFileNameXML));

            // Создаем семафорный файл
            File.WriteAllText(sendPath + "\\semafore.txt", "complete");

            //clear
            ds.MessageOUT.Clear();
            // Only the outgoing tables are cleared, so the next message starts empty; the returned
            // id is also the folder name.
            ds.RecieversOUT.Clear();
            ds.TechInfo.Clear();

            // и возвращаем GUID сообщения
            return messPath;
        }

        /// <summary>
        /// A stale reply is deleted first so it cannot pass for the answer. Then the request is
        /// written and IN is polled every 500 ms up to 20 times; no reply in time gives null. The
        /// returned table belongs to a fresh data set, not the shared one.
        /// </summary>
        public DSMessage.AddressBookDataTable GetAddressBook()
        {
            // инициируем пересылку адресной книги и возвращаем ее содержимое
            string interAdrFile = string.Format("{0}\\{1}", IN_folder, 
                addressFileNameXML);
            string outAdrFile = string.Format("{0}\\{1}", OUT_folder, 
                addressFileNameXML);

            if (File.Exists(interAdrFile))
                File.Delete(interAdrFile);

            // записываем в узел сообщение
            File.WriteAllText(outAdrFile, "GetAddressBook");

            //ждем файл
            // 10 секунд == 20 * 500 мс
            for (int i = 0; !File.Exists(interAdrFile) && i < 20; i++)
                System.Threading.Thread.Sleep(500);

            if (File.Exists(interAdrFile))
            {
                DSMessage tempds = new DSMessage();
                tempds.ReadXml(interAdrFile);
                return tempds.AddressBook;
            }

            return null;
        }

        // Передаем состояния, но не здесь - а пользователю - он разберется - что с этим делать
        public DSMessage.MessageStatesDataTable GetMessageStates(List<string> messagesGuids)
        {
            // Same request and reply pattern as GetAddressBook, with one guid per line in the
            // request; an empty list still writes an empty request file, and a null list throws.
            string interStatesFile = string.Format("{0}\\{1}", IN_folder,
                messStateFileNameXML);
            string outStatesFile = string.Format("{0}\\{1}", OUT_folder,
                messStateFileNameXML);

            if (File.Exists(interStatesFile))
                File.Delete(interStatesFile);

            // записываем в узел сообщение
            File.WriteAllLines(outStatesFile, messagesGuids.ToArray());

            //ждем файл
            // 10 секунд == 20 * 500 мс
            for (int i = 0; !File.Exists(interStatesFile) && i < 20; i++)
                System.Threading.Thread.Sleep(500);

            if (File.Exists(interStatesFile))
            {
                // The reply is read into the shared data set, so the returned table is that set's
                // table, cleared of the previous reply.
                ds.MessageStates.Clear();
                ds.ReadXml(interStatesFile);
                return ds.MessageStates;
            }

            return null;
        }

        public List<string> GetTechInfo(Object _Message)
        {
            // Rows with no MesGuid count for every message. After GetNextMessage, which loads one
            // file, this returns all of its TechInfo rows; after GetAllMessages the rows are
            // stamped and only this message's rows match. Rows with a null Info are skipped.
            DSMessage.MessageINRow row = (DSMessage.MessageINRow)_Message;

            DSMessage.TechInfoDataTable tb = (DSMessage.TechInfoDataTable)(row.Table.DataSet.Tables["TechInfo"]);
            List<string> res = new List<string>();
            foreach (DSMessage.TechInfoRow ri in tb.Rows)
            {
                if (ri.IsMesGuidNull() || ri.MesGuid == row.MesGuid)
                {
                    if (!ri.IsInfoNull())
                        res.Add(ri.Info);
                }
            }
            return res;

        }

        public void ResendMessage(string mailGuid, List<AddressInfo> _to, List<string> _TechInfo, 
            bool isGetNewMessage = false)
        {
            // Uses its own data set rather than the shared one, so outgoing rows being built are
            // not touched. It holds one ResendMessageOUT row, one receiver row per address and the
            // tech info, and is written to OUT\mailGuid with the marker after the XML, as in
            // SendMessage.
            DSMessage sender_ods = new DSMessage();
            // записываем на пересылку
            DSMessage.ResendMessageOUTRow row = sender_ods.ResendMessageOUT.NewResendMessageOUTRow();
            row.MesGuid = mailGuid;
            row.GetNewMessage = isGetNewMessage;
            sender_ods.ResendMessageOUT.AddResendMessageOUTRow(row);

            // A null _to throws here; an empty list writes a request with no receivers.
            foreach (AddressInfo adr in _to)
            {
                DSMessage.RecieversOUTRow rcvRow = sender_ods.RecieversOUT.NewRecieversOUTRow();
                rcvRow.RecieverName = adr.Name;
                rcvRow.RecieverCertificate = adr.Certificate;
                rcvRow.MesGuid = mailGuid;
                sender_ods.RecieversOUT.AddRecieversOUTRow(rcvRow);
            }

            DSMessage.TechInfoDataTable temptb = sender_ods.TechInfo;
            if (_TechInfo != null)
            {
                foreach (string info in _TechInfo)
                {
                    DSMessage.TechInfoRow ri = temptb.NewTechInfoRow();
                    ri.Info = info;
                    temptb.AddTechInfoRow(ri);
                }
            }

            // создаем подкаталог для сообщения
            string sendPath = string.Format("{0}\\{1}", OUT_folder, mailGuid);
            if (!Directory.Exists(sendPath))
                Directory.CreateDirectory(sendPath);

            // Записываем файл с данными
            sender_ods.WriteXml(string.Format("{0}\\{1}\\{2}", OUT_folder,
                mailGuid, messFileNameXML));

            // Создаем семафорный файл
            File.WriteAllText(sendPath + "\\semafore.txt", "complete");
        }

        /// <summary>
        /// Collects attach guids and file names from the row's data set; rows with no MesGuid count
        /// for every message. A repeated AttachGuid among the matching rows makes Dictionary.Add
        /// throw ArgumentException.
        /// </summary>
        public Dictionary<string, string> GetAttachesIdentity(Object _Message)
        {
            DSMessage.MessageINRow row = (DSMessage.MessageINRow)_Message;
            DSMessage.AttachedFileINDataTable tb =
                row.Table.DataSet.Tables["AttachedFileIN"] as DSMessage.AttachedFileINDataTable;

            Dictionary<string, string> res = new Dictionary<string, string>();

            foreach (DSMessage.AttachedFileINRow ri in tb.Rows)
            {
                if (ri.IsMesGuidNull() || ri.MesGuid == row.MesGuid)
                {
                    res.Add(ri.AttachGuid, ri.FileName);
                }
            }

            return res;
        }

        /// <summary>
        /// With attachGuid null or empty it returns signatures of the message itself, rows with no
        /// AttachGuid; otherwise those of the named attachment. Example: rows with no attach,
        /// attach A and attach B, queried with "A", give only the second.
        /// </summary>
        public List<byte[]> GetSigns(Object _Message, string attachGuid = "")
        {
            DSMessage.MessageINRow row = (DSMessage.MessageINRow)_Message;
            DSMessage.SignINDataTable tb =
                row.Table.DataSet.Tables["SignIN"] as DSMessage.SignINDataTable;

            List<byte[]> res = new List<byte[]>();

            foreach (DSMessage.SignINRow ri in tb.Rows)
            {
                // если подпись относится к данному сообщению
                if (ri.IsMesGuidNull() || ri.MesGuid == row.MesGuid)
                {
                    // если attachGuid пуст, то ищем подписи, для самого сообщения.
                    if (string.IsNullOrEmpty(attachGuid) && ri.IsAttachGuidNull())
                    {
                        res.Add(ri.Certificate);
                        continue;
                    }

                    // если attachGuid не пуст, ищем для самого аттача.
                    if (!ri.IsAttachGuidNull() && ri.AttachGuid == attachGuid)
                        res.Add(ri.Certificate);
                }
            }
            return res;
        }

        public void GetMessageByGuid(List<string> mailGuids)
        {
            // Writes one GetMesByGuid row per guid to a fixed file in OUT and returns at once; no
            // reply is awaited here.
            DSMessage tempDS = new DSMessage();

            foreach (string guid in mailGuids)
            {
                DSMessage.GetMesByGuidRow row = tempDS.GetMesByGuid.NewGetMesByGuidRow();
                row.MesGuid = guid;
                tempDS.GetMesByGuid.AddGetMesByGuidRow(row);
            }

            // создаем выходной каталог
            string tempPath = string.Format("{0}", OUT_folder);
            if (!Directory.Exists(tempPath))
                Directory.CreateDirectory(tempPath);

            tempDS.WriteXml(string.Format("{0}\\{1}", OUT_folder, messByGuidRequest));
        }

        public void SaveFileFromAttach(string mesGuid, string attachGuid, string outPath)
        {
            // Writes a request holding the message id, the attach id and outPath; this method
            // itself saves no file.
            DSMessage tempDS = new DSMessage();

            DSMessage.GetAttByGuidRow row = tempDS.GetAttByGuid.NewGetAttByGuidRow();
            row.MesGuid = mesGuid;
            row.AttGuid = attachGuid;
            row.Path = outPath;
            tempDS.GetAttByGuid.AddGetAttByGuidRow(row);

            // создаем выходной каталог
            string tempPath = string.Format("{0}", OUT_folder);
            if (!Directory.Exists(tempPath))
                Directory.CreateDirectory(tempPath);

            tempDS.WriteXml(string.Format("{0}\\{1}", OUT_folder, fileByGuidRequest));
        }

        public DataTable GetResendGuids()
        {
            // Returns null when IN is missing, when the file is absent or when it has no
            // ResendDictionary rows, so callers never get an empty table.
            DSMessage tempDS = new DSMessage();

            if (Directory.Exists(IN_folder))
            {
                string resendDictionaryFileNameFull = string.Format("{0}\\{1}",
                    IN_folder, resendDictionaryFileNameXML);
                // Проверяем есть ли файл словаря переотправленных назад сообщений
                if (File.Exists(resendDictionaryFileNameFull))
                {
                    tempDS.ReadXml(resendDictionaryFileNameFull);
                    if ((tempDS != null) && (tempDS.ResendDictionary != null) && 
                        (tempDS.ResendDictionary.Count > 0))
                    {
                        return tempDS.ResendDictionary;
                    }
                }
            }

            return null;
        }

    }

    /// <summary>
    /// Holder used by GetFrom, SetTo and ResendMessage; ToString returns Name, so an unset Name
    /// displays as null.
    /// </summary>
    public class AddressInfo
    {
        public string Name;
        public byte[] Certificate;
        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// SetMessageType stores the integer value, so the numbers, not the names, are written to the
    /// XML.
    /// </summary>
    public enum MessageTypes
    {
        Report = 1,
        Simple = 4,
        Ticket = 5
    }
}
