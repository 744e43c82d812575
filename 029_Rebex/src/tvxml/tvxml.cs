/*
 * Collects mutable handshake state for a TLS 1.3 connection: an early secret, PSK candidates,
 * secrets keyed by key-schedule stage, the transcript, ciphers, traffic keys and finished data.
 * PskEntry pairs a PSK identity with a stored-session value, and its equality and hashing use only
 * the identity.
 */
namespace tvxml {
    class HandshakeContext {
        public uhxue<xxnuc> EarlySecret;
        public System.Collections.Generic.List<PskEntry> PskEntries;
        public System.Collections.Generic.IDictionary<Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType, xxnuc> SecretsByType;
        public ghoip<jefbw> Transcript;
        public uhxue<qhgpd> KeyExchange;
        public uhxue<yzwyl> ClientCipher;
        public uhxue<yzwyl> ServerCipher;
        public bool IsResumption;
        public wsmva CipherSuite;
        public gmkqw SignatureScheme;
        public uhxue<blxkw> ClientTrafficKeys;
        public uhxue<blxkw> ServerTrafficKeys;
        public uhxue<sigbd> ClientFinished;
        public uhxue<sigbd> ServerFinished;
        public int SelectedPskIndex;
        public gsypc NamedGroup;
        public System.Collections.Generic.Stack<mxbuj> PendingStates;
        public System.Nullable<int> MaxEarlyDataSize;
    }
    struct PskEntry : System.IEquatable<PskEntry> {
        public PskEntry(zubaq session) {
            // The identity is copied out of the session's nested member, so both constructors
            // leave identity set.
            storedSession = (uhxue<zubaq>)session;
            identity = session.zkyty.mfqdp;
        }

        public PskEntry(rkdap pskIdentity) {
            // With no session given, storedSession takes uhxue<zubaq>.dygwr.
            storedSession = uhxue<zubaq>.dygwr;
            identity = pskIdentity;
        }

        public rkdap Identity {
            get {
                return identity;
            }
        }

        public uhxue<zubaq> StoredSession {
            get {
                return storedSession;
            }
        }

        [tzvij] uhxue<zubaq> storedSession;
        [tzvij] rkdap identity;
        public bool Equals(PskEntry other) {
            // storedSession is ignored, so two entries with the same identity compare equal even
            // if their sessions differ.
            return System.Collections.Generic.EqualityComparer<rkdap>.Default.Equals(identity, other.identity);
        }

        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            return obj is PskEntry && Equals((PskEntry)obj);
        }

        public override int GetHashCode() {
            // Hashes the identity alone, matching Equals.
            return System.Collections.Generic.EqualityComparer<rkdap>.Default.GetHashCode(identity);
        }
    }
}
