/*
 * Wraps an inner provider, handing it and the settings to the base class; path handling goes to a
 * static helper with this instance passed along.
 */
using Rebex.IO.FileSystem;

namespace mcgel
{
	internal class HybridFsAliasPathProviderDecorator : nvfyq
	{
		const string DecoratorName = "HybridFsAliasPathProviderDecorator";

		public HybridFsAliasPathProviderDecorator(uzfnr innerProvider, bnuxf settings) : base(innerProvider, settings) { }
		public override string zdykh
		{
			get
			{
				sdkpq();
				return vkahm.ouwwd.taqoj;
			}
		}
		override protected jkjkk jihjk(jkjkk path, uhhai kind)
		{
			// Passes this decorator itself, so the helper can call back into it.
			return ikwmp.cgtdn(path, kind, this);
		}
		public override string ToString()
		{
			return DecoratorName;
		}
	}
}
