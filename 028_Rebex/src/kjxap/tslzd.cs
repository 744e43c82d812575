/*
 * Server side of a finite-field Diffie-Hellman key exchange in two modes. With a keySize the group
 * is fixed at construction and one pktud packet completes the exchange. Without one, the first
 * packet is a group request answered with the chosen prime and generator, and a following hmzqd
 * packet completes it. The completing step derives both public values and the shared secret,
 * hashes the transcript, signs it with the host key and sends the reply.
 */
using System;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.Net.Protocols.Ssh;
using Rebex.Net.Protocols.Ssh.Packets;
namespace kjxap
{
    internal class tslzd : bceua
    {
        private readonly System.Boolean isGroupExchange;
        private readonly gthcm groupProvider;
        protected readonly sfnry jogta;
        protected readonly fozgz yhixa;
        /// <summary>
        /// Only the group-exchange branch increments it, so it stays 0 in keySize mode and goes
        /// from 0 to 1 at most once.
        /// </summary>
        private System.Int32 stage;
        private DiffieHellmanParameters parameters;
        private System.Byte[] sharedSecret;
        private System.Byte[] exchangeHash;
        /// <summary>
        /// Group request kept from the first step; npwco reads its sizes again when hashing.
        /// </summary>
        private egtkr groupRequest;
        public override System.Byte[] jucwg
        {
            get
            {
                return sharedSecret;
            }
        }
        public override System.Byte[] qlhww
        {
            get
            {
                return exchangeHash;
            }
        }
        /// <summary>
        /// Chains to the group-exchange constructor for the shared fields, then switches to fixed
        /// mode, so parameters is set before any packet arrives.
        /// </summary>
        public tslzd(sfnry session, gthcm groupProvider, fozgz hostKeyProvider, System.Int32 keySize)
            : this(session, groupProvider, hostKeyProvider)
        {
            isGroupExchange = false;
            parameters = AsymmetricKeyAlgorithm.jzbfa(keySize);
        }
        public tslzd(sfnry session, gthcm groupProvider, fozgz hostKeyProvider)
        {
            isGroupExchange = true;
            jogta = session;
            this.groupProvider = groupProvider;
            yhixa = hostKeyProvider;
        }
        public override System.Boolean mqjbo(ygmcl packetType, fedld packet)
        {
            // Stage 0 in group-exchange mode handles the group request: pktud and pgiur are
            // answered with onngs, uzewm with elgiu, and that type is given to the sbozb reply.
            if (stage == 0 && (isGroupExchange))
            {
                ygmcl replyType;
                switch (packetType)
                {
                    case ygmcl.pktud:
                    case ygmcl.pgiur:
                        replyType = ygmcl.onngs;
                        break;
                    case ygmcl.uzewm:
                        replyType = ygmcl.elgiu;
                        break;
                    default:
                        throw new SshException(true, zqqad.xbncm, "Unexpected packet received.");
                }
                groupRequest = new egtkr(packet, packetType);
                System.Int32[] sizes;
                sizes = groupProvider.mmjjr();
                System.Int32 preferred;
                preferred = groupRequest.mrhsu;
                System.Int32 selected;
                selected = 0;
                // Example: sizes 1024, 2048, 4096, 8192 with ljeec 2048, apfzm 8192 and mrhsu 3072
                // take 2048 and move on, then 4096 meets mrhsu and ends the loop. If no in-range
                // size reaches mrhsu the last in-range one seen is kept; if none is in range,
                // selected stays 0 and the exchange fails.
                for (System.Int32 index = 0; index < sizes.Length; index++)
                {
                    System.Int32 size;
                    size = sizes[index];
                    if (groupRequest.ljeec <= size && (size <= groupRequest.apfzm))
                    {
                        selected = size;
                        if (selected >= preferred)
                        {
                            break;
                        }
                    }
                }
                // kjyhm can also refuse the chosen size, which ends the session the same way as an
                // empty range.
                if (selected == 0 || (!(groupProvider.kjyhm(selected, out parameters))))
                {
                    throw new SshException(true, zqqad.xbncm, "Requested key size is not supported.");
                }
                var groupReply = new sbozb(parameters.P, parameters.G, replyType);
                jogta.ggzah(groupReply, null);
                // Leaving stage 0 routes the next packet to the completion step below, which in
                // this mode accepts only hmzqd.
                stage++;
                return true;
            }
            jrucl init;
            if (isGroupExchange)
            {
                if (packetType != ygmcl.hmzqd)
                {
                    throw new SshException(true, zqqad.xbncm, "Unexpected packet received.");
                }
                init = new fsonb(packet);
            }
            else
            {
                if (packetType != ygmcl.pktud)
                {
                    throw new SshException(true, zqqad.xbncm, "Unexpected packet received.");
                }
                init = new ixwgk(packet);
            }
            System.Byte[] clientValue;
            System.Byte[] serverValue;
            nqvwr(init, out clientValue, out serverValue);
            System.Byte[] hostKey;
            hostKey = yhixa.fnlbj();
            npwco(hostKey, clientValue, serverValue);
            System.Byte[] signature;
            signature = yhixa.kjtcn(qlhww);
            jorji reply;
            if (isGroupExchange)
            {
                reply = new glszu(hostKey, serverValue, signature);
            }
            else
            {
                reply = new mhzwm(hostKey, serverValue, signature);
            }
            jogta.ggzah(reply, null);
            return false;
        }
        /// <summary>
        /// Requires parameters to be set. The shared secret goes into the field rather than being
        /// returned, so npwco must run after this.
        /// </summary>
        protected void nqvwr(jrucl init, out System.Byte[] clientValue, out System.Byte[] serverValue)
        {
            using (var algorithm = new AsymmetricKeyAlgorithm())
            {
                algorithm.ImportKey(parameters);
                clientValue = init.yvtfd;
                sharedSecret = algorithm.lntaw(clientValue);
                serverValue = algorithm.zglqy();
            }
        }
        protected void npwco(System.Byte[] hostKey, System.Byte[] clientValue, System.Byte[] serverValue)
        {
            var data = new fedld();
            data.ebqcm(alxda);
            data.ebqcm(furuc);
            data.ebqcm(minic);
            data.ebqcm(ojdtn);
            data.ebqcm(hostKey);
            // In group-exchange mode the request's sizes and then P and G go between the host key
            // and the public values; when tplxd is set the ljeec and apfzm values are left out and
            // only mrhsu is written.
            if (isGroupExchange)
            {
                if (!(groupRequest.tplxd))
                {
                    data.zfvgl(groupRequest.ljeec);
                }
                data.zfvgl(groupRequest.mrhsu);
                if (!(groupRequest.tplxd))
                {
                    data.zfvgl(groupRequest.apfzm);
                }
                data.ivkzb(parameters.P);
                data.ivkzb(parameters.G);
            }
            data.ivkzb(clientValue);
            data.ivkzb(serverValue);
            data.ivkzb(sharedSecret);
            exchangeHash = hhiwe.ComputeHash(data.aaqpp());
        }
    }
}
