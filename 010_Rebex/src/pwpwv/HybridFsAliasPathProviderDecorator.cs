/*
 * Hands the provider and mapping to the base class, reports a fixed display name, and forwards
 * each cwuql call to ksqds.bfktn, passing itself along.
 */
namespace pwpwv
{
	internal class HybridFsAliasPathProviderDecorator : bxexa
	{
		private const string DisplayName = "HybridFsAliasPathProviderDecorator";

		public HybridFsAliasPathProviderDecorator(
			ovtrv provider,
			dzulq mapping)
			: base(provider, mapping)
		{
		}

		/// <inheritdoc/>
		public override string ToString()
		{
			return DisplayName;
		}

		public override string gpwwz
		{
			get
			{
				// nodvu runs on every read, before the value is fetched.
				nodvu();
				return nxlkq.zctyd.mustr;
			}
		}

		protected override quyot cwuql(quyot item, llnmh context)
		{
			return ksqds.bfktn(item, context, this);
		}
	}
}
