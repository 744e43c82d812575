namespace Rebex.Net.Protocols.Ssh
{
    /// <summary>
    /// Per-direction packet state: the sequence number, the cipher and the MAC.
    /// </summary>
    internal abstract class XBG
    {
        /// <summary>
        /// Sequence number bytes.
        /// </summary>
        protected readonly byte[] Q;

        /// <summary>
        /// Complete seq no.
        /// </summary>
        protected uint T;


        /// <summary>
        /// ICryptoTransform instance.
        /// </summary>
        protected readonly System.Security.Cryptography.ICryptoTransform B;

        /// <summary>
        /// Encryptor input block size.
        /// </summary>
        protected readonly int I;

        /// <summary>
        /// Size of the padding in bytes.
        /// </summary>
        protected readonly int U;

        /// <summary>
        /// HashTransform instance.
        /// </summary>
        protected readonly Rebex.Security.Cryptography.IHashTransform M;

        /// <summary>
        /// HashTransform code size in bytes.
        /// </summary>
        protected readonly int Z;

        protected byte[] R;

        protected int V;

        /// <summary>
        /// Initializes a new instance of the XBG class.
        /// </summary>
        public XBG()
        {
            // Before keys exist, the padding and block size are 8 and there is no cipher or MAC.
            Q = new byte[4];
            R = new byte[0];
            this.U = 8;
            this.I = 8;
        }
        /// <summary>
        /// Initializes a new instance of the XBG class.
        /// </summary>
        public XBG(
            XBG previous,
            Rebex.Security.Cryptography.
            HashingAlgorithm mac,
            System.Security.Cryptography.ICryptoTransform transform)
        {
            // The sequence number and leftover data carry over across a key change, since sequence
            // numbers do not restart when keys change.
            this.Q = previous.Q;
            this.T = previous.T;
            R = previous.R;

            this.B = transform;
            this.I = transform.InputBlockSize;
            // Padding aligns to at least 8 bytes; for example, a stream cipher with block size 1
            // still pads to 8.
            this.U = System.Math.Max(this.I, 8);

            M = mac.CreateTransform();
            Z = M.HashSize / 8;
        }
        /// <summary>
        /// Gets a value indicating whether there is no transform or it works on single bytes.
        /// </summary>
        public bool O
        {
            get
            {
                return this.B == null ||
                    this.B.InputBlockSize == 1;
            }
        }
        /// <summary>
        /// Gets the size of the padding in bytes.
        /// </summary>
        public int A
        {
            get
            {
                return U;
            }
        }
        /// <summary>
        /// Gets the sequence number.
        /// </summary>
        public uint L
        {
            get
            {
                return T;
            }
        }
        /// <summary>
        /// Increments the sequence number.
        /// </summary>
        protected void C()
        {
            // handle overflows
            this.T++;
            // The big-endian bytes are kept in step with the counter. Both wrap together from
            // 0xFFFFFFFF to 0.
            if (++this.Q[3] == 0)
            {
                if (++this.Q[2] == 0)
                {
                    if (++this.Q[1] == 0)
                    {
                        this.Q[0]++;
                    }
                }
            }
        }
    }
}
