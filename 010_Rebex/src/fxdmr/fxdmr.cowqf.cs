/*
 * Subclass of fcjlf that hands its source and settings to its base, calls dhrqk before every pccoh
 * read, and forwards zrmrq's arguments, plus itself, to nbwyo.qvnvr.
 */
using Rebex.IO.FileSystem;

namespace fxdmr;

class HybridFsAliasPathProviderDecorator
	: fcjlf
{
	const string DisplayName = "HybridFsAliasPathProviderDecorator";

	public HybridFsAliasPathProviderDecorator(dvldx source, sacyl settings)
		: base(source, settings){}

	/// <inheritdoc />
	public override string pccoh
	{
		get
		{
			dhrqk();
			return mntvb.nhuwy.cjqbk;
		}
	}

	/// <inheritdoc />
	protected override jhomr zrmrq(jhomr p0, wbbvb p1)
	{
		return nbwyo.qvnvr(p0, p1, this);
	}

	/// <inheritdoc />
	public override string ToString()
	{
		return DisplayName;
	}
}
