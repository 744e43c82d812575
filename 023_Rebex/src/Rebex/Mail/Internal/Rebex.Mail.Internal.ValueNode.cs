/*
 * Base for nodes that yield a NodeValue; its constructor only passes context and options on to
 * NodeBase.
 */
namespace Rebex.Mail.Internal
{
    internal abstract class ValueNode : Rebex.Mail.Internal.NodeBase
    {
        public ValueNode(Rebex.Mail.Internal.NodeContext context, Rebex.Mail.Internal.NodeOptions options) : base(context, options) { }
        public abstract Rebex.Mail.Internal.NodeValue GetValue();
    }
}
