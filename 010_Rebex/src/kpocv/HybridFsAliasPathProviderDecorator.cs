/*
 * Wraps a source and context held by the zapyp base, hands path work in fmsdd to zgrdo.ncaxb along
 * with itself, and names itself in ToString.
 */
#pragma warning disable 1591
namespace kpocv
{
	class HybridFsAliasPathProviderDecorator : zapyp
	{
		const string DecoratorName = "HybridFsAliasPathProviderDecorator";
		
		public HybridFsAliasPathProviderDecorator(global::kpocv.jgabl source, global::kpocv.vjnpv context) : base(source, context) { }
		
		/// <summary>
		/// Every read of ckpep calls xljcn first.
		/// </summary>
		public override string ckpep { get { xljcn();
			return eupju.pogsr.bhtkb; } }

		protected override dzqlt fmsdd(dzqlt path, tzuwy options) { return zgrdo.ncaxb(path, options, this); }

		public override string ToString() { return DecoratorName; }
	}
}
#pragma warning restore 1591
