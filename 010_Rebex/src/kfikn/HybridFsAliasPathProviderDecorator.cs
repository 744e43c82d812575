/*
 * Declares an alias exception derived from the Rebex file system exception, and a decorator over
 * bnzed that is built from policy options and a provider. The property reads its value from
 * flwwa.goaet after calling tsskq. The operation hook hands its work, with the decorator itself,
 * to urago.vgqwj.
 */
using System;

namespace kfikn
{
    internal class FileSystemAliasException : Rebex.IO.FileSystem.FileSystemException
    {
        public FileSystemAliasException()
        {
        }

        public FileSystemAliasException(string message) : base(message)
        {
        }

        public FileSystemAliasException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    internal class HybridFsAliasPathProviderDecorator : bnzed
    {
        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

        public HybridFsAliasPathProviderDecorator(qbazw policyOptions, cdgdl provider)
            : base(policyOptions, provider)
        {
        }

        public override string ctgaf
        {
            get
            {
                // tsskq runs on every read, before the value is fetched.
                tsskq();
                return flwwa.goaet.sanbf;
            }
        }

        protected override ikafl ryrbo(ikafl operation, agisb apath)
        {
            // Passing this decorator lets urago.vgqwj receive the instance along with the
            // operation and path.
            return urago.vgqwj(operation, apath, this);
        }

        public override string ToString()
        {
            // Returns the fixed name without the namespace that the default object.ToString would
            // include.
            return DecoratorName;
        }
    }
}
