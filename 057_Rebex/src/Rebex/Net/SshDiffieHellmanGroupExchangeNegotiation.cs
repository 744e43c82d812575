/*
 * Runs an SSH Diffie-Hellman group-exchange key negotiation. It requests a group, reads the group
 * parameters, sends the client's value, and reads the server's reply carrying the host key,
 * signature and server value. From these it derives the shared secret K and builds the exchange
 * hash H with SHA-1. It then checks the server's signature over H with the configured host key
 * algorithm through the base class Validate. The order of the packets and of the hashed fields has
 * to match what the server signs.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Rebex.Net;

namespace Rebex.Net
{
    internal class SshDiffieHellmanGroupExchangeNegotiation : SshNegotiation
    {
        private readonly SshHostKeyAlgorithm _hostKeyAlgorithm;

        public SshDiffieHellmanGroupExchangeNegotiation(SshHostKeyAlgorithm hostKeyAlgorithm)
        {
            _hostKeyAlgorithm = hostKeyAlgorithm;
        }

        public override void Negotiate(SshSession session, byte[] V_C, byte[] V_S, byte[] I_C, byte[] I_S, out byte[] K, out byte[] H, out byte[] K_S)
        {
            byte[] e, f, packet;
            // Requested group size, 1024. It is hashed as 4 big-endian bytes, so little-endian
            // machines reverse them: 1024 becomes 00 00 04 00.
            int len = 1024;
            byte[] len_bytes = BitConverter.GetBytes(len);
            if (BitConverter.IsLittleEndian) Array.Reverse(len_bytes, 0, len_bytes.Length);

            session.Log(Rebex.LogLevel.Information, "Group exchange.");

            TransportKexDhGexRequestOld sendKex = new TransportKexDhGexRequestOld(len);
            session.SendPacket(sendKex, true);

            packet = session.ReceivePacket(SshLayer.Transport);
            TransportKexDhGexGroup receiveGroup = new TransportKexDhGexGroup(packet, 0, packet.Length, Encoding.ASCII);
            // Here e holds the group's generator (GetG) and f its prime (GetP); both go to
            // TransportKexDhGexInit and are hashed later, f before e.
            e = receiveGroup.GetG();
            f = receiveGroup.GetP();

            session.Log(Rebex.LogLevel.Information, "Negotiating key.");

            TransportKexDhGexInit clientInit = new TransportKexDhGexInit(e, f);
            session.SendPacket(clientInit, true);
            // sendF is the client's public value from GetE and is hashed before the server's
            // value.
            byte[] sendF = clientInit.GetE();

            packet = session.ReceivePacket(SshLayer.Transport);
            TransportKexDhGexReply serverReply = new TransportKexDhGexReply(packet, 0, packet.Length, Encoding.ASCII);
            byte[] K_sig = serverReply.GetSignature();
            K_S = serverReply.GetKey();
            byte[] receiveF = serverReply.GetF();

            // The shared secret combines the server's public value with the client state kept in
            // clientInit.
            K = clientInit.GetSharedSecretKey(receiveF);

            session.Log(Rebex.LogLevel.Information, "Validating signature.");

            HashAlgorithm hash = SHA1.Create();
            TransformBlock(hash, V_C);
            TransformBlock(hash, V_S);
            TransformBlock(hash, I_C);
            TransformBlock(hash, I_S);
            TransformBlock(hash, K_S);
            // The requested size is hashed raw, without the length prefix that TransformBlock adds
            // to the other fields.
            hash.TransformBlock(len_bytes, 0, len_bytes.Length, len_bytes, 0);
            TransformBlock(hash, f);
            TransformBlock(hash, e);
            TransformBlock(hash, sendF);
            TransformBlock(hash, receiveF);
            TransformBlock(hash, K);

            // An empty final block completes SHA-1 so that Hash can be read.
            hash.TransformFinalBlock(new byte[0], 0, 0);
            H = hash.Hash;

            Validate(_hostKeyAlgorithm, H, K_sig, serverReply);
        }
    }
}
