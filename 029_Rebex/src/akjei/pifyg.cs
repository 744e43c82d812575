/*
 * Holds eight string arrays, one per category named by its backing field: key exchange, server
 * host key, and encryption, MAC and compression for each direction. Either constructor fills all
 * eight through the private setters. After that the properties only read them, so the array each
 * property refers to never changes, though its elements can.
 */
namespace akjei {
    public class pifyg {
        private string[] compressionClientToServerList;
        private string[] compressionServerToClientList;
        private string[] encryptionClientToServerList;
        private string[] encryptionServerToClientList;
        private string[] kexAlgorithmList;
        private string[] macClientToServerList;
        private string[] macServerToClientList;
        private string[] serverHostKeyAlgorithmList;

        /// <summary>
        /// Stores each argument as given, without copying, so this instance shares these arrays
        /// with the caller and later edits to them show through the properties; null arguments stay
        /// null.
        /// </summary>
        internal pifyg(
                string[] kexAlgorithms,
                string[] serverHostKeyAlgorithms,
                string[] encryptionClientToServer,
                string[] encryptionServerToClient,
                string[] macClientToServer,
                string[] macServerToClient,
                string[] compressionClientToServer,
                string[] compressionServerToClient) {
            
            // The assignments go through the private setters, and their order has no effect.
            this.rumcg = kexAlgorithms;
            this.ztpye = serverHostKeyAlgorithms;
            this.xcnwh = encryptionClientToServer;
            this.rpcbx = encryptionServerToClient;
            this.sbguk = macClientToServer;
            this.ioqxi = macServerToClient;
            this.evoww = compressionClientToServer;
            this.hhhqy = compressionServerToClient;
        }

        /// <summary>
        /// Takes a shallow copy of each of the eight settings arrays, so later changes to those
        /// arrays do not reach this instance; a null settings object or a null array throws
        /// NullReferenceException.
        /// </summary>
        internal pifyg(mfmxs settings) {
            this.evoww = (string[])settings.poyhe.Clone();
            this.hhhqy = (string[])settings.pinrd.Clone();

            this.xcnwh = (string[])settings.syhwy.Clone();
            this.rpcbx = (string[])settings.bywhd.Clone();

            this.rumcg = (string[])settings.givpi.Clone();
            this.sbguk = (string[])settings.jobpl.Clone();
            this.ioqxi = (string[])settings.uoxsg.Clone();

            this.ztpye = (string[])settings.zjkbb.Clone();
        }
        /// <summary>
        /// Each getter returns the stored array itself rather than a copy, so a caller that writes
        /// an element changes what this instance holds.
        /// </summary>
        public string[] evoww {
            get {
                return this.compressionClientToServerList;
            }

            private set {
                this.compressionClientToServerList = value;
            }
        }

        public string[] hhhqy {
            get {
                return this.compressionServerToClientList;
            }

            private set {
                this.compressionServerToClientList = value;
            }
        }

        public string[] xcnwh {
            get {
                return this.encryptionClientToServerList;
            }

            private set {
                this.encryptionClientToServerList = value;
            }
        }

        public string[] rpcbx {
            get {
                return this.encryptionServerToClientList;
            }

            private set {
                this.encryptionServerToClientList = value;
            }
        }

        public string[] rumcg {
            get {
                return this.kexAlgorithmList;
            }

            private set {
                this.kexAlgorithmList = value;
            }
        }

        public string[] sbguk {
            get {
                return this.macClientToServerList;
            }

            private set {
                this.macClientToServerList = value;
            }
        }

        public string[] ioqxi {
            get {
                return this.macServerToClientList;
            }

            private set {
                this.macServerToClientList = value;
            }
        }

        /// <summary>
        /// Like the other properties, this can be null only when the first constructor was given
        /// null.
        /// </summary>
        public string[] ztpye {
            get {
                return this.serverHostKeyAlgorithmList;
            }

            private set {
                this.serverHostKeyAlgorithmList = value;
            }
        }
    }
}
