/*
 * A fixed-size queue backed by a List, with the oldest item at index 0 and new items appended at
 * the end. Once the queue is full, each Enqueue drops the oldest item and then raises
 * MemberDiscard with it, so handlers already see the new item in the queue.
 */
using System;
using System.Collections.Generic;

namespace PelmeRia.Collections
{
    /// <summary>
    /// 成员被丢弃事件的参数
    /// </summary>
    public class QueueMemberDiscardEventArg<T> : EventArgs
    {
        /// <summary>
        /// 被丢弃的成员
        /// </summary>
        public readonly T OldValue;

        public QueueMemberDiscardEventArg(T oldValue)
        {
            OldValue = oldValue;
        }
    }

    /// <summary>
    /// 定长队列：已满时入队会丢弃最早的成员并引发 MemberDiscard。非线程安全，由调用者加锁。
    /// </summary>
    public class AutoDiscardQueue<T>
    {
        private readonly List<T> items;
        private readonly int capacity;

        public AutoDiscardQueue(int capacity)
        {
            this.capacity = capacity;
            // The list is preallocated to capacity, so it never needs to grow.
            items = new List<T>(capacity);
        }

        /// <summary>
        /// 最早的成员被丢弃时引发，此时新成员已经入队
        /// </summary>
        public event EventHandler<QueueMemberDiscardEventArg<T>> MemberDiscard;

        public int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// 0 为最早的成员
        /// </summary>
        public T this[int index]
        {
            get { return items[index]; }
        }

        /// <summary>
        /// 入队，返回是否丢弃了最早的成员
        /// </summary>
        public bool Enqueue(T item)
        {
            // Example: with capacity 3 holding a, b, c, Enqueue(d) leaves b, c, d, reports a
            // through MemberDiscard, and returns true.
            if (items.Count < capacity)
            {
                items.Add(item);
                return false;
            }
            T old = items[0];
            // RemoveAt(0) shifts every remaining item, so each discarding Enqueue costs time in
            // proportion to the item count.
            items.RemoveAt(0);
            items.Add(item);
            OnMemberDiscard(new QueueMemberDiscardEventArg<T>(old));
            return true;
        }

        public void RemoveAt(int index)
        {
            items.RemoveAt(index);
        }

        public void Clear()
        {
            items.Clear();
        }

        public T[] ToArray()
        {
            return items.ToArray();
        }

        protected virtual void OnMemberDiscard(QueueMemberDiscardEventArg<T> e)
        {
            // The handler runs on the thread that called Enqueue, after the queue has already
            // changed.
            if (MemberDiscard != null)
                MemberDiscard(this, e);
        }
    }
}
