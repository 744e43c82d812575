/*
 * Wraps an inner euhgj with an oxycv context through the qvjyj base, and overrides qrott, etckc
 * and ToString.
 */
using Rebex.IO.FileSystem;
using bxolu;
namespace bxolu {
	internal class HybridFsAliasPathProviderDecorator : qvjyj {
			private const string DisplayName = "HybridFsAliasPathProviderDecorator";
			public HybridFsAliasPathProviderDecorator(euhgj inner, oxycv context) : base(inner, context) {
		}
			public override string qrott {
			get {
								// asklj is called before rrugp.suptr.dbgle is read on every
								// access.
								asklj();
				return rrugp.suptr.dbgle;
			}
		}
			protected override vbrhz etckc(vbrhz item, ejzhg options) {
			// Passes this decorator itself to yvuxt.hqmhz along with the item and options.
			return yvuxt.hqmhz(item, options, this);
		}
			public override string ToString() {
			return DisplayName;
		}
	}
}
