/*
 * Captures text written through the TextWriter API and hands it as strings to ConsoleRedirected
 * subscribers, instead of writing it to a device. Each Write overload turns its argument into one
 * string and raises the event once. Each WriteLine overload then raises it a second time with a
 * literal "\r\n". Write and WriteLine calls lock the instance, while subscribing and unsubscribing
 * use a lock-free compare-and-swap loop on the shared delegate field. With no subscriber, every
 * overload returns before any formatting, so format or range errors surface only while someone
 * listens.
 */
namespace PelmeRia.IO
{
    using System;
    using System.IO;
    using System.Text;
    using System.Threading;

    /// <summary>
    /// A TextWriter that sends no output anywhere itself. Each write is handed as a string to the
    /// ConsoleRedirected subscribers; with no subscribers, output is dropped.
    /// </summary>
    [Serializable]
    public class ConsoleRedirection : TextWriter
    {
        /// <summary>
        /// Changed only through the CompareExchange loops in the event accessors, so subscribers
        /// can be added from any thread.
        /// </summary>
        private ConsoleRedirectedEventHandler consoleRedirected;

        /// <summary>
        /// Synchronized locks on this instance. Writes from different threads therefore reach the
        /// subscribers one whole call at a time, and a WriteLine's text and its "\r\n" stay next to
        /// each other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void Write(bool value)
        {
            // Subscribers get the text of each call as it happens, not a buffered line. One
            // printed line can arrive as several events.
            if (consoleRedirected != null)
            {
                // bool.ToString ignores the provider, so this always yields "True" or "False"
                // whatever the captured culture.
                consoleRedirected(value.ToString(this.formatProvider));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void Write(char[] buffer)
        {
            if (consoleRedirected != null)
            {
                // A null array becomes an empty string, so subscribers get one event carrying ""
                // instead of an exception.
                consoleRedirected(new string(buffer));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void Write(char value)
        {
            if (consoleRedirected != null)
            {
                // The provider has no effect on a single character, so the event carries exactly
                // that one character.
                consoleRedirected(value.ToString(this.formatProvider));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void Write(decimal value)
        {
            if (consoleRedirected != null)
            {
                // Formatted with the captured culture's general format and no group separators, so
                // 1234.5m arrives as "1234.5" under the invariant culture and as "1234,5" under a
                // culture that uses a comma for decimals.
                consoleRedirected(value.ToString(this.formatProvider));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void Write(double value)
        {
            // Uses the captured culture's decimal separator, so 0.1 reaches subscribers as "0.1"
            // or "0,1" depending on that culture.
            if (consoleRedirected != null)
                consoleRedirected(value.ToString(this.formatProvider));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void Write(int value)
        {
            // For an integer, the culture can only change the negative sign, so -5 under the
            // invariant culture gives "-5".
            if (consoleRedirected != null)
                consoleRedirected(value.ToString(this.formatProvider));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void Write(long value)
        {
            if (consoleRedirected != null)
                consoleRedirected(value.ToString(this.formatProvider));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void Write(object value)
        {
            // A null object writes nothing, matching TextWriter.Write(object). IFormattable values
            // use this writer's FormatProvider so that numbers and dates follow its culture.
            if (value != null && consoleRedirected != null)
            {
                IFormattable formattable = value as IFormattable;
                if (formattable != null)
                {
                    consoleRedirected(formattable.ToString(null, this.FormatProvider));
                }
                else
                {
                    // Objects that are not IFormattable fall back to their own ToString, which
                    // ignores the captured culture. A null result from an override is passed on as
                    // it is.
                    consoleRedirected(value.ToString());
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void Write(float value)
        {
            if (consoleRedirected != null)
                consoleRedirected(value.ToString(this.formatProvider));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void Write(String value)
        {
            // Unlike WriteLine(String), a null string here raises no event at all, not even an
            // empty one. For a non-null string, ToString(provider) returns the same text.
            if (consoleRedirected != null && value != null)
                consoleRedirected(value.ToString(this.formatProvider));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void Write(UInt32 value)
        {
            if (consoleRedirected != null)
                consoleRedirected(value.ToString(this.formatProvider));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void Write(UInt64 value)
        {
            if (consoleRedirected != null)
                consoleRedirected(value.ToString(this.formatProvider));
        }

        /// <summary>
        /// Formatting happens before the event is raised, so a bad format string throws to the
        /// caller and nothing is sent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void Write(String format, params Object[] arg)
        {
            // This overload takes four or more arguments, formats all of them against the captured
            // culture and sends one event. For example, Write("{0}{1}{2}{3}", "a", "b", "c", "d")
            // sends "abcd".
            if (consoleRedirected != null)
                consoleRedirected(String.Format(this.FormatProvider, format, arg));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void Write(String format, object arg0)
        {
            // The argument's format item is applied with the captured provider, so Write("{0:N2}",
            // 1234.5) sends "1,234.50" under en-US.
            if (consoleRedirected != null)
                consoleRedirected(String.Format(this.FormatProvider, format, arg0));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void Write(String format, object arg0, object arg1)
        {
            if (consoleRedirected != null)
                consoleRedirected(String.Format(this.FormatProvider, format, arg0, arg1));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void Write(char[] buffer, int index, int count)
        {
            if (consoleRedirected != null)
            {
                // The string constructor checks index and count, and a range past the end of the
                // array throws before any event is raised. For the buffer "hello" with index 1 and
                // count 3, subscribers get "ell".
                consoleRedirected(new String(buffer, index, count));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void Write(String format, object arg0, object arg1, object arg2)
        {
            if (consoleRedirected != null)
                consoleRedirected(String.Format(this.FormatProvider, format, arg0, arg1, arg2));
        }

        /// <summary>
        /// The line ending is always sent as its own "\r\n" event, after the text event.
        /// Subscribers that join events must not expect the two to arrive as one string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void WriteLine()
        {
            // Raises a single event, the same "\r\n" that the other WriteLine overloads send after
            // their text, whatever NewLine value a caller tried to set.
            if (consoleRedirected != null)
                consoleRedirected("\r\n");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void WriteLine(char value)
        {
            if (consoleRedirected != null)
            {
                // These are two separate delegate invocations, so WriteLine('x') reaches each
                // subscriber as "x" and then "\r\n".
                consoleRedirected(value.ToString(this.formatProvider));
                consoleRedirected("\r\n");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void WriteLine(decimal value)
        {
            if (consoleRedirected != null)
            {
                consoleRedirected(value.ToString(this.formatProvider));
                consoleRedirected("\r\n");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void WriteLine(char[] buffer)
        {
            if (consoleRedirected != null)
            {
                // A null buffer gives "" followed by "\r\n", so even an empty line arrives as two
                // events.
                consoleRedirected(new String(buffer));
                consoleRedirected("\r\n");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void WriteLine(bool value)
        {
            if (consoleRedirected != null)
            {
                consoleRedirected(value.ToString(this.formatProvider));
                consoleRedirected("\r\n");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void WriteLine(double value)
        {
            if (consoleRedirected != null)
            {
                consoleRedirected(value.ToString(this.formatProvider));
                consoleRedirected("\r\n");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void WriteLine(int value)
        {
            if (consoleRedirected != null)
            {
                // For example, WriteLine(42) raises "42" and then "\r\n". A subscriber that
                // appends events in order rebuilds "42\r\n".
                consoleRedirected(value.ToString(this.formatProvider));
                consoleRedirected("\r\n");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void WriteLine(long value)
        {
            if (consoleRedirected != null)
            {
                consoleRedirected(value.ToString(this.formatProvider));
                consoleRedirected("\r\n");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void WriteLine(object value)
        {
            // A null object still ends the line, so WriteLine(null) sends just "\r\n".
            if (consoleRedirected == null) return;
            if (value == null)
            {
                // No empty text event comes first here. By contrast, WriteLine(char[]) with a null
                // array sends "" before the line ending.
                consoleRedirected("\r\n");
            }
            else
            {
                IFormattable formattable = value as IFormattable;
                if (formattable != null)
                {
                    // A null format string selects the type's general format in the captured
                    // culture. A DateTime therefore prints in that culture's short date and long
                    // time patterns.
                    consoleRedirected(formattable.ToString(null, this.FormatProvider));
                    consoleRedirected("\r\n");
                }
                else
                {
                    consoleRedirected(value.ToString());
                    consoleRedirected("\r\n");
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void WriteLine(float value)
        {
            if (consoleRedirected != null)
            {
                consoleRedirected(value.ToString(this.formatProvider));
                consoleRedirected("\r\n");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void WriteLine(String value)
        {
            if (consoleRedirected != null)
            {
                // A null string is skipped, but the line ending below is still sent, so
                // WriteLine((string)null) produces one "\r\n" event.
                if (value != null) consoleRedirected(value.ToString(this.formatProvider));
                consoleRedirected("\r\n");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void WriteLine(UInt32 value)
        {
            if (consoleRedirected != null)
            {
                consoleRedirected(value.ToString(this.formatProvider));
                consoleRedirected("\r\n");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void WriteLine(UInt64 value)
        {
            if (consoleRedirected != null)
            {
                consoleRedirected(value.ToString(this.formatProvider));
                consoleRedirected("\r\n");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void WriteLine(String format, object arg0)
        {
            if (consoleRedirected != null)
            {
                // If String.Format throws, neither event is raised, so a failed call never leaves
                // a line ending behind.
                consoleRedirected(String.Format(this.FormatProvider, format, arg0));
                consoleRedirected("\r\n");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void WriteLine(String format, params Object[] arg)
        {
            if (consoleRedirected != null)
            {
                consoleRedirected(String.Format(this.FormatProvider, format, arg));
                consoleRedirected("\r\n");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void WriteLine(String format, object arg0, object arg1)
        {
            if (consoleRedirected != null)
            {
                consoleRedirected(String.Format(this.FormatProvider, format, arg0, arg1));
                consoleRedirected("\r\n");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void WriteLine(char[] buffer, int index, int count)
        {
            if (consoleRedirected != null)
            {
                // A bad range throws from the constructor before either event, so no half line is
                // sent.
                consoleRedirected(new String(buffer, index, count));
                consoleRedirected("\r\n");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void WriteLine(String format, object arg0, object arg1, object arg2)
        {
            if (consoleRedirected != null)
            {
                consoleRedirected(String.Format(this.FormatProvider, format, arg0, arg1, arg2));
                consoleRedirected("\r\n");
            }
        }
        /// <summary>
        /// Only reported through the Encoding property. Nothing is encoded here, because
        /// subscribers receive strings.
        /// </summary>
        private System.Text.Encoding encoding = System.Text.Encoding.GetEncoding("GB2312");
        /// <summary>
        /// The culture is captured from the thread that builds the writer and does not change
        /// later. Threads writing with other cultures still get this one.
        /// </summary>
        private IFormatProvider formatProvider = Thread.CurrentThread.CurrentCulture;


        public override System.Text.Encoding Encoding
        {
            get { return this.encoding; }
        }

        public override IFormatProvider FormatProvider
        {
            // The value-type and string overloads read the field directly, while the object and
            // format overloads read this virtual property. Both see the same captured culture
            // unless a subclass overrides the property.
            get { return this.formatProvider; }
        }

        /// <summary>
        /// Fixed at "\r\n". The setter ignores values so the property always matches the literal
        /// line endings sent by the WriteLine overloads.
        /// </summary>
        public override String NewLine
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return "\r\n"; }
            // Assignments are discarded without an error, so code that sets NewLine to "\n" still
            // gets "\r\n" events.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { }
        }


        /// <summary>
        /// Lock-free add and remove: build a combined delegate and publish it only if the field has
        /// not changed since it was read. Otherwise retry with the current value, so concurrent
        /// subscribers are not lost.
        /// </summary>
        public event ConsoleRedirectedEventHandler ConsoleRedirected
        {
            add
            {
                // This snapshot may already be stale when the exchange runs, and the loop below
                // handles that case.
                ConsoleRedirectedEventHandler eventDelegate = this.consoleRedirected;
                ConsoleRedirectedEventHandler originalDelegate;
                do
                {
                    originalDelegate = eventDelegate;
                    // Delegate.Combine returns a new delegate and leaves the old one unchanged, so
                    // a writer already holding the old value invokes a consistent list. Combining
                    // with null yields the other operand. Adding the same handler twice makes it
                    // run twice per event.
                    ConsoleRedirectedEventHandler newDelegate = (ConsoleRedirectedEventHandler)Delegate.Combine(originalDelegate, value);
                    // CompareExchange stores newDelegate only if the field still equals
                    // originalDelegate, and it returns what the field held. For example, thread 1
                    // reads A while thread 2 publishes A+B. Thread 1's exchange then returns A+B,
                    // which differs from A, so it loops, combines A+B with C and publishes A+B+C.
                    eventDelegate = System.Threading.Interlocked.CompareExchange(ref this.consoleRedirected, newDelegate, originalDelegate);

                } while (eventDelegate != originalDelegate);

            }
            remove
            {
                ConsoleRedirectedEventHandler eventDelegate = this.consoleRedirected;
                ConsoleRedirectedEventHandler originalDelegate;
                do
                {
                    originalDelegate = eventDelegate;
                    // Delegate.Remove drops the last occurrence of value. If value is not
                    // subscribed, the same delegate comes back and the exchange succeeds with no
                    // change. Removing the only handler yields null, after which writes are
                    // dropped again.
                    ConsoleRedirectedEventHandler newDelegate = (ConsoleRedirectedEventHandler)Delegate.Remove(originalDelegate, value);
                    eventDelegate = System.Threading.Interlocked.CompareExchange(ref this.consoleRedirected, newDelegate, originalDelegate);

                } while (eventDelegate != originalDelegate);
            }
        }
    }
}
