/*
 * Declares an exception type derived from FileSystemException with parameterless, message and
 * message-plus-inner constructors, and a decorator over kxctx that passes its provider and options
 * to the base constructor and forwards item handling to ghlxa.domnp.
 */
using System;
using Rebex.IO.FileSystem;

namespace xmsdr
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

    internal class HybridFsAliasPathProviderDecorator : kxctx
    {
        private const string DisplayName = "HybridFsAliasPathProviderDecorator";

        public HybridFsAliasPathProviderDecorator(emxow provider, oqbcg options)
            : base(provider, options)
        {
        }

        public override string hwctq
        {
            get
            {
                // yomnz is called on every read, before the value is fetched through oqgsb.
                yomnz();
                return oqgsb.tzvki.hdggv;
            }
        }

        protected override docfy uslve(docfy item, sdojm context)
        {
            // Passing this gives domnp the decorator instance alongside the item and context.
            return ghlxa.domnp(item, context, this);
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
