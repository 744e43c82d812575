/*
 * Decorates a provider with the given options; its path hook passes each path and context to
 * bgeoq.zbsnj along with the decorator itself, and reading csmvy calls cxqzm before returning its
 * value.
 */
using fuzcf;
using mokme;
using Rebex.IO;
using Rebex.IO.FileSystem;
using rumqa;
using System.Security.Cryptography;

namespace mokme
{
    /// <exclude/>
    internal class HybridFsAliasPathProviderDecorator : dlrgj
    {
        /// <exclude/>
        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

        /// <exclude/>
        public HybridFsAliasPathProviderDecorator(mydsm provider, qelzh options) : base(provider, options)
        {
        }

        /// <exclude/>
        public override string csmvy
        {
            get
            {
                cxqzm();
                return suzpu.othhn.aovnt;
            }
        }

        /// <exclude/>
        protected override landu kcbxv(landu path, tbjao context)
        {
            // Passing this lets bgeoq.zbsnj act on the decorator instance.
            return bgeoq.zbsnj(path, context, this);
        }

        /// <exclude/>
        public override string ToString()
        {
            // The same fixed name is returned for every instance.
            return DecoratorName;
        }
    }
}
