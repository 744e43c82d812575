/*
 * Like apflv, except the salt is copied to the start of nonceBytes once, here. Subclasses
 * overwrite only bytes 4 to 11 for each record and rebuild the 13-byte additional data.
 */
using System;

namespace tvxml
{
    internal abstract class zohib : mpxfh
    {
        protected readonly byte[] nonceBytes;
        protected readonly byte[] additionalDataBytes;
        [tzvij]
        protected mepqk<byte> nonce;
        [tzvij]
        protected mepqk<byte> additionalData;
        public zohib(byte[] salt)
        {
            nonceBytes = new byte[4 + 8];
            nonce = nonceBytes;
            additionalDataBytes = new byte[16 - 3];
            additionalData = additionalDataBytes;
            salt.CopyTo(nonceBytes, 0);
        }
    }
}
