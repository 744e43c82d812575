/*
 * Wraps a gleza decoratee through the kzkby base and overrides two of its members; zokos hands its
 * arguments and this decorator to bphwb.vxxsg.
 */
using R = Rebex;
using RFS = Rebex.IO.FileSystem;

namespace wvrtm {
	class HybridFsAliasPathProviderDecorator : kzkby {
		const string DecoratorName = "HybridFsAliasPathProviderDecorator";

		public HybridFsAliasPathProviderDecorator(ldocj provider, gleza decoratee) : base(provider, decoratee) {
		}

		public override string wkbva{
			get
			{
				// yckxk runs on every read, before dguyt.xqfjn.zbvua is returned.
				this.yckxk();
				return dguyt.xqfjn.zbvua;
			}
		}
		protected override pnpyp zokos(pnpyp p0, tmyfo p1) => bphwb.vxxsg(p0, p1, this);

		public override string ToString() {
			return DecoratorName;
		}
	}

}
