/*
 * Scans a byte range for records that start with a five-byte marker followed by a length value,
 * giving each record's Start and End in turn. MoveNext(offset, ...) finds the next marker and
 * works out the end from the length. The public MoveNext checks that result against the range and
 * moves RestOffset forward, so each call continues where the previous record ended. Reset returns
 * to the start of the range and clears the call counter. After Dispose the buffer reference is
 * dropped.
 */
using System.Diagnostics;
using PelmeRia.Util;
using System;
using System.Threading;
using System.ComponentModel;

namespace PelmeRia.Serialization
{
	/// <summary>
	/// 用于简单枚举标识化序列数据
	/// </summary>
	public class SerializedDataEnumator: IDisposable 
	{
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int disposedFlag = 0;
		
		/// <summary>
		/// Limit on MoveNext calls between resets; a value of 0 or less turns the limit off.
		/// </summary>
		private static int MaxEnumCount = 1000;

        protected byte[] buffer;
        int bufferStart;
        protected int bufferEnd;
        /// <summary>
        /// Counts MoveNext calls since the last Reset, checked against MaxEnumCount.
        /// </summary>
        int curMoveCount;
        /// <summary>
        /// 下次搜索的起始偏移
        /// </summary>
        public int RestOffset = 0;

        /// <summary>
        /// 序列数据的起始位置
        /// </summary>
        public int Start;
        /// <summary>
        /// 序列数据的结束位置
        /// </summary>
        public int End;

        public static byte[] SIGN = new byte[] { 0x23, 0x24, 0x26, 0x2A, 0x40 };
        public static int SIGN_LEN = 5;
		/// <summary>
		/// Marker length plus the four bytes checked for the length value (5 + 4), added to the
		/// stored length to find where a record ends.
		/// </summary>
		public static int HeaderLen = 9;
		
		/// <summary>
		/// 构造一个实例
		/// </summary>
        public SerializedDataEnumator(byte[] buffer,int bufferOffset=0,int bufferLen = -1)
        {
            // -1 means "to the end of the array": with a length of 100 and an offset of 10,
            // bufferLen becomes 90 and bufferEnd becomes 100.
            if (bufferLen == -1) bufferLen = buffer.Length - bufferOffset;
            this.buffer = buffer;
            bufferStart = bufferOffset;
            RestOffset = bufferOffset;
            bufferEnd = bufferStart + bufferLen;
            Reset();
        }

