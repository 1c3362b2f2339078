/*
 * Resolves a type by name, checks that the requested method ID is among the remote methods
 * RemoteMethodHelper reports for that type, and invokes the method on a cached instance with the
 * supplied arguments. Type and instance lookups scan the Assemblies list, which starts as a copy
 * of the app domain's assemblies, and both consult _invokeObjectsCache. Each type name therefore
 * maps to one object, created once and reused by every later call. Invoke raises Invoking first,
 * which may cancel the call, and raises Invoked on every return path except when the target method
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using PelmeRia.Reflect;
using System.Web;
using System.Runtime.Remoting.Messaging;

namespace PelmeRia.Communication
{
    public class RemoteInvoker : IDisposable
    {
        /// <summary>
        /// 允许自定义的对象缓冲区
        /// </summary>
        Dictionary<string, object> _invokeObjectsCache = new Dictionary<string, object>();

        /// <summary>
        /// Created when the class is first used, so the constructor's assembly loading happens
        /// then; the public constructor still allows separate invokers with their own caches.
        /// </summary>
        static RemoteInvoker _instance = new RemoteInvoker();


        /// <summary>
        /// 远程调用单件模式保证所有统一管理
        /// </summary>
        public static RemoteInvoker Instance { get { return _instance; } }


        private List<Assembly> _assemblies = new List<Assembly>();
        public List<Assembly> Assemblies { get { return _assemblies; } set { _assemblies = value; } }


        public RemoteInvoker()
        {
            // Runs before the snapshot below, so the list reflects the domain after this call;
            // assemblies loaded into the domain later are not seen unless they are added to
            // Assemblies.
            AssemblyHelper.LoadAssemblies();

            Assemblies.AddRange(AppDomain.CurrentDomain.GetAssemblies());
        }

        /// <summary>
        /// Replaces the entry whose FullName equals the path's file name with a freshly loaded
        /// copy, or appends the loaded assembly when none matches; instances already in the cache
        /// are not affected.
        /// </summary>
        private void LoadAssembly(string path)
        {
            string assName = Path.GetFileName(path);

            for (int i = 0; i < Assemblies.Count; i++)
            {
                if (Assemblies[i].FullName == assName)
                {
                    Assemblies[i] = Assembly.LoadFile(path);
                    return;
                }
            }
            Assemblies.Add(Assembly.LoadFile(path));
        }

        /// <summary>
        /// Removes only the first entry whose FullName equals the file name; with no match the list
        /// is left unchanged.
        /// </summary>
        private void RemoveAssembly(string path)
        {
            string assName = Path.GetFileName(path);

            for (int i = 0; i < Assemblies.Count; i++)
            {
                if (Assemblies[i].FullName == assName)
                {
                    Assemblies.RemoveAt(i);
                    return;
                }
            }
        }


        #region 事件
        /// <summary>
        /// 开始调用
        /// </summary>
        public event EventHandler<AjaxInvokerEventArgs> Invoking;

        public void OnInvoking(AjaxInvokerEventArgs args)
        {
            if (Invoking != null)
            {
                Invoking(this, args);
            }
        }

        /// <summary>
        /// 完成
        /// </summary>
        public event EventHandler<AjaxInvokerEventArgs> Invoked;

        public void OnInvoked(AjaxInvokerEventArgs args)
        {
            if (Invoked != null)
            {
                Invoked(this, args);
            }
        }
        #endregion


        /// <summary>
        /// 远程调用
        /// </summary>
        /// <param name="param">参数</param>
        /// <returns>返回值</returns>
        public virtual InvokeResult Invoke(InvokeParam param)
        {
            AjaxInvokerEventArgs e = new AjaxInvokerEventArgs();

            // Handlers can set Cancel on the shared args, and the check comes before any lookup so
            // a cancelled call creates nothing.
            OnInvoking(e);

            if (e.Cancel)
            {
                e.Result = InvokeResult.Cancal;
                OnInvoked(e);
                return e.Result;
            }

            //获取类型
            Type type = GetObjectType(param.TypeName);

            if (type == null)
            {
                e.Result = InvokeResult.NoClass;
                OnInvoked(e);
                return e.Result;
            }

            // The method table is checked before GetObjectInstance, so a request for an unknown
            // method ID never creates or caches an instance of the type.
            var methods = RemoteMethodHelper.GetAjaxMethods(type);

            if (!methods.ContainsKey(param.MethodID))
            {
                e.Result = InvokeResult.NoMethod;
                OnInvoked(e);
                return e.Result;
            }

            //获取类实例
            object obj = GetObjectInstance(param.TypeName);

            if (obj == null)
            {
                e.Result = InvokeResult.NoClass;
                OnInvoked(e);
                return e.Result;
            }


            MethodInfo mi = methods[param.MethodID].Method;

            // Arguments are passed as given; a mismatch in count or type, or an exception inside
            // the target, propagates out of Invoke without Invoked being raised.
            object result = mi.Invoke(obj, param.Params);

            OnInvoked(e);

            // On success the caller gets a new result object rather than e.Result, so Invoked
            // handlers see args that do not carry the call's return value.
            return new InvokeResult(result, InvokeResultState.Succeed);
        }



        /// <summary>
        /// 获取类实例
        /// </summary>
        /// <param name="typename">全类名</param>
        /// <returns>类实例</returns>
        public object GetObjectInstance(string typename)
        {
            // The whole lookup runs under the lock, so two threads asking for the same new type
            // cannot both create it and then both Add it under one key.
            lock (_invokeObjectsCache)
            {
                if (_invokeObjectsCache.ContainsKey(typename))
                {
                    return _invokeObjectsCache[typename];
                }

                object obj;
                foreach (var ass in _assemblies)
                {
                    // The first assembly in list order that can create the named type wins.
                    obj = ass.CreateInstance(typename);
                    if (obj != null)
                    {
                        _invokeObjectsCache.Add(typename, obj);
                        return obj;
                    }
                }
                //所有程序集都找不到则返回空
                return null;
            }
        }

        private Type GetObjectType(string typename)
        {
            lock (_invokeObjectsCache)
            {
                // A cached instance's runtime type is returned first, so a name that has already
                // been instantiated is not rescanned; the assembly scan itself runs outside the
                // lock.
                if (_invokeObjectsCache.ContainsKey(typename))
                {
                    return _invokeObjectsCache[typename].GetType();
                }
            }

            foreach (var ass in _assemblies)
            {
                Type type = ass.GetType(typename);
                if (type != null)
                {
                    return type;
                }
            }
            return null;
        }

        /// <summary>
        /// Afterwards Assemblies is null, so any later lookup that scans assemblies fails; cached
        /// instances are left in place.
        /// </summary>
        public void Dispose()
        {
            Assemblies.Clear();
            Assemblies = null;
        }
    }
}
