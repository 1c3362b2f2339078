using NLog.Config;
using NLog.Internal;

using System.Diagnostics;



namespace NLog.Targets
{
    /// <summary>
    /// Outputs log messages through System.Diagnostics.Trace (or Debug, when compiled with DEBUG configuration)
    /// </summary>
    [NotSupportedRuntime(Framework = RuntimeFramework.DotNetCompactFramework)]
    [Target("Trace")]
    public sealed class TraceTarget : TargetWithLayout
    {
        /// <summary>
        /// Outputs the rendered logging event through <see cref="System.Diagnostics.Trace" /> class.
        /// </summary>
        /// <param name="logEvent">The logging event.</param>
        protected internal override void Write(LogEventInfo logEvent)
        {
            // Error and above go to Trace.Fail, which the default listener can show as an
            // assertion dialog. Lower levels are written as plain lines.
            if (logEvent.Level >= LogLevel.Error)
            {
                Trace.Fail(this.CompiledLayout.GetFormattedMessage(logEvent));
            }
            else
            {
                System.Diagnostics.Trace.WriteLine(this.CompiledLayout.GetFormattedMessage(logEvent));
            }
        }
    }
}
