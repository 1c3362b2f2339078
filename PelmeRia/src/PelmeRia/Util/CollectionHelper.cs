/*
 * Extension methods for copying, slicing and mutating collections, several of which wrap the work
 * in a lock on the collection object itself. The window methods share one rule: offset is the
 * first index taken and count the number of items, with -1 meaning everything from offset to the
 * end. The Lock variants only exclude other code that locks the same instance, so writers
 * elsewhere must lock it too. GetElement with a ref index hands out items round-robin across
 * threads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
namespace PelmeRia.Util
{
    public static class CollectionHelper
    {
        /// <summary>
        /// Shallow copy into a new dictionary with the default comparer; keys and values are added
        /// as they are, and null input gives null.
        /// </summary>
        public static Dictionary<TK, TV> Clone<TK, TV>(this Dictionary<TK, TV> dic)
        {
            if (dic == null) return null;
            Dictionary<TK, TV> tmp = new Dictionary<TK, TV>();
            foreach (var v in dic)
            {
                tmp.Add(v.Key, v.Value);
            }
            return tmp;
        }
        public static byte[] Clone(this byte[] buffer, int offset = 0, int len = -1)
        {
            // With len -1 the copy runs from offset to the end, so a 10-byte buffer with offset 4
            // yields 6 bytes; Array.Copy throws if offset plus len passes the end.
            if (len == -1) len = buffer.Length - offset;
            byte[] result = new byte[len];
            Array.Copy(buffer, offset, result, 0, len);
            return result;
        }
        public static List<T> Clone<T>(this List<T> array, int offset = 0, int count = -1)
        {
            // Unlike the IList ToArray overloads, count is not clamped here, so offset plus count
            // past the end throws from the indexer.
            if (count == -1) count = array.Count - offset;
            List<T> result = new List<T>(count);
            for (int i = 0; i < count; i++)
            {
                result.Add(array[i + offset]);
            }
            return result;
        }
        public static List<T> ToList<T>(this IEnumerable<T> array, int offset = 0, int count = -1)
        {
            List<T> result = new List<T>();
            int i = 0;
            int len;
            if (count == -1) len = int.MaxValue;
            else len = offset + count;
            foreach (var d in array)
            {
                if (i >= offset && i < len) result.Add(d);
                i++;
                if (i >= len) break;
            }
            return result;
        }

        public static List<T> LockToList<T>(this IEnumerable<T> array, int offset = 0, int count = -1)
        {
            // Locks on the sequence object so enumeration cannot overlap writers that lock the
            // same instance.
            lock (array)
            {
                return array.ToList(offset, count);
            }
        }
        public static T[] ToArray<T>(this IEnumerable<T> array, int offset = 0, int count = -1)
        {
            List<T> result = new List<T>();
            int i = 0;
            int len;
            if (count == -1) len = int.MaxValue;
            else len = offset + count;
            foreach (var d in array)
            {
                if (i >= offset && i < len) result.Add(d);
                i++;
                if (i >= len) break;
            }
            T[] vvv = result.ToArray();
            result.Clear();
            return vvv;
        }
        public static T[] ToArray<T>(this IList<T> array, int offset = 0, int count = -1)
        {
            // Null or empty input gives an empty array. An overshooting count is clamped: 8 items
            // with offset 5 and count 10 return the 3 items at indexes 5 to 7.
            if (array == null || array.Count == 0) return new T[] { };
            if (count == -1 || count + offset > array.Count) count = array.Count - offset;
            T[] rv = new T[count];
            for (int i = 0; i < count; i++)
            {
                rv[i] = array[offset + i];
            }
            return rv;
        }
        public static T[] ToArray<T>(this System.Collections.IList array, int offset = 0, int count = -1)
        {
            // Same clamping as the generic overload; each element is cast to T, so an element of
            // another type throws InvalidCastException.
            if (array == null || array.Count == 0) return new T[] { };
            if (count == -1 || count + offset > array.Count) count = array.Count - offset;
            T[] rv = new T[count];
            for (int i = 0; i < count; i++)
            {
                rv[i] = (T)array[offset + i];
            }
            return rv;
        }
        public static T[] LockToArray<T>(this IList<T> array, int offset, int count = -1)
        {
            lock (array)
            {
                return array.ToArray(offset, count);
            }
        }
        public static T[] LockToArray<T>(this IEnumerable<T> array, int offset = 0, int count = -1)
        {
            lock (array)
            {
                return array.ToArray(offset, count);
            }
        }
        public static K[] ToKeyArray<K, V>(this Dictionary<K, V> array, int offset = 0, int count = -1)
        {
            List<K> result = new List<K>();
            int i = 0;
            int len;
            if (count == -1) len = int.MaxValue;
            else len = offset + count;
            foreach (var d in array.Keys)
            {
                if (i >= offset && i < len) result.Add(d);
                i++;
                if (i >= len) break;
            }
            K[] vvv = result.ToArray();
            result.Clear();
            return vvv;
        }
        public static V[] ToValueArray<K, V>(this Dictionary<K, V> array, int offset = 0, int count = -1)
        {
            List<V> result = new List<V>();
            int i = 0;
            int len;
            if (count == -1) len = int.MaxValue;
            else len = offset + count;
            foreach (var d in array.Values)
            {
                if (i >= offset && i < len) result.Add(d);
                i++;
                if (i >= len) break;
            }
            V[] vvv = result.ToArray();
            result.Clear();
            return vvv;
        }
        public static K[] LockToKeyArray<K, V>(this Dictionary<K, V> array, int offset = 0, int count = -1)
        {
            lock (array)
            {
                return array.ToKeyArray(offset, count);
            }
        }
        public static V[] LockToValueArray<K, V>(this Dictionary<K, V> array, int offset = 0, int count = -1)
        {
            lock (array)
            {
                return array.ToValueArray(offset, count);
            }
        }
        public static T[] ToArray<T>(this Array array, int offset = 0, int count = -1)
        {
            if (array == null) return null;
            if (array == null || array.Length == 0) return new T[] { };
            // Clamped like the IList overloads; elements are read with Array.GetValue and cast to
            // T.
            if (count == -1 || count + offset > array.Length) count = array.Length - offset;
            T[] rv = new T[count];
            for (int i = 0; i < count; i++)
            {
                rv[i] = (T)array.GetValue(offset + i);
            }
            return rv;
        }
        public static T[] LockToArray<T>(this Array array, int offset, int count = -1)
        {
            lock (array)
            {
                return array.ToArray<T>(offset, count);
            }
        }
        public static T[] Dequeue<T>(this Queue<T> queue, int count)
        {

            // Takes up to count items from the front, fewer if the queue runs out, so asking for 5
            // from a 3-item queue empties it and returns 3. Nothing is locked here.
            if (queue == null || queue.Count == 0) return new T[] { };
            List<T> result = new List<T>(count);
            while (queue.Count > 0 && count > 0)
            {
                result.Add(queue.Dequeue());
                count--;
            }
            return result.ToArray();
        }
        public static TValue GetValue<TKey, TValue>(this Dictionary<TKey, TValue> dic, TKey key, bool create = true) where TValue : new()
        {
            // Get-or-add under one lock, so two callers asking for the same missing key receive
            // the same new instance; with create false a missing key returns default and nothing
            // is added.
            TValue result;
            lock (dic)
            {
                if (dic.ContainsKey(key)) return dic[key];
                if (!create) return default(TValue);
                result = new TValue();
                dic.Add(key, result);
                return result;
            }
        }
        public static TValue GetValueAt<TKey, TValue>(this Dictionary<TKey, TValue> dic, int index)
        {
            lock (dic)
            {
                // Positions follow the dictionary's enumeration order; an index below zero or past
                // the end returns default.
                int i = 0;
                foreach (var d in dic)
                {
                    if (i++ == index) return d.Value;
                }
                return default(TValue);
            }
        }
        public static TKey GetKeyAt<TKey, TValue>(this Dictionary<TKey, TValue> dic, int index)
        {
            lock (dic)
            {
                int i = 0;
                foreach (var d in dic)
                {
                    if (i++ == index) return d.Key;
                }
                return default(TKey);
            }
        }
        public static void SetValue<TKey, TValue>(this Dictionary<TKey, TValue> dic, TKey key, TValue value)
        {
            lock (dic)
            {
                dic[key] = value;
            }
        }
        public static TValue RemoveValue<TKey, TValue>(this Dictionary<TKey, TValue> dic, TKey key) where TValue : new()
        {
            lock (dic)
            {
                // A missing key returns default instead of throwing; lookup and removal happen
                // under the same lock.
                if (!dic.ContainsKey(key)) return default(TValue);
                var result = dic[key];
                dic.Remove(key);
                return result;
            }
        }
        public static long[] GetTick(this DateTime[] times)
        {
            long[] result = new long[times.Length];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = times[i].Ticks;
            }
            return result;
        }
        public static void LockAdd<T>(this List<T> list, T value)
        {
            lock (list)
            {
                list.Add(value);
            }
        }
        public static void LockAdd<T>(this List<T> list, IEnumerable<T> values)
        {
            lock (list)
            {
                list.AddRange(values);
            }
        }
        public static void LockInsert<T>(this List<T> list, int index, T value)
        {
            lock (list)
            {
                list.Insert(index, value);
            }
        }
        public static void LockInsert<T>(this List<T> list, int index, IEnumerable<T> values)
        {
            lock (list)
            {
                list.InsertRange(index, values);
            }
        }
        public static void LockRemove<T>(this List<T> list, T value)
        {
            lock (list)
            {
                list.Remove(value);
            }
        }
        public static void LockRemoveAt<T>(this List<T> list, int index, int count)
        {
            lock (list)
            {
                list.RemoveRange(index, count);
            }
        }
        public static void LockRemoveAt<T>(this List<T> list, int index)
        {
            lock (list)
            {
                // The called overload locks the list again; Monitor locks are reentrant on the
                // same thread, so this nesting does not block.
                list.LockRemoveAt(index, 1);
            }
        }
        public static long[] GetTick(this IEnumerable<DateTime> times)
        {
            List<long> result = new List<long>();
            foreach (DateTime time in times)
            {
                result.Add(time.Ticks);
            }
            return result.ToArray();

        }
        public static T[] Mearge<T>(this T[] target, IEnumerable<T[]> datas)
        {
            // Concatenates target then each array in order, skipping null ones; a null target adds
            // nothing, so the result is never null.
            List<T> result = new List<T>();
            if (target != null) result.AddRange(target);
            foreach (var d in datas)
            {
                if (d == null) continue;
                result.AddRange(d);
            }
            return result.ToArray();
        }
        public static T[] Mearge<T>(this T[] target, params T[][] datas)
        {
            List<T> result = new List<T>();
            if (target != null) result.AddRange(target);
            foreach (var d in datas)
            {
                if (d == null) continue;
                result.AddRange(d);
            }
            return result.ToArray();
        }
        public static T[] Reverse<T>(this T[] array)
        {
            if (array == null) return null;
            // Builds a new reversed copy and leaves the input array unchanged.
            T[] result = new T[array.Length];
            int j = 0;
            for (int i = array.Length - 1; i >= 0; i--)
            {
                result[j++] = array[i];
            }
            return result;
        }
        public static T GetElement<T>(this IList<T> list, ref int idx)
        {
            // The shared counter is incremented atomically before indexing, so a counter starting
            // at 0 hands out index 1 first. The uint cast keeps the index non-negative after
            // wraparound: at int.MaxValue the increment yields int.MinValue, read as 2147483648,
            // which modulo a 3-item list gives index 2.
            int j = Interlocked.Increment(ref idx);
            j = (int)((uint)j % list.Count);
            return list[j];
        }
        public static T GetElement<T>(this IList<T> list)
        {
            // An empty list returns default; otherwise the value from ___Helper.Next is reduced
            // modulo Count before indexing.
            if (list.Count == 0) return default(T);
            int i = ___Helper.Next(0, 0, list.Count);
            return list[i % list.Count];
        }
    }
}
