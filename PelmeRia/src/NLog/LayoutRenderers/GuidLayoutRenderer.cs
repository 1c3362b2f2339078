namespace NLog.LayoutRenderers
{
    using System;
    using System.ComponentModel;
    using System.Text;
    using NLog.Config;


    /// <summary>
    /// A new GUID string (32 digits separated by hyphens).
    /// </summary>
    [LayoutRenderer("guid"), NotSupportedRuntime(Framework = RuntimeFramework.DotNetCompactFramework)]
    public class GuidLayoutRenderer : LayoutRenderer
    {
        /// <summary>
        /// "N" renders 32 hex digits with no hyphens; other standard Guid formats such as "D" add
        /// hyphens or braces.
        /// </summary>
        private string _format = "N";

        /// <summary>
        /// Gets or sets the format string. Must be non null
        /// </summary>
        /// <docgen category='Rendering Options' order='10' />
        [DefaultValue("N")]
        public string Format { get => _format; set => _format = value; }

        /// <summary>
        /// Returns the estimated number of characters that are needed to
        /// hold the rendered value for this layout. This must be fast, not necessarily 100% accurate.
        /// </summary>
        /// <param name="logEvent">Logging event.</param>
        /// <returns>
        /// Guid is standard size. See unit test
        /// </returns>
        protected internal override int GetEstimatedBufferSize(LogEventInfo logEvent)
        {
            // Matches the 32 characters of the default "N" format. Only an estimate: other formats
            // render longer and the buffer just grows.
            return 32;
        }

        /// <summary>
        /// Renders a new GUID and appends it to the specified <see cref="StringBuilder" />.
        /// </summary>
        /// <param name="builder"><see cref="StringBuilder"/> to append the rendered data to.</param>
        /// <param name="logEvent">Logging event.</param>
        protected internal override void Append(StringBuilder builder, LogEventInfo logEvent)
        {
            // A fresh GUID on every call, so rendering the same event twice gives two values. An
            // unrecognised Format makes Guid.ToString throw FormatException.
            builder.Append(ApplyPadding(Guid.NewGuid().ToString(Format)));
        }
    }
}
