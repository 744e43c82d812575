/*
 * Wraps an inner provider via its base class and hands each path-and-mode request to a shared
 * helper, passing itself along.
 */
using Rebex.IO.FileSystem;

namespace tkxsy {
    internal class HybridFsAliasPathProviderDecorator : zqlku {
        const string DecoratorName = "HybridFsAliasPathProviderDecorator";
        public HybridFsAliasPathProviderDecorator(rgtqg innerProvider, ogvlw context) : base(innerProvider, context) {}
        public override string kazxw { get {
            // Invoked first, ahead of reading the returned value.
            ivhjl();
            return cqfqv.tbuxx.bgdzm;
        } }
        protected override pujvb ohaom(pujvb path, ropmu mode) {
            return gcuii.mbjpt(path, mode, this);
        }
        public override string ToString() {
            return DecoratorName;
        }
    }
}
