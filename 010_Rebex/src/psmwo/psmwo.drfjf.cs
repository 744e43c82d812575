/*
 * Wraps a provider and settings passed to the base fucku, and handles xowtf by handing the source,
 * argument and this decorator to jbdvt.jrhhu.
 */
using xefyb;
using Rebex.IO.FileSystem;

namespace psmwo
{
	internal class HybridFsAliasPathProviderDecorator : fucku
	{
		private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

		public override string czvrn
		{
			get
			{
				udjpo();
				return gndrm.myhof.oqzmj;
			}
		}

		public HybridFsAliasPathProviderDecorator(alste provider, wsnzq settings)
			: base(provider, settings)
		{
		}

		protected override veoxy xowtf(veoxy source, xsqrh argument)
		{
			// The decorator hands in itself so jbdvt.jrhhu can work with the current instance.
			return jbdvt.jrhhu(source, argument, this);
		}

		public override string ToString()
		{
			return DecoratorName;
		}
	}
}
