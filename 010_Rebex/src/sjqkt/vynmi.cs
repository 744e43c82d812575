/*
 * ytbig decorator over a wwtzl and an ahwcc alias. pjpqy calls jfliz before returning
 * vgrhk.wpwiv.mstdv, and node rewrapping in qmlcy is handed to rpqnd.zaits.
 */
using sjqkt;

namespace sjqkt {
    internal class vynmi : ytbig {

        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

        public vynmi(wwtzl fileSystem, ahwcc alias) : base(fileSystem, alias) {
        }

        public override string pjpqy {
            get {
                this.jfliz();
                return this.vgrhk.wpwiv.mstdv;
            }
        }

        protected override atzyw qmlcy(atzyw node, kpyfk path) {
            return rpqnd.zaits(node, path, this);
        }

        public override string ToString() {
            return DecoratorName;
        }
    }
}
