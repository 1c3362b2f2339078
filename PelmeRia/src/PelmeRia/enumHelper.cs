/*
 * Reads the constant fields of enum types into lists of EnumData name/value pairs. Case-sensitive
 * and lowercase-keyed dictionaries are built alongside each list. GetEnumNameList(Type) and
 * GetEnumNameDic(Type) fill all three static caches together under a lock on _cache. The first
 * call for a type builds them, and later calls return the same objects. TryParse relies on those
 * caches to accept only declared names, and the generic TryParse, Parse and GetByName build on it.
 * GetValues and the filtered list overload read the fields again on every call, without using the
 * caches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace PelmeRia
{
    /// <summary>
    /// 枚举辅助类，用于获取枚举的名称和值
    /// </summary>
    public class EnumHelper
    {
        /// <summary>
        /// 缓存枚举列表
        /// </summary>
        private static Dictionary<Type, List<EnumData>> _cache = new Dictionary<Type, List<EnumData>>();
        /// <summary>
        /// Exact member name to entry, per enum type; filled in the same step as _cache, so a type
        /// present in _cache is present here too.
        /// </summary>
        private static Dictionary<Type, Dictionary<string, EnumData>> dicCache = new Dictionary<Type, Dictionary<string, EnumData>>();
        /// <summary>
        /// Lowercased member name to entry, used by case-insensitive TryParse.
        /// </summary>
        private static Dictionary<Type, Dictionary<string, EnumData>> dicCacheLowerName = new Dictionary<Type, Dictionary<string, EnumData>>();

        /// <summary>
        /// 获取枚举名称字典,包括枚举里的所有值的Name和Value
        /// </summary>
        /// <typeparam name="T">用于获取的枚举类型</typeparam>
        /// <returns></returns>
        public static Dictionary<string, EnumData> GetEnumNameDic<T>()
        {
            return GetEnumNameDic(typeof(T));
        }

        /// <summary>
        /// 获取指定枚举的名称列表
        /// </summary>
        /// <returns></returns>
        public static List<EnumData> GetEnumNameList(Type type)
        {
            // One lock guards all three caches, so a type is never visible in one cache without
            // the other two.
            lock (_cache)
            {
                if (!_cache.ContainsKey(type))
                {
                    List<EnumData> list = new List<EnumData>();
                    Dictionary<string, EnumData> dic = new Dictionary<string, EnumData>();
                    Dictionary<string, EnumData> lowerDic = new Dictionary<string, EnumData>();
                    // Enum.GetUnderlyingType throws ArgumentException when the type is not an
                    // enum, before anything is cached.
                    Type enumType = Enum.GetUnderlyingType(type);
                    var fields = type.GetFields().Where(field => field.IsLiteral);
                    foreach (var field in fields)
                    {
                        // The static field's boxed value is converted to the underlying integral
                        // type, so Value holds a number such as int 2, not the enum member.
                        object val = ((IConvertible)field.GetValue(type)).ToType(enumType, null);
                        // Names come from the fields, so each declared name is listed once.
                        EnumData ed = new EnumData() { Name = field.Name, Value = val };
                        list.Add(ed);
                        dic.Add(ed.Name, ed);
                        // Names that differ only in case, such as "Red" and "RED", make this Add
                        // throw; because that happens before the cache writes, nothing is stored
                        // for the type.
                        lowerDic.Add(ed.Name.ToLower(), ed);
                    }
                    // The same list object is returned to every caller, so changes a caller makes
                    // to it are seen by all later lookups.
                    _cache.Add(type, list);
                    dicCache.Add(type, dic);
                    dicCacheLowerName.Add(type, lowerDic);
                    return list;
                }
                else
                {
                    return _cache[type];
                }
            }
        }

        /// <summary>
        /// 获取指定枚举的名称列表
        /// </summary>
        /// <typeparam name="T">枚举类型</typeparam>
        /// <returns></returns>
        public static List<EnumData> GetEnumNameList<T>()
        {
            return GetEnumNameList(typeof(T));
        }

        /// <summary>
        /// 获取指定枚举的名称列表
        /// </summary>
        /// <returns></returns>
        public static List<EnumData> GetEnumNameList(Type type, string deleteItem, string nullValue)
        {
            List<EnumData> list = new List<EnumData>();
            // Only whether nullValue is empty matters; its text is not used, and a non-empty one
            // puts a fixed catch-all entry with Value 0 first.
            if (!string.IsNullOrEmpty(nullValue))
            {
                list.Add(new EnumData() { Name = "全部", Value = 0 });
            }
            Type enumType = Enum.GetUnderlyingType(type);
            // This overload is not cached; the values are read afresh and returned as boxed enum
            // members, hence the conversion below.
            object[] values = GetValues(type);
            foreach (object value in values)
            {
                object val = ((IConvertible)value).ToType(enumType, null);
                // Entries are excluded by exact name match; a null or unknown deleteItem keeps
                // every member.
                if (Enum.GetName(type, value) != deleteItem)
                {
                    list.Add(new EnumData() { Name = Enum.GetName(type, value), Value = val });
                }
            }
            return list;
        }

        /// <summary>
        /// 获取指定枚举的名称列表
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, EnumData> GetEnumNameDic(Type type)
        {
            lock (_cache)
            {
                // Same build as GetEnumNameList(Type); whichever of the two runs first fills all
                // three caches for the type.
                if (!_cache.ContainsKey(type))
                {
                    List<EnumData> list = new List<EnumData>();
                    Dictionary<string, EnumData> dic = new Dictionary<string, EnumData>();
                    Dictionary<string, EnumData> lowerDic = new Dictionary<string, EnumData>();
                    Type enumType = Enum.GetUnderlyingType(type);
                    var fields = type.GetFields().Where(field => field.IsLiteral);
                    foreach (var field in fields)
                    {
                        object val = ((IConvertible)field.GetValue(type)).ToType(enumType, null);
                        EnumData ed = new EnumData() { Name = field.Name, Value = val };
                        list.Add(ed);
                        dic.Add(ed.Name, ed);
                        lowerDic.Add(ed.Name.ToLower(), ed);
                    }
                    _cache.Add(type, list);
                    dicCache.Add(type, dic);
                    dicCacheLowerName.Add(type, lowerDic);
                    return dic;
                }
                else
                {
                    return dicCache[type];
                }
            }
        }

        /// <summary>
        /// 尝试把指定的字符串解析成指定的枚举类型
        /// </summary>
        /// <param name="name">字符串</param>
        /// <param name="enumType">枚举类型</param>
        /// <param name="res">返回结果，解析成功则返回Enum类型，否则返回空</param>
        /// <param name="ignoreCase">忽略大小写，默认为忽略大小写</param>
        /// <returns>是否解析成功</returns>
        public static bool TryParse(string name, Type enumType, out object res, bool ignoreCase = true)
        {
            // Called first to make sure the lowercase cache for enumType exists before it is read
            // below.
            var dic = GetEnumNameDic(enumType);
            if (ignoreCase)
            {
                dic = dicCacheLowerName[enumType];
                // With ignoreCase, "RED" becomes "red", is found in the lowercase map, and
                // Enum.Parse(type, "red", true) returns Red; a null name throws here.
                name = name.ToLower();
            }
            // Only declared names pass this test, so numeric strings such as "1" are rejected even
            // though Enum.Parse would accept them.
            if (dic.ContainsKey(name))
            {
                res = Enum.Parse(enumType, name, ignoreCase);
                return true;
            }
            else
            {
                res = null;
                return false;
            }
        }

        /// <summary>
        /// 返回指定枚举类型的所有枚举值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static T[] GetValues<T>()
        {
            Type type = typeof(T);

            // Check T is an enum
            if (!type.IsEnum)
            {
                // T is not constrained to enums, so the check is made at run time.
                throw new ArgumentException("Type '" + type.Name + "' is not an enum");
            }

            List<T> vals = new List<T>();
            var fields = type.GetFields().Where(field => field.IsLiteral);
            foreach (var field in fields)
            {
                var val = field.GetValue(type);
                // GetValue returns the boxed enum member, so unboxing to T succeeds when T is the
                // enum type itself.
                vals.Add((T)val);
            }

            var arry = vals.ToArray();
            return arry;
        }

        /// <summary>
        /// 返回指定枚举类型的所有枚举值
        /// </summary>
        /// <param name="enumType"></param>
        /// <returns></returns>
        public static object[] GetValues(Type enumType)
        {
            // Check T is an enum
            if (!enumType.IsEnum)
            {
                throw new ArgumentException("Type '" + enumType.Name + "' is not an enum");
            }

            List<object> vals = new List<object>();
            var fields = enumType.GetFields().Where(field => field.IsLiteral);
            foreach (var field in fields)
            {
                var val = field.GetValue(enumType);
                vals.Add(val);
            }

            var arry = vals.ToArray();
            return arry;
        }

        /// <summary>
        /// 通过字符串查找指定类型的枚举
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="name"></param>
        /// <returns></returns>
        public static T GetByName<T>(string name)
        {
            return Parse<T>(name);
        }

        /// <summary>
        /// 尝试把指定的字符串解析成指定的枚举类型
        /// </summary>
        /// <param name="name">字符串</param>
        /// <param name="res">返回结果，解析成功则返回Enum类型，否则返回空</param>
        /// <param name="ignoreCase">忽略大小写，默认为忽略大小写</param>
        /// <returns>是否解析成功</returns>
        public static bool TryParse<T>(string name, out T res, bool ignoreCase = true)
        {

            object eRes;
            bool ok = TryParse(name, typeof(T), out eRes, ignoreCase);
            // On failure res is default(T), which for an enum is the value 0 whether or not 0 is a
            // declared member.
            if (ok) res = (T)eRes;
            else res = default(T);
            return ok;
        }

        /// <summary>
        /// 将指定的字符串转换成指定的枚举类型，转换失败则抛出异常
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="name">字符串</param>
        /// <param name="ignoreCase">忽略大小写，默认为忽略大小写</param>
        /// <returns>指定的枚举类型</returns>
        /// <exception cref="System.NotSupportedException">无法转换成指定的类型时抛出的异常</exception>
        public static T Parse<T>(string name, bool ignoreCase = true)
        {
            object eRes;
            bool ok = TryParse(name, typeof(T), out eRes, ignoreCase);
            // Unlike TryParse, an unknown name raises NotSupportedException naming the input and
            // the target type.
            if (ok) return (T)eRes;
            else throw new NotSupportedException("无法将“" + name + "”转换为" + typeof(T));
        }
    }
}
