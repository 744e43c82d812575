/*
 * Abstract base whose asent override returns the vmfcx that each subclass supplies through sdoko.
 */
namespace privaria {
    internal abstract class uazwy : jcnrv {
        public abstract vmfcx sdoko { get; }

        public uazwy(mocts owner, pevhq options) : base(owner, options) { }
        public override vmfcx asent() {
            return sdoko;
        }
    }
}
