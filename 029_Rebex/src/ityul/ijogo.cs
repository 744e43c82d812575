/*
 * Wraps a byte buffer inherited from icgws and, when disposed, passes its backing array to
 * qkjrs.wuldz.qdvbi.
 */
namespace ityul
{
    internal class ijogo : icgws
    {
        public ijogo()
        {
        }

        public ijogo(byte[] p0)
            : base(p0)
        {
        }

        public ijogo(byte[] p0, int p1)
            : base(p0,p1)
        {
        }

        public ijogo(pwext<byte> p0)
            : base(p0)
        {
        }

        /// <summary>
        /// Calls dodwe and returns the same instance so that calls can be chained.
        /// </summary>
        public ijogo ysbvs(pwext<byte> p0)
        {
            dodwe(p0);
            return this;
        }

        public override void Dispose()
        {
            pwext<byte> ct = nluks();
            if (ct.dicdw)
            {
                return;
            }

            qkjrs.wuldz.qdvbi(ct.atbll);
        }
    }
}
