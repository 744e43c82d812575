/*
 * Lets subclasses expose their node value as a property, with GetValue simply forwarding to it.
 */
namespace Rebex.Mail.Internal
{
    internal abstract class PropertyValueNode : Rebex.Mail.Internal.ValueNode
    {
        public PropertyValueNode(Rebex.Mail.Internal.NodeContext context, Rebex.Mail.Internal.NodeOptions options) : base(context, options) { }
        public override Rebex.Mail.Internal.NodeValue GetValue()
        {
            return this.Value;
        }
        /// <summary>
        /// GetValue reads this on every call, so its result is what callers of either member
        /// receive.
        /// </summary>
        public abstract Rebex.Mail.Internal.NodeValue Value { get; }
    }
}
