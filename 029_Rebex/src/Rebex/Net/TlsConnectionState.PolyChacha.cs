/*
 * Protects and unprotects TLS records with an AEAD cipher behind the IGcmEncryptor and
 * IGcmDecryptor interfaces, each direction keeping its own 64-bit sequence number starting at
 * zero. Each record's additional data is the sequence number followed by the 5-byte record header.
 * The nonce is the salt copied in, with bytes 4..11 XORed with that sequence number. The write
 * side encrypts after the header, appends the tag and rewrites the header length. The read side
 * strips the 16-byte tag and restores the plaintext length before decrypting.
 */
using System;
using Rebex.Security.Cryptography;
using AlertDescription = global::Rebex.Net.Tls13.AlertProtocol.AlertDescription;

namespace Rebex.Net
{
    abstract internal class TlsConnectionStatePolyChacha : TlsConnectionStateBase
    {
        protected readonly byte[] _salt;
        protected readonly byte[] _nonce;
        /// <summary>
        /// Holds 8 bytes of sequence number followed by the 5-byte record header.
        /// </summary>
        protected readonly byte[] _additional_data;
        public TlsConnectionStatePolyChacha(byte[] salt)
        {
            _salt = salt;
            _nonce = new byte[12];
            _additional_data = new byte[13];
        }
    }

    internal class TlsConnectionStatePolyChachaWrite : TlsConnectionStatePolyChacha
    {
        private readonly IGcmEncryptor _encryptor;
        private long _seq_num;

        public TlsConnectionStatePolyChachaWrite(IGcmEncryptor encryptor, byte[] salt) : base(salt)
        {
            _encryptor = encryptor;
        }

        public override int Transform(byte[] data, int count)
        {
            ByteArrayHelper.WriteInt64(_additional_data, 0, _seq_num);
            _seq_num++;
            // The header still carries the plaintext length here, so the additional data
            // authenticates that length.
            Array.Copy(data, 0, _additional_data, 8, 5);

            _encryptor.SetAuthData(_additional_data);
            // The salt is copied in afresh for each record, so the XOR below never builds on the
            // previous nonce.
            _salt.CopyTo(_nonce, 0);
            for (var i = 0; i < 8; i++)
            {
                _nonce[i + 4] ^= _additional_data[i];
            }
            _encryptor.SetIV(_nonce);

            const int startOfDataPosition = 5;
            var transformedLengthWithoutTag = _encryptor.TransformFinalBlock(input: data, inputOffset: startOfDataPosition,
                inputCount: count- startOfDataPosition, output: data, outputOffset: startOfDataPosition);
            var totalLength = transformedLengthWithoutTag +
                _encryptor.CopyAuthTagTo(data, startOfDataPosition + transformedLengthWithoutTag) +
                    startOfDataPosition;
            // The header length is replaced with the protected length, ciphertext plus tag: 100
            // plaintext bytes with a 16-byte tag give totalLength 121 and a header length of 116.
            data[3] = (byte)(((totalLength - 5) & 0xff00) >> 8);//From RFC: final ciphertext, which has a length that varies depending on the functions
            data[4] = (byte)((totalLength - 5) &     0x00ff);  // that were used to protect and authenticate, but 
                                                     //includes the plaintext, any padding, and any authentication tag.
            return totalLength;
        }

        public override void Clear()
        {
           _encryptor.Dispose();
        }
    }

    internal class TlsConnectionStatePolyChachaRead : TlsConnectionStatePolyChacha
    {
        private readonly IGcmDecryptor _decryptor;
        private long _seq_num;

        public TlsConnectionStatePolyChachaRead(IGcmDecryptor decryptor, byte[] salt) : base(salt)
        {
            _decryptor = decryptor;
        }

        public override int Transform(byte[] data, int count)
        {
            const int authTagSizeInBytes = 16;
            _decryptor.SetAuthTag(data, index: count - authTagSizeInBytes, length: authTagSizeInBytes);
            count -= authTagSizeInBytes;

            // The header is set back to the length without the tag before being copied into the
            // additional data, so it matches what the sender authenticated: count 121 becomes 105,
            // giving a length of 100.
            data[3] = (byte)(((count - 5) & 0xff00) >> 8);//the data part without 
            data[4] = (byte)((count - 5) & 0x00ff);       // the packet header (5 bytes)

            Array.Copy(data, 0, _additional_data, 8, 5);
            ByteArrayHelper.WriteInt64(_additional_data, 0, _seq_num);
            _seq_num++;

            _decryptor.SetAuthData(_additional_data);
            _salt.CopyTo(_nonce, 0);
            for (var i = 0; i < 8; i++)
            {
                _nonce[i + 4] ^= _additional_data[i];
            }
            _decryptor.SetIV(_nonce);
            const int startOfData = 5;
            try
            {
                return _decryptor.TransformFinalBlock(data, inputOffset: startOfData,
                    inputCount: count - startOfData, output: data, outputOffset: startOfData) + startOfData;
            }
            catch(Exception decryptorException)
            {
                // Any exception from the decryptor surfaces as a TlsException with the
                // BadRecordMac alert.
                throw new TlsException(AlertDescription.BadRecordMac, decryptorException);
            }
           
        }

        public override void Clear()
        {
            _decryptor.Dispose();
        }
    }

}
