/*
 * A decorator built from an inner object and settings, which go to the base class; it hands each
 * item, its options and itself to fjldn.iqqgo.
 */
using odbny.rgejx;
using odbny.rnbow;
namespace vhsdr
{
	internal class HybridFsAliasPathProviderDecorator : zongx
	{
		private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

		public override string zriyh
		{
			get
			{
				// Runs before every read of the value.
				qphnz();
				return fsgso.kvomv.jdqmi;
			}
		}

		public HybridFsAliasPathProviderDecorator(litxs inner, fyijw settings)
			: base(inner, settings)
		{
		}

		protected override ichos achlb(ichos item, cvvbd options)
		{
			return fjldn.iqqgo(p0: item, p1: options, p2: this);
		}

		public override string ToString()
		{
			return DecoratorName;
		}
	}
}
