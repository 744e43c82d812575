using System;
using System.Buffers;
using Rebex.Security.Cryptography;
namespace hlxlb {
    /// <summary>
    /// This is the base SSH agent client. It frames every request as a 4-byte length followed by a
    /// type byte and body, and leaves the transport to amjwe.
    /// </summary>
    internal abstract class lksyy {

        /// <summary>
        /// Failure response from SSH Agent.
        /// </summary>
        public const byte wktlu = 0x05; // 5

        /// <summary>
        /// Success response from SSH Agent.
        /// </summary>
        public const byte fnhcs = 0x06; // 6

        /// <summary>
        /// Message requesting identities from SSH Agent.
        /// </summary>
        public const byte domdx = 0x0B; // 11

        /// <summary>
        /// Response from SSH Agent listing its identities.
        /// </summary>
        public const byte theau = 0x0C; // 12

        /// <summary>
        /// Message requesting signing of authentication data.
        /// </summary>
        public const byte vaemq = 0x0D;

        /// <summary>
        /// Response of SSH Agent Protocol to a request of processing SIGN_REQUEST message.
        /// </summary>
        public const byte jaooi = 0x0E;

        /// <summary>
        /// Message requesting removal of a key.
        /// </summary>
        public const byte bnmgu = 0x12;

        /// <summary>
        /// Message requesting removal of all keys.
        /// </summary>
        public const byte wirsd = 0x13;

        /// <summary>
        /// Length of the message type field.
        /// </summary>
        public const int phzrw = 1; // MsgType

        /// <summary>
        /// An integer of four bytes used in messages.
        /// </summary>
        public const int nlidw = 4; // UInt32

        /// <summary>
        /// Connection timeout in ms
        /// </summary>
        public const int lefed = 200;

        /// <summary>
        /// Unexpected response from SSH Agent.
        /// </summary>
        public const string xyhsp = "Unexpected response from SSH Agent Protocol. Expected type '{0}', but was '{1}'.";

        /// <summary>
        /// Sending SSH Agent protocol request message failed.
        /// </summary>
        public const string uwwgf = "Sending SSH Agent protocol request message failed. See inner exception for details.";

        /// <summary>
        /// SSH Agent connection does not provide data.
        /// </summary>
        public const string efrgn = "Response from the SSH agent is empty. Cannot read message length.";

        /// <summary>
        /// Unexpected SSH Agent protocol error.
        /// </summary>
        public const string hieej = "The SSH agent protocol operation failed. See inner exception for details.";

        /// <summary>
        /// SSH Agent protocol response message size exceeded Max allowed packet size.
        /// </summary>
        public const string hflra = "SSH Agent protocol response message size exceeded max allowed message size. Current message size: '{0}' bytes. Max allowed size: '{1}' bytes.";

        /// <summary>
        /// SSH Agent returns error on requested action.
        /// </summary>
        public const string jwnbs = "The SSH agent protocol operation failed. SSH Agent returns SSH_AGENT_FAILURE (5) error.";
        // field members
        private int connectionTimeout;
        private watiz currentAgentType;

        /// <summary>
        /// Implemented by platform-specific subclasses.
        /// </summary>
        /// <param name="message">Message to send.</param>
        /// <returns>Received response message.</returns>
        protected abstract lksyy.kqfpp amjwe(pnnzg<byte> p0);

        /// <summary>
        /// Initializes a new instance of the <see cref="lksyy"/> class.
        /// </summary>
        /// <param name="agentType">Type of the agent to connect to.</param>
        /// <param name="connectionTimeoutInMs">Connection timeout in ms. Use 0 for default value that is 200ms.</param>
        protected lksyy(watiz agentType, int connectionTimeoutInMs = lefed) {
            this.chaxs = agentType;
            // A timeout of zero or less falls back to lefed, which is 200 ms.
            this.kkofm = connectionTimeoutInMs <= 0 ? lefed : connectionTimeoutInMs;
        }

        /// <summary>
        /// Connection timeout in ms
        /// </summary>
        protected int kkofm {
            get => this.connectionTimeout;
            private set => this.connectionTimeout = value;
        }

        /// <summary>
        /// Gets or sets the type of the agent.
        /// </summary>
        /// <value>
        /// The type of the agent.
        /// </value>
        protected watiz chaxs {
            get => this.currentAgentType;
            private set => this.currentAgentType = value;
        }

