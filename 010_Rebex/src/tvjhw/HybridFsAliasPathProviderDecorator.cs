/*
 * Passes two providers to its base class mllvh, forwards mwtua path calls to cxuho.ujjyg along
 * with this instance, and reports a fixed name from ToString.
 */
using ngilf;

namespace tvjhw;

internal class HybridFsAliasPathProviderDecorator : mllvh
{
	private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

	public HybridFsAliasPathProviderDecorator(bpcpn provider, adklj provider2) : base(provider, provider2)
	{
	}

	public override string kcoau
	{
		get
		{
			dhucw();
			return ifjvm.mwnhy;
		}
	}

	protected override lbngu mwtua(lbngu path, pqjre info)
	{
		return cxuho.ujjyg(path, info, this);
	}

	public override string ToString()
	{
		return DecoratorName;
	}


}
