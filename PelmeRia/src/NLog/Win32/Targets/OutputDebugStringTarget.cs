using NLog.Config;
using System.Runtime.InteropServices;

namespace NLog.Win32.Targets
{
    [SupportedRuntime(OS = RuntimeOS.Windows)]
    [Target("OutputDebugString")]
    [SupportedRuntime(OS = RuntimeOS.WindowsNT)]
    public sealed class OutputDebugStringTarget : TargetWithLayout
    {
        /// <summary>
        /// No CharSet is given, so the string is marshalled as ANSI and the ANSI entry point is
        /// bound. Characters outside the system code page are not kept.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "OutputDebugString")]
        private static extern void OutputDebugString(string message);
        /// <summary>
        /// Writes the specified logging event to the debugger output.
        /// </summary>
        /// <param name="logEvent">The logging event.</param>
        protected internal override void Write(LogEventInfo logEvent)
        {
            OutputDebugString(this.CompiledLayout.GetFormattedMessage(logEvent));
        }
    }
}
