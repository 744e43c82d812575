/*
 * Declares a serializable file-system exception and a provider decorator that hands each path and
 * its context, together with itself, to htvzo.vttpg, and exposes a string property read after
 * calling lqjbr.
 */
using System;
using System.Runtime.Serialization;
using Rebex.IO;
using Rebex.IO.FileSystem;
using Rebex.IO.FileSystem.Providers;

namespace nwfws
{
    [Serializable]
    class PathProviderException : FileSystemException
    {
        public PathProviderException() { }
        public PathProviderException(string message) : base(message) { }
        public PathProviderException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Serialization constructor, so the exception can be rebuilt when deserialized.
        /// </summary>
        protected PathProviderException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    internal class HybridFsAliasPathProviderDecorator : psdfi
    {
        /// <summary>
        /// Fixed name returned by ToString.
        /// </summary>
        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

        public HybridFsAliasPathProviderDecorator(hjibc initiatorProvider, nsvbn configuration) : 
            base(initiatorProvider, configuration)
        {
        }

        public override string gklpi
        {
            get
            {
                // lqjbr runs before the value is read, on every get.
                lqjbr();
                return kmxyl.sefwi.mtocs;
            }
        }

        protected override taidw hwmqv(taidw path, rrjqn context)
        {
            // Passing this gives the helper the decorator itself.
            return htvzo.vttpg(path, context, this);
        }

        public override string ToString()
        {
            return DecoratorName;
        }
    }
}
