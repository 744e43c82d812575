/*
 * Abstract base that answers udaby with whatever its subclass's abstract Value property returns.
 */
namespace mokme;

internal abstract class ValueSourceBase : cdjab
{
	public abstract bbvfn Value { get; }

	public ValueSourceBase(hxdir first, meihc second)
		: base(first, second)
	{
	}

	public override bbvfn udaby()
	{
		return Value;
	}
}
