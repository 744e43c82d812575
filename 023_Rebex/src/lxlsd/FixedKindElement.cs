/*
 * Lets each subclass report one fixed kind: vdpby simply returns the subclass's abstract Kind
 * property.
 */
using Rebex.Mail;

namespace lxlsd
{
    internal abstract class FixedKindElement : rovda
    {
        public abstract mkjjr Kind { get; }

        public FixedKindElement(cejcj p0, hxjwn p1) : base(p0, p1)
        {
        }

        public override mkjjr vdpby()
        {
            return Kind;
        }
    }
}
