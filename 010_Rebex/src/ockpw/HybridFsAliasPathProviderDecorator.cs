/*
 * Subclass of hlqrg that passes its constructor arguments to the base and hands path handling in
 * rwhhs to ourue.eyknj, passing itself along.
 */
using ockpw;

namespace ockpw;

internal class HybridFsAliasPathProviderDecorator : hlqrg
{
	private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

	public override string qyiqm
	{
		get
		{
			// khuty is called on every read, before the value is fetched.
			khuty();
			return buxkr.oefkw.zuysm;
		}
	}

	public HybridFsAliasPathProviderDecorator(daeig pairList, tprps initCallback)
		: base(pairList, initCallback)
	{
	}

	protected override zdoui rwhhs(zdoui path, nmjwa options)
	{
		return ourue.eyknj(path, options, this);
	}

	public override string ToString()
	{
		return DecoratorName;
	}
}
