/*
 * Keeps per-run serialization state, the reverse of the deserialization context: objects and types
 * map to integer ids, plus an optional type-to-id mapping and an exception flag. Dispose clears
 * and nulls both maps once.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;

namespace PelmeRia.Serialization
{
    public class SerializeContext : IDisposable
    {
        #region IDisposable
        [System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
        private int disposedFlag;

        public void Dispose( )
        {
            // Only the first caller passes this check, so cleanup never runs twice.
            if ( System.Threading.Interlocked.Increment( ref disposedFlag ) != 1 )
                return;

            Dispose( true );
            GC.SuppressFinalize( this );
        }

        [Browsable( false )]
        public bool IsDisposed
        {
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
        /// Keys use each object's Equals and GetHashCode, so two distinct but equal objects share
        /// one entry.
        /// </summary>
        public Dictionary<object, int> References = new Dictionary<object, int>( );

        public Dictionary<Type, int> TypeReferences = new Dictionary<Type, int>( );

        public Dictionary<Type, uint> TypeMapping;

        public bool ThrowException = false;
    }
}
