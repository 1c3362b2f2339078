/*
 * Loads assembly files into a chosen AppDomain and creates types from them there. CreateInstance
 * builds the object inside the target domain from this library's own file, so callers hold a
 * cross-domain proxy and LoadAssembly, CreateInstance<T> and HasType run in that domain. Loaded
 * assemblies are searched in load order. Dispose unloads the hosting domain only when CanUnload
 * was set, which CreateInstance does for any domain other than the caller's.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using PelmeRia.Util;
using System.Threading;
using System.ComponentModel;
using System.Diagnostics;
namespace PelmeRia.Serialization
{
    public class DynamicAssembly : MarshalByRefObject, IDisposable
    {
        private AppDomain domain;
        private string assemblyFile;
        public List<Assembly> Assemblys = new List<Assembly>();
        private bool canUnload = true;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected int disposedFlag = 1;


        public DynamicAssembly()
        {
            // A directly constructed instance records the domain it runs in and never unloads it.
            domain = AppDomain.CurrentDomain;
            canUnload = false;
        }
        //释放资源
        protected virtual void Dispose(bool disposing)
        {
            // Only an explicit Dispose unloads; the finalizer path does nothing.
            if (disposing && canUnload)
            {
                AppDomain.Unload(domain);
            }
        }

        //析构函数
        ~DynamicAssembly()
        {
           if (Interlocked.Exchange(ref disposedFlag, 0) !=1)
                return;
            Dispose(false);
        }
        /// <summary>
        /// 关闭实例   
        /// </summary>
        public void Dispose()
        {
            //忽略重复调用，线程安全的。
            if (Interlocked.Exchange(ref disposedFlag, 0) != 1)
                return;
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        [Browsable(false)]
        public bool IsDisposed
        {
            get { return Interlocked.CompareExchange(ref disposedFlag, 1, 1) == 0; }
        }

        public static DynamicAssembly CreateInstance(AppDomain domain)
        {
            Assembly entry = Assembly.GetEntryAssembly();
            string entryFile;
            if (entry != null)
            {
                entryFile = entry.Location;
                // Lets the target domain resolve dependencies from the entry assembly's folder;
                // skipped when there is no entry assembly.
                domain.AppendPrivatePath(Path.GetDirectoryName(entryFile));
            }
            //本类所在的程序集
            Assembly localAss = Assembly.GetExecutingAssembly();
            string localFile = localAss.Location;
            // Created from this assembly's file in the target domain, the result is a proxy when
            // that domain is not the current one.
            DynamicAssembly instance = (DynamicAssembly)domain.CreateInstanceFromAndUnwrap(localFile, typeof(DynamicAssembly).FullName);
            // Set from the caller's side, so unloading is enabled for any domain other than the
            // caller's.
            instance.CanUnload = domain != AppDomain.CurrentDomain;
            return instance;
        }
        public static DynamicAssembly CreateInstance(AppDomain domain, string assemblyFile)
        {
            DynamicAssembly loader = CreateInstance(domain);
            if (loader != null)
            {
                if (assemblyFile == null || assemblyFile == string.Empty)
                    throw new ArgumentException("assemblyFile参数不能为空");
                // A path whose second character isn't ':' is treated as relative: it is resolved
                // against the entry assembly's folder, or, when no file exists there, against the
                // calling assembly's folder; for example plugins\a.dll becomes plugins\a.dll under
                // that folder.
                if (assemblyFile.Length < 2 || assemblyFile[1] != ':')
                {
                    string path = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), assemblyFile);
                    if (!File.Exists(path))
                    {
                        path = Path.Combine(Path.GetDirectoryName(Assembly.GetCallingAssembly().Location), assemblyFile);
                    }
                    assemblyFile = path;
                }
                loader.LoadAssembly(assemblyFile);
            }

            return loader;
        }
        public void LoadAssembly(string assemblyFile)
        {
            // Only the last loaded path is kept, while every loaded assembly stays in Assemblys.
            this.assemblyFile = assemblyFile;
            Assemblys.Add(Assembly.LoadFile(assemblyFile));
        }
        public T CreateInstance<T>(string className)
        {
            for (int i = 0; i < Assemblys.Count; i++)
            {
                // The first assembly, in load order, where AssemblyHelper.FindType finds className
                // supplies the type; the instance is created by its full name and cast to T, and
                // default(T) results when none does.
                Type type = AssemblyHelper.FindType(Assemblys[i], className, true);
                if (type != null)
                {

                    object instance = Assemblys[i].CreateInstance(type.FullName);
                    T ret = (T)instance;
                    return ret;
                }
            }
            return default(T);
        }
        public bool CanUnload
        {
            get { return canUnload; }
            internal set { canUnload = value; }
        }
        public bool HasType(Type type)
        {
            for (int i = 0; i < Assemblys.Count; i++)
            {
                // True as soon as any loaded assembly passes AssemblyHelper.HasType for type.
                if (AssemblyHelper.HasType(Assemblys[i], type, false, true))
                    return true;
            }
            return false;
        }
    }
}
