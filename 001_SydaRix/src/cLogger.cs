/*
 * Appends timestamped lines to a log file, first handing each line to any subscribers of the
 * static event. A shared lock serializes the file appends, and any error is sent to trace output
 * instead of reaching the caller.
 */
using System;
using System.IO;
using System.Threading;
using System.Diagnostics;

namespace SydaRix
{
    public static class CLogger
    {
        public delegate void delWriteToLog(string Text);

        public static event delWriteToLog OnWriteToLog;

        public static readonly object objSyncRoot = new Object();

        public static string strFileName = @"C:\log.txt";
        public static void WriteToLog(string strLog)
        {
            try
            {
                // Subscribers see the text even when the file write is skipped later; if a handler
                // throws, the file write does not happen.
                if (OnWriteToLog != null)
                    OnWriteToLog(strLog);

                string strFN = strFileName;

                string strDir = Path.GetDirectoryName(strFN);

                // A missing folder means nothing is written and no error is raised.
                if (!Directory.Exists(strDir))
                    return;

                lock (objSyncRoot)
                {
                    using (StreamWriter w = File.AppendText(strFN))
                    {
                        w.WriteLine(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + " >> " + strLog);
                        w.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(" -- WriteToLog -- " + ex.Message);
            };
        }
    }
}
