/*
 * Checks that ParameterEnumator asks its providers, in order, for successive indexes of a named
 * parameter and yields each value as a string. Enumerating again, with or without Reset, gives the
 * same values.
 */
using System;
using System.Collections.Generic;
using PelmeRia.Configuration;
using Xunit;

namespace PelmeRia.Tests
{
    public class ParameterEnumatorTests
    {
        class ListProvider : ParameterProvider
        {
            readonly object[] values;
            public ListProvider(params object[] values) { this.values = values; }
            public override object GetParameter(string parameterName, Type fieldType, int index)
            {
                // Returns the value at the index, or null for another name or an index out of
                // range.
                return parameterName == "port" && index >= 0 && index < values.Length ? values[index] : null;
            }
        }

        [Fact]
        public void EnumeratesProvidersInOrderAndAgainAfterReset()
        {
            var enumator = new ParameterEnumator("port", typeof(int),
                new ListProvider(80, null), new ListProvider(1, 2, 3));
            var first = new List<string>(enumator);
            // Index 0 gives 80. At index 1 the first provider returns null, so the second is asked
            // at that same index and gives 2, then 3 at index 2. The index does not restart with
            // the next provider.
            Assert.Equal(new[] { "80", "2", "3" }, first);
            Assert.Equal(first, new List<string>(enumator));

            enumator.Reset();
            Assert.Equal(first, new List<string>(enumator));
        }
    }
}
