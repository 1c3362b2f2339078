/*
 * Holds per-run state for deserialization: objects and type entries stored under integer keys, a
 * version number, an exception flag and per-type integer lists. Dispose empties and releases the
 * two keyed dictionaries exactly once, so neither may be read afterwards. ReferenceObject pairs a
 * stored value with its TypeInfo3.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;

namespace PelmeRia.Serialization
{
    public class DeSerializeContext2 : IDisposable
    {
        public Dictionary<int, ReferenceObject> References = new Dictionary<int, ReferenceObject>();
        public Dictionary<int, TypeInfo3> TypeReferences = new Dictionary<int, TypeInfo3>();
        public int Version = 1;
        public bool ThrowException;
        public Dictionary<Type, List<int>> MemberHashList = new Dictionary<Type, List<int>>();
        /// <summary>
        /// Static, so one counter is shared by every context on every thread.
        /// </summary>
        public static int step;

        #region Dispose
        public void Dispose()
        {
            // Only the first call sees the counter reach 1; later or concurrent calls return at
            // once, so Dispose(true) runs at most once.
            if (Interlocked.Increment(ref this.disposedFlag) != 1)
                return;
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        [
        System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)
        ]
        private int disposedFlag;

        [Browsable(false)]
        public bool IsDisposed
        {
            get
            {
                return this.disposedFlag != 0;
            }
        }

        /// <summary>
        /// Both dictionaries are null after this runs; MemberHashList is left as it is.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            this.References.Clear();
            this.References = null;
            this.TypeReferences.Clear();
            this.TypeReferences = null;
        }
        #endregion
    }

    public class ReferenceObject
    {
        public TypeInfo3 TypeInfo;
        public object Value;

        public ReferenceObject(TypeInfo3 typeInfo, object result)
        {
            this.TypeInfo = typeInfo;
            this.Value = result;
        }
    }
}
