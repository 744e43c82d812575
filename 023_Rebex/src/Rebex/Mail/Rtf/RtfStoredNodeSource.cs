/*
 * Narrows the node source to subclasses that expose a stored Node property, which GetNode returns
 * unchanged.
 */
namespace Rebex.Mail.Rtf
{
    internal abstract class RtfStoredNodeSource : RtfNodeSource
    {
        public abstract NSO Node { get; }

        public RtfStoredNodeSource(MSO owner, ESO context) : base(owner, context)
        {
        }

        public override NSO GetNode()
        {
            return Node;
        }
    }
}
