/*
 * Pairs packet N with request U; M is assigned later, unlike N and U.
 */
using Rebex.Net;

namespace Rebex.Net
{
    internal class RBM
    {
        public RBM(PD packet, VBM request)
        {
            this.N = packet;
            this.U = request;
        }
        public readonly PD N;

        public PD M;

        public readonly VBM U;
    }
}
