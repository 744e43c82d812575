/*
 * Sets up the key exchange and channels for one SSH connection that carries an "out" forward,
 * using key pairs and a flag taken from the provider passed to the constructor. jrbcb fetches the
 * provider's key pairs, looks up the server key by host key name, and then picks a piqkj (elliptic
 * curve) or pyxea (Diffie-Hellman) exchange object from the negotiated algorithm name. ypenn opens
 * a ksltr channel aimed at the configured host. rkqhn accepts only the "ssh-connection" service.
 */
namespace wvwnv
{
    /// <summary>
    /// Represents "out" forward for SSH connection.
    /// </summary>
    internal class fkdhg : jvjjb
    {

        /// <summary>
        /// Source of key pairs (jnbmd) and of the mvtwl flag; the constructor rejects null.
        /// </summary>
        private readonly swgqi provider;

        private int port;

        /// <summary>
        /// Passed to each channel created by ypenn, so set wdfmw before channels are opened; it is
        /// null until then.
        /// </summary>
        private string host;

        /// <summary>
        /// Gets or sets the remote port number to connect to.
        /// </summary>
        /// <value>The port number to connect to.</value>
        public int gkvrk
        {
            get { return port; }
            set { port = value; }
        }

        /// <summary>
        /// Gets or sets the remote host address or name to connect to.
        /// </summary>
        /// <value>The host address to connect to.</value>
        public string wdfmw
        {
            get { return host; }
            set { host = value; }
        }

        /// <summary>
        /// The base always gets ndmvv.wmprx, the same value passed to ianjb and used in jrbcb. The
        /// null checks run only after the base constructor has already received the socket.
        /// </summary>
        internal fkdhg(System.Net.Sockets.Socket socket, System.Type type, int client_id, int channel_id, swgqi provider, Rebex.Net.SshParameters parameters)
            : base(socket, type, client_id, channel_id, ndmvv.wmprx, parameters)
        {
            if (socket == null) throw new System.ArgumentNullException("socket");
            if (provider == null) throw new System.ArgumentNullException("provider");
            this.provider = provider;
        }

        internal override bool mvtwl
        {
            // Read from the provider on each access rather than cached here.
            get { return provider.hwoun; }
        }

        internal override ianjb ezmgh(string server_version, bool pre_2_0)
        {
            // Key pairs are fetched from the provider again on every call.
            return new ianjb(provider.jnbmd(), this, ndmvv.wmprx, server_version, pre_2_0);
        }

        internal override dubqh jrbcb(string kex_algorithm, string hostKeyName)
        {
            vdzpr kpairs = provider.jnbmd();
            // An unknown host key name fails here with SshException, before the algorithm name is
            // looked at.
            ipvwt serverKey = kpairs.wejzi(hostKeyName);
            if (serverKey == null)
                throw new Rebex.Net.Protocols.Ssh.SshException(false, vwajm.ryudd, "Server key not found.");

            // Names are matched exactly and case-sensitively; any name not listed falls through to
            // return null.
            switch (kex_algorithm)
            {
                // elliptic curve diffie-hellman (ECDH) key
                // exchange
                case "ecdh-sha2-nistp256":
                    {
                        // Each ECDH case passes a curve identifier and a bit size to piqkj; for
                        // example, "ecdh-sha2-nistp384" gives 384.
                        return new piqkj(this, kpairs, serverKey, "1.2.840.10045.3.1.7", 256);
                    }

                case "ecdh-sha2-nistp384":
                    {
                        return new piqkj(this, kpairs, serverKey, "1.3.132.0.34", 384);
                    }

                case "ecdh-sha2-nistp521":
                    {
                        return new piqkj(this, kpairs, serverKey, "1.3.132.0.35", 521);
                    }

                case "ecdh-sha2-1.3.132.0.10":
                    {
                        return new piqkj(this, kpairs, serverKey, "1.3.132.0.10", 256);
                    }

                case "curve25519-sha256":
                // Both spellings of the algorithm name map to the same exchange.
                case "curve25519-sha256@libssh.org":
                    {
                        return new piqkj(this, kpairs, serverKey, "1.3.101.110", 256);
                    }

                // diffie-hellman key exchange
                case "diffie-hellman-group-exchange-sha256":
                case "diffie-hellman-group-exchange-sha1":
                    {
                        // Group exchange uses pyxea without a group number; the sha1 and sha256
                        // names build the same object here.
                        return new pyxea(this, kpairs, serverKey);
                    }

                case "diffie-hellman-group1-sha1":
                    {
                        // Fixed-group exchanges pass the group number taken from the algorithm
                        // name, for example 14 for both group14 names.
                        return new pyxea(this, kpairs, serverKey, 2);
                    }

                case "diffie-hellman-group14-sha256":
                case "diffie-hellman-group14-sha1":
                    {
                        return new pyxea(this, kpairs, serverKey, 14);
                    }

                case "diffie-hellman-group15-sha512":
                    {
                        return new pyxea(this, kpairs, serverKey, 15);
                    }

                case "diffie-hellman-group16-sha512":
                    {
                        return new pyxea(this, kpairs, serverKey, 16);
                    }

                case "diffie-hellman-group17-sha512":
                    {
                        return new pyxea(this, kpairs, serverKey, 17);
                    }

                case "diffie-hellman-group18-sha512":
                    {
                        return new pyxea(this, kpairs, serverKey, 18);
                    }
            }
            // Callers must handle null, which means the algorithm is unsupported.
            return null;
        }

        internal override mmwpn ypenn()
        {
            var channel = new ksltr(this, provider, null);
            // The target host is set after construction, because the constructor receives null in
            // its third argument.
            channel.ljhfs(host);
            return channel;
        }

        internal stcxj rkqhn(string service, yptcd keys)
        {
            // Only the exact name "ssh-connection" is accepted; any other service raises
            // SshException with true as its first argument.
            if (service != "ssh-connection")
            {
                throw new Rebex.Net.Protocols.Ssh.SshException(true, vwajm.nupwe, "Service not supported by the server.");
            }
            return new jxnsu(keys);
        }
    }
}
