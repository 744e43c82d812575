/*
 * Holds a record pairing a Rebex TLS cipher suite with its key exchange, cipher and three flags,
 * each set once in the constructor and read-only outside the class.
 */
namespace egurq
{
    internal class CipherSuiteInfo
    {
        public Rebex.Net.TlsCipherSuite CipherSuite { get; private set; }

        public afnkz KeyExchange { get; private set; }

        public wrhjt Cipher { get; private set; }

        public bool FirstFlag { get; private set; }
        public bool SecondFlag { get; private set; }
        public bool ThirdFlag { get; private set; }

        /// <summary>
        /// Stores every argument exactly as passed, without checks.
        /// </summary>
        public CipherSuiteInfo(Rebex.Net.TlsCipherSuite cipherSuite, afnkz keyExchange, wrhjt cipher, bool firstFlag, bool secondFlag, bool thirdFlag)
        {
            CipherSuite = cipherSuite;
            KeyExchange = keyExchange;
            Cipher = cipher;
            FirstFlag = firstFlag;
            SecondFlag = secondFlag;
            ThirdFlag = thirdFlag;
        }
    }
}
