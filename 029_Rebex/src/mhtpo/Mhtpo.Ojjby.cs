/*
 * Gives evqth an eqqsk that throws InvalidOperationException unless a subclass overrides it.
 */
using System;

using Rebex.Net;

namespace mhtpo
{
    internal class ojjby : evqth
    {
        private const string SpecificImplementationRequired = "Specific implementation required.";

        public virtual void eqqsk(nxtyk value) => throw new InvalidOperationException(et.fi(54461));
    }
}
