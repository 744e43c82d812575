/*
 * Abstract base whose btuyw override returns whatever value subclasses supply through Result.
 */
namespace pgdhn;

abstract class FixedResultBase : qdnrn
{
	public abstract vsirc Result {get;}
	public FixedResultBase(vozvw source, gpgic options)
		: base(source, options)
	{
	}
	public override vsirc btuyw()
	{
		return Result;
	}
}
