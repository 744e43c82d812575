/*
 * Defines abstract value sources: subclasses either override GetValue directly or, deriving from
 * PropertyValueProducer, supply a Value property that GetValue returns unchanged.
 */
namespace amimk
{
internal abstract class ValueProducer : tuuxj
{
public abstract basel GetValue();
public ValueProducer(nsjtg context, siwuo options) : base(context, options)
{
}
}
internal abstract class PropertyValueProducer : ValueProducer
{
public abstract basel Value {get;}
public PropertyValueProducer(nsjtg context, siwuo options) : base(context, options)
{
}
public override basel GetValue()
{
return Value;
}
}
}
