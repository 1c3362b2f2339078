/*
 * Spreads items over a growing list of fixed-capacity lists. BucketItem<T> is a List<T> whose own
 * Add and AddRange refuse items once Count reaches the capacity. Buckets<T> fills its buckets
 * newest first, appends a new bucket only when all are full, and drops a bucket that Remove
 * empties. Neither type locks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PelmeRia.Cache;

namespace PelmeRia.Collections
{
    /// <summary>
    /// 固定容量容器
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class BucketItem<T> : List<T>
    {
        private int _maxCapactiy;

        /// <summary>
        /// 创建固定容量容器
        /// </summary>
        /// <param name="maxCapacity">容量</param>
        public BucketItem(int maxCapacity)
            : base(maxCapacity)
        {
            _maxCapactiy = maxCapacity;
        }
        /// <summary>
        /// 添加对象.如果容器已满则返回<c>False</c>(非线程安全)
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Add(T item)
        {
            // This Add and AddRange hide the List<T> members rather than override them, so code
            // holding the bucket as a List<T> or through its interfaces bypasses the capacity
            // check.
            if (this.Count < _maxCapactiy)
            {
                base.Add(item);
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 添加一组对象
        /// </summary>
        /// <param name="collection"></param>
        public void AddRange(IEnumerable<T> collection)
        {
            foreach (var item in collection)
            {
                // Rejected items are discarded without notice: with capacity 3 and two items held,
                // adding four items keeps the first and drops the other three.
                Add(item); 
            }
        }
        
    }
    /// <summary>
    /// 固定容量容器的集合
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class Buckets<T> : IEnumerable<BucketItem<T>>
    {
        private int _maxCapactiy;
        private List<BucketItem<T>> _items;
        /// <summary>
        /// 创建固定容量容器的集合
        /// </summary>
        /// <param name="maxCapacity">每个子项的容量</param>
        public Buckets(int maxCapacity)
        {
            _maxCapactiy = maxCapacity;
            _items = new List<BucketItem<T>>();
        }
        /// <summary>
        /// 添加一个对象
        /// </summary>
        /// <param name="item">对象</param>
        public void Add(T item)
        {
            // Buckets are tried from last to first, so space freed in older buckets by Remove is
            // reused only once the newer buckets are full.
            for (int i = _items.Count-1; i >= 0; i--)
            {
                if(_items[i].Add(item))
                {
                    return;
                }
            }
            // Every bucket refused the item, and the recursive call tries the new empty bucket
            // first: with capacity 2, adding a, b and c puts a and b in bucket 0 and c in a new
            // bucket 1.
            _items.Add(new BucketItem<T>(_maxCapactiy));
            Add(item);
        }
        /// <summary>
        /// 添加一组对象
        /// </summary>
        /// <param name="collection"></param>
        public void AddRange(IEnumerable<T> collection)
        {
            foreach (var item in collection)
            {
                Add(item); 
            }
        }
        /// <summary>
        /// 移除指定的对象
        /// </summary>
        /// <param name="item"></param>
        public bool Remove(T item)
        {
            for (var i = _items.Count - 1; i >= 0; i--)
            {
                // List<T>.Remove takes out the first equal element of the latest bucket that holds
                // one, and dropping an emptied bucket shifts the indexes used by the indexer.
                if (_items[i].Remove(item))
                {
                    if (_items[i].Count == 0)
                        _items.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 获取某个索引的缓存数组
        /// </summary>
        /// <param name="index">索引</param>
        /// <returns></returns>
        public BucketItem<T> this[int index]
        {
            get
            {
                return _items[index];
            }
        }

        /// <summary>
        /// 获取枚举器
        /// </summary>
        /// <returns></returns>
        public IEnumerator<BucketItem<T>> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
