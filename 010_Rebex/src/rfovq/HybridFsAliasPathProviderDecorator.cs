/*
 * Wraps a csksx with a jtbjk context through the roskn base, and hands each node and argument that
 * reaches wnvru to jtqli.lphix along with this decorator itself.
 */
using Rebex.IO.FileSystem;

namespace rfovq
{
	internal class HybridFsAliasPathProviderDecorator : roskn
	{
		private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

		public override string fuswl
		{
			get
			{
				drkkb();
				return kumxj.vskuf.hnzun;
			}
		}

		public HybridFsAliasPathProviderDecorator(csksx decorated, jtbjk context)
			: base(decorated, context)
		{
		}

		protected override fiutt wnvru(fiutt node, lfpsz argument)
		{
			return jtqli.lphix(node, argument, this);
		}

		public override string ToString()
		{
			return DecoratorName;
		}
	}
}
