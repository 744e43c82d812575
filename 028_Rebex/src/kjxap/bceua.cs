/*
 * Base for the key-exchange handlers. slwhv records a hash algorithm and four byte arrays, which
 * subclasses hash ahead of their own values, and mqjbo handles each incoming exchange packet.
 */
using System;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.Net.Protocols.Ssh.Packets;
namespace kjxap
{
    internal abstract class bceua
    {
        protected HashingAlgorithm hhiwe;
        protected System.Byte[] alxda;
        protected System.Byte[] furuc;
        protected System.Byte[] minic;
        protected System.Byte[] ojdtn;
        public abstract System.Byte[] jucwg
        {
            get;
        }
        public abstract System.Byte[] qlhww
        {
            get;
        }
        public abstract System.Boolean mqjbo(ygmcl packetType, fedld packet);
        /// <summary>
        /// Must run before mqjbo completes an exchange, because every subclass hash step reads
        /// hhiwe and all four arrays.
        /// </summary>
        public virtual void slwhv(HashingAlgorithm hashAlgorithm, System.Byte[] clientVersion, System.Byte[] serverVersion, System.Byte[] clientKexInit, System.Byte[] serverKexInit)
        {
            hhiwe = hashAlgorithm;
            alxda = clientVersion;
            furuc = serverVersion;
            minic = clientKexInit;
            ojdtn = serverKexInit;
        }
    }
}
