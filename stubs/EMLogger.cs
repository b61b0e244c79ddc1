// 替代品(stand-in): 厂家 EMLoggerOp.EMLogger 的替代, 写启动目录下的日志文件并输出到标准错误。
using System;
using System.IO;
using System.Windows.Forms;

namespace EMLoggerOp
{
    public class EMLogger
    {
        private static string LogFilePath = Path.Combine(Application.StartupPath, "EMLogger.log");

        private static readonly object lockObj = new object();

        /// <summary>
        /// 记录异常, bError为true时记为ERROR, 否则记为WARN
        /// </summary>
        public static void LogException(string message, bool bError)
        {
            WriteLine(bError ? "ERROR" : "WARN", message);
        }

        public static void LogDebugInfo(string message)
        {
            WriteLine("DEBUG", message);
        }

        private static void WriteLine(string level, string message)
        {
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + level + "] " + message;
            lock (lockObj)
            {
                File.AppendAllText(LogFilePath, line + Environment.NewLine);
            }
            Console.Error.WriteLine(line);
        }
    }
}
