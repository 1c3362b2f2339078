/*
 * Keeps per-run deserialization state: objects and types stored under integer ids, an optional
 * id-to-type mapping, a version number and an exception flag. Dispose clears and nulls both id
 * maps, so they must not be used afterwards.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;



namespace PelmeRia.Serialization
{
    public class DeSerializeContext : IDisposable
    {
        #region IDisposable
        [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
        private int disposedFlag;

        public void Dispose( )
        {
            // Interlocked increment lets only the first call, even across threads, run cleanup;
            // every later call returns at once.
            if ( System.Threading.Interlocked.Increment( ref disposedFlag ) != 1 )
                return;

            Dispose( true );
            GC.SuppressFinalize( this );
        }

        [Browsable( false )]
        public bool IsDisposed
        {
            // True from the first Dispose call onward, even while cleanup is still running.
            get { return disposedFlag != 0; }
        }


        protected virtual void Dispose( bool disposing )
        {
            References.Clear( );
            References = null;

            TypeReferences.Clear( );
            TypeReferences = null;
        }
        #endregion

        /// <summary>
        /// Keyed by integer id, so storing a second object under an id already in use throws.
        /// </summary>
        public Dictionary<int, object> References = new Dictionary<int, object>( );

        public Dictionary<int, Type> TypeReferences = new Dictionary<int, Type>( );

        public Dictionary<uint, Type> TypeMapping;
        public int Version = 1;

        public bool ThrowException = false;
    }
}
