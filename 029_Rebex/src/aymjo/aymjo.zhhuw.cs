/*
 * A zrhjr stage with no behaviour of its own, built with compatibilityScope as its previous stage
 * and fbthq.kguyl.
 */
using Rebex;
using Rebex.Net;

namespace aymjo
{
    internal class zhhuw :
        zrhjr
    {
        public zhhuw(shgcv rndContext, zrhjr compatibilityScope, lshyp clientStream)
            : base(rndContext, clientStream, compatibilityScope, fbthq.kguyl)
        {
        }
    }
}
