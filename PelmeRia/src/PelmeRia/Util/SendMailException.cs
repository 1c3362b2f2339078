/*
 * Defines a serializable exception with the usual constructors: empty, with a message, or with a
 * message and the inner exception that caused it.
 */
using System;
using System.Runtime.Serialization;

namespace PelmeRia.Util
{
    [Serializable]
    public class SendMailException : Exception
    {
        public SendMailException()
        {
        }

        public SendMailException(String message)
            : base(message)
        {
        }

        public SendMailException(String message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// The serializer calls this to rebuild the exception from stored data.
        /// </summary>
        protected SendMailException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
