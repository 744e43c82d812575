/*
 * Abstract kznzs subclass whose derived types each supply one hpyas value through GetValue.
 */
namespace dgzmg;

using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using ctzhk.dqnjg;
using enkao.xsuls;
using hjgdf.hjutv;
using nkqui.szdqu;

internal abstract class ValueProviderBase : kznzs
{
	public abstract hpyas GetValue();

	/// <summary>
	/// Adds no state; owner and context go straight to kznzs.
	/// </summary>
	public ValueProviderBase(nqmib owner, llvzr context) : base(owner, context)
	{
	}
}
