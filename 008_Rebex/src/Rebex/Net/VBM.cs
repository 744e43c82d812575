using System;

using Rebex.Net;


namespace Rebex.Net
{
    internal class VBM
    {
        public VBM(TBM target, long offset, int length)
        {
            this.N = target;
            this.M = offset;
            this.U = length;
        }
        public readonly TBM N;

        public readonly long M;

        public readonly int U;
        public uint I;

        public Exception Q;

    }
}
