/*
 * Runs the client side of SSH Diffie-Hellman group exchange. It asks the server for a group by
 * size, receives the prime and generator, and rejects a group smaller than the configured minimum.
 * It then trades public values with the server and derives the shared secret. The request takes
 * one of two forms, chosen per server by the settings, and the same choice later decides which
 * size fields go into the exchange hash. The secret seeds an sshkexhash that hashes the transcript
 * into the session id, and the server's host key and signature then go to VerifyAndCreateKeys.
 */
using System;
using System.IO;
using DisconnectReason = global::Rebex.Net.Protocols.Ssh.Packets.DisconnectReason;

namespace Rebex.Net.ssh.kex
{
    internal class dhgex : kexbase
    {
        /// <summary>
        /// Selects the hash algorithm that sshkexhash uses to compute the exchange hash and session
        /// id.
        /// </summary>
        private readonly Security.Cryptography.HashingAlgorithmId _hashId;

        /// <summary>
        /// Ctor.
        /// </summary>
        public dhgex(string dhname, Security.Cryptography.HashingAlgorithmId hashId) : base(dhname)
        {
            this._hashId = hashId;
        }

        /// <summary>
        /// Performs SSH key exchange.
        /// </summary>
        public override void PerformKeyExchange(
            sshbase sshbase,
            byte[] my_version, byte[] peer_version, byte[] my_kexinit, byte[] peer_kexinit,
            out sshhash hash, out byte[] session_id, out keys keys)
        {
            // lower bound of the preferred group size
            const int PreferredGroupSize = 2048;
            // lower bound of the maximal group size
            const int MaximalGroupSize = 4096;

            // Decided from the server's version and vendor. When true, a single preferred size is
            // sent, and only that size is written into the exchange hash later.
            bool oldRequest = sshbase.Settings.UseOldGexRequest(sshbase.ServerVersion, sshbase.ServerVendor);
            int minimalGroupSize = sshbase.Settings.MinimalDHGroupSize;

            int min, pref, max;
            if (oldRequest)
            {
                // v. 1  send preferred value only
                sshbase.Debug(DebugLevel.Info, Resources.str(183));
                // All three take one value, so the hash code below uses pref alone. With a
                // configured minimum of 1024 the request asks for 2048; with 3072 it asks for
                // 3072.
                min = pref = max = Math.Max(PreferredGroupSize, minimalGroupSize);
                var sshgex = new sshgexrequestold(pref);
                // send dh server key exchange request
                sshbase.SendPacket(sshgex, true);
            }
            else
            {
                // v. 2  send min and max values together with preferred
                sshbase.Debug(DebugLevel.Info, Resources.str(149));
                // Example: a minimum of 1024 gives min=1024, pref=2048, max=4096. A minimum of
                // 8192 gives 8192 for all three, since pref and max never fall below the
                // configured minimum.
                min = minimalGroupSize;
                pref = Math.Max(PreferredGroupSize, minimalGroupSize);
                max = Math.Max(MaximalGroupSize, minimalGroupSize);
                var sshgex = new sshgexrequest(min, pref, max);
                // send dh server key exchange request
                sshbase.SendPacket(sshgex, true);
            }

            // receive server key exchange reply
            byte[] packet = sshbase.ReceivePacket(ReceiveMode.Kex);
            var response = new sshgexgroup(packet, 0, packet.Length, PacketEncoding.Default);
            sshbase.Debug(DebugLevel.Info, Resources.str(101));

            // Get prime and generator
            byte[] prime = response.GetPrime();
            byte[] generator = response.GetGenerator();

            byte[] E, PS, F, SIG;
            using (var dh = new keyagreement())
            {
                dhparameters parameters = default(dhparameters);
                parameters.Generator = generator;
                parameters.Prime = prime;
                dh.ImportParameters(parameters);

                int keySize = dh.KeySize;
                sshbase.DebugFormat(DebugLevel.Info, Resources.str(116), new object[] { keySize, minimalGroupSize });
                // The sizes sent earlier are only a request to the server. This check on the size
                // of the prime actually received enforces the configured minimum, and it fails
                // before the client's public value is sent.
                if (keySize < minimalGroupSize)
                {
                    throw new SshException(DisconnectReason.KeyExchangeFailed, Resources.str(62));
                }

                // e
                E = ToMpint(dh.GetPublicKey());

                // generate DH request
                var sshdhreq = new sshgexinit(E);
                // send it
                sshbase.SendPacket(sshdhreq, true);

                // PHASE II
                // receive reply
                packet = sshbase.ReceivePacket(ReceiveMode.Kex);
                var sshdhrep = new sshgexreply(packet, 0, packet.Length, PacketEncoding.Default);

                SIG = sshdhrep.GetSignature();
                PS = sshdhrep.GetHostKey();
                F = sshdhrep.GetF();

                // get the shared secret
                byte[] K = ToMpint(dh.DeriveSharedSecret(F));
                // The shared secret is encoded as an mpint and handed to the hash object. It is
                // not written into the transcript built below.
                hash = new sshkexhash(_hashId, K);
            }

            FinishExchange(sshbase);

            // create hash
            var hashbuilder = new MemoryStream();
            // The field order must match the server's own computation exactly, or the signature
            // checked in VerifyAndCreateKeys will not match.
            WriteString(hashbuilder, my_version);
            WriteString(hashbuilder, peer_version);
            WriteString(hashbuilder, my_kexinit);
            WriteString(hashbuilder, peer_kexinit);
            WriteString(hashbuilder, PS);
            // min and max appear only for the new-style request, mirroring exactly what was sent
            // to the server.
            if (!oldRequest)
            {
                WriteUInt32(hashbuilder, min);
            }
            WriteUInt32(hashbuilder, pref);
            if (!oldRequest)
            {
                WriteUInt32(hashbuilder, max);
            }
            WriteString(hashbuilder, prime);
            WriteString(hashbuilder, generator);
            WriteString(hashbuilder, E);
            WriteString(hashbuilder, F);

            // This exchange hash is returned as session_id and is also the value the host key
            // signature is checked against.
            session_id = hash.ComputeHash(hashbuilder.ToArray(), null);

            VerifyAndCreateKeys(PS, session_id, SIG, out keys);
        }
    }
}
