/*
 * Writes the current ASP.NET request's user identity name, padded, into the log output under the
 * layout name "aspnet-user-identity".
 */
using System.Text;
using System.Web;
using NLog.Config;

namespace NLog.LayoutRenderers
{
    /// <summary>
    /// Asp.net User Identity Information
    /// </summary>
    [LayoutRenderer("aspnet-user-identity")]
    [NotSupportedRuntime(Framework = RuntimeFramework.DotNetCompactFramework)]
    public class ASPNETUserIdentityLayoutRenderer : LayoutRenderer
    {
        protected internal override int GetEstimatedBufferSize(LogEventInfo logEvent)
        {
            return 64;
        }

        /// <summary>
        /// Appends the name of the current user identity.
        /// </summary>
        protected internal override void Append(StringBuilder builder, LogEventInfo logEvent)
        {
            var context = HttpContext.Current;
            // With no request context, user or identity, nothing is appended, so the output stays
            // empty instead of throwing.
            if (context == null || context.User == null || context.User.Identity == null)
            {
                return;
            }
            builder.Append(this.ApplyPadding(context.User.Identity.Name));
        }
    }
}
