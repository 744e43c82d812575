/*
 * Abstract base whose ghsqj override returns the Kind that each subclass supplies.
 */
namespace hizyc;

internal abstract class KindedEntryBase : belzc
{
    public abstract cvths Kind { get; }

    public override cvths ghsqj()
    {
        return Kind;
    }

    /// <summary>
    /// Passes both arguments unchanged to the belzc constructor.
    /// </summary>
    public KindedEntryBase(ultxa save, zdrem reply)
        : base(save, reply)
    {
    }
}
