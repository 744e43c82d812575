/*
 * Abstract node base whose mqrnm override simply returns whatever the subclass's Value property
 * yields.
 */
namespace jsovu;

internal abstract class StaticValueNode : kycwn
{
    public abstract omjjp Value { get; }

    public StaticValueNode(sbpyh owner, hxjuz context)
        : base(owner, context)
    {
    }

    public override omjjp mqrnm()
    {
        return Value;
    }
}
