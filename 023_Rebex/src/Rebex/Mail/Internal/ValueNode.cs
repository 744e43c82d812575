/*
 * Nodes whose value comes from an abstract property that subclasses supply.
 */
namespace Rebex.Mail.Internal
{
  internal abstract class ValueNode : NodeBase
  {
    public abstract NodeValue Value { get; }

    public ValueNode(NodeContext context, NodeOptions options) : base(context, options)
    {
    }

    /// <summary>
    /// Reads the subclass's Value property anew on every call.
    /// </summary>
    public override NodeValue GetValue() => this.Value;
  }
}
