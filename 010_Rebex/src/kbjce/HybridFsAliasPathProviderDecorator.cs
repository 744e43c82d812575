/*
 * Decorator that passes its inner provider and context to fiyyp and overrides only a string
 * property, path handling and ToString.
 */
namespace kbjce
{
	internal class HybridFsAliasPathProviderDecorator : fiyyp
	{
		private const string DisplayName = "HybridFsAliasPathProviderDecorator";

		public HybridFsAliasPathProviderDecorator(xnwui inner, zrcpt context) : base(inner, context)
		{
		}

		public override string cngvp
		{
			get
			{
				drvsd();
				return fdbnp.ddygl.ksghv;
			}
		}

		protected override zlnxc oygiy(zlnxc path, uqbhi options)
		{
			return swrzb.sdzpw(path, options, this);
		}

		public override string ToString()
		{
			// Returns a fixed name rather than describing the wrapped provider.
			return DisplayName;
		}
	}
}
