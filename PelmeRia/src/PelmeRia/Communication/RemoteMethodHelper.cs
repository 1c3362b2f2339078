namespace PelmeRia.Communication
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;


    /// <summary>
    /// Builds and caches, per controller type, the methods that may be called remotely.
    /// </summary>
    internal class RemoteMethodHelper
    {
        #region "members"

        /// <summary>
        /// Diccionario que hace de cache para las methodos remotes de cada tipo de controlador
        /// </summary>
        private static Dictionary<Type, Dictionary<string, RemoteMethodInfo>> AjaxMethodsMap = new Dictionary<Type, Dictionary<string, RemoteMethodInfo>>();

        #endregion


        /// <summary>
        /// Gets a dictionary with the ajax methods allowed for this controller type
        /// </summary>
        /// <param name="type">the controller type</param>
        /// <returns></returns>
        public static Dictionary<string, RemoteMethodInfo> GetAjaxMethods(Type type)
        {
            //lock the cache object
            lock (AjaxMethodsMap)
            {
                //if returns from cache
                if (AjaxMethodsMap.ContainsKey(type))
                {
                    return AjaxMethodsMap[type];
                }
                AjaxMethodsMap[type] = InternalGetAjaxMethods(type);
                return AjaxMethodsMap[type];
            }
        }

        /// <summary>
        /// Gets the internal ajax methods for this controller
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        private static Dictionary<string, RemoteMethodInfo> InternalGetAjaxMethods(Type t)
        {
            Dictionary<string, RemoteMethodInfo> result = new Dictionary<string, RemoteMethodInfo>();
            MethodInfo[] methods = t.GetMethods(BindingFlags.Public | BindingFlags.Instance);
            RemoteInvokeAttribute[] remoteInvokeClasses = (RemoteInvokeAttribute[])t.GetCustomAttributes(typeof(RemoteInvokeAttribute), false);
            // A class-level attribute exposes every public instance method, including inherited
            // ones such as ToString. The attribute is not looked up on base classes.
            bool markAlways = remoteInvokeClasses != null && remoteInvokeClasses.Length >= 1;
            foreach (var methodItem in methods)
            {
                var remoteInvokeMethods = (RemoteInvokeAttribute[])methodItem.GetCustomAttributes(typeof(RemoteInvokeAttribute), false);
                // Without the class attribute, a method is exposed only when it carries the
                // attribute directly.
                if (markAlways || remoteInvokeMethods.Length == 1)
                {
                    var newAjaxMethodItem = new RemoteMethodInfo(methodItem);
                    var methodKey = CreateMethodName(methodItem);
                    // Overloads with the same name and argument count share one key, so only the
                    // first one returned by reflection is kept and later ones are skipped.
                    if (!result.ContainsKey(methodKey))
                    {
                        result.Add(methodKey, newAjaxMethodItem);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Creates the name for a method
        /// </summary>
        /// <param name="methodItem"></param>
        /// <returns></returns>
        public static string CreateMethodName(MethodInfo methodItem)
        {
            var methodName = methodItem.Name;
            var parameters = methodItem.GetParameters();

            // Key is the name plus the argument count, for example Save(a, b) gives "Save-2".
            return methodName + "-" + parameters.Length;
        }

    }
}
