/*
 * A server-side session built on wptet over an accepted socket, taking its keys and settings from
 * an lfoki context. It picks the key-exchange implementation for a negotiated algorithm name,
 * creates the authenticator for incoming logins and accepts only the "ssh-connection" service
 * request. xsfpa and jpdmc are plain stored values, and jpdmc is handed to each authenticator that
 * qohdz creates.
 */
namespace jikdl
{
    class gfwvu : wptet
    {
        private readonly lfoki serverContext;
        private int numericValue;
        private string textValue = null;

        public int xsfpa
        {
            get => numericValue;
            set => numericValue = value;
        }

        public string jpdmc
        {
            get => textValue;
            set => textValue = value;
        }

        internal gfwvu(System.Net.Sockets.Socket socket, System.Type loggingType, int loggingId, int id, lfoki provider)
          : base(socket, loggingType, loggingId, id, qtmky.nrvav)
        {
            if (socket == null)
            {
                throw new System.ArgumentNullException(nameof(socket));
            }

            if (provider == null)
            {
                throw new System.ArgumentNullException(nameof(provider));
            }

            serverContext = provider;
        }

        internal override bool fvaoh => serverContext.tkari;

        internal override gvcvl ahbdv(bool p0) => new gvcvl(serverContext.bvmfi(), this, qtmky.nrvav, p0);

        /// <summary>
        /// p1 selects the server key from the context's key set, and a missing key throws iowsr
        /// even when p0 is null. Otherwise a null or unrecognised p0 yields null.
        /// </summary>
        internal override idiyr kyjtq(string p0, string p1)
        {
            tsmdu keys = serverContext.bvmfi();
            ewexx serverKey = keys.vnues(p1);

            if (serverKey == null)
            {
                throw new iowsr(false, egtpw.phhtf, "Server key not found.");
            }

            if (p0 == null)
            {
                return null;
            }

            // The name-to-index table is built on first use and stored in the shared enycn.rnwml
            // field, so later sessions reuse it. Two threads arriving at the same time may each
            // build one, but the contents are identical.
            if (enycn.rnwml == null)
            {
                var algorithms = new System.Collections.Generic.Dictionary<string, int>(14)
                {
                  { "ecdh-sha2-nistp256", 0 },
                  { "ecdh-sha2-nistp384", 1 },
                  { "ecdh-sha2-nistp521", 2 },
                  { "curve25519-sha256", 3 },
                  { "curve25519-sha256@libssh.org", 4 },
                  { "diffie-hellman-group-exchange-sha256", 5 },
                  { "diffie-hellman-group-exchange-sha1", 6 },
                  { "diffie-hellman-group1-sha1", 7 },
                  { "diffie-hellman-group14-sha256", 8 },
                  { "diffie-hellman-group14-sha1", 9 },
                  { "diffie-hellman-group15-sha512", 10 },
                  { "diffie-hellman-group16-sha512", 11 },
                  { "diffie-hellman-group17-sha512", 12 },
                  { "diffie-hellman-group18-sha512", 13 },
                };
                enycn.rnwml = algorithms;
            }

            if (enycn.rnwml.TryGetValue(p0, out int algorithmIndex))
            {
                // ECDH and curve25519 names map to ftzlk with a curve identifier and a key size in
                // bits, and both curve25519 spellings share one case. Diffie-Hellman names map to
                // xlbzy with the group number taken from the name; for example, group14-sha1 and
                // group14-sha256 both pass 14. The group-exchange variants use the constructor
                // that takes no group number.
                switch (algorithmIndex)
                {
                    case 0:
                        return new ftzlk(this, keys, serverKey, "1.2.840.10045.3.1.7", 256);
                    case 1:
                        return new ftzlk(this, keys, serverKey, "1.3.132.0.34", 384);
                    case 2:
                        return new ftzlk(this, keys, serverKey, "1.3.132.0.35", 521);
                    case 3:
                    case 4:
                        return new ftzlk(this, keys, serverKey, "1.3.101.110", 256);
                    case 5:
                    case 6:
                        return new xlbzy(this, keys, serverKey);
                    case 7:
                        return new xlbzy(this, keys, serverKey, 2);
                    case 8:
                    case 9:
                        return new xlbzy(this, keys, serverKey, 14);
                    case 10:
                        return new xlbzy(this, keys, serverKey, 15);
                    case 11:
                        return new xlbzy(this, keys, serverKey, 16);
                    case 12:
                        return new xlbzy(this, keys, serverKey, 17);
                    case 13:
                        return new xlbzy(this, keys, serverKey, 18);
                    default:
                        break;
                }
            }

            return null;
        }

        /// <summary>
        /// Each call creates a new authenticator for this session and gives it the current jpdmc
        /// value.
        /// </summary>
        internal override ozycf qohdz()
        {
            var authenticator = new bfgck(this, serverContext, null);
            authenticator.rrdog(textValue);
            return authenticator;
        }

        /// <summary>
        /// Any service name other than "ssh-connection" is refused with an iowsr whose first flag
        /// is true; the accepted one is served by a diase wrapping p1.
        /// </summary>
        internal amhjn jbflb(string p0, dmsjh p1)
        {
            if (p0 != "ssh-connection")
                throw new iowsr(true, egtpw.oxplu, "Service not supported by the server.");
            return new diase(p1);
        }
    }
}
