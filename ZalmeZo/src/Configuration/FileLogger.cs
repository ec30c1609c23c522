/*
 * Appends log entries to text files under a logs folder in the application's base directory. A
 * static write lock lets only one thread write at a time. Each entry has a timestamped header with
 * the message type, then the message, then a closing line. Any exception while writing is
 * swallowed, so logging never reaches the caller.
 */
using System;
using System.IO;
using System.Threading;

using static App.Strings.StringTable;

namespace Configuration
{
    internal class FileLogger
    {
        /// <summary>
        /// Shared by every call, so writes from different threads never interleave inside a file.
        /// </summary>
        private static readonly ReaderWriterLockSlim readerWriterLockSlim = new ReaderWriterLockSlim();

        /// <summary>
        /// 根据类型输出日志
        /// </summary>
        /// <param name="messageType"></param>
        /// <param name="message"></param>
        public static void WriteLog(string messageType, string message)
        {
            try
            {
                readerWriterLockSlim.EnterWriteLock();
                // The folder is created on demand, so the first write works even on a fresh
                // install.
                if (!Directory.Exists(logsDirect))
                {
                    Directory.CreateDirectory(logsDirect);
                }
                // The file name holds the current date in a table-supplied format, so entries with
                // the same formatted date go to the same file, and the append flag keeps earlier
                // entries.
                using (StreamWriter streamWriter = new StreamWriter(logsDirect + GetString124() + DateTime.Now.ToString(GetString125()) + GetString126(), true))
                {
                    streamWriter.WriteLine(DateTime.Now.ToString(GetString127()) + GetString128() + messageType + GetString129());
                    streamWriter.WriteLine(message);
                    streamWriter.WriteLine(GetString130());
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Checked because EnterWriteLock may have thrown before taking the lock, and
                // ExitWriteLock without holding the lock would throw.
                if (readerWriterLockSlim.IsWriteLockHeld)
                {
                    readerWriterLockSlim.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// Built once from the base directory plus a table-supplied folder name.
        /// </summary>
        private static readonly string logsDirect = AppDomain.CurrentDomain.BaseDirectory + GetString131();
    }
}
