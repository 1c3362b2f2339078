/*
 * Keeps items in a ring over one array, with inclusive head and tail indices that are both -1 when
 * empty. Enqueue adds at the back, Push adds at the front, and Dequeue or Pop take from the front.
 * The locked members take the single syncRoot lock and call Unsafe counterparts that move head,
 * tail and size without locking. When the ring fills, the array is replaced by one 200 slots
 * longer and the items are copied so that head sits at index 0. Unique mode drops an added item
 * equal to a queued one, and blocking mode makes Dequeue poll until an item arrives or Dispose
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using System.ComponentModel;
using System.Collections;


namespace PelmeRia.Collections
{
    /// <summary>
    /// 线程安全的队列结构，一个实现以数组动态存储数据的队列。
    /// <para>
    ///  1.提供线程安全方法和非线程安全方法（以Unsafe开头的方法）；非线程安全方法仅在单线程环境中提高操作效率；
    ///  2.动态调整数组大小：初始容量由capacity参数确定，队列已满时会自动扩展200个单位；
    ///  3.对象的实例释放时会清空占用的数组，不等待GC回收。
    /// </para>
    /// </summary>
    /// <typeparam name="T">队列元素类型</typeparam>
    [DebuggerDisplay("Count = {UnsafeCount}")]
    public class InterlockedQueue<T> : IDisposable
    {

        /// <summary>
        /// Builds an empty ring. Head and tail keep their -1 initializers, and size mirrors the
        /// array length that the growth paths compare against.
        /// </summary>
        public InterlockedQueue(bool emptyBlock,int capacity,bool unique)
        {
            // A zero or negative capacity falls back to 4 slots, so the array is never empty and
            // index 0 is writable by the first add.
            if (capacity <= 0)
                capacity = 4;
            array = new T[capacity];
            size = capacity;
            this.emptyBlock = emptyBlock;
            this.unique = unique;
        }
        
        /// <summary>
        /// 复制一个线程安全队列
        /// </summary>
        /// <param name="source"></param>
        public InterlockedQueue(InterlockedQueue<T> source)
        {
            if (source == null)
                throw new NullReferenceException("构造队列的源不能为空");
            // The source lock is held for the whole copy so its head, tail and slots are read as
            // one consistent state. This instance's own syncRoot is a fresh object.
            lock (source.syncRoot)
            {
                head = source.head;
                tail = source.tail;
                unique = source.Unique;
                array = new T[source.size];
                size = source.size;
                // All size slots are copied, including free ones, so the same head and tail
                // indices stay valid in the copy even when the ring wraps.
                Array.Copy(source.array, array, size);
            }
        }

        public InterlockedQueue(bool emptyBlock, int capacity)
            : this(emptyBlock, capacity, false)
        {
        }

        public InterlockedQueue(int capacity)
            : this(false, capacity, false)
        {
        }

        /// <summary>
        /// The parameterless form gives a non-blocking, non-unique queue with 100 slots.
        /// </summary>
        public InterlockedQueue()
            : this(false, 100, false)
        {
        }


        /// <summary>
        /// 释放当前实例
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The one lock object shared by every locked member. The Unsafe members never take it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object syncRoot = new object();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isDisposed = false;

        /// <summary>
        /// 释放当前实例
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // A second Dispose call returns at once because the flag is already set.
            if (!isDisposed)
            {
                lock (syncRoot)
                {
                    // The flag is set under the lock so that a locked Enqueue, Push or Dequeue
                    // waiting on syncRoot sees it and skips its work. A blocking Dequeue also
                    // leaves its polling loop once it reads true.
                    isDisposed = true;
                    for (int i = 0; i < size; i++)
                    {
                        array[i] = default(T);
                    }
                    // Dropping the array releases its storage after every slot has been reset.
                    array = null;
                }
            }
        }

        /// <summary>
        /// 已释放的实例
        /// </summary>
        [Browsable(false)]
        public bool IsDisposed {
            get
            {
                return isDisposed;
            }
        }
        /// <summary>
        /// 入队，为队列增加一个对象
        /// </summary>
        /// <param name="value"></param>
        public void Enqueue(T value)
        {
            lock (syncRoot)
            {
                if (!isDisposed)
                {
                    UnSafeEnqueue(value);
                }
            }
        }

        /// <summary>
        /// 入队，为队列增加多个对象
        /// </summary>
        /// <param name="items"></param>
        public void Enqueue(IEnumerable<T> items)
        {
            lock (syncRoot)
            {
                if (!isDisposed)
                {
                    foreach (var item in items)
                    {
                        UnSafeEnqueue(item);
                    }
                }
            }
        }

        /// <summary>
        /// 直接进行入队，不加锁
        /// </summary>
        /// <param name="value"></param>
        public void UnSafeEnqueue(T value)
        {
            // In unique mode a value already queued is dropped with no error, so adding it twice
            // leaves one copy. Equality follows Array.IndexOf.
            if (!unique || !UnsafeHas(value))
            {
                // An empty ring restarts at slot 0, whatever positions earlier removals left
                // behind.
                if (head == -1)
                {
                    head = tail = 0;
                    array[0] = value;
                }
                else
                {
                    // Advancing tail past the last slot is handled below. Reaching head here means
                    // the ring is wrapped and every slot is used.
                    tail++;
                    if (tail == head)//如果尾节点位置与头部位置一致，表明队列已满
                    {
                        //申请一个新的size+200大小的数组
                        T[] temp = array;
                        array = new T[size + 200];
                        // Unwraps while growing. The run from head to the end goes first, then the
                        // run from 0 to head-1, which holds tail items because tail equals head.
                        // Example: size 4, head 2, old tail 1. Slots 2-3 go to 0-1 and slots 0-1
                        // go to 2-3, head becomes 0, size becomes 204, and the new value lands at
                        // index 4.
                        Array.Copy(temp, head, array, 0, size - head);
                        Array.Copy(temp, 0, array, size - head, tail);
                        head = 0;
                        tail = size;
                        size = size + 200;

                    }
                    else
                    {
                        // Tail ran off the end. If head is above 0, the slots before head are free
                        // and tail wraps to 0. If head is 0, all size slots hold items, so the
                        // array grows and tail, now equal to the old size, is the first new slot.
                        if (tail >= size)
                        {
                            if (head != 0) //队列为环形
                                tail = 0;
                            else
                            {
                                //申请一个新的size+200大小的数组
                                T[] temp = array;
                                array = new T[size + 200];
                                Array.Copy(temp, array, tail);
                                size = size + 200;
                            }
                        }
                    }
                    // Every non-empty path reaches here with tail on a free slot, so this store
                    // does not overwrite a queued item.
                    array[tail] = value;
                }

            }
        }

        /// <summary>
        /// 压入队列，为队列增加一个对象
        /// </summary>
        /// <param name="value"></param>
        public void Push(T value)
        {
            lock (syncRoot)
            {
                if (!isDisposed)
                {
                    UnsafePush(value);
                }

            }
        }

        /// <summary>
        /// 压入队列，为队列增加多个对象
        /// </summary>
        /// <param name="items"></param>
        public void Push(IEnumerable<T> items)
        {
            lock (syncRoot)
            {
                if (!isDisposed)
                {
                    foreach (var item in items)
                    {
                        UnsafePush(item);
                    }
                }
            }
        }

        /// <summary>
        /// 直接压入队列，不加锁
        /// </summary>
        /// <param name="value"></param>
        public void UnsafePush(T value)
        {
            // Push adds at the front rather than the back, so the next Dequeue or Pop returns this
            // value. Unique mode drops duplicates the same way as UnSafeEnqueue.
            if (!unique || !UnsafeHas(value))
            {
                if (head == -1)
                {
                    head = tail = 0;
                    array[0] = value;
                }
                else
                {
                    // One item is queued. If it sits at slot 0, nothing lies before it, so it is
                    // moved to slot 1 and the new value takes slot 0. Otherwise head simply steps
                    // back one slot.
                    if (head == tail)
                    {
                        if (head == 0)
                        {
                            //申请一个新的size+200大小的数组
                            if (size == 1)
                            {
                                // A one-slot array has no slot 1 to move into, so the array first
                                // grows to 201 slots.
                                T[] temp = array;
                                array = new T[size + 200];
                                array[0] = temp[0];
                                size = size + 200;
                            }
                            tail++;//尾部后移一位
                            array[tail] = array[head];
                            array[head] = value;
                        }
                        else
                        {
                            head--;
                            array[head] = value;
                        }
                    }
                    else
                    {
                        // The ring is not wrapped. With head at 0 there is no free slot before it,
                        // so items must be shifted right by one. With head above 0, head steps
                        // back.
                        if (head < tail)
                        {
                            if (head == 0)
                            {
                                // Tail on the last slot means every slot is full, so the items are
                                // copied into a 200-longer array starting at index 1, leaving slot
                                // 0 for the new value. Example: size 4 with items in 0-3; after
                                // the copy they sit in 1-4, with tail 4 and size 204.
                                if (tail == size - 1)
                                {
                                    //申请一个新的size+200大小的数组
                                    T[] temp = array;
                                    array = new T[size + 200];
                                    Array.Copy(temp, 0, array, 1, temp.Length);
                                    tail++;
                                    size = size + 200;
                                    array[head] = value;
                                }
                                else
                                {
                                    //在数组尾部后面空闲足够多的情况下,复制数据位置后移至1
                                    for (int i = tail; i >= head; i--)
                                    {
                                        // The loop walks from tail down to head, so each item is
                                        // moved before its slot is overwritten. The free slot
                                        // after tail takes the last item.
                                        array[i + 1] = array[i];
                                    }
                                    tail++;
                                    array[head] = value;
                                }

                            }
                            else
                            {
                                head--;
                                array[head] = value;
                            }

                        }
                        else
                        {
                            // The ring is wrapped. Head-1 equal to tail means no slot is free, so
                            // the ring is unwrapped into a larger array with a gap at index 0.
                            if (head - 1 == tail)
                            {
                                //申请一个新的size+200大小的数组
                                T[] temp = array;
                                array = new T[size + 200];
                                // Example: size 4, head 2, tail 1. Slots 2-3 go to 1-2 and slots
                                // 0-1 go to 3-4, giving head 0, tail 4 and size 204, and the new
                                // value takes slot 0.
                                Array.Copy(temp, head, array, 1, size - head);
                                Array.Copy(temp, 0, array, size - head + 1, tail + 1);
                                head = 0;
                                tail = size;
                                size = size + 200;
                                array[head] = value;
                            }
                            else
                            {
                                head--;
                                array[head] = value;
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// 出队列，弹出对象
        /// </summary>
        /// <returns></returns>
        public T Pop()
        {
            // Pop is the same as Dequeue and takes from the front. Items added by Push therefore
            // come back last-in first-out, while those added by Enqueue come back first-in
            // first-out.
            T result = Dequeue();
            return result;
        }

        /// <summary>
        /// 出队列，删除队首的对象
        /// </summary>
        /// <returns></returns>
        public T Dequeue()
        {
            T result;
            result = default(T);
            // In blocking mode the lock is taken only to check and dequeue. The 100 ms polling
            // sleep happens outside it so producers can enqueue meanwhile. Dispose ends the wait.
            while (emptyBlock && !isDisposed)
            {
                lock (syncRoot)
                {
                    if (head != -1)
                    {
                        result = UnsafeDequeue();
                        return result;
                    }
                }
                while (head == -1 && !isDisposed)
                    Thread.Sleep(100);
            }
            // Non-blocking mode, or blocking mode after Dispose, ends here. An empty or disposed
            // queue returns default(T), which a caller cannot tell apart from a stored default
            // value; TryDequeue can make that distinction.
            lock (syncRoot)
            {
                if (!isDisposed)
                    result = UnsafeDequeue();
            }
            return result;
            
        }

        /// <summary>
        /// 直接执行出列，不加锁
        /// </summary>
        /// <returns></returns>
        public T UnsafeDequeue()
        {
            T result = default(T);
            // The flag check keeps a direct call after Dispose from reading the released array.
            if (isDisposed)
                return default(T);
            if (head != -1)
            {
                result = array[head];
                // The slot is reset so the array does not keep the removed item alive.
                array[head] = default(T);
                // Removing the last item resets both indices to -1, the empty marker that the add
                // methods test for.
                if (head == tail)
                    head = tail = -1;
                else
                {
                    head++;
                    // Head wraps to slot 0 after the last slot, following the ring. Example: size
                    // 4, head 3, tail 1 gives head 0.
                    if (head >= size)
                        head = 0;
                }
            }
            return result;
        }

        /// <summary>
        /// 出队列，检测队列是否为空
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool TryDequeue(out T value)
        {
            // Unlike Dequeue this never waits, even in blocking mode. The bool tells an empty or
            // disposed queue apart from a stored default value.
            lock (syncRoot)
            {
                return TryUnsafeDequeue(out value);
            }
        }



        /// <summary>
        /// 直接执行出列,不加锁
        /// </summary>
        /// <returns></returns>
        public bool TryUnsafeDequeue(out T value)
        {
            bool result = false;
            value = default(T);

            if (!isDisposed && head != -1)
            {
                value = UnsafeDequeue();
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Maps a position counted from head to an array slot. Example: size 5, head 3, tail 1,
        /// index 3. Adding head gives 6, which is past the end, so the slot is 6-5 = 1, which is
        /// tail, and that item is returned. A position past tail gives default(T).
        /// </summary>
        private T UnsafeGet(int index)
        {
            if (head == -1)
                return default(T);
            index = index + head;
            if(tail>=head)
            {
                if(index>tail)
                    return default(T);
                else
                    return array[index];
            }
            else
            {
                if(index<size)
                    return array[index];
                else
                {
                    index = index - size;
                    if(index>tail)
                        return default(T);
                    else
                        return array[index];
                }
            }
            
        }

        /// <summary>
        /// Backs the indexer, taking the lock so that head and tail cannot move during the lookup.
        /// </summary>
        private T Get(int index)
        {
            T result;
            result = default(T);
            lock (syncRoot)
            {
                result = UnsafeGet(index);
            }
            return result;
        }

        /// <summary>
        /// 队列查找
        /// </summary>
        /// <returns></returns>
        public bool Contains(T value)
        {
            bool result;
            lock (syncRoot)
            {
                result = UnsafeHas(value);
            }
            return result;
        }

        /// <summary>
        /// Searches only the queued slots, head to tail, in two spans when the ring wraps.
        /// </summary>
        private bool UnsafeHas(T value)
        {
            if (head == -1)
                return false;
            if (tail >= head)
                return Array.IndexOf(array, value, head, tail - head + 1) > -1;
            // Example: size 5, head 3, tail 1. Slots 3-4 are searched first, then slots 0-1,
            // skipping the free slot 2, so a default(T) left in a free slot is not reported as
            // queued.
            return Array.IndexOf(array, value, head, size - head) > -1 || Array.IndexOf(array, value, 0, tail + 1) > -1;
        }

        /// <summary>
        /// 直接转换成同序数组,不加锁
        /// </summary>
        /// <returns></returns>
        public T[] UnsafeToArray()
        {
            // The length comes from UnsafeCount and each position goes through UnsafeGet, so the
            // items come out in dequeue order however the ring wraps. The result is a new array
            // owned by the caller.
            T[] result = new T[UnsafeCount];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = UnsafeGet(i);
            }
            return result;
        }

        /// <summary>
        /// 队列转换成同序数组(当前一瞬间队列的状态)
        /// </summary>
        /// <returns></returns>
        public T[] ToArray()
        {
            // The lock makes the count and every read come from one state, so the snapshot cannot
            // mix items from before and after a concurrent change.
            T[] result = null;
            lock (syncRoot)
            {
                result = UnsafeToArray();
            }
            return result;
        }
        /// <summary>
        /// 直接执行查看队列第一个元素,不加锁
        /// </summary>
        /// <returns></returns>
        public T UnsafePeek()
        {
            // Returns the front item without removing it. An empty queue gives default(T).
            if(head==-1)
                return default(T);
            else
                return array[head];
        }

        /// <summary>
        /// 直接执行清空队列,不加锁
        /// </summary>
        public void UnsafeClear()
        {
            if(!isDisposed)
            {
                // Clearing keeps the current array and size, so capacity gained by growth is not
                // given back.
                head = tail = -1;
                // Every slot is reset, not just the queued ones, so the array holds no references
                // to removed items.
                for(int i=0;i<array.Length;i++)
                {
                    array[i] = default(T);
                }
            }
        }

        /// <summary>
        /// 清空队列
        /// </summary>
        public void Clear()
        {
            lock(syncRoot)
            {
                UnsafeClear();
            }
        }

        /// <summary>
        /// 查看队列第一个元素
        /// </summary>
        /// <returns></returns>
        public T Peek()
        {
            T result;
            result = default(T);
            lock (syncRoot)
            {
                result = UnsafePeek();
            }
            return result;
        }

        /// <summary>
        /// 队列的总容量
        /// </summary>
        public int Size
        {
            // Size is the array length. It starts at the constructor's capacity and rises by 200
            // at each growth.
            get
            {
                return size;
            }
        }

        /// <summary>
        /// 计数
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Count
        {
            get
            {
                int result = 0;
                // Reading head and tail under the lock keeps both from the same state. The
                // debugger display uses UnsafeCount instead and takes no lock.
                lock (syncRoot)
                {
                    result = UnsafeCount;
                }
                return result;
            }
        }

        /// <summary>
        /// 队首元素
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public T Head
        {
            get
            {
                // This takes the lock through Peek. An empty queue gives default(T).
                return Peek();
            }
        }

        /// <summary>
        /// 根据队列位次序号查找对象：以队首为0进行位次
        /// </summary>
        /// <param name="index">队列位次</param>
        /// <returns></returns>
        public T this[int index]
        {
            // Read-only and counted from the front at 0. A position at or past Count gives
            // default(T).
            get
            {
                return Get(index);
            }
        }


        /// <summary>
        /// 队列的快照
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public T[] Items
        {
            get
            {
                // Each read builds a fresh locked copy, so reading this inside a loop copies the
                // queue every time.
                return ToArray();
            }
        }

        /// <summary>
        /// 队列的快照(不加锁)
        /// </summary>
        public T[] UnsafeItems
        {
            get
            {
                // Takes no lock, so the copy is only consistent when no other thread changes the
                // queue during it.
                return UnsafeToArray();
            }
        }
        /// <summary>
        /// Ring storage. It is internal, so other code in the assembly can reach the slots
        /// directly.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal T[] array;

        // Fields
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int size;
        /// <summary>
        /// Index of the front item, or -1 when empty. After Push it can sit below tail or, when the
        /// ring is wrapped, above it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int head = -1;
        /// <summary>
        /// Index of the back item, inclusive. A tail below head means the items run from head to
        /// the end and then from slot 0 to tail.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int tail = -1;
        /// <summary>
        /// Read only by Dequeue, which polls instead of returning at once when this is true.
        /// </summary>
        private bool emptyBlock;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool unique;

        /// <summary>
        /// 是否拒绝重复元素
        /// </summary>
        public bool Unique
        {
            get
            {
                return unique;
            }
        }

        /// <summary>
        /// 队列排队中元素计数（不加锁）
        /// </summary>
        public int UnsafeCount
        {
            // Example for a wrapped ring: size 5, head 3, tail 1 gives 1+5-3+1 = 4 items, in slots
            // 3, 4, 0 and 1.
            get
            {
                if (head == -1)
                    return 0;
                else if (tail >= head)
                    return tail - head + 1;
                else
                    return tail + size - head + 1;
            }
        }
    }
}
