/*
 * Writes messages and exception reports to a Windows event log under a named source. The
 * constructor makes sure the log exists and that the source is registered to it before anything is
 * written. The Write overloads append a recursive exception dump built by GetExceptionMessage.
 * RegistUnHandleException routes unhandled AppDomain and WinForms thread exceptions into the log,
 * adding process resource figures. The overflow, retention and size properties pass straight
 * through to the wrapped EventLog instance.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using System.Reflection;
using PelmeRia.Util;
using System.Security;

namespace PelmeRia.Diagnostics
{
    public class WinLOG:MarshalByRefObject,IDisposable
    {
        /// <summary>
        /// Opened on the "Application" log but never read or disposed here.
        /// </summary>
        private readonly EventLog application=new EventLog("Application");
        public readonly string SourceName;
        public readonly string LogName;
        public readonly EventLog EventLog;
        #region Dispose pattern
        protected virtual void Dispose(bool disposing){
            if (disposing)
            {//try on release managed res
                EventLog.Dispose();
            }
        }
        ~WinLOG(){
            // Exchanging _isAlive from 1 to 0 lets only the first of Dispose or the finalizer
            // release anything; a later caller sees 0 and returns.
            if (Interlocked.Exchange(ref _isAlive,0)!=1)return;
            Dispose(false);//prevent subclass access disposed resources
        }
        public void Dispose(){
            if (Interlocked.Exchange(ref _isAlive, 0) != 1) return;
            Dispose(true);
            GC.SuppressFinalize(this);//notify gc revmove me
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected int _isAlive= 1;
        [Browsable(false)]
        public bool IsDisposed{
            // CompareExchange with 1 and 1 never changes the value and works here as an atomic
            // read: 0 means disposed.
            get { return Interlocked.CompareExchange(ref _isAlive, 1, 1) == 0; }
        }
        #endregion
        public WinLOG(string sourceName, string logName = "PelmeRia")
        {
            if (sourceName == null || sourceName == string.Empty) 
                throw new ArgumentException("sourceName不能为空","sourceName");
            SourceName = sourceName;
            LogName = logName;
            string source;
            // A new source is registered to logName. If that log does not exist yet, it is first
            // created through a throwaway source named from the timestamp plus tick count, so
            // overwrite-as-needed and a 10240 KB cap can be set before the real source is added.
            if (!EventLog.SourceExists(sourceName))
            {
                if (!EventLog.Exists(logName))
                {
                    EventLog.CreateEventSource(DateTime.Now.ToString("yyyyMMddHHmmss")+Environment.TickCount, logName);
                    EventLog = new EventLog(logName);
                    EventLog.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded,100);
                    EventLog.MaximumKilobytes = 10240;
                }
                else EventLog = new EventLog(logName);
                EventLog.CreateEventSource(sourceName,logName);
                return;
            }
            // A source already bound to a different log is deleted and re-registered under
            // logName, using the same create-and-configure steps as a new source.
            source = EventLog.LogNameFromSourceName(sourceName, ".");
            if (source != logName)
            {
                EventLog.DeleteEventSource(sourceName);
                if (!EventLog.Exists(logName))
                {
                    EventLog.CreateEventSource(DateTime.Now.ToString("yyyyMMddHHmmss") + Environment.TickCount, logName);
                    EventLog = new EventLog(logName);
                    EventLog.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, 100);
                    EventLog.MaximumKilobytes = 10240;
                }
                else EventLog = new EventLog(logName);
                EventLog.CreateEventSource(sourceName, logName);
                return;
            }
            EventLog = new EventLog(logName);
        }
        public void Write(string message,Exception ex,EventLogEntryType type){
            // The exception text goes on a new line after the message, and with no entry type
            // given the entry is recorded as an Error.
            if (ex != null) message += "\r\n" + GetExceptionMessage(ex);
            // This is the static WriteEntry keyed by SourceName, so it does not go through the
            // EventLog instance.
            EventLog.WriteEntry(SourceName, message,type);
        }
        public void Write(string message, Exception ex)
        {
            if (ex != null) message += "\r\n" + GetExceptionMessage(ex);
            EventLog.WriteEntry(SourceName, message,EventLogEntryType.Error);
        }
        public void Write(string message, EventLogEntryType type)
        {
          EventLog.WriteEntry(SourceName,message,type);
        }
        public void Write(string message){
            // With no type given, the entry is written at the default Information level.
            EventLog.WriteEntry(SourceName, message);
        }
        /// <summary>
        /// 获取异常的消息
        /// </summary>
        /// <param name="ex">指定异常</param>
        /// <returns>异常消息</returns>

        public static string GetExceptionMessage(Exception ex)
        {
            if (ex == null) return string.Empty;
            // Each level begins with three spaces, then the message and stack trace. Inner
            // exceptions are appended recursively, and a null exception contributes an empty
            // string.
            var exceptionMessage = "   " + ex.Message + "\r\n" + ex.StackTrace;
            if (ex.InnerException != null)
            {
                //文本框的TextChanged有引起忙等待的BUG故添加了"\r"
                exceptionMessage += "\r\n   ============>>>内部异常跟踪<<<============\r\n   " + GetExceptionMessage(ex.InnerException);
            }
            // For a ReflectionTypeLoadException, each loader exception is also dumped in turn
            // after the inner-exception chain.
            if (ex is ReflectionTypeLoadException)
            {
                var tex = (ReflectionTypeLoadException)ex;
                exceptionMessage += "\r\n   ============>>>程序集载入异常跟踪<<<============\r\n   " ;
                foreach (var lex in tex.LoaderExceptions)
                {
                    exceptionMessage += "\r\n" + GetExceptionMessage(lex);
                }
            }
            return exceptionMessage;
        }
        /// <summary>
        /// 获取或设置当日志项满了之后要处理的日志模式。
        /// </summary>
        [Description("获取或设置当日志项满了之后要处理的日志模式")]
        public virtual OverflowAction OverflowAction
        {
            get
            {
                return EventLog.OverflowAction;
            }
            set
            {
                var retentionDays = EventLog.MinimumRetentionDays;
                // Retention below 1 day is replaced with 7 only for OverwriteOlder. For example, 0
                // days with OverwriteOlder sends 7 to ModifyOverflowPolicy.
                if (value == OverflowAction.OverwriteOlder && retentionDays < 1) retentionDays = 7;
                EventLog.ModifyOverflowPolicy(value, retentionDays);
            }
        }

        /// <summary>
        /// 获取要在事件日志中保留项的天数。
        /// </summary>
        [Description("获取要在事件日志中保留项的天数")]
        public virtual int RetentionDays
        {
            get
            {
                return EventLog.MinimumRetentionDays;
            }
            set
            {
                // Changes retention but keeps the current overflow action.
                EventLog.ModifyOverflowPolicy(EventLog.OverflowAction, value);
            }
        }
        /// <summary> 获取或设置最大事件日志大小（以 KB 为单位）。</summary>
        [Description(" 获取或设置最大事件日志大小（以 KB 为单位）。")]
        public virtual long MaximumKilobytes
        {
            get
            {
                return EventLog.MaximumKilobytes;
            }
            set
            {
                EventLog.MaximumKilobytes = value;
            }
        }


        /// <summary>
        /// Each call adds another pair of handlers, so calling it twice logs every unhandled
        /// exception twice.
        /// </summary>
        public void RegistUnHandleException()
        {
            AppDomain.CurrentDomain.UnhandledException +=new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            Application.ThreadException +=new ThreadExceptionEventHandler(Application_ThreadException);
        }

        private void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Write(StringHelper.f("发生未处理的线程异常!{0}", GetProcessInfo()), e.Exception);
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
                // ExceptionObject is cast to Exception, so a non-Exception object thrown here
                // would make the cast throw.
                Write(StringHelper.f("发生未处理的全局异常!{0}",GetProcessInfo()), (Exception)e.ExceptionObject);
        }
        private string GetProcessInfo()
        {
            try
            {
                var processInfo = string.Empty;
                var ObjProces = Process.GetCurrentProcess();
                // The format arguments are out of order: {7} is the process name and {8} its
                // handle, which both appear first in the text.
                processInfo+= StringHelper.f(
 "\r\n进程名称{7},进程句柄{8}\r\n资源使用情况:专用内存:{0},虚拟内存:{1},虚拟内存峰值:{2},分页内存{3},分页内存峰值{4},线程总数{5},句柄总数{6}",
ObjProces.PrivateMemorySize,ObjProces.VirtualMemorySize,ObjProces.PeakVirtualMemorySize
, ObjProces.PagedMemorySize, ObjProces.PeakPagedMemorySize,
ObjProces.Threads.Count, ObjProces.HandleCount,ObjProces.ProcessName,ObjProces.Handle
);
                return processInfo;
            }
            catch (Exception e)
            {
                // If reading the process counters fails, the error goes to debug output and an
                // empty string is returned, so the caller's log entry is still written.
                Debug.WriteLine(StringHelper.f("已知的BUG出现在WinLOG.GetProcessInfo:{0}",e.Message));
                return string.Empty;
            }
        }
    }
}
