namespace NLog.Conditions
{
    /// <summary>
    /// Condition expression representing <c>level</c> object.
    /// </summary>
    internal sealed class ConditionLevelExpression : ConditionExpression
    {
        /// <summary>
        /// Gets the value of the condition expression.
        /// </summary>
        /// <param name="context">Evaluation context.</param>
        /// <returns>The value of <c>level</c>.</returns>
        public override object Evaluate(LogEventInfo context)
        {

            // Returns the event's LogLevel object itself, not its name or ordinal; context must
            // not be null.
            return context.Level;

        }

        /// <summary>
        /// Returns a string representation of the expression.
        /// </summary>
        /// <returns>String representation of the expression.</returns>
        public override string ToString()
        {
            // Same keyword the expression stands for in condition text.
            return "level";
        }
    }
}
