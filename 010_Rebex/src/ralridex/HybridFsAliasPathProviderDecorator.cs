/*
 * Subclass of uxrts that hands provider and inner to its base constructor and overrides mdbxg,
 * tupoc and ToString.
 */
namespace ralridex;

internal class HybridFsAliasPathProviderDecorator : uxrts
{
	private const string TypeName = "HybridFsAliasPathProviderDecorator";

	/// <summary>Initializes a new instance of the HybridFsAliasPathProviderDecorator class.</summary>
	public HybridFsAliasPathProviderDecorator(gwppv provider, wfwqg inner)
		: base(provider, inner)
	{
	}

	/// <inheritdoc />
	public override string mdbxg
	{
		get
		{
			// rpltn runs on every get, always before the shared value is read.
			rpltn();
			return pxzly.usdhf.yldyd;
		}
	}

	/// <inheritdoc />
	protected override xhsin tupoc(xhsin source, umqog context)
	{
		// Passes this instance along with source and context.
		return abhdm.eislo(source, context, this);
	}

	/// <inheritdoc />
	public override string ToString()
	{
		return global::k.z(26868);
	}
}