        /// <summary>
        /// Signs the data.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="data">The data to sign.</param>
        /// <param name="options">The options.</param>
        /// <returns>Signature of specified data.</returns>
        public pnnzg<byte> qahte(zflrz p0, pnnzg<byte> p1, lksyy.jznxb p2 = lksyy.jznxb.udquu) {
            if (p0 == null) {
                throw new System.ArgumentNullException("key");
            }

            byte[] keyBlob = p0.hqflv();

            // NOTE: lksyy.phzrw cannot cover specific data within message, -> add additionally its length
            int length = phzrw + nlidw + keyBlob.Length + lksyy.nlidw + p1.kbqup + lksyy.nlidw;

            // The length counts the type byte, the key blob with its 4-byte length, the data with
            // its 4-byte length, and the 4-byte flags. For a 51-byte key and 32 bytes of data,
            // length is 96 and the buffer is 100 bytes.
            pnnzg<byte> request = RentBuffer(length + nlidw); // msg.Length (4 bytes) + msg
            kqfpp response = default;

            try {
                using var writer = jqdfh.grtjr.mpxbb(request);
                // The length goes first, then the type. The length counts the type byte and the
                // body but not its own 4 bytes.
                WriteHeader(writer, length, vaemq); // write message.Length and message type

                // The fields follow in this order: key blob, data, flags. This is the same order
                // and size that length above accounts for.
                writer.bclfd(keyBlob);
                writer.qjlnr(p1.tidnl, p1.skmin, p1.kbqup);
                writer.pemny((UInt32)p2);

                // amjwe does not throw on transport errors. It returns them in iokzl, which
                // ThrowIfFailed checks next.
                response = this.amjwe(request);

                ThrowIfFailed(response);

                using var reader = response.dgrsz;
                var responseType = reader.bkfeh(); // jaooi
                // CheckResponseType throws on failure (5) and on any type other than 6, 12 or 14.
                // The check below narrows this to 14.
                CheckResponseType(responseType);

                if (responseType != jaooi) {
                    throw new tihtb(
                        string.Format(xyhsp, jaooi, responseType));
                }

                return (pnnzg<byte>)reader.kelki();
            }
            catch (System.Exception e) {
                // Every failure, including the tihtb thrown above, is wrapped once more. The
                // original exception stays available as the inner exception.
                throw new tihtb(hieej, e);
            }
            finally {
                // Both buffers go back to the pool on every path. fbbnz skips empty ones, so a
                // default response left by an early throw is harmless.
                fbbnz(request);
                fbbnz(response.wnsap);
            }
        }

        /// <summary>
        /// Gets the SSH identities of the agent.
        /// </summary>
        /// <returns>List of identities.</returns>
        public ucsrl<zflrz> pkhaj() {
            return this.GetIdentities<zflrz>();
        }

        /// <summary>
        /// Gets the SSH2 identities of the agent.
        /// </summary>
        /// <returns>List of identities.</returns>
        public ucsrl<djlwy> ducha() {
            return this.GetIdentities<djlwy>();
        }

        private ucsrl<TReturn> GetIdentities<TReturn>() where TReturn : class {
            // The identities request has no body beyond its type byte. That gives a length of 1
            // and a 5-byte request.
            var length = 1;

            var request = RentBuffer(length + nlidw);

            lksyy.kqfpp response = default;

            try {

                using var writer = jqdfh.grtjr.mpxbb(request);
                WriteHeader(writer, length, domdx);
                response = this.amjwe(request);

                ThrowIfFailed(response);

                using var reader = response.dgrsz;
                var responseType = reader.bkfeh(); // theau

                CheckResponseType(responseType);

                if (responseType != theau) {
                    throw new tihtb(
                        string.Format(xyhsp, theau, responseType));
                }

                // 32b unsigned
                uint count = reader.cznwd(); // number of identities
                // When the agent holds no identities, an empty collection is returned without
                // allocating an array.
                if (count == 0) // 0 identity
                {
                    return epski.zsnpm<TReturn>();
                }

                // A single identity is returned directly, with no array allocated.
                bool single = count == 1;

                TReturn[] identities = null;
                if (!single) {
                    identities = new TReturn[count];
                }

                for (int i = 0; i < count; i++) {

                    var publicKey = reader.kelki(); // pubkey_bin
                    var comment = dzpdk.wblzl.GetString(reader.kelki()); // pubkey_comment

                    // zflrz derives from djlwy, so the cast succeeds for both TReturn types that
                    // are used here.
                    TReturn identity = new zflrz(publicKey, comment, this) as TReturn;

                    if (single) {
                        return (ucsrl<TReturn>)identity;
                    }
                    // else
                    identities[i] = identity;
                }
                return (ucsrl<TReturn>)identities;
            }
            catch (System.Exception e) {
                throw new tihtb(hieej, e);
            }
            finally {
                fbbnz(request);
                fbbnz(response.wnsap);
            }
        }

