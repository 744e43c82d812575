namespace rumfr
{
    /// <summary>
    /// Holds one cipher suite's identifier with its key-exchange and cipher descriptors; setters
    /// are private, so values fixed at construction never change afterward.
    /// </summary>
    internal class CipherSuiteInfo
    {
        /// <summary>
        /// Arguments are stored as given, without null checks.
        /// </summary>
        public CipherSuiteInfo(Rebex.Net.TlsCipherSuite p0, qdowy p1, urydb p2, bool p3, bool p4, bool p5)
        {
            this.CipherSuite = p0;
            this.KeyExchange = p1;
            this.Cipher = p2;
            this.FirstOption = p3;
            this.SecondOption = p4;
            this.ThirdOption = p5;
        }

        public Rebex.Net.TlsCipherSuite CipherSuite { get; private set; }
        public qdowy KeyExchange { get; private set; }
        public urydb Cipher { get; private set; }
        public bool FirstOption { get; private set; }
        public bool SecondOption { get; private set; }
        public bool ThirdOption { get; private set; }
    }
}
