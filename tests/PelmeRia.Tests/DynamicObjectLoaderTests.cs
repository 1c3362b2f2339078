/*
 * Compiles a host program and a plug-in into a fresh temporary folder beside a copy of the
 * library, then runs the host in an application domain based on that folder. The host loads the
 * plug-in type through DynamicObjectLoader and asks the object for its domain's name. It then
 * unloads the object and calls it once more, storing both outcomes as domain data for the test to
 * read. Compile is also used by the proxy tests.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using Microsoft.CSharp;
using PelmeRia.Util;
using Xunit;

namespace PelmeRia.Tests
{
    public class DynamicObjectLoaderTests
    {
        /// <summary>A program beside its plug-in: it loads the plug-in's type into a new domain,
        /// asks it where it runs, unloads it and tries it again.</summary>
        private const string Host = @"
class Host
{
    static void Main()
    {
        var loader = PelmeRia.Serialization.DynamicObjectLoader<System.MarshalByRefObject>.LoadDynamicObject(""Plugin.dll,Where"", true);
        string where = loader.Target.ToString();
        loader.UnLoad();
        try { loader.Target.ToString(); } catch (System.Exception ex) { where += ""|"" + ex.GetType().Name; }
        System.AppDomain.CurrentDomain.SetData(""result"", where);
    }
}";

        private const string Plugin = @"
namespace Plugins
{
    public class Where : System.MarshalByRefObject
    {
        public override string ToString() { return System.AppDomain.CurrentDomain.FriendlyName; }
    }
}";

        [Fact]
        public void AProgramLoadsAPlugInTypeIntoItsOwnDomainAndUnloadsIt()
        {
            string dir = Path.Combine(Path.GetTempPath(), "plugin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string library = Path.Combine(dir, "PelmeRia.dll");
            // The copy comes from the file of the assembly that holds FSH, so the host domain,
            // whose base is dir, resolves the library there.
            File.Copy(new Uri(typeof(FSH).Assembly.CodeBase).LocalPath, library);
            Compile(Plugin, Path.Combine(dir, "Plugin.dll"));
            Compile(Host, Path.Combine(dir, "Host.exe"), library);
            AppDomain program = AppDomain.CreateDomain("Host", null, new AppDomainSetup { ApplicationBase = dir });
            try
            {
                program.ExecuteAssembly(Path.Combine(dir, "Host.exe"));
                string[] result = ((string)program.GetData("result")).Split('|');

                // The first part names the domain the plug-in ran in. The second names the
                // exception type thrown by the call made after UnLoad.
                Assert.StartsWith("TranslatorLoaderDomain", result[0]);
                Assert.Equal("AppDomainUnloadedException", result[1]);
            }
            finally
            {
                // The host domain is unloaded before its folder is deleted.
                AppDomain.Unload(program);
                Directory.Delete(dir, true);
            }
        }

        internal static void Compile(string source, string output, params string[] references)
        {
            // An output name ending in .exe gives an executable and anything else a library. Any
            // compiler error fails the test.
            var parameters = new CompilerParameters(references, output) { GenerateExecutable = output.EndsWith(".exe") };
            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(parameters, source);
            Assert.Empty(results.Errors);
        }
    }
}