        /// <summary>
        /// Removes all keys.
        /// </summary>
        public void avjlx() {

            // The remove-all request is only its type byte: length 1, 5 bytes in total.
            var length = 1;

            var request = RentBuffer(length + nlidw);

            lksyy.kqfpp response = default;

            try {

                using var writer = jqdfh.grtjr.mpxbb(request);
                WriteHeader(writer, length, wirsd);

                response = this.amjwe(request);

                ThrowIfFailed(response);

                using var reader = response.dgrsz;
                var responseType = reader.bkfeh();

                // Any type that CheckResponseType accepts counts as success here.
                CheckResponseType(responseType);
            }
            catch (System.Exception e) {
                throw new tihtb(hieej, e);
            }
            finally {
                fbbnz(request);
                fbbnz(response.wnsap);
            }
        }

        /// <summary>
        /// Removes specified key from SSH agent.
        /// </summary>
        /// <param name="key">SSH key to remove.</param>
        public void wfmmf(zflrz p0) {
            if (p0 == null) {
                throw new System.ArgumentNullException("key");
            }

            byte[] keyBlob = p0.hqflv();

            // The body is the type byte, the 4-byte blob length, and the blob. A 51-byte blob
            // gives a length of 56 and a 60-byte request.
            int length = phzrw + nlidw + keyBlob.Length; // SSH_AGENTC_REMOVE_IDENTITY + u32blob_len

            pnnzg<byte> request = RentBuffer(length + nlidw); // msg.Length (4 bytes) + msg
            kqfpp response = default;

            try {
                using var writer = jqdfh.grtjr.mpxbb(request);
                WriteHeader(writer, length, bnmgu); // write message.Length and message type

                writer.bclfd(keyBlob);

                response = this.amjwe(request);

                ThrowIfFailed(response);
                using var reader = response.dgrsz;
                var responseType = reader.bkfeh();
                CheckResponseType(responseType);
            }
            catch (System.Exception e) {
                throw new tihtb(hieej, e);
            }
            finally {
                fbbnz(request);
                fbbnz(response.wnsap);
            }
        }

        #region static private methods

        protected static void fbbnz(pnnzg<byte> p0) {
            // Empty buffers are skipped because they hold no pooled array.
            if (!p0.pznpf) {
                eomhk.pqull<byte>(p0);
                // clearArray is false, so the array goes back to the pool in whatever state
                // eomhk.pqull left it.
                System.Buffers.ArrayPool<byte>.Shared.Return(p0.tidnl, clearArray: false);
            }
        }

        private static pnnzg<byte> RentBuffer(int p0) {
            // Rent may return a longer array, so the slice limits the buffer to exactly p0 bytes.
            return wapbh.hlahf<byte>(System.Buffers.ArrayPool<byte>.Shared.Rent(p0), 0, p0);
        }

        private static void ThrowIfFailed(lksyy.kqfpp p0) {
            // Transport errors captured by amjwe surface here as a tihtb with the hieej message.
            if (p0.iokzl != null) {
                throw new tihtb(lksyy.hieej, p0.iokzl);
            }
        }

        /// <summary>
        /// Checks the response message type and throws an exception on failure.
        /// </summary>
        /// <param name="p0">Response message type.</param>
        private static void CheckResponseType(byte p0) {
            switch (p0) {
                // SSH_AGENT_FAILURE (5) gets its own message so that it is distinguishable from a
                // malformed reply.
                case wktlu:
                    throw new tihtb(lksyy.jwnbs);
            }

            // Any other type outside 6, 12 and 14 is reported as unexpected, with 6 given as the
            // expected type.
            if (p0 != fnhcs && p0 != theau && p0 != jaooi) {
                throw new tihtb(
                    string.Format(xyhsp, fnhcs, p0));
            }
        }

        private static void WriteHeader(mywag p0, int p1, byte p2) {
            // The length must be written before the type byte, because that is the wire order of
            // the frame.
            p0.iuymp(p1);
            p0.llahr(p2);
        }

        #endregion

        /// <summary>
        /// Signing options.
        /// </summary>
        [System.Flags]
        public enum jznxb : int {
            /// <summary>
            /// These values are distinct bits sent as the flags word of a sign request. udquu (0)
            /// sends no flags.
            /// </summary>
            udquu = 0,
            gpcng = 1,
            dypvn = 2,
            telxu = 4,
        }

        /// <summary>
        /// Response received from the SSH agent.
        /// </summary>
        protected struct kqfpp {
            /// <summary>
            /// Message length.
            /// </summary>
            public uint pyoga;
            /// <summary>
            /// Buffer holding the message.
            /// </summary>
            public pnnzg<byte> wnsap;
            /// <summary>
            /// Reader over the message.
            /// </summary>
            public qoqtj dgrsz;
            /// <summary>
            /// Error that occurred while communicating with the agent.
            /// </summary>
            public System.Exception iokzl;
        }
    }
}
