/*
 * Declares a serializable exception type derived from FileSystemException and a decorator class
 * built on uicyd. The decorator hands its wrapped object and context to the base constructor, and
 * its overrides work only through inherited members.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using Rebex.IO.FileSystem;
namespace hbhcc
{
    [Serializable]
    class HybridFileSystemException : FileSystemException
    {
        public HybridFileSystemException()
        {
        }

        public HybridFileSystemException(string message)
            : base(message)
        {
        }

        public HybridFileSystemException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Serialization constructor, the standard .NET pattern that lets the [Serializable]
        /// exception be rebuilt through the base class.
        /// </summary>
        protected HybridFileSystemException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
    class HybridFsAliasPathProviderDecorator : uicyd
    {
        const string DisplayName = "HybridFsAliasPathProviderDecorator";
        public HybridFsAliasPathProviderDecorator(dyrpt decorated, lavpx context)
            : base(decorated, context)
        {
        }

        public override string kmjzb
        {
            get
            {
                // optkd runs before every read of coeli.njtqb.yzgzf.
                this.optkd();
                return this.coeli.njtqb.yzgzf;
            }
        }

        protected override biacf wbzmw(biacf entry, kdfbs options)
        {
            // Passes this decorator itself as the third argument, so euthp receives this instance
            // rather than the wrapped one.
            return this.sfjsp.euthp(entry, options, this);
        }

        public override string ToString()
        {
            // Returns the same fixed name regardless of instance state.
            return DisplayName;
        }
    }
}
