/*
 * Wraps a path provider together with a path redirector, passes both to the base class, and
 * overrides ipwqx, ruqzc and ToString.
 */
using Rebex.IO.FileSystem;

namespace isowr;

internal class HybridFsAliasPathProviderDecorator : xnzjb
{
	private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

	public override string ipwqx
	{
		get
		{
			sptrd();
			return gpwej.lvioj.wmihe;
		}
	}

	public HybridFsAliasPathProviderDecorator(wkejx decoratedPathProvider, owenr pathRedirector)
		: base(decoratedPathProvider, pathRedirector)
	{
	}

	protected override ppyup ruqzc(ppyup folderAlias, fqcim alias)
	{
		// Hands this decorator itself to tlplm.poeia along with both aliases, so the call receives
		// the decorated instance rather than the wrapped provider.
		return tlplm.poeia(folderAlias, alias, this);
	}

	public override string ToString()
	{
		return DecoratorName;
	}
}
