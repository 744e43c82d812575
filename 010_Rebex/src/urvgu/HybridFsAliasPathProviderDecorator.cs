/*
 * Declares a serializable exception derived from FileSystemException, and a decorator built on
 * czrdm that wraps an inner pnsia with options and hands path translation to bsstu.opvno, passing
 * itself along.
 */
using System;
using Rebex.IO.FileSystem;

namespace urvgu
{
    [Serializable]
    internal class HybridFsException : FileSystemException
    {
        public HybridFsException() { }

        public HybridFsException(string message)
            : base(message) { }

        public HybridFsException(string message, Exception inner)
            : base(message, inner) { }

        /// <summary>
        /// This constructor lets the exception be rebuilt from serialized data, matching the
        /// Serializable attribute.
        /// </summary>
        protected HybridFsException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}

namespace urvgu
{
    internal class HybridFsAliasPathProviderDecorator : czrdm
    {
        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

        public HybridFsAliasPathProviderDecorator(pnsia inner, laize options) : base(inner, options)
        {
        }

        public override string aypuj
        {
            get
            {
                // jyfsc runs on every read, before the value is fetched.
                jyfsc();
                return zmfxw.sofoj.zmayt;
            }
        }

        protected override ftgyd tqfnw(ftgyd path, dlzxw context)
        {
            // Passing this gives opvno the decorator itself alongside the path and context.
            return bsstu.opvno(path, context, this);
        }

        public override string ToString()
        {
            // Returns the fixed name constant.
            return DecoratorName;
        }
    }
}
