/*
 * Runs the client side of SSH Diffie-Hellman key exchange over a fixed group. The group parameters
 * come from keyagreement.GetGroupParameters for the configured key length, so no group is
 * negotiated. The client sends its public value E and receives the server's host key, public value
 * F and signature. It then derives the shared secret and hashes the transcript into the session
 * id, and VerifyAndCreateKeys takes it from there.
 */
using System.IO;

namespace Rebex.Net.ssh.kex
{
    internal class dhgrp : kexbase
    {
        /// <summary>
        /// Selects the fixed group that keyagreement.GetGroupParameters returns.
        /// </summary>
        private readonly int _keyLength;
        private readonly Security.Cryptography.HashingAlgorithmId _hashId;

        /// <summary>
        /// Ctor.
        /// </summary>
        public dhgrp(int keyLength, string dhname, Security.Cryptography.HashingAlgorithmId hashId) : base(dhname)
        {
            this._keyLength = keyLength;
            this._hashId = hashId;
        }

        /// <summary>
        /// Performs SSH key exchange.
        /// </summary>
        /// <param name="sshbase">Reference to Ssh class instance implementing SSH protocol logic (and calling this method).</param>
        public override void PerformKeyExchange(
            sshbase sshbase,
            byte[] my_version, byte[] peer_version, byte[] my_kexinit, byte[] peer_kexinit,
            out sshhash hash, out byte[] session_id, out keys keys)
        {
            sshbase.Debug(DebugLevel.Info, Resources.str(101));

            byte[] SIG, PS, E, F;
            using (var dh = new keyagreement())
            {
                var credentials = keyagreement.GetGroupParameters(_keyLength);

                // init DH
                dh.ImportParameters(credentials);

                int minimalGroupSize = sshbase.Settings.MinimalDHGroupSize;
                int keySize = dh.KeySize;
                // Both the group's key size and the configured minimum are written to the debug
                // log.
                sshbase.DebugFormat(DebugLevel.Info, Resources.str(1016), new object[] { keySize, minimalGroupSize });

                // e
                E = ToMpint(dh.GetPublicKey());

                // generate DH request
                var sshdhreq = new sshdhinit(E);
                // send it
                sshbase.SendPacket(sshdhreq, true);

                // PHASE II
                // receive reply
                byte[] packet = sshbase.ReceivePacket(ReceiveMode.Kex);
                // The host key, F and signature are read here because they are still used after dh
                // is disposed at the end of this block.
                var sshdhrep = new sshdhreply(packet, 0, packet.Length, PacketEncoding.Default);

                SIG = sshdhrep.GetSignature();
                PS = sshdhrep.GetHostKey();
                F = sshdhrep.GetF();

                // get the shared secret
                byte[] K = ToMpint(dh.DeriveSharedSecret(F));
                // The shared secret is mpint-encoded before it goes to the hash object, and it is
                // kept out of the transcript.
                hash = new sshkexhash(_hashId, K);
            }

            FinishExchange(sshbase);

            // create hash
            var hashbuilder = new MemoryStream();
            WriteString(hashbuilder, my_version);
            WriteString(hashbuilder, peer_version);
            WriteString(hashbuilder, my_kexinit);
            WriteString(hashbuilder, peer_kexinit);
            // Unlike group exchange, the transcript carries no size fields or group parameters.
            // After the host key come only E and F, in that order, to match the server's hash.
            WriteString(hashbuilder, PS);
            WriteString(hashbuilder, E);
            WriteString(hashbuilder, F);

            // The session id is the exchange hash over the transcript, and it is the value the
            // server's signature must cover.
            session_id = hash.ComputeHash(hashbuilder.ToArray(), null);

            VerifyAndCreateKeys(PS, session_id, SIG, out keys);
        }
    }
}