        public void Dispose()
        {
            // Interlocked makes the first caller the only one that runs the cleanup, even when
            // several threads dispose at the same time.
            if (Interlocked.Increment(ref disposedFlag) !=1)return;
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        [Browsable(false)]
        public bool IsDisposed
        {
            get
            {
                return disposedFlag!=0;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            // Once the buffer is null, both FindSymbol overloads return -1.
            buffer = null;
        }
        /// <summary>
        /// 顺序移动到下一个合法的序列数据
        /// </summary>
		/// <returns>如果回到了最初的位置或到了缓冲区的结尾处，则返回False，否则返回True</returns>
		public bool MoveNext()
		{
			//当达到有效的最大枚举次数时没能找到序列化实体,则认为后续的都丢失了,并返回False
			if(MaxEnumCount>0)
			{
				curMoveCount++;
				// Once the 1001st call since Reset arrives, RestOffset becomes -1 and every
				// further call returns false until Reset.
				if(curMoveCount > MaxEnumCount)
				{
					RestOffset = -1;
					return false;
				}
			}
            MoveNext(RestOffset,out Start,out End);
            // No marker found, or an end that does not lie past the start, counts as finished.
            if ((End >= 0 && Start >= End) || Start<0 || Start > bufferEnd)
			{
                if (buffer.Length > 20) RestOffset = -1;
				return false;
			}
			else if(End<0 || End > bufferEnd)
			{
				// The marker was found but its end lies outside the range, so the next search
				// starts from this same marker.
				RestOffset = Start;
				return false;
			}
			else
			{
				// The next search resumes right after this record.
				RestOffset = End;
				return true;
			}
		}
        /// <summary>
        /// 从指定数据开始进行下一次搜索
        /// </summary>
        /// <param name="offset"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
		protected virtual void MoveNext(int offset,out int start,out int end)
        {
			start = end =-1;
            //先找到头部的标识
            start = BC.FindSymbol(buffer, SIGN, offset, -1, false,false,0);
			//如果没找到头则中断移动，并将offset返回，以参用于下次的MoveNext
            if (start == -1) return;
            //检查是否有一个有效的标识头部
            if (start + 4+SIGN_LEN > bufferEnd) return;
            int len = BC.ToInt32(buffer, start + SIGN_LEN);
			// Example: a marker at 10 with a stored length of 20 gives end = 10 + 20 + 9 = 39.
			end = start+len + HeaderLen;
		}
        /// <summary>
        /// 重置枚举器
        /// </summary>
		public void Reset()
		{
			RestOffset = bufferStart;
			curMoveCount = 0;
		}

        public override string ToString()
        {
            return "Start:" + Start + " End:" + End + " Rest:" + RestOffset;
        }

		/// <summary>
		/// 返回从指定位置开始符合指定标识的第一个字节的位置
        /// 如果没有则返回-1
		/// </summary>
		/// <param name="dataStart">要搜索的数据开始位置</param>
		/// <param name="target">要搜索的目标</param>
		/// <returns>返回符合检索的字节的下标，如果没找到则返回-1</returns>
		protected int FindSymbol(int dataStart, byte[] target)
		{
            int maxOffset = bufferEnd;
			if (buffer == null) return -1;
            if (maxOffset < 0) return -1;
			if(dataStart < 0)dataStart = 0;
            // Worked bound: for a buffer of 100 bytes and a 5-byte target, maxOffset becomes 99 -
            // 4 = 95, the last start where the whole target fits.
            if (maxOffset >= buffer.Length) maxOffset = buffer.Length - 1;
            maxOffset -= target.Length - 1;
			for (; dataStart <= maxOffset; dataStart++)
			{
				//预检查
				if (buffer[dataStart] == target[0])
				{
					bool find = true;
					for (int i = 1; i < target.Length; i++)
					{
						if (target[i] != buffer[dataStart + i])
						{
							find = false;
							//移动偏移到无法符合的处
							dataStart += i-1;
							break;
						}
					}
					if (find)
					{
						return dataStart;
					}
				}
			}
			return -1;
		}
		/// <summary>
		/// 返回从指定位置开始符合指定标识的第一个字节的位置
		/// </summary>
		/// <param name="dataStart">要搜索的数据开始位置</param>
		/// <param name="target">要搜索的目标</param>
		/// <returns>返回符合检索的字节的下标，如果没找到则返回-1</returns>
		protected int FindSymbol(int dataStart, byte[] target,bool moveEnd)
		{
            int maxOffset = bufferEnd;
			if (buffer == null) return -1;
            if (maxOffset < 0) return -1;
			if(dataStart < 0)dataStart = 0;
            if (maxOffset >= buffer.Length) maxOffset = buffer.Length - 1;
            maxOffset -= target.Length-1;
			for (; dataStart <= maxOffset; dataStart++)
			{
				//预检查
				if (buffer[dataStart] == target[0])
				{
					bool find = true;
					for (int i = 1; i < target.Length; i++)
					{
						if (target[i] != buffer[dataStart + i])
						{
							find = false;
							//移动偏移到无法符合的处
							dataStart += i-1;
							break;
						}
					}
					if (find)
					{
						// With moveEnd the result is the first byte after the match: a 5-byte
						// target found at 40 returns 45.
						if(moveEnd)return dataStart + target.Length;
						return dataStart;
					}
				}
			}
			return -1;
		}
	}
}
