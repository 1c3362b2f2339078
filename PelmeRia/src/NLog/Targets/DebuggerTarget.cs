namespace NLog.Targets
{
    using System.Diagnostics;

    using NLog.Config;
    using NLog.Layouts;

    /// <summary>
    /// Calls the .NET 2.0 <see cref="Debugger.Log(int,string,string)"/> method
    /// which writes to the attached debugger.
    /// </summary>
    /// <example>
    /// <p>
    /// To set up the target in the <a href="config.html">configuration file</a>, 
    /// use the following syntax:
    /// </p>
    /// <code lang="XML" source="examples/targets/Configuration File/Debugger/NLog.config" />
    /// <p>
    /// This assumes just one target and a single rule. More configuration
    /// options are described <a href="config.html">here</a>.
    /// </p>
    /// <p>
    /// To set up the log target programmatically use code like this:
    /// </p>
    /// <code lang="C#" source="examples/targets/Configuration API/Debugger/Simple/Example.cs" />
    /// </example>
    [Target("Debugger")]
    [NotSupportedRuntime(Framework = RuntimeFramework.DotNetCompactFramework)]
    public sealed class DebuggerTarget : TargetWithLayoutHeaderAndFooter
    {
        /// <summary>
        /// Outputs the rendered logging event to the debugger.
        /// </summary>
        /// <param name="logEvent">Logging event to be written out.</param>
        protected internal override void Write(LogEventInfo logEvent)
        {
            // Skips formatting entirely when no debugger is listening for log messages.
            if (Debugger.IsLogging())
            {
                // The level ordinal is passed as the debugger level and the logger name as the
                // category. The appended newline keeps each event on its own line.
                Debugger.Log(logEvent.Level.Ordinal, logEvent.LoggerName, this.CompiledLayout.GetFormattedMessage(logEvent) + "\n");
            }
        }

        /// <summary>
        /// Writes a one-time header to the debugger.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
            if (CompiledHeader != null)
            {
                // No real event exists at startup, so a null event renders the header. Unlike
                // Write, the header is sent without the IsLogging check.
                Debugger.Log(LogLevel.Off.Ordinal, string.Empty, this.CompiledHeader.GetFormattedMessage(LogEventInfo.CreateNullEvent()) + "\n");
            }
        }

        /// <summary>
        /// Writes a one-time footer to the debugger.
        /// </summary>
        protected internal override void Close()
        {
            if (CompiledFooter != null)
            {
                // The footer is written before base.Close runs.
                Debugger.Log(LogLevel.Off.Ordinal, string.Empty, CompiledFooter.GetFormattedMessage(LogEventInfo.CreateNullEvent()) + "\n");
            }

            base.Close();
        }
    }
}
