// Stand-in for the "eTradeMail" mail agent that serves ModuleMailCooperate's In/Out folders (the agent
// itself can't be had). Every desk is a folder ROOT/<alias>/ with In/ and Out/; <alias> is its address
// (the broker's code, B001) and ROOT/<alias>/certificate.cer, if present, its certificate (DER).
// Each pass: an Out/<guid>/ folder with semafore.txt is delivered to every recipient's In/<guid>/
// (MessageIN, TechInfo, AttachedFileIN and the attachment folders, semafore.txt last) and removed; a
// resend (ResendMessageOUT) delivers the stored original's subject, body and attachments, its tech info
// with the last entries replaced by the resend's (["ContractOTC", xml] resent with [xml2] gives
// ["ContractOTC", xml2]), under a new guid when GetNewMessage is set; Out/addressBook.xml is answered with every
// desk in In/addressBook.xml. The sender's certificate is delivered as its raw bytes (Mono's
// BinaryFormatter can't write an X509Certificate2). Delivered messages are kept in ROOT/.store/<guid>/.
// Usage: mono MailRelay.exe ROOT   (polls every 300 ms until killed)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ModuleMailCooperate;

namespace MailRelay
{
    public static class Relay
    {
        const string Semaphore = "semafore.txt";

        public static void Main(string[] args)
        {
            string root = Path.GetFullPath(args[0]);
            Console.WriteLine("mail relay on " + root + ": desks " + string.Join(", ", Desks(root)));
            while (true)
            {
                try { Pass(root); }
                catch (Exception e) { Console.WriteLine(e); }
                Thread.Sleep(300);
            }
        }

        static IEnumerable<string> Desks(string root)
        {
            return Directory.GetDirectories(root).Select(Path.GetFileName)
                .Where(d => !d.StartsWith(".") && Directory.Exists(Path.Combine(root, d, "Out")));
        }

        /// <summary>One pass over every desk's Out folder.</summary>
        public static void Pass(string root)
        {
            List<string> desks = Desks(root).ToList();
            foreach (string desk in desks)
            {
                string outFolder = Path.Combine(root, desk, "Out");
                string book = Path.Combine(outFolder, Cooperator.addressFileNameXML);
                if (File.Exists(book))
                {
                    DSMessage ds = new DSMessage();
                    foreach (string d in desks)
                        ds.AddressBook.Rows.Add(d, null, d, null, null, null);
                    WriteInto(Path.Combine(root, desk, "In"), Cooperator.addressFileNameXML, ds);
                    File.Delete(book);
                }
                foreach (string folder in Directory.GetDirectories(outFolder))
                    if (File.Exists(Path.Combine(folder, Semaphore)))
                    {
                        Deliver(root, desk, folder, desks);
                        Directory.Delete(folder, true);
                    }
            }
        }

        static void WriteInto(string folder, string name, DSMessage ds)
        {
            Directory.CreateDirectory(folder);
            string tmp = Path.Combine(folder, "." + name + ".tmp");
            ds.WriteXml(tmp);
            File.Delete(Path.Combine(folder, name));
            File.Move(tmp, Path.Combine(folder, name));
        }

        static void Deliver(string root, string sender, string folder, List<string> desks)
        {
            DSMessage sent = new DSMessage();
            sent.ReadXml(Path.Combine(folder, Cooperator.messFileNameXML));
            string guid = Path.GetFileName(folder);
            string store = Path.Combine(root, ".store");
            string topic, body, content;
            List<string> tech = sent.TechInfo.Select(t => t.Info).ToList();
            if (sent.ResendMessageOUT.Count > 0)
            {
                // the original as delivered before: its subject, body and attachments
                DSMessage orig = new DSMessage();
                content = Path.Combine(store, sent.ResendMessageOUT[0].MesGuid);
                orig.ReadXml(Path.Combine(content, Cooperator.messFileNameXML));
                topic = orig.MessageIN[0].Topic;
                body = orig.MessageIN[0].Body;
                List<string> old = orig.TechInfo.Select(t => t.Info).ToList();
                tech = old.Take(Math.Max(0, old.Count - tech.Count)).Concat(tech).ToList();
                if (sent.ResendMessageOUT[0].GetNewMessage)
                    guid = Guid.NewGuid().ToString();
            }
            else
            {
                topic = sent.MessageOUT[0].Topic;
                body = sent.MessageOUT[0].Body;
                content = folder;
            }
            string cert = Path.Combine(root, sender, "certificate.cer");
            DSMessage inc = new DSMessage();
            inc.MessageIN.Rows.Add(guid, sender, File.Exists(cert) ? File.ReadAllBytes(cert) : null, topic, body);
            foreach (string info in tech)
                inc.TechInfo.Rows.Add(null, info);
            foreach (string att in Directory.GetDirectories(content))
                foreach (string file in Directory.GetFiles(att))
                    inc.AttachedFileIN.Rows.Add(guid, Path.GetFileName(att), Path.GetFileName(file));

            List<string> to = sent.RecieversOUT.Select(r => r.RecieverName).ToList();
            foreach (string name in to.Concat(new[] { ".store" }))
            {
                string desk = name == ".store" ? null : desks.FirstOrDefault(d => string.Equals(d, name.Trim(), StringComparison.OrdinalIgnoreCase));
                if (name != ".store" && desk == null)
                {
                    Console.WriteLine("message " + guid + " from " + sender + ": no desk " + name);
                    continue;
                }
                string target = desk == null ? Path.Combine(store, guid) : Path.Combine(root, desk, "In", guid);
                if (Directory.Exists(target)) Directory.Delete(target, true);
                Directory.CreateDirectory(target);
                foreach (string att in Directory.GetDirectories(content))
                {
                    string dst = Path.Combine(target, Path.GetFileName(att));
                    Directory.CreateDirectory(dst);
                    foreach (string file in Directory.GetFiles(att))
                        File.Copy(file, Path.Combine(dst, Path.GetFileName(file)));
                }
                inc.WriteXml(Path.Combine(target, Cooperator.messFileNameXML));
                File.WriteAllText(Path.Combine(target, Semaphore), "complete");
                if (desk != null)
                    Console.WriteLine("message " + guid + " from " + sender + " to " + desk);
            }
        }
    }
}
