/*
 * Abstract pudld subclass whose mrfgk override returns the eflwr value that subclasses supply.
 */
using back;

namespace ixcdq;

internal abstract class caosd : pudld
{
	public abstract dysai eflwr { get; }

	public caosd(xwxgf source, mrghm options)
		: base(source, options)
	{
	}

	public override dysai mrfgk()
	{
		return eflwr;
	}
}
