/*
 * Runs the client side of SSH elliptic-curve Diffie-Hellman key exchange on the curve named at
 * construction. A new key pair is generated, and its public point Q_C is sent to the server. The
 * reply supplies the host key K_S, the server point Q_S and a signature. The mpint-encoded shared
 * secret feeds an sshkexhash, whose hash over the transcript becomes the session id checked by
 * VerifyAndCreateKeys.
 */
using System.IO;

namespace Rebex.Net.ssh.kex
{
    internal class ecdh : kexbase
    {
        private readonly string _curveName;
        private readonly Security.Cryptography.HashingAlgorithmId _hashId;
        private readonly int _keyLength;

        public ecdh(string dhname, string crvName, Security.Cryptography.HashingAlgorithmId hashId, int keyLength) : base(dhname)
        {
            this._curveName = crvName;
            this._hashId = hashId;
            this._keyLength = keyLength;
        }

        public override void PerformKeyExchange(
            sshbase sshbase,
            byte[] my_version, byte[] peer_version, byte[] my_kexinit, byte[] peer_kexinit,
            out sshhash hash, out byte[] session_id, out keys keys)
        {
            sshbase.Debug(DebugLevel.Info, Resources.str(101));

            var ecdh = new keyagreement();
            // A fresh key pair on the named curve is generated on every call.
            ecdh.GenerateKey(Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH, _curveName, 0);

            // e
            byte[] Q_C = ecdh.GetPublicKey();

            // generate ecdh request
            var ecdhRequest = new sshecdhinit(Q_C);

            // send it
            sshbase.SendPacket(ecdhRequest, true);

            // PHASE II (client side):
            // receive reply
            byte[] packet = sshbase.ReceivePacket(ReceiveMode.Kex);
            var ecdhReply = new sshecdhreply(packet, 0, packet.Length, PacketEncoding.Default);

            byte[] K_S = ecdhReply.GetHostKey();
            byte[] Q_S = ecdhReply.GetQ();
            byte[] SIG = ecdhReply.GetSignature();

            // PHASE III (client side):
            // get shared secret
            byte[] K = sshutil.ToMpint(ecdh.DeriveSharedSecret(Q_S));
            // The raw secret from DeriveSharedSecret is converted to mpint form before it reaches
            // the hash object, as the group-based exchanges also do.
            hash = new sshkexhash(_hashId, K);

            // Disposed only once the shared secret has been derived; the key object is not used
            // after this point.
            ecdh.Dispose();

            FinishExchange(sshbase);

            // create hash
            var hashbuilder = new MemoryStream();
            WriteString(hashbuilder, my_version);
            WriteString(hashbuilder, peer_version);
            WriteString(hashbuilder, my_kexinit);
            WriteString(hashbuilder, peer_kexinit);
            // The points are hashed as strings, in the order host key, client point, server point.
            // Any other order yields a hash that the server's signature will not match.
            WriteString(hashbuilder, K_S);
            WriteString(hashbuilder, Q_C);
            WriteString(hashbuilder, Q_S);

            session_id = hash.ComputeHash(hashbuilder.ToArray(), null);

            // The host key K_S, not the server point, is what gets passed here for the signature
            // check.
            VerifyAndCreateKeys(K_S, session_id, SIG, out keys);
        }
    }
}
