/*
 * Reflection shortcuts for creating objects by type or name, calling methods and reading static
 * properties by name, and listing property names, values and attributes through
 * PropertyInfoFactory. CreatePropertyInfo turns lambdas such as x => x.A.B or x => new { x.A, x.B
 * } into dotted property paths, with CreatePropertyName(MemberExpression) building each path
 * recursively, and caches results per lambda text in a lock-guarded dictionary. The extension
 * methods on Type sit in the System namespace, so they are visible wherever System is imported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using PelmeRia.Reflect;
using System.Reflection;
namespace System
{
    public static class ReflectHelper
    {
        /// <summary>
        /// An object implementing IRealType chooses the type reported for it; obj must not be null.
        /// </summary>
        public static Type GetRealType(object obj)
        {
            if (obj is IRealType)
            {
                return (obj as IRealType).GetRealType();
            }
            return obj.GetType();
        }

        public static object CreateInstance(this Type type)
        {
            return type.Assembly.CreateInstance(type.FullName);
        }



        /// <summary>
        /// Uses the first assembly loaded in the current AppDomain that defines typename as a full
        /// name, and returns null when none does. With arguments, the public constructor is matched
        /// against their types from GetRealType, so no argument may be null.
        /// </summary>
        public static object CreateInstance(string typename, params object[] param)
        {
            var domain = AppDomain.CurrentDomain;
            Assembly[] assem = domain.GetAssemblies();
            foreach (Assembly a in assem)
            {
                Type t = a.GetType(typename);
                if (t == null) continue;

                if (param == null || param.Length == 0)
                {
                    return t.GetConstructor(Type.EmptyTypes).Invoke(param);
                }
                else
                {
                    Type[] types = new Type[param.Length];
                    for (int i = 0; i < param.Length; i++)
                    {
                        types[i] = GetRealType(param[i]);
                    }
                    var members = t.GetMembers(BindingFlags.CreateInstance | BindingFlags.Instance);
                    return t.GetConstructor(types).Invoke(param);
                }
            }
            return null;
        }

        /// <summary>
        /// GetMethod finds public methods only, and overloads sharing the name make it throw
        /// AmbiguousMatchException.
        /// </summary>
        public static object Invoke(object obj, string methodname, params object[] param)
        {
            Type t = obj.GetType();
            MethodInfo mi = t.GetMethod(methodname);
            object result = mi.Invoke(obj, param);
            return result;


        }

        /// <summary>
        /// Only public properties are found, read with a null target, so proName must name a static
        /// one. A null result means either a missing property or a null value; the out overload
        /// tells them apart.
        /// </summary>
        public static object StaticMemberValue(Type type, string proName)
        {
            PropertyInfo result = type.GetProperty(proName);
            if (result != null)
            {
                return result.GetValue(null, null);
            }
            return null;
        }

        public static bool StaticMemberValue(Type type, string proName,out object value)
        {
            PropertyInfo result = type.GetProperty(proName);
            if (result != null)
            {
                value= result.GetValue(null, null);
                return true;
            }
            value = null;
            return false;
        }

        /// <summary>
        /// int[] gives int; a non-array gives its first generic argument, so Dictionary&lt;int,
        /// string&gt; gives int. A type with neither has no generic arguments, and indexing [0]
        /// throws.
        /// </summary>
        public static Type GetArrayItemType(this Type type)
        {
            Type itemType = null;
            if (type.HasElementType)
            {
                itemType = type.GetElementType();

            }
            else
                itemType = type.GetGenericArguments()[0];
            return itemType;
        }
        /// <summary>
        /// 返回对象的属性值
        /// </summary>
        public static object[] GetValueArray(object obj, bool isSort)
        {
            return PelmeRia.Reflect.PropertyInfoFactory.GetProperties(obj, null, isSort, true).Select(p => p.GetValue(obj)).ToArray();
        }

        /// <summary>
        /// 返回属性数组
        /// </summary>
        public static string[] GetNameArray(object obj, bool isSort)
        {
            return PelmeRia.Reflect.PropertyInfoFactory.GetProperties(obj, null, isSort, true).Select(p => p.Name).ToArray();
        }

        /// <summary>
        /// 属性值
        /// </summary>
        public static Dictionary<IPropertyInfo, object> PropertriesValues(object obj, params string[] exclues)
        {
            var props = PelmeRia.Reflect.PropertyInfoFactory.GetProperties(obj, null, false, true);
            Dictionary<IPropertyInfo, object> result = new Dictionary<IPropertyInfo, object>();
            foreach (var p in props)
            {
                if (exclues != null && exclues.Length > 0 && exclues.Contains(p.Name)) continue;
                result.Add(p, p.GetValue(obj));
            }
            return result;
        }
        public static Dictionary<string, object> NameValues(object obj)
        {
            var props = PelmeRia.Reflect.PropertyInfoFactory.GetProperties(obj, null, false, true);
            Dictionary<string, object> result = new Dictionary<string, object>();
            foreach (var p in props)
            {
                result.Add(p.Name, p.GetValue(obj));
            }
            return result;
        }

        /// <summary>
        /// Keyed by TObject's full name plus the lambda's text, such as "x =&gt; x.Name", so the
        /// same path written with another parameter name gets its own entry. Entries are never
        /// removed.
        /// </summary>
        private static Dictionary<string, Dictionary<string, IPropertyInfo>> _cache = new Dictionary<string, Dictionary<string, IPropertyInfo>>();
        /// <summary>
        /// 栏位名
        /// </summary>
        public static List<string> CreatePropertyName<TObject, TValue>(Expression<Func<TObject, TValue>> expression)
        {
            var dict=CreatePropertyInfo(expression);
            if (dict == null || dict.Count == 0)
            {
                return null;
            }
            // The second call is served from the cache. Null comes back instead of an empty list,
            // e.g. for x => new { Total = 1 }, whose argument is not a member access.
            return CreatePropertyInfo(expression).Keys.ToList();
        }
        public static Dictionary<string, IPropertyInfo> CreatePropertyInfo<TObject, TValue>(Expression<Func<TObject, TValue>> expression)
        {
            var key = typeof(TObject).FullName + ":" + expression.ToString();
            // Lookup and build share one lock, so a lambda is never built by two threads at once.
            lock (_cache)
            {
                if (!_cache.ContainsKey(key))
                {
                    var member = expression.Body;
                    Dictionary<string, IPropertyInfo> result = new Dictionary<string, IPropertyInfo>();
                    switch (member.NodeType)
                    {
                        // x => x.A.B yields the single key "A.B" holding B's PropertyInfo.
                        case ExpressionType.MemberAccess:
                            MemberExpression exp = member as MemberExpression;
                            var info = CreatePropertyName(exp);
                            result.Add(info.Key, new NPropertyInfo(info.Value));
                            break;
                        // Each member-access argument of the new expression becomes one entry;
                        // other arguments are skipped, and a path used twice makes Add throw.
                        case ExpressionType.New:
                            NewExpression nExp = (NewExpression)member;
                            foreach (var v in nExp.Arguments)
                            {
                                if (v.NodeType == ExpressionType.MemberAccess)
                                {
                                    var mexp = v as MemberExpression;
                                    var pro = CreatePropertyName(mexp);
                                    result.Add(pro.Key, new NPropertyInfo(pro.Value));
                                }
                            }
                            break;
                        // Any other body, such as x => (object)x.A with its Convert node, throws
                        // before anything is cached, so the same lambda fails again on every call.
                        default:
                            result = null;
                            throw new Exception(string.Concat("无法识别的表达式:", key));
                    }
                    _cache.Add(key, result);
                }
                return _cache[key];
            }
        }

        /// <summary>
        /// The parent member access is resolved first and its path prefixes this member's name: for
        /// x =&gt; x.Order.Customer.Name the recursion yields "Order", then "Order.Customer", then
        /// "Order.Customer.Name" with Name's PropertyInfo. A field anywhere in the chain throws.
        /// </summary>
        private static KeyValuePair<string, PropertyInfo> CreatePropertyName(MemberExpression expression)
        {
            string result = "";
            if (expression.Expression.NodeType == ExpressionType.MemberAccess)
            {
                MemberExpression pExp = expression.Expression as MemberExpression;
                var v = CreatePropertyName(pExp);
                result += string.IsNullOrEmpty(result) ? v.Key : "." + v.Key;
            }

            if (expression.Member is PropertyInfo)
            {
                PropertyInfo p = expression.Member as PropertyInfo;
                result += string.IsNullOrEmpty(result) ? p.Name : "." + p.Name;
                return new KeyValuePair<string, PropertyInfo>(result, p);
            }
            throw new Exception("无法识别的表达式");
        }


        public static MemberInfo[] GetStaticMembers(Type type)
        {
            return type.GetMembers(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | BindingFlags.GetField | BindingFlags.SetField | BindingFlags.GetProperty | BindingFlags.SetProperty);
        }

        /// <summary>
        /// Maps each property name to the first TAttribute declared directly on that property,
        /// ignoring inherited ones; properties without one are left out.
        /// </summary>
        public static Dictionary<string, TAttribute> PropertryAttribute<TAttribute>(Type type)
            where TAttribute : class
        {
            var props = PelmeRia.Reflect.PropertyInfoFactory.GetProperties(type, null, true, true).ToList();
            Dictionary<string, TAttribute> result = new Dictionary<string, TAttribute>();
            foreach (var p in props)
            {
                var attrs = p.MemberInfo.GetCustomAttributes(typeof(TAttribute), false);
                if (attrs != null && attrs.Length > 0)
                {
                    result.Add(p.Name, attrs[0] as TAttribute);
                }
            }
            return result;
        }
    }
}
