/*
 * Hands base class omaem the provider and path mapping, passes each path and options to
 * pukct.cuzen with itself attached, and reports a fixed name.
 */
namespace mwgvd
{
	internal class HybridFsAliasPathProviderDecorator : omaem
	{
		private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

		public HybridFsAliasPathProviderDecorator(nslsz vfsProvider, vdjja pathMapping) : base(vfsProvider, pathMapping)
		{
		}

		public override string iffbt
		{
			get
			{
				// snmen runs on each get, before vjdpi.pfbwn.xomii is read.
				snmen();
				return vjdpi.pfbwn.xomii;
			}
		}

		protected override lnymk iowtl(lnymk path, lokcq options)
		{
			return pukct.cuzen(path, options, this);
		}

		public override string ToString()
		{
			return DecoratorName;
		}
	}
}
