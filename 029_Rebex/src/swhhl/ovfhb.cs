/*
 * Runs xxomx on the context, then moves to state jykys.vprxn. Subclasses may pick their own
 * starting state, which defaults to jykys.nuido.
 */
namespace swhhl
{
    internal class ovfhb : abhfi
    {
        public ovfhb(bbmsm machine, abhfi previous, uhcae session, jykys state = jykys.nuido) : base(machine, session, previous, state)
        {
        }

        protected override psikz<tqnle> uuaxc(kpmtu context)
        {
            return msnqk.zzdvk<cfyne<vfjzj, mnqcw>, tqnle>(msnqk.zzdvk<vfjzj, cfyne<vfjzj, mnqcw>>(xxomx(context), new dkoex<vfjzj, cfyne<vfjzj, mnqcw>>(AttachNextState)), step => new tqnle(step.aerag));
        }

        /// <summary>
        /// The flushed result is paired with the state change that vrnvo.gxorj makes, and tqnle is
        /// later built from its aerag member.
        /// </summary>
        private cfyne<vfjzj, mnqcw> AttachNextState(vfjzj flushed)
        {
            return new cfyne<vfjzj, mnqcw>(flushed, vrnvo.gxorj(this, jykys.vprxn, viqfo));
        }
    }
}
