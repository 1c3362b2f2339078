/*
 * Wraps NLog behind static helpers that stamp each message with the time of day and, inside a web
 * request, the request URL. The static constructor runs before any helper and sets up the two
 * shared loggers: a default logger for this class and one named "system". Debug, Trace, Info and
 * System all build their text through CreateMessage. Log picks a logger named after the calling
 * type, and Error writes its own block that includes the exception details. RegistExceptionHandler
 * routes unhandled exceptions to Error, together with a process snapshot from GetProcessInfo.
 */
using System.Reflection;
using System.Diagnostics;
using System.Web;
using PelmeRia.Diagnostics;
using System.IO;
using NLog;
using System;
using PelmeRia.Util;

namespace PelmeRia
{
    public class LogHelper
    {
        private static Logger _default;
        private static Logger _system;

        static LogHelper()
        {
            try
            {
                // If NLog.config is missing beside the binaries, it is written from the embedded
                // resource before the first logger is created. Any failure, such as a read-only
                // folder, is swallowed so logging still starts.
                var configPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NLog.config");
                if (!File.Exists(configPath))
                    File.WriteAllText(configPath,PelmeRia.Properties.Resources.NLog,global::System.Text.Encoding.UTF8);
            }
            catch { }
            _default = LogManager.GetCurrentClassLogger();
            _system = LogManager.GetLogger("system");
        }

        /// <summary>
        /// Because of the Conditional attribute, calls are dropped from any caller built without
        /// the DEBUG symbol, and so are their argument expressions.
        /// </summary>
        [Conditional("DEBUG")]
        public static void Debug(String message, params object[] param)
        {
            _default.Debug(CreateMessage(message, param));
        }
        public static void System(String message, params object[] param)
        {
            _system.Info(CreateMessage(message, param));
        }

        [Conditional("TRACE")]
        public static void Trace(String message, params object[] param)
        {
            _default.Trace(CreateMessage(message, param));
        }

        public static void Info(String message, params object[] param)
        {
            _default.Info(CreateMessage(message, param));
        }

        public static void Log(LogType type, String message, params object[] param)
        {
            //获取调用类名
            var st = new StackFrame(1);
            // The logger is named after the full type name of the method one frame up, so output
            // is grouped by calling class rather than under LogHelper.
            var log = LogManager.GetLogger(st.GetMethod().DeclaringType.FullName);
            switch (type)
            {
                case LogType.Info:
                    log.Info(CreateMessage(message, param));
                    break;
                case LogType.Debug:
                    log.Debug(CreateMessage(message, param));
                    break;
                case LogType.Warn:
                    log.Warn(CreateMessage(message, param));
                    break;
                case LogType.Error:
                    log.Error(CreateMessage(message, param));
                    break;
                case LogType.Fatal:
                    log.Fatal(CreateMessage(message, param));
                    break;
                // Values outside the five listed levels are dropped without any output.
                default:
                    break;
            }
        }
        

        public static void Error(Exception ex, String message, params object[] param)
        {
            // A null message becomes empty and is then left out of the output; formatting is only
            // attempted when arguments are given.
            if (message == null) message = string.Empty;
            else
                if (param != null && param.Length > 0)
                    message = String.Format(message, param);
            string exStr = WinLOG.GetExceptionMessage(ex);
            // The result is a time header line, then the URL in a web context, then the message
            // and the exception text, each on its own indented line.
            string msg = PelmeRia.Util.StringHelper.f("{0}========================================", DateTime.Now.ToString("HH:mm:ss"));
            if (HttpContext.Current != null)
                msg += "\r\n" + HttpContext.Current.Request.Url.ToString();
            if (message != string.Empty)
                msg += "\r\n   " + message;
            msg += "\r\n   " + exStr + "\r\n  ";
            _default.Error(msg);
        }

        private static string CreateMessage(string message, object[] param)
        {
            // A null message returns an empty string without adding a timestamp or URL.
            if (message == null) return string.Empty;
            if (param != null && param.Length > 0)
                message = PelmeRia.Util.StringHelper.f(message, param);
            if (HttpContext.Current != null)
                return PelmeRia.Util.StringHelper.f("{0} {1} \r\n\t{2}", DateTime.Now.ToString("HH:mm:ss"), message, HttpContext.Current.Request.Url);
            else
                return PelmeRia.Util.StringHelper.f("{0} {1}", DateTime.Now.ToString("HH:mm:ss"), message);
        }

        /// <summary>
        /// Each call adds another pair of handlers, so calling it twice logs every unhandled
        /// exception twice.
        /// </summary>
        public static void RegistExceptionHandler()
        {
            AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
            {
                LogHelper.Error((Exception)e.ExceptionObject, PelmeRia.Util.StringHelper.f("发生未处理的全局异常!\r\n{0}", LogHelper.GetProcessInfo()));
            };

            global::System.Windows.Forms.Application.ThreadException += (sender, e) =>
            {
                LogHelper.Error(e.Exception, PelmeRia.Util.StringHelper.f("发生未处理的线程异常!\r\n{0}", LogHelper.GetProcessInfo()));
            };
        }

        public static string GetProcessInfo()
        {
            try
            {
                string msg = String.Empty;
                Process p = Process.GetCurrentProcess();
                // Placeholders {7} and {8} put the process name and handle first, and {0} to {6}
                // fill in the memory and count figures in argument order.
                msg += PelmeRia.Util.StringHelper.f("进程名称{7},进程句柄{8}\r\n资源使用情况:专用内存:{0},虚拟内存:{1},虚拟内存峰值:{2},分页内存{3},分页内存峰值{4},线程总数{5},句柄总数{6}",
                    p.PrivateMemorySize, p.VirtualMemorySize, p.PeakVirtualMemorySize, p.PagedMemorySize,
                    p.PeakPagedMemorySize, p.Threads.Count, p.HandleCount, p.ProcessName, p.Handle);
                return msg;
            }
            catch (Exception ex)
            {
                // The failure goes only to debug output and an empty string is returned, so
                // callers inside exception handlers never get a second exception.
                global::System.Diagnostics.Debug.WriteLine(PelmeRia.Util.StringHelper.f("已知的BUG出现在WinLOG.GetProcessInfo:{0}", ex.Message));
                return string.Empty;
            }
        }

    }
}
