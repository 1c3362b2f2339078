/*
 * Wraps another target and passes a log event on only when a parsed condition, evaluated for that
 * event, gives boolean true. The condition is parsed once when set and kept as an expression. Its
 * layouts are registered together with the wrapper's own.
 */
using NLog.Common;
using NLog.Conditions;
using NLog.Config;

namespace NLog.Targets.Wrappers
{
    [Target("FilteringWrapper", IgnoresLayout = true, IsWrapper = true)]
    public class FilteringTargetWrapper : WrapperTargetBase
    {
        private ConditionExpression _condition;

        public FilteringTargetWrapper()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FilteringTargetWrapper" /> class.
        /// </summary>
        /// <param name="writeTo">The writeTo.</param>
        /// <param name="condition">The filter condition.</param>
        public FilteringTargetWrapper(Target writeTo, string condition)
        {
            this.WrappedTarget = writeTo;
            this.Condition = condition;
        }

        [RequiredParameter]
        [AcceptsCondition]
        public string Condition
        {
            get { return _condition.ToString(); }
            set { _condition = ConditionParser.ParseExpression(value); }
        }

        protected internal override void Write(LogEventInfo logEvent)
        {
            object isWrite = _condition.Evaluate(logEvent);
            // Any result other than boolean true drops the event, including null and non-boolean
            // values. For example, a condition that yields the string "true" is not written.
            if (isWrite != null && isWrite is bool && (bool)isWrite)
                this.WrappedTarget.Write(logEvent);
        }
        public override void PopulateLayouts(LayoutCollection layouts)
        {
            base.PopulateLayouts(layouts);
            _condition.PopulateLayouts(layouts);
        }
    }

}
