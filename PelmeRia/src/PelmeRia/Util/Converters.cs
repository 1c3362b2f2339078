using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace PelmeRia.Util
{
    public static class Converters
    {
        /// <summary>
        /// null, DBNull, and any value whose ToString() is empty all give null. A Nullable&lt;&gt;
        /// target is converted to its underlying type. An enum target is converted through its
        /// underlying integer type to the enum value.
        /// </summary>
        public static object ChangeType(this object toChangeObject, Type conversionType)
        {
            if (conversionType.IsGenericType &&
                    conversionType.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                NullableConverter nullableConverter = new NullableConverter(conversionType);
                conversionType = nullableConverter.UnderlyingType;
            }
            if (Convert.IsDBNull(toChangeObject) || toChangeObject == null || 
                toChangeObject.ToString() == "")
            {
                return null;
            }
            else if (conversionType.IsEnum)
            {
                toChangeObject = Convert.ChangeType(toChangeObject, Enum.GetUnderlyingType(conversionType));
                return Enum.ToObject(conversionType, toChangeObject);
            }
            else
            {
                return Convert.ChangeType(toChangeObject, conversionType);
            }
        }
        #region 类型转换
        /// <summary>
        /// 类型转换
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="toChangeObject"></param>
        /// <returns></returns>
        public static T ChangeType<T>(this object toChangeObject)
        {
            Type conversionType = typeof(T);
            // A null from the conversion becomes default(T) instead of failing the cast.
            object value = ChangeType(toChangeObject, conversionType);
            if (value == null)
            {
                return default(T);
            }
            return (T)value;
        }
        /// <summary>
        /// 类型转换,如果object为null，不会抛出异常，结果为default(T)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="toChangeObject"></param>
        /// <returns></returns>
        public static T To<T>(this object toChangeObject)
        {
            if (toChangeObject == null)
            {
                return default(T);
            }
            return toChangeObject.ChangeType<T>();
        }
        /// <summary>
        /// 对于IEnumable进行转换
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="enumerable"></param>
        /// <returns></returns>
        public static List<T> ChangeEnumerableType<T>(this System.Collections.IEnumerable enumerable)
        {
            List<T> list = new List<T>();
            // Each element goes through ChangeType<T>, so null elements become default(T). A null
            // enumerable throws.
            foreach (var item in enumerable)
            {
                list.Add(item.ChangeType<T>());
            }

            return list;
        }
        #endregion
    }
}
