/*
 * Abstract ozzlo node whose gnhrt override simply returns the Result property each subclass
 * supplies.
 */
namespace efdil;

internal abstract class FixedResultNode : ozzlo
{
    public abstract lvrry Result { get; }

    public FixedResultNode(kanpr context, qaqsq settings) : base(context, settings)
    {
    }

    public override lvrry gnhrt()
    {
        return Result;
    }
}
