/*
 * Appends timestamped text lines to a log file beside the executing assembly. The file is created
 * on first use and moved to a single backup file once it has reached the size limit. Write
 * failures are printed to the console instead of being thrown.
 */
using System;
using System.IO;
using System.Reflection;

namespace RALNOTOR.ServiceClasses
{
    public static class LogWriter
    {
        static string m_logFilePath = string.Empty;
        static string m_logFilePath_old = string.Empty;
        static bool initialized = false;

        public static void LogWrite(string logMessage)
        {
            // Path setup, creation and rotation run once per process, so a file that passes the
            // limit later is only rotated at the next start.
            if (!initialized)
            {
                m_logFilePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\RALNOTOR_log.txt";
                m_logFilePath_old = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\RALNOTOR_log_old.txt";
                if (!File.Exists(m_logFilePath))
                    File.Create(m_logFilePath).Dispose();
                else if (File.ReadAllBytes(m_logFilePath).Length >= 104857600)
                {
                    //The log file can not be more than 100Mb
                    if (File.Exists(m_logFilePath_old))
                        File.Delete(m_logFilePath_old);
                    // Any earlier backup is deleted first because File.Move throws when the target
                    // already exists.
                    File.Move(m_logFilePath, m_logFilePath_old);
                    File.Create(m_logFilePath).Dispose();
                }
                initialized = true;
            }

            try
            {
                using (StreamWriter w = File.AppendText(m_logFilePath))
                {
                    AppendLog(logMessage, w);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        static private void AppendLog(string logMessage, TextWriter txtWriter)
        {
            try
            {
                // Each line reads: long time, long date, then the message, all in the current
                // culture.
                txtWriter.WriteLine("{0} {1} {2}", DateTime.Now.ToLongTimeString(), DateTime.Now.ToLongDateString(), logMessage);
            }
            catch { }
        }
    }
}
