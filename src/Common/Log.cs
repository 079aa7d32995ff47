/*
 * Appends operator log lines to one text file per day in a log folder under the program directory,
 * with a lock serializing writers.
 */
using System;
using System.IO;

namespace BraveTra.Common.Log
{
    public enum LogLevel
    {
        Info
    }

    public static class Log
    {
        private static readonly object locker = new object();

        /// <summary>
        /// 写管理端日志，按日期写入程序目录下的log目录
        /// </summary>
        public static void MgrWriteLog(LogLevel level, string user, string title, string text)
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss} [{1}] 操作员:{2} {3}:{4}{5}",
                DateTime.Now, level, user, title, text, Environment.NewLine);
            lock (locker)
            {
                // Creating an existing directory is a no-op, so this runs on every call.
                Directory.CreateDirectory(dir);
                // The file name is the day as yyyyMMdd plus .log.
                File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd") + ".log"), line);
            }
        }
    }
}
