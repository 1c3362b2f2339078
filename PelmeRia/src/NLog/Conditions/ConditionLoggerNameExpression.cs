/*
 * Condition expression whose value is the logger name of the log event passed in, and whose text
 * form is "logger".
 */
using NLog;
namespace NLog.Conditions {
    internal sealed class ConditionLoggerNameExpression : ConditionExpression {
        public ConditionLoggerNameExpression() {
        }

        /// <summary>
        /// The name is returned as stored on the event, with no copy or conversion.
        /// </summary>
        public override object Evaluate(LogEventInfo context) {
            return context.LoggerName;
        }

        public override string ToString() {
            return "logger";
        }
    }
}
