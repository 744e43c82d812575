/*
 * Subclass of qzyzi that hands path resolution, with itself, to ezppo.vxkrx and names itself in
 * ToString.
 */
using Rebex.IO.FileSystem;

namespace hnvrq {
	internal class HybridFsAliasPathProviderDecorator : qzyzi {
		private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

		public HybridFsAliasPathProviderDecorator(mcglj rootFileSystem, fnhly options)
			: base(rootFileSystem, options) {
		}

		public override string mhfar {
			get {
				// dodhx runs before bojlb.mpnrv.bwfgr is read on every get.
				dodhx();
				return bojlb.mpnrv.bwfgr;
			}
		}

		protected override ccifx gjdut(ccifx path, fsmyz purpose) {
			// The helper receives this decorator as well as the path and purpose.
			return ezppo.vxkrx(path, purpose, this);
		}

		public override string ToString() {
			return DecoratorName;
		}
	}
}
