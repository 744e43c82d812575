/*
 * Declares an internal Exception subtype whose constructors only forward their arguments to the
 * matching base constructors.
 */
using System;
using System.Runtime.Serialization;

namespace Rebex
{
    internal class InternalException : Exception
    {
        public InternalException() { }
        public InternalException(string s) : base(s) { }
        public InternalException(string s, Exception exc) : base(s, exc) { }
        /// <summary>
        /// Rebuilds the exception from serialized data through the base class.
        /// </summary>
        protected InternalException(SerializationInfo info, StreamingContext context) : base (info, context) { }
    }
}
