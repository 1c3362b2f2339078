/*
 * Checks that BuildProxyObject wraps an object in a proxy whose members, seen through
 * TypeDescriptor, write to the wrapped object. Setting a member raises MemberChanged with the old
 * and new value, but only when the value actually changes. The proxy copies Description and
 * Category and leaves out members marked NoneProxy. The last test builds a proxy inside a program
 * run in a domain of its own.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Xunit;

namespace PelmeRia.Tests
{
    /// <summary>
    /// Mixes a plain field, an attributed property, an excluded field and a struct field.
    /// </summary>
    public class Shape
    {
        public int Width;
        [Category("Text"), Description("Shown name")]
        public string Title { get; set; }
        [NoneProxy]
        public int Hidden;
        // A struct without an == operator.
        public System.Collections.DictionaryEntry Entry;
    }

    public class ProxyObjectTests
    {
        [Fact]
        public void SettingAMemberThroughTheProxyRaisesMemberChanged()
        {
            var shape = new Shape { Width = 1, Title = "old" };
            var changes = new List<string>();

            IProxyObject proxy = ProxyObject.BuildProxyObject(shape);
            proxy.MemberChanged += (sender, name, newValue, oldValue) => changes.Add(name + ":" + oldValue + "->" + newValue);
            PropertyDescriptorCollection members = TypeDescriptor.GetProperties(proxy);
            members["Width"].SetValue(proxy, 5);
            members["Title"].SetValue(proxy, "new");
            // Setting the same value again records nothing, so Title appears once in the changes.
            members["Title"].SetValue(proxy, "new");

            Assert.Same(shape, proxy.ProxiedObject);
            Assert.Equal(new[] { "Width:1->5", "Title:old->new" }, changes);
            Assert.Equal(5, shape.Width);
            // The NoneProxy field gets no member, while Entry gets one even though its struct has
            // no ==.
            Assert.Null(members["Hidden"]);
            Assert.NotNull(members["Entry"]);
        }

        [Fact]
        public void TheProxyCarriesTheMembersDescriptionAndCategory()
        {
            PropertyDescriptor title = TypeDescriptor.GetProperties(ProxyObject.BuildProxyObject(new Shape()))["Title"];

            Assert.Equal("Shown name", title.Description);
            Assert.Equal("Text", title.Category);
        }

        /// <summary>A console program: System.Drawing is not loaded when it builds its proxy.</summary>
        private const string Program = @"
public class Plain { public System.DayOfWeek Day; }
class Program
{
    static void Main()
    {
        System.AppDomain.CurrentDomain.SetData(""built"", PelmeRia.ProxyObject.BuildProxyObject(new Plain()) != null);
    }
}";

        [Fact]
        public void AConsoleProgramBuildsAProxyOfAClassWithAnEnumMember()
        {
            // A copy of the library in a domain of its own, as in DynamicObjectLoaderTests: under Mono
            // the test's own copy would bring along the System.Drawing this process has loaded.
            string dir = Path.Combine(Path.GetTempPath(), "proxy-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string library = Path.Combine(dir, "PelmeRia.dll");
            File.Copy(new Uri(typeof(ProxyObject).Assembly.CodeBase).LocalPath, library);
            // Compiles the program against the copied library, reusing the compile helper of the
            // loader tests.
            DynamicObjectLoaderTests.Compile(Program, Path.Combine(dir, "Program.exe"), library);
            AppDomain program = AppDomain.CreateDomain("Program", null, new AppDomainSetup { ApplicationBase = dir });
            try
            {
                program.ExecuteAssembly(Path.Combine(dir, "Program.exe"));
                // The program stores as domain data whether the proxy was built, and the test
                // reads it back here.
                Assert.True((bool)program.GetData("built"));
            }
            finally
            {
                AppDomain.Unload(program);
                Directory.Delete(dir, true);
            }
        }
    }
}
