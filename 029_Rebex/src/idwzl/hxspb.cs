/*
 * Implements nyqjf by returning true from all three checks, whatever states, ids or message they
 * are given.
 */
using idwzl;

namespace idwzl
{
    internal class hxspb : nyqjf
    {
        public bool vhymc(wdyns fromState, wdyns toState, hbord messageType)
        {
            return true;
        }

        public bool zshvq(xdgzd fromState, xdgzd toState, hbord messageType)
        {
            return true;
        }

        public bool rbnff(xdgzd fromState, xdgzd toState, yrfrw message)
        {
            return true;
        }
    }
}
