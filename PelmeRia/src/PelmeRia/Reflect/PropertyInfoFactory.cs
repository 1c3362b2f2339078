/*
 * Builds, for a type, a list of wrappers over its public instance fields followed by its public
 * non-indexer instance properties, then filters a copy and optionally sorts it by name.
 * GetProperties does this work; GetPropertiesHash keys its result by name and GetProperty looks up
 * one name in that dictionary. The unfiltered, unsorted list for each type is cached by full type
 * name in a static dictionary under a lock. Callers receive a fresh copy, so filtering and sorting
 * never alter the cached list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
namespace PelmeRia.Reflect
{
    /// <summary>
    /// 字段视图引擎
    /// </summary>
    public class PropertyInfoFactory
    {
        public static Dictionary<string, IPropertyInfo> GetPropertiesHash(object obj, Predicate<IPropertyInfo> exclude = null, bool isSort = true, bool cache = true)
        {
            var properties = GetProperties(obj, exclude, isSort, cache);
            // ToDictionary throws ArgumentException if two entries share a Name.
            return properties.ToDictionary(t => t.Name);
        }

        public static IPropertyInfo GetProperty(object obj, string name, Predicate<IPropertyInfo> exclude = null, bool isSort = true, bool cache = true)
        {
            // The whole dictionary is rebuilt for each lookup, and names removed by exclude return
            // null.
            Dictionary<string, IPropertyInfo> propertyInfos = GetPropertiesHash(obj, exclude, isSort, cache);
            if (propertyInfos.ContainsKey(name))
            {
                return propertyInfos[name];
            }
            else
                return null;
        }

        public static IPropertyInfo[] GetProperties(object obj, Predicate<IPropertyInfo> exclude = null, bool isSort = true, bool cache = true)
        {
            Type type = GetType(obj);

            List<IPropertyInfo> properties = null;
            if (cache)
            {
                lock (_cache)
                {
                    // Types are keyed by FullName, so two types with the same full name from
                    // different assemblies share one entry.
                    if (_cache.ContainsKey(type.FullName))
                    {
                        properties = _cache[type.FullName];
                    }
                    else
                    {
                        properties = CreateProperies(type);
                        _cache.Add(type.FullName, properties);
                    }
                }
                // The copy keeps the Filter and Sort below from changing the shared cached list.
                properties = new List<IPropertyInfo>(properties);
            }
            else
            {
                properties = CreateProperies(type);
            }
            // Filtering runs after caching, so the cache holds every member regardless of exclude.
            Filter(exclude, properties);
            if (isSort)
            {
                properties.Sort(new PropertyInfoCompare());
            }

            return properties.ToArray();
        }


        private static Type GetType(object obj)
        {
            Type type;

            // IRealType is checked first so such objects report the type they name rather than
            // their own, and a Type argument describes itself rather than System.Type; a null obj
            // reaches obj.GetType and throws NullReferenceException.
            if (obj is IRealType)
            {
                type = (obj as IRealType).GetRealType();
            }
            else if (obj is Type)
            {
                type = obj as Type;
            }
            else
            {
                type = obj.GetType();
            }
            return type;
        }

        private static List<IPropertyInfo> CreateProperies(Type type)
        {
            List<IPropertyInfo> properties = new List<IPropertyInfo>();

            properties.AddRange(GetTypeFields(type));
            properties.AddRange(GetTypeProperies(type));

            return properties;
        }


        private static List<IPropertyInfo> GetTypeFields(Type type)
        {
            var fields = type.GetMembers(BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetField | BindingFlags.GetField);
            List<IPropertyInfo> infos = new List<IPropertyInfo>(fields.Length);

            foreach (var item in fields)
            {
                // Only FieldInfo members are kept from what GetMembers returns.
                if (item is FieldInfo)
                {
                    infos.Add(new NFieldInfo(item as FieldInfo));
                }
            }
            return infos;
        }

        private static List<IPropertyInfo> GetTypeProperies(Type type)
        {
            var properties = type.GetMembers(BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty | BindingFlags.SetProperty);

            List<IPropertyInfo> infos = new List<IPropertyInfo>(properties.Length);

            foreach (var item in properties)
            {
                // Indexers are skipped because reading or writing them needs index arguments.
                if (item is PropertyInfo && (item as PropertyInfo).GetIndexParameters().Length == 0)
                {
                    infos.Add(new NPropertyInfo(item as PropertyInfo));
                }
            }

            return infos;
        }

        private static void Filter(Predicate<IPropertyInfo> exclude, List<IPropertyInfo> result)
        {
            if (exclude != null)
            {
                // Walking backwards keeps RemoveAt from shifting items that are still to be
                // checked.
                for (int i = result.Count - 1; i >= 0; i--)
                {
                    if (exclude(result[i]))
                    {
                        result.RemoveAt(i);
                    }
                }
            }
        }

        private class PropertyInfoCompare : IComparer<IPropertyInfo>
        {
            public int Compare(IPropertyInfo x, IPropertyInfo y)
            {
                // string.CompareTo is culture-sensitive, so the order can differ between cultures.
                return x.Name.CompareTo(y.Name);
            }
        }

        /// <summary>
        /// 所有类型缓存
        /// </summary>
        private static Dictionary<string, List<IPropertyInfo>> _cache = new Dictionary<string, List<IPropertyInfo>>();
    }
}
