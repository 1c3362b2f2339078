/*
 * Checks RemoteInvoker, which finds a method by full type name and method name, calls it with the
 * given arguments and reports a state with the value. A method can be called only if it or its
 * class carries RemoteInvoke.
 */
using PelmeRia.Communication;
using Xunit;

namespace PelmeRia.Tests
{
    /// <summary>
    /// Marking the class makes its methods callable, here Add.
    /// </summary>
    [RemoteInvoke]
    public class RemoteCalc
    {
        public int Add(int a, int b)
        {
            return a + b;
        }
    }

    public class RemoteGreeter
    {
        [RemoteInvoke]
        public string Hello(string name)
        {
            return "hello " + name;
        }

        /// <summary>
        /// Unmarked inside a class that is not marked, so it cannot be called.
        /// </summary>
        public string Secret()
        {
            return "secret";
        }
    }

    public class RemoteInvokerTests
    {
        [Fact]
        public void MethodsAreInvokedByTypeAndMethodName()
        {
            // The shared instance runs Add(1, 2) and the result converts to a typed result of 3.
            InvokeResult result = RemoteInvoker.Instance.Invoke(new InvokeParam("PelmeRia.Tests.RemoteCalc", "Add", 1, 2));
            Assert.Equal(InvokeResultState.Succeed, result.State);
            Assert.Equal(3, result.ToGenericResult<int>().Value);
            Assert.Equal("hello x", RemoteInvoker.Instance.Invoke(new InvokeParam("PelmeRia.Tests.RemoteGreeter", "Hello", "x")).Value);
        }

        [Fact]
        public void UnknownOrUnmarkedTargetsAndCancelledCallsAreNotRun()
        {
            var invoker = new RemoteInvoker();
            Assert.Equal(InvokeResultState.NoClass, invoker.Invoke(new InvokeParam("PelmeRia.Tests.Nothing", "Add", 1, 2)).State);
            // With one argument no Add overload matches, giving NoMethod.
            Assert.Equal(InvokeResultState.NoMethod, invoker.Invoke(new InvokeParam("PelmeRia.Tests.RemoteCalc", "Add", 1)).State);
            Assert.Equal(InvokeResultState.NoMethod, invoker.Invoke(new InvokeParam("PelmeRia.Tests.RemoteGreeter", "Secret")).State);

            int invoked = 0;
            // Setting Cancel in Invoking stops the call with state Cancel, yet Invoked is still
            // raised once.
            invoker.Invoking += (s, e) => e.Cancel = true;
            invoker.Invoked += (s, e) => invoked++;
            Assert.Equal(InvokeResultState.Cancel, invoker.Invoke(new InvokeParam("PelmeRia.Tests.RemoteCalc", "Add", 1, 2)).State);
            Assert.Equal(1, invoked);
        }
    }
}
