using System;
using System.Collections.Generic;
using PelmeRia.Drawing;

namespace PelmeRia
{
    /// <summary>
    /// 查找、交换与行列换算等简单算法
    /// </summary>
    public static class SMath
    {
        /// <summary>
        /// 在 source 的 [start, end) 区间二分查找 value。compare(source, position, value) 在该位置的元素
        /// 大于 value 时返回正数，小于时返回负数，相等时返回 0；order 为 1 表示升序排列，-1 表示降序。
        /// 找到相等的元素时返回它的位置（有多个时返回第一个；afterEqual 为 true 时返回最后一个之后的位置），
        /// 否则返回插入位置：第一个大于 value 的元素的位置。value 比区间内所有元素都小时返回
        /// Int64.MinValue，比所有元素都大（或区间为空）时返回 Int64.MaxValue。
        /// </summary>
        public static long BinarySearch<TValue, TSource>(TSource source, Func<TSource, long, TValue, int> compare, TValue value, int order, long start, long end, bool afterEqual = false)
        {
            long low = start;
            long high = end;
            // 循环结束时 low 为第一个“大于 value”（afterEqual 为 false 时为“不小于 value”）的位置
            while (low < high)
            {
                long middle = low + (high - low) / 2;
                int result = compare(source, middle, value) * order;
                if (result < 0 || (afterEqual && result == 0))
                    low = middle + 1;
                else
                    high = middle;
            }
            if (low >= end)
                return Int64.MaxValue;
            if (low == start && compare(source, low, value) * order > 0)
                return Int64.MinValue;
            return low;
        }

        /// <summary>
        /// 交换两个变量的值
        /// </summary>
        public static void Swap<T>(ref T a, ref T b)
        {
            T temp = a;
            a = b;
            b = temp;
        }

        /// <summary>
        /// 按行存放的二维表中，第 row 行第 column 列的一维下标
        /// </summary>
        public static long CalcDeterminantIndex(int row, int column, int columnCount)
        {
            return (long)row * columnCount + column;
        }

        /// <summary>
        /// 按行存放的二维表中，一维下标 index 所在的行与列
        /// </summary>
        public static void CalcDeterminantPosition(int index, int columnCount, out int row, out int column)
        {
            row = index / columnCount;
            column = index % columnCount;
        }

        /// <summary>
        /// 点集的外包矩形（以最小、最大角点表示），同 Vector2Extension.GetRect
        /// </summary>
        public static RectangleD CalcRectangleD(IEnumerable<Vector2D> points)
        {
            return PelmeRia.Util.Vector2Extension.GetRect(points);
        }
    }
}
