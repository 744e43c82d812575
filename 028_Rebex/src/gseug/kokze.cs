/*
 * Declares a single abstract test, qjtiu, that subclasses implement to return a bool for an egglb.
 */
using Rebex.Net.Protocols.Ssh;

namespace gseug
{
    internal abstract class kokze
    {
        public abstract bool qjtiu(egglb other);
    }
}
