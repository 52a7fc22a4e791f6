using System;
using System.ServiceModel;
using System.Threading;
using SydaRix.Properties;

namespace SydaRix
{
    /// <summary>
    /// сервер SydaRix: служба на wsHttpBinding по адресу ServiceUri; остановка - Enter (строка на входе) или Ctrl+C
    /// </summary>
    static class Program
    {
        static void Main()
        {
            CLogger.strFileName = Settings.Default.LogFileName;
            CLogger.OnWriteToLog += Console.WriteLine;

            string strError;
            if (!LDAPClients.CkeckLdapConnection(Settings.Default.LdapServer, Settings.Default.LdapUser, Settings.Default.LdapPassword, out strError))
                CLogger.WriteToLog("LDAP " + Settings.Default.LdapServer + ": " + strError);

            // Под Mono bindingConfiguration для wsHttpBinding в app.config не работает: квоты задаются здесь.
            WSHttpBinding binding = new WSHttpBinding(SecurityMode.None);
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            binding.ReaderQuotas.MaxDepth = 256;

            using (ManualResetEvent evtStop = new ManualResetEvent(false))
            {
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; evtStop.Set(); };
                // Конец входа (запуск в фоне) сервер не останавливает.
                new Thread(() => { if (Console.ReadLine() != null) evtStop.Set(); }) { IsBackground = true }.Start();
                ServiceHost host = new ServiceHost(typeof(SydaRixService), new Uri(Settings.Default.ServiceUri));
                host.AddServiceEndpoint(typeof(ISydaRixService), binding, "");
                host.Open();
                CLogger.WriteToLog("SydaRix started: " + Settings.Default.ServiceUri);
                evtStop.WaitOne();
                host.Close();
                CLogger.WriteToLog("SydaRix stopped");
            }
        }
    }
}
