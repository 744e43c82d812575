/*
 * Runs two key exchanges, a finite-field Diffie-Hellman one and an ECDH one. Each sends the client
 * public value through the session, reads the server reply, computes a shared secret and wraps it,
 * with a hash algorithm, in an rthvi. That rthvi hashes the ordered handshake fields with the
 * secret after them to give the exchange hash. Later, through jalxc and ruqlw, it expands exchange
 * hash and session id into keys of any length. One hash transform inside rthvi serves every call
 * until pwztu disposes it, and wlupu separately tracks a request's completion under a lock.
 */
using System;
using System.Linq;
using System.Text;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace idwzl
{
    abstract class xliss
    {
        /// <summary>
        /// Hashes prefix, then the implementation's secret material, then suffix; either side may
        /// be null to leave it out, so callers choose whether the secret comes after or before
        /// their data.
        /// </summary>
        public abstract byte[] ggnjt(byte[] prefix, byte[] suffix);
        public abstract void pwztu();

        /// <summary>
        /// Binds the exchange hash and session id to this hash function; the returned ruqlw derives
        /// keys by letter.
        /// </summary>
        public ruqlw jalxc(byte[] exchangeHash, byte[] sessionId)
        {
            return new ruqlw(this, exchangeHash, sessionId);
        }
    }

    class ruqlw
    {
        private readonly xliss hashFunction;
        private readonly byte[] exchangeHash;
        private readonly byte[] sessionId;

        public ruqlw(xliss hashFunction, byte[] exchangeHash, byte[] sessionId)
        {
            this.hashFunction = hashFunction; this.exchangeHash = exchangeHash; this.sessionId = sessionId;
        }

        /// <summary>
        /// Derives length bytes as HASH(secret, exchangeHash, letter, sessionId), then extends with
        /// HASH(secret, exchangeHash, every block so far). Example with a 32-byte hash and length
        /// 40: the first hash fills bytes 0 to 31, is appended to the buffer, and a second hash
        /// supplies bytes 32 to 39.
        /// </summary>
        public byte[] loeec(char letter, int length)
        {
            // Zero length returns an empty array without hashing.
            if (length == 0) return new byte[0];
            var buffer = new System.IO.MemoryStream();
            buffer.Write(exchangeHash, 0, exchangeHash.Length);
            buffer.WriteByte((byte)letter);
            buffer.Write(sessionId, 0, sessionId.Length);
            var hash = hashFunction.ggnjt(null, buffer.ToArray());
            // Cuts the buffer back to the exchange hash alone; MemoryStream moves the position to
            // the new end, so each later write appends a produced block after it.
            buffer.SetLength(exchangeHash.Length);
            var key = new byte[length];
            var offset = 0;
            for (; ; )
            {
                // The last block is truncated to what is still needed.
                var count = Math.Min(hash.Length, length - offset);
                System.Array.Copy(hash, 0, key, offset, count);
                offset += count;
                if (offset == length) break;
                buffer.Write(hash, 0, hash.Length);
                hash = hashFunction.ggnjt(null, buffer.ToArray());
            }
            return key;
        }
    }

    class rthvi : xliss
    {
        private readonly IHashTransform hashTransform;
        private readonly byte[] sharedSecret;
        private readonly byte[] sharedSecretLength;

        /// <summary>
        /// Prefix, four-byte length, secret and suffix go into the one shared transform; Reset
        /// after GetHash readies it for the next call, so calls must run one at a time.
        /// </summary>
        public override byte[] ggnjt(byte[] prefix, byte[] suffix)
        {
            if (prefix != null) hashTransform.Process(prefix, 0, prefix.Length);
            hashTransform.Process(sharedSecretLength, 0, sharedSecretLength.Length);
            hashTransform.Process(sharedSecret, 0, sharedSecret.Length);
            if (suffix != null) hashTransform.Process(suffix, 0, suffix.Length);
            var hash = hashTransform.GetHash();
            hashTransform.Reset();
            return hash;
        }

        /// <summary>
        /// Disposes the transform, after which ggnjt can no longer be used.
        /// </summary>
        public override void pwztu()
        {
            hashTransform.Dispose();
        }

        public rthvi(HashingAlgorithmId hashAlgorithm, byte[] sharedSecret)
        {
            hashTransform = new HashingAlgorithm(hashAlgorithm).CreateTransform();
            this.sharedSecret = sharedSecret;
            // BitConverter gives machine byte order; reversing on little-endian hosts makes the
            // length big-endian, so 257 becomes 00 00 01 01.
            sharedSecretLength = BitConverter.GetBytes(sharedSecret.Length);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(sharedSecretLength, 0, sharedSecretLength.Length);
        }
    }

    /// <summary>
    /// Holds a request with its handler and records, under syncRoot, whether it finished and with
    /// which results.
    /// </summary>
    class wlupu
    {
        private readonly object syncRoot;
        private readonly rvvny request;
        private readonly ffjcw handler;
        private bool completed;
        private object[] results;

        public object[] obqop => results;
        public rvvny gileq => request;
        public ffjcw uqapa => handler;

        public bool qlrrb
        {
            get
            {
                lock (syncRoot) { return completed; }
            }
        }

        public wlupu(rvvny request, ffjcw handler)
        {
            syncRoot = new object();
            this.request = request;
            this.handler = handler;
        }

        /// <summary>
        /// Results and completion are set in one locked step.
        /// </summary>
        public void madfz(ufwys response)
        {
            lock (syncRoot)
            {
                results = response.zucjg;
                completed = true;
            }
        }

        /// <summary>
        /// Marks completion without results, so obqop stays null if madfz never ran.
        /// </summary>
        public void iqjuu()
        {
            lock (syncRoot)
            {
                completed = true;
            }
        }
    }

    /// <summary>
    /// Diffie-Hellman exchange over the group picked by its number, hashing with hashAlgorithm.
    /// </summary>
    class wrvhx : iouaa
    {
        private readonly int group;
        private readonly HashingAlgorithmId hashAlgorithm;

        public override void svzol(SshSession session, byte[] clientVersion, byte[] serverVersion, byte[] clientKexInit, byte[] serverKexInit, out xliss keyDerivation, out byte[] exchangeHash, out SshPublicKey serverHostKey)
        {
            session.xzymd(LogLevel.Debug, "Negotiating key using '{0}'.", fcqhf);
            byte[] signature, hostKey, clientPublic, serverPublic;
            var keyAlgorithm = new AsymmetricKeyAlgorithm();
            // The finally disposes the key object whether or not any step of the exchange throws.
            try
            {
                var parameters = xrlni.wlafw(group);
                keyAlgorithm.ImportKey(parameters);
                var minimumSize = session.Parameters.iecmb();
                var keySize = keyAlgorithm.KeySize;
                session.xzymd(LogLevel.Debug, "Using {0}-bit Diffie-Hellman prime (minimum allowed size is {1} bits).", keySize, minimumSize);
                clientPublic = qhuzd.aaqoe(keyAlgorithm.tzarg());
                var initMessage = new zwtgk(clientPublic);
                // Sends the client public value, then reads the reply of the aclzm.cxucv type and
                // parses signature, host key and server public value from it.
                session.uejiq(initMessage, true);
                var reply = session.ehope(aclzm.cxucv);
                var replyReader = new cfpmc(reply, 0, reply.Length, EncodingTools.ASCII);
                signature = replyReader.qrycp();
                hostKey = replyReader.spvaq();
                serverPublic = replyReader.fddeh();
                // The secret from the server public value passes through qhuzd.aaqoe before rthvi
                // keeps it for hashing and key derivation.
                var sharedSecret = qhuzd.aaqoe(keyAlgorithm.jlbhz(serverPublic));
                keyDerivation = new rthvi(hashAlgorithm, sharedSecret);
            }
            finally { keyAlgorithm?.Dispose(); }
            afiar(session);
            // The seven fields go in this fixed order and ggnjt appends the secret after them; any
            // change in order or content changes the exchange hash that tfpyw receives with the
            // signature.
            var hashInput = new System.IO.MemoryStream();
            iouaa.qnuzx(hashInput, clientVersion);
            iouaa.qnuzx(hashInput, serverVersion);
            iouaa.qnuzx(hashInput, clientKexInit);
            iouaa.qnuzx(hashInput, serverKexInit);
            iouaa.qnuzx(hashInput, hostKey);
            iouaa.qnuzx(hashInput, clientPublic);
            iouaa.qnuzx(hashInput, serverPublic);
            exchangeHash = keyDerivation.ggnjt(hashInput.ToArray(), null);
            tfpyw(hostKey, exchangeHash, signature, out serverHostKey);
        }

        public wrvhx(int group, string name, string algorithm, HashingAlgorithmId hashAlgorithm) : base(name, algorithm)
        {
            this.group = group;
            this.hashAlgorithm = hashAlgorithm;
        }
    }

    /// <summary>
    /// Same flow as wrvhx but with ECDH on the named curve; its reader takes host key, server
    /// public value and signature in that order.
    /// </summary>
    class yrzev : iouaa
    {
        private readonly string curve;
        private readonly HashingAlgorithmId hashAlgorithm;

        public override void svzol(SshSession session, byte[] clientVersion, byte[] serverVersion, byte[] clientKexInit, byte[] serverKexInit, out xliss keyDerivation, out byte[] exchangeHash, out SshPublicKey serverHostKey)
        {
            session.xzymd(LogLevel.Debug, "Negotiating key using '{0}'.", fcqhf);
            var keyAlgorithm = new AsymmetricKeyAlgorithm();
            keyAlgorithm.nvsvr(AsymmetricKeyAlgorithmId.ECDH, curve, 0);
            var clientPublic = keyAlgorithm.tzarg();
            var initMessage = new vogft(clientPublic);
            session.uejiq(initMessage, true);
            var reply = session.ehope(aclzm.cxucv);
            var replyReader = new pwqns(reply, 0, reply.Length, EncodingTools.ASCII);
            var hostKey = replyReader.tlron();
            var serverPublic = replyReader.fnquv();
            var signature = replyReader.zmquj();
            var peerKey = serverPublic;
            var rawSecret = keyAlgorithm.jlbhz(peerKey);
            // The ECDH secret goes through qhuzd.evvlz rather than qhuzd.aaqoe.
            var sharedSecret = qhuzd.evvlz(rawSecret);
            keyDerivation = new rthvi(hashAlgorithm, sharedSecret);
            // The key object is disposed once the secret exists, before the exchange hash is
            // built.
            keyAlgorithm.Dispose();
            afiar(session);
            var hashInput = new System.IO.MemoryStream();
            iouaa.qnuzx(hashInput, clientVersion);
            iouaa.qnuzx(hashInput, serverVersion);
            iouaa.qnuzx(hashInput, clientKexInit);
            iouaa.qnuzx(hashInput, serverKexInit);
            iouaa.qnuzx(hashInput, hostKey);
            iouaa.qnuzx(hashInput, clientPublic);
            iouaa.qnuzx(hashInput, serverPublic);
            exchangeHash = keyDerivation.ggnjt(hashInput.ToArray(), null);
            tfpyw(hostKey, exchangeHash, signature, out serverHostKey);
        }

        public yrzev(string name, string algorithm, SshKeyExchangeAlgorithm keyExchangeAlgorithm, string curve, HashingAlgorithmId hashAlgorithm, int keySize) : base(name, algorithm)
        {
            this.curve = curve;
            this.hashAlgorithm = hashAlgorithm;
        }
    }
}
