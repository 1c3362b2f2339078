/*
 * Extension methods for lists and sequences, declared in System.Collections.Generic so they are in
 * scope wherever that namespace is imported. They cover adding that skips nulls, adding an array,
 * removing the last item, removing items found in another sequence, counting RemoveAll for IList,
 * a null-tolerant Foreach, and joining strings.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

namespace System.Collections.Generic
{
    public static class ListHelper
    {

        /// <summary> 可以忽略null实体的Add方法 </summary>
        public static void AddExceptNull<T>(this List<T> list, T item)
        {
            // For value types this is always true, so every item is added.
            if (item != null)
            {
                list.Add(item);
            }
        }

        public static void AddRangeExceptNull<T>(this List<T> list, IEnumerable<T> array)
        {
            // A null sequence adds nothing.
            if (array != null)
            {
                foreach (var item in array)
                {
                    list.AddExceptNull<T>(item);
                }
            }
        }


        public static void AddRange<T>(this IList<T> source, T[] items)
        {
            foreach (var item in items)
            {
                source.Add(item);
            }
        }



        public static void RemoveLast<T>(this IList<T> source)
        {
            // An empty list is left unchanged.
            if (source.Count > 0) source.RemoveAt(source.Count - 1);
        }

        /// <summary>从List中剔除另一个List中的对象</summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="extis"></param>
        /// <returns></returns>
        public static List<T> RemoveExtis<T>(this IEnumerable<T> source, IEnumerable<T> extis)
        {
            var result = new List<T>();
            // Builds a new list, leaving source untouched.
            source.Foreach(result.Add);

            foreach (var item in extis)
            {
                // Every occurrence is removed, e.g. source [1,2,2,3] with extis [2] gives [1,3].
                if (source.Contains(item))
                    while (result.Remove(item)) ;
            }

            return result;
        }

        #region ListHelper
        /// <summary>加强List的RemoveAll方法,支持返回被移出的个数</summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="predicate"></param>
        /// <returns>被移出的个数</returns>
        public static int RemoveAll<T>(this IList<T> list, Predicate<T> predicate)
        {
            var i = 0;
            // Walks backwards so RemoveAt never shifts items not yet checked; the return value is
            // the count removed.
            for (var j = list.Count - 1; j >= 0; j--)
            {
                if (predicate(list[j]))
                {
                    list.RemoveAt(j);
                    i++;
                }
            }
            return i;
        }

        /// <summary>遍历。如果action为null则抛出异常</summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="action"></param>
        public static void Foreach<T>(this IEnumerable<T> source, Action<T> action)
        {
            // A null source is a no-op.
            if (source == null) return;
            foreach (var t in source) action(t);
        }


        /// <summary>类似string.Join</summary>
        /// <param name="array"></param>
        /// <param name="speartor"></param>
        /// <returns></returns>
        public static string JoinWith(this IEnumerable<string> array, string speartor)
        {
            return string.Join(speartor, array.ToArray());
        }

        #endregion
    }
}
