/*
 * Creates an object of a MarshalByRefObject type T from an assembly file, either in a new
 * AppDomain or in the current one, and keeps the domain and its DynamicAssembly so UnLoad can
 * release them. The string form "file,type" is split and passed to the array form, which finds the
 * file, prepares the domain, checks the assembly with HasType and creates the named type. Each
 * failure after a new domain is created unloads that domain before throwing.
 */
using System;
using System.IO;
using System.Reflection;
using PelmeRia.Util;
using System.Threading;

namespace PelmeRia.Serialization
{
    public class DynamicObjectLoader<T> where T : MarshalByRefObject
    {
        private AppDomain domain;
        private DynamicAssembly assembly;
        public T Target;

        /// <summary>
        /// Shared counter giving each new domain a distinct name, such as TranslatorLoaderDomain1,
        /// then TranslatorLoaderDomain2.
        /// </summary>
        private static int domainINdex;

        /// <summary>
        /// 动态创建一个对象.info[0]:程序集路径, info[1]:类型名称.
        /// 如果dynamicLoad == true 则创建在新建的AppDomain中，否则创建在当前的AppDomain中,
        /// 返回一个可用于释放的DynamicObjectLoader对象,请在使用结束时调用UnLoad()方法进行释放，
        /// 内部实际时先创建一个DynamicAssembly,再创建一个type的instance
        /// </summary>
        /// <param name="info">程序集路径/类型名称</param>
        /// <param name="dynamicLoad">是否在新的AppDomain中加载</param>
        /// <returns></returns>
        public static DynamicObjectLoader<T> LoadDynamicObject(string[] info, bool dynamicLoad)
        {
            Assembly callingAss = Assembly.GetCallingAssembly();
            // The file is looked up with the calling assembly's folder as the search directory;
            // null from FindFile means not found.
            string assemFile = FileSystemHelper.FindFile(info[0], new string[] { Path.GetDirectoryName(callingAss.Location) });
            if (assemFile == null)
                throw new FileNotFoundException("找不到文件" + info[0]);
            AppDomain newDomain = null;
            if (dynamicLoad)
                newDomain = AssemblyHelper.CreateDomain("TranslatorLoaderDomain" + Interlocked.Increment(ref domainINdex));
            else
                newDomain = AppDomain.CurrentDomain;
            // Lets the domain resolve the loaded file's own dependencies from its folder.
            newDomain.AppendPrivatePath(Path.GetDirectoryName(assemFile));
            DynamicAssembly dynamicAssembly = DynamicAssembly.CreateInstance(newDomain, assemFile);
            // A DLL for which HasType fails is rejected before any instance is made.
            if (!dynamicAssembly.HasType(typeof(T)))
            {
                if (dynamicLoad)
                    AppDomain.Unload(newDomain);
                throw new Exception("给定的DLL中找不到类型:" + typeof(T) + "或者他的派生类");
            }
            T Instance = dynamicAssembly.CreateInstance<T>(info[1]);
            if (Instance == null)
            {

                if (dynamicLoad)
                    AppDomain.Unload(newDomain);
                throw new Exception("给定的DLL中找不到所指定的派生类:" + info[1]);
            }
            // Keeps domain and loader so UnLoad knows what to release.
            return new DynamicObjectLoader<T> { assembly = dynamicAssembly, Target = Instance, domain = newDomain };
        }
        /// <summary>
        /// 动态的加载一个dll
        /// </summary>
        /// <param name="assemblyStr"></param>
        /// <param name="dynamicLoad"></param>
        /// <returns></returns>
        public static DynamicObjectLoader<T> LoadDynamicObject(string assemblyStr, bool dynamicLoad)
        {
            if (assemblyStr == null || assemblyStr == String.Empty)
                return null;
            // Only the first two comma-separated parts are read; "Plugin.dll,Plugin.Translator"
            // gives the file and the type name.
            string[] info = assemblyStr.Split(',');
            if (info.Length < 2)
                throw new ArgumentException("参数不正确:" + assemblyStr);
            return LoadDynamicObject(info, dynamicLoad);
        }
        /// <summary>
        /// Wraps an existing object with no domain or loader, so UnLoad does nothing for it.
        /// </summary>
        public static implicit operator DynamicObjectLoader<T>(T target)
        {
            return new DynamicObjectLoader<T>() { Target = target };
        }
        /// <summary>
        /// 释放域dispose
        /// </summary>
        public void UnLoad()
        {
            // A separate domain is unloaded whole; otherwise the DynamicAssembly is disposed, and
            // its Dispose unloads only when CanUnload is set, which it is not for the current
            // domain.
            if (domain != null && domain != AppDomain.CurrentDomain)
                AppDomain.Unload(domain);
            else if (assembly != null)
                assembly.Dispose();
        }
    }
}
