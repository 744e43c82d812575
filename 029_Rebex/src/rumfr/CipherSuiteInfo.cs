/*
 * Ties a Rebex TlsCipherSuite value to a qdowy key-exchange value, a urydb cipher value and three
 * flags, all set only by the constructor and read-only outside the class.
 */
namespace rumfr
{
    internal class CipherSuiteInfo
    {
        public CipherSuiteInfo(Rebex.Net.TlsCipherSuite cipherSuite, qdowy keyExchange, urydb cipher, bool firstOption, bool secondOption, bool thirdOption)
        {
            this.CipherSuite = cipherSuite;
            this.KeyExchange = keyExchange;
            this.Cipher = cipher;
            this.FirstOption = firstOption;
            this.SecondOption = secondOption;
            this.ThirdOption = thirdOption;
        }

        public Rebex.Net.TlsCipherSuite CipherSuite { get; private set; }
        public qdowy KeyExchange { get; private set; }
        public urydb Cipher { get; private set; }
        /// <summary>
        /// The three flags are told apart only by position, so callers must pass them in the
        /// constructor's order.
        /// </summary>
        public bool FirstOption { get; private set; }
        public bool SecondOption { get; private set; }
        public bool ThirdOption { get; private set; }
    }
}
