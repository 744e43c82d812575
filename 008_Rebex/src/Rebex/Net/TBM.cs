/*
 * Holds stream N and flag M fixed at construction; U starts at -1 and, like I, can change later.
 */
using Rebex.Net;

namespace Rebex.Net
{
    internal class TBM
    {
        public readonly System.IO.Stream N;

        public readonly bool M;

        public int U;

        public bool I;

        public TBM(System.IO.Stream stream, bool flag)
        {
            this.N = stream;
            this.M = flag;
            this.U = -1;
        }
    }
}
