/*
 * A mutable three-component double vector backed by a public array, with X, Y and Z mapped to
 * indices 0, 1 and 2. Conversions from double, int and float arrays build a zeroed vector and copy
 * the elements in. Dispose and the finalizer share a lock and a volatile flag so that
 * Dispose(bool) runs once. After that the array is released and IsEmpty reports true.
 */
using System;
using System.Diagnostics;
namespace PelmeRia.Drawing
{
    /// <summary>
    /// 表示3D矢量
    /// </summary>
    [Serializable]
    [DebuggerDisplay("X={X},Y={Y},Z={Z}")]
    public class Vector3D : IVector3, IVector
    {       
        #region Disposing
        /// <summary>
        /// Set under disposingSyncroot by whichever of Dispose or the finalizer gets there first.
        /// It is volatile so IsDisposed reads the latest value without taking the lock.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private volatile bool isDisposed = false;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object disposingSyncroot = new object();
        /// <summary>
        /// Always allocated with length three, so a default-constructed vector is (0, 0, 0), not
        /// empty. Dispose(bool) replaces it with null.
        /// </summary>
        public double[] Values = new double[3];
        /// <summary>
        /// 构造一个新的3D矢量
        /// </summary>
        public Vector3D()
        {
        }
        /// <summary>
        /// 构造一个新的3D矢量
        /// </summary>
        public Vector3D(double x, double y, double z)
        {
            this.Values[0] = x;
            this.Values[1] = y;
            this.Values[2] = z;
        }
        ~Vector3D()
        {
            #region Lock

            // lockTaken tells the finally block whether Monitor.Enter actually acquired the lock,
            // so Exit is never called on a lock that is not held.
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this.disposingSyncroot, ref lockTaken);
                if (this.isDisposed == false)
                    this.isDisposed = true;
                else
                    return;
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this.disposingSyncroot);
            }
            #endregion
            // Passes false because during finalization other managed objects may already have been
            // finalized. Only the array reference is dropped.
            this.Dispose(false);
        }
        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            #region Lock

            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this.disposingSyncroot, ref lockTaken);
                if (this.isDisposed == false)
                    this.isDisposed = true;
                else
                    return;
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(this.disposingSyncroot);
            }
            #endregion
            this.Dispose(true);
            // Cleanup has already run, so the finalizer is no longer needed. A second Dispose call
            // returns early at the flag check and never reaches this line.
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Gets a value indicating whether this instance is disposed.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is disposed; otherwise, <c>false</c>.
        /// </value>
        [System.ComponentModel.Browsable(false)]
        public bool IsDisposed
        {
            get { return this.isDisposed; }
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            // The managed branch is empty, so both paths only release Values. After that, reading
            // X, Y or Z dereferences a null array.
            if (disposing)
            {
            }
            // Set large fields to null.
            this.Values = null;
        }
        #endregion
        public double X
        {
            get { return this.Values[0]; }
            set { this.Values[0] = value; }
        }
        public double Y
        {
            get { return this.Values[1]; }
            set { this.Values[1] = value; }
        }
        public double Z
        {
            get { return this.Values[2]; }
            set { this.Values[2] = value; }
        }
        public static implicit operator Vector3D(double[] values)
        {
            if (values == null) return null;
            Vector3D vector = new Vector3D();
            // Copies as many elements as the source has, so a two-element array gives (a, b, 0).
            // The source must have at most three elements because the target array is fixed at
            // three.
            for (int i = 0; i < values.Length; i++)
            {
                vector.Values[i] = values[i];
            }
            return vector;
        }
        /// <summary>
        /// Copies the same way as the double[] conversion, widening each int to double. A null
        /// array converts to a null vector rather than a zero vector.
        /// </summary>
        public static implicit operator Vector3D(int[] values)
        {
            if (values == null) return null;
            Vector3D vector = new Vector3D();
            for (int i = 0; i < values.Length; i++)
            {
                vector.Values[i] = values[i];
            }
            return vector;
        }
        public static implicit operator Vector3D(float[] values)
        {
            if (values == null) return null;
            Vector3D vector = new Vector3D();
            for (int i = 0; i < values.Length; i++)
            {
                vector.Values[i] = values[i];
            }
            return vector;
        }

        /// <summary>
        /// Empty means disposed (Values is null) or any component is NaN. For example, (1, NaN, 0)
        /// is empty, while (0, 0, 0) is not.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                if (Values == null) return true;
                for (int i = 0; i < Values.Length; i++)
                {
                    if (double.IsNaN(Values[i])) return true;
                }
                return false;
            }
        }
    }
}
