/*
 * Declares an abstract source whose subclasses produce an NSO through GetNode.
 */
namespace Rebex.Mail.Rtf
{
    internal abstract class RtfNodeSource : PAO
    {
        public abstract NSO GetNode();

        public RtfNodeSource(MSO owner, ESO context) : base(owner, context)
        {
        }
    }
}
