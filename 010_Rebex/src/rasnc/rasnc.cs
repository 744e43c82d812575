/*
 * Declares an exception type built on the Rebex FileSystemException, and a decorator that passes
 * its provider and settings to its base class. The decorator overrides the qxewd property, the
 * zqbdn path method and ToString.
 */
using System;
using Rebex.IO.FileSystem;

namespace rasnc
{
    internal class HybridFileSystemException : FileSystemException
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
    }
    internal class HybridFsAliasPathProviderDecorator : ftgjb
    {
        /// <summary>
        /// ToString returns this fixed text on every call.
        /// </summary>
        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

        public HybridFsAliasPathProviderDecorator(ssgjs provider, bmjjs settings)
            : base(provider, settings)
        {
        }

        public override string qxewd
        {
            get
            {
                // gkuzc is called on every read, before the value is taken; the value is not
                // cached here.
                gkuzc();
                return ymofh.meqdx.kfpvt;
            }
        }

        protected override bsexh zqbdn(bsexh path, fbynf context)
        {
            // Passes the decorator itself to embcp.jyxxl along with the path and context.
            return embcp.jyxxl(path, context, this);
        }

        public override string ToString()
        {
            return DecoratorName;
        }
    }
}
