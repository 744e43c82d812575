/*
 * Holds eight arrays of algorithm names, one per kind and direction (key exchange, host key, and
 * encryption, MAC and compression each for client-to-server and server-to-client). The arrays are
 * set only by the two constructors: one adopts the caller's arrays, the other copies them from an
 * xxdpp. Two flags report whether the key-exchange list holds particular names.
 */
using System;

namespace teyva
{
    public class nygln
    {
        
        /// <summary>
        /// Stores the given arrays without copying, so later changes the caller makes to their
        /// elements show through here. Null arrays are accepted as they are.
        /// </summary>
        internal nygln(string[] keyExchange, string[] hostKey, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
        {
            this.dpzec = keyExchange;
            this.xnqxi = hostKey;
            this.zdpla = encryptionClientToServer;
            this.tpngw = encryptionServerToClient;
            this.reztz = macClientToServer;
            this.bcycd = macServerToClient;
            this.ezzwb = compressionClientToServer;
            this.biozp = compressionServerToClient;
        }

        
        /// <summary>
        /// Clones each of the source's arrays, so replacing elements in the source afterwards
        /// leaves this instance unchanged. A null source, or a null array in it, throws here.
        /// </summary>
        internal nygln(xxdpp source)
        {
            this.ezzwb = (string[])source.nhizk.Clone();
            this.biozp = (string[])source.uzckj.Clone();
            this.zdpla = (string[])source.eadfz.Clone();
            this.tpngw = (string[])source.sbbpi.Clone();
            this.dpzec = (string[])source.zjboo.Clone();
            this.reztz = (string[])source.bveor.Clone();
            this.bcycd = (string[])source.sdbbq.Clone();
            this.xnqxi = (string[])source.qimkr.Clone();
        }

        
        /// <summary>
        /// The setters are private, so only the constructors assign these properties. The getters
        /// hand out the stored array itself, so a caller can still change its elements.
        /// </summary>
        public string[] ezzwb
        {
            get
            {
                return this.compressionClientToServerAlgorithms;
            }
            private set
            {
                this.compressionClientToServerAlgorithms = value;
            }
        }

        
        public string[] biozp
        {
            get
            {
                return this.compressionServerToClientAlgorithms;
            }
            private set
            {
                this.compressionServerToClientAlgorithms = value;
            }
        }
        
        public string[] zdpla
        {
            get
            {
                return this.encryptionClientToServerAlgorithms;
            }
            private set
            {
                this.encryptionClientToServerAlgorithms = value;
            }
        }

        
        public string[] tpngw
        {
            get
            {
                return this.encryptionServerToClientAlgorithms;
            }
            private set
            {
                this.encryptionServerToClientAlgorithms = value;
            }
        }

        
        public string[] dpzec
        {
            get
            {
                return this.keyExchangeAlgorithms;
            }
            private set
            {
                this.keyExchangeAlgorithms = value;
            }
        }

        
        public string[] reztz
        {
            get
            {
                return this.macClientToServerAlgorithms;
            }
            private set
            {
                this.macClientToServerAlgorithms = value;
            }
        }

        
        public string[] bcycd
        {
            get
            {
                return this.macServerToClientAlgorithms;
            }
            private set
            {
                this.macServerToClientAlgorithms = value;
            }
        }

        
        public string[] xnqxi
        {
            get
            {
                return this.hostKeyAlgorithms;
            }
            private set
            {
                this.hostKeyAlgorithms = value;
            }
        }

        
        /// <summary>
        /// Array.IndexOf returns -1 when the value is absent, so the test is true only for a found
        /// index. It compares with string equality, which is exact and case-sensitive. For example,
        /// a list {"a", v} where v equals go.hd(27940) gives index 1, so true. A null dpzec makes
        /// IndexOf throw.
        /// </summary>
        public bool ykdrr
        {
            get
            {
                return Array.IndexOf<string>(this.dpzec, go.hd(27940)) >= 0;
            }
        }

        
        /// <summary>
        /// Works the same as ykdrr, but looks for go.hd(27922) in the key-exchange list.
        /// </summary>
        public bool xzgir
        {
            get
            {
                return Array.IndexOf<string>(this.dpzec, go.hd(27922)) >= 0;
            }
        }
        
        /// <summary>
        /// The backing fields for the eight array properties. They are written only through the
        /// private setters.
        /// </summary>
        private string[] compressionClientToServerAlgorithms;
        
        private string[] compressionServerToClientAlgorithms;
        
        private string[] encryptionClientToServerAlgorithms;
        
        private string[] encryptionServerToClientAlgorithms;
        
        private string[] keyExchangeAlgorithms;
        
        private string[] macClientToServerAlgorithms;
        
        private string[] macServerToClientAlgorithms;
        
        private string[] hostKeyAlgorithms;
    }
}
