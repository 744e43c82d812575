using System;
using System.Security.Cryptography;

namespace Rebex.Net;

/// <summary>
/// Abstract class for SSL/TLS record cipher.
/// </summary>
internal abstract class CryptoCipher
{
    /// <summary>
    /// Pass-through (no encryption) cipher.
    /// </summary>
    public static readonly CryptoCipher None = new NullCipher();

    /// <summary>
    /// Encrypts or decrypts message.
    /// </summary>
    /// <param name="message">Message to process.</param>
    /// <param name="length">Message length to process.</param>
    /// <returns>Length of processed message.</returns>
    public abstract int Process(byte[] message, int length);

    /// <summary>
    /// Low-level encryptor/decryptor.
    /// </summary>
    public virtual ICryptoTransform Transform => null;

    /// <summary>
    /// Releases resources.
    /// </summary>
    public virtual void Cleanup()
    {
    }

    /// <summary>
    /// Leaves the record unchanged and reports the same length.
    /// </summary>
    private class NullCipher : CryptoCipher
    {
        public override int Process(byte[] message, int length)
        {
            return length;
        }
    }
}

/// <summary>
/// Block cipher with MAC.
/// </summary>
internal abstract class MacCipher : CryptoCipher
{
    private zgjhn _mac;
    private tathe _version;

    /// <summary>
    /// Sequence number used by MAC.
    /// </summary>
    private byte[] _sequence = new byte[8];

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="mac">MAC</param>
    /// <param name="version">Protocol version.</param>
    public MacCipher(zgjhn mac, tathe version)
    {
        _mac = mac;
        _version = version;
    }

    /// <summary>
    /// Protocol version.
    /// </summary>
    public tathe Version => _version;

    /// <summary>
    /// Sequence number used by MAC.
    /// </summary>
    public byte[] SequenceNumber => _sequence;

    /// <summary>
    /// Increments cipher sequence number (and resets it when overflow).
    /// </summary>
    public void IncrementSequence()
    {
        // Treats the eight bytes as a big-endian counter, carrying into the next higher byte when
        // one wraps from 255 to 0.
        for (int i = 7; i >= 0; i--)
        {
            if (_sequence[i] < byte.MaxValue)
            {
                _sequence[i]++;
                return;
            }

            _sequence[i] = 0;
        }

        // Only reached when all eight bytes were 255, so the counter wraps to zero.
        Array.Clear(_sequence, 0, 8);
    }

    /// <summary>
    /// Computes MAC.
    /// </summary>
    /// <param name="message">Message.</param>
    /// <param name="offset">Offset of the data.</param>
    /// <param name="count">Length of the data.</param>
    /// <returns>MAC of the message.</returns>
    public byte[] ComputeMac(byte[] message, int offset, int count)
    {
        // The MAC is reset first so state from the previous record cannot leak into this one.
        _mac.lflnk();
        _mac.kaxon(_sequence, 0, 8);
        // From version eppxz on, the whole five-byte header is covered; older versions hash the
        // content type and the length but skip the two version bytes.
        if (_version >= tathe.eppxz)
        {
            _mac.kaxon(message, offset, count);
        }
        else
        {
            _mac.kaxon(message, offset, 1); // content type only
            // Skipping offset + 1 and offset + 2 leaves out the version bytes; count - 3 still
            // ends at the same place.
            _mac.kaxon(message, offset + 3, count - 3);
        }

        return _mac.xhqjk();
    }

    /// <summary>
    /// Releases resources.
    /// </summary>
    public override void Cleanup()
    {
        ((IDisposable)_mac).Dispose();
        base.Cleanup();
    }
}

/// <summary>
/// Block cipher with MAC (encryption only).
/// </summary>
internal class MacEncryptCipher : MacCipher
{
    /// <summary>
    /// Underlying crypto transformer.
    /// </summary>
    private ICryptoTransform _transform;

    /// <summary>
    /// CBC.
    /// </summary>
    private bool _cbc;

    /// <summary>
    /// Input block size.
    /// </summary>
    private int _blockSize;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="mac">MAC action associated with this cipher.</param>
    /// <param name="cipher">Cipher transformation.</param>
    /// <param name="cbc">Use CBC.</param>
    /// <param name="version">Protocol version.</param>
    public MacEncryptCipher(zgjhn mac, ICryptoTransform cipher, bool cbc, tathe version)
        : base(mac, version)
    {
        _transform = cipher;
        _cbc = cbc;
        _blockSize = _transform.InputBlockSize;
    }

    /// <summary>
    /// Low-level encryptor.
    /// </summary>
    public override ICryptoTransform Transform => _transform;

    /// <summary>
    /// Encrypts message.
    /// </summary>
    /// <param name="message">Message to encrypt.</param>
    /// <param name="length">Message length to encrypt</param>
    /// <returns>Length encrypted message.</returns>
    /// <remarks>
    /// Input message should have the first 5 bytes reserved for network packet header
    /// (that cannot be encrypted/decrypted). This cipher implementation take advantages
    /// of this fact and stores MAC and CBC padding in the same buffer.
    /// </remarks>
    public override int Process(byte[] message, int length)
    {
        // The MAC covers the plaintext record including its header, so it must be computed before
        // any encryption or IV shifting.
        byte[] hash = ComputeMac(message, 0, length);
        int totalLength;
        if (_cbc)
        {
            // compute total packet length and padding
            int padding = (_blockSize - (((length - 5) + hash.Length + 1) % _blockSize)) % _blockSize;
            // Example: 20 content bytes, a 20-byte hash and 16-byte blocks give 41 % 16 = 9, so
            // padding is 7 and the padded body is 48 bytes.
            totalLength = length + hash.Length + 1 + padding;

            // content/hash
            Array.Copy(hash, 0, message, length, hash.Length);

            tathe version = Version;
            // With an explicit IV the encrypted body starts with one random block in front of the
            // content.
            bool explicitIv = version == tathe.wzswe || version == tathe.eepuf;

            // explicit IV
            if (explicitIv)
            {
                // shift current buffer content and reserve IV position
                Array.Copy(message, 5, message, 5 + _blockSize, (length - 5) + hash.Length);
                // Both lengths grow by one block so the padding and MAC offsets below point past
                // the inserted IV.
                length += _blockSize;
                totalLength += _blockSize;

                // generate IV
                bfnni.zgiys(message, 5, _blockSize);
            }

            // Version wxihk fills the padding with random bytes and checks only the final length
            // byte; later versions write the padding length into every padding byte.
            if (version == tathe.wxihk)
            {
                // random CBC padding
                bfnni.zgiys(message, length + hash.Length, padding);
                message[length + hash.Length + padding] = (byte)padding;
            }
            else if (explicitIv || version == tathe.eppxz)
            {
                // CBC padding
                for (int i = 0; i <= padding; i++)
                {
                    message[length + hash.Length + i] = (byte)padding;
                }
            }

            // encrypt
            _transform.TransformBlock(message, 5, totalLength - 5, message, 5);
        }
        else
        {
            // content/hash
            totalLength = length + hash.Length;

            // stream cipher
            _transform.TransformBlock(message, 5, length - 5, message, 5);
            // The MAC is encrypted straight from its own array into the space after the content,
            // continuing the same stream.
            _transform.TransformBlock(hash, 0, hash.Length, message, length);
        }

        // update record length
        message[3] = (byte)((totalLength - 5) >> 8);
        // The header length excludes the five header bytes themselves.
        message[4] = (byte)((totalLength - 5) & 0xFF);

        // update sequence number
        IncrementSequence();

        return totalLength;
    }

    /// <summary>
    /// Cleanup.
    /// </summary>
    public override void Cleanup()
    {
        _transform.Dispose();
        base.Cleanup();
    }
}

/// <summary>
/// Block cipher with MAC (decryption only).
/// </summary>
internal class MacDecryptCipher : MacCipher
{
    private ICryptoTransform _transform;

    /// <summary>
    /// Hash size.
    /// </summary>
    private int _hashSize;

    /// <summary>
    /// CBC.
    /// </summary>
    private bool _cbc;

    /// <summary>
    /// Input block size.
    /// </summary>
    private int _blockSize;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="mac">MAC action associated with this cipher.</param>
    /// <param name="cipher">Cipher transformation.</param>
    /// <param name="cbc">CBC?</param>
    /// <param name="version">Protocol version.</param>
    public MacDecryptCipher(zgjhn mac, ICryptoTransform cipher, bool cbc, tathe version)
        : base(mac, version)
    {
        _transform = cipher;
        _hashSize = mac.HashSize / 8;
        _blockSize = _transform.InputBlockSize;
        _cbc = cbc;
    }

    /// <summary>
    /// Low-level decryptor.
    /// </summary>
    public override ICryptoTransform Transform => _transform;

    /// <summary>
    /// Decrypts message.
    /// </summary>
    /// <param name="message">Message to decrypt.</param>
    /// <param name="length">Message length to decrypt.</param>
    /// <returns>Length of decrypted message.</returns>
    public override int Process(byte[] message, int length)
    {
        // decrypt
        try
        {
            // Decryption runs in place starting after the five-byte header, so the header stays
            // readable.
            _transform.TransformBlock(message, 5, length - 5, message, 5);
        }
        catch (Exception cause)
        {
            throw new cfdgn(thays.ueuvf, cause);
        }

        // check MAC
        int contentLength = length - _hashSize;
        bool invalid = false;

        if (_cbc)
        {
            // CBC padding
            byte padLength = message[length - 1];
            // The last decrypted byte gives the padding length; that byte plus the padding are
            // removed from the content length.
            contentLength -= padLength + 1;

            // A length below 5 means the padding length claimed more bytes than the record holds.
            if (contentLength < 5)
            {
                throw new cfdgn(thays.ueurj);
            }

            if (Version >= tathe.eppxz)
            {
                // Every padding byte must equal the padding length; a mismatch is only flagged
                // here, so the MAC is still computed before the record is rejected.
                for (int i = contentLength + _hashSize; i < length; i++)
                {
                    if (message[i] != padLength)
                    {
                        invalid = true;
                    }
                }
            }

            if (Version >= tathe.wzswe)
            {
                // explicit IV
                contentLength -= _blockSize;

                if (contentLength < 5)
                {
                    throw new cfdgn(thays.ueurj);
                }

                // Shifts the content and MAC left over the IV block so the content starts right
                // after the header again.
                Array.Copy(message, 5 + _blockSize, message, 5, (contentLength - 5) + _hashSize);
            }
        }

        // The header length is rewritten to the plaintext length before the MAC, because the MAC
        // covers the header.
        message[3] = (byte)((contentLength - 5) >> 8);
        message[4] = (byte)((contentLength - 5) & 0xFF);
        byte[] hash = ComputeMac(message, 0, contentLength);
        for (int i = 0; i < _hashSize; i++)
        {
            if (message[contentLength + i] != hash[i])
            {
                invalid = true;
            }
        }

        // Padding and MAC failures raise the same error, so the two cases cannot be told apart.
        if (invalid)
        {
            throw new cfdgn(thays.ueurj);
        }

        // update sequence number
        IncrementSequence();

        return contentLength;
    }

    /// <summary>
    /// Cleanup.
    /// </summary>
    public override void Cleanup()
    {
        _transform.Dispose();
        base.Cleanup();
    }
}

/// <summary>
/// Abstract SSL/TLS cipher without MAC.
/// </summary>
internal abstract class AeadCipher : CryptoCipher
{
    protected readonly byte[] nonceBytes;
    protected readonly byte[] aadBytes;

    [bsvfq]
    protected ekhih<byte> nonce;
    [bsvfq]
    protected ekhih<byte> aad;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="salt">Salt.</param>
    public AeadCipher(byte[] salt)
    {
        nonceBytes = new byte[12];
        // nonce is a view over nonceBytes, so writes to the array are seen through nonce.
        nonce = nonceBytes;
        aadBytes = new byte[13];
        aad = aadBytes;
        // The salt fills the leading nonce bytes; the eight-byte explicit part follows at offset
        // 4.
        salt.CopyTo(nonceBytes, 0);
    }
}

/// <summary>
/// Cipher without MAC (encryption only).
/// </summary>
internal class AeadEncryptCipher : AeadCipher
{
    private readonly qypnf _encryptor;
    private long _sequenceNumber = 0;

    public AeadEncryptCipher(qypnf encryptor, byte[] salt)
        : base(salt)
    {
        _encryptor = encryptor;
    }

    /// <summary>
    /// Encrypts message.
    /// </summary>
    /// <param name="message">Message to encrypt.</param>
    /// <param name="maxLength">Message length to encrypt</param>
    /// <returns>Length encrypted message.</returns>
    public override int Process(byte[] message, int maxLength)
    {
        // The sequence number is written into the first eight AAD bytes before the counter
        // advances, so the first record uses 0.
        ncsej.pfbwn(aadBytes, 0, _sequenceNumber);
        _sequenceNumber++;

        // additional data: sequence number + record header
        Array.Copy(message, 0, aadBytes, 8, 5);

        // explicit nonce is the sequence number
        Array.Copy(aadBytes, 0, nonceBytes, 4, 8);

        ekhih<byte> plaintext = new(message, 5, maxLength - 5);
        // The ciphertext starts at 13, eight bytes past the plaintext, to leave room for the
        // explicit nonce after the header.
        ekhih<byte> ciphertext = new(message, 13, plaintext.bmsin);
        ekhih<byte> outputAuthenticationTag = new(message, 13 + plaintext.bmsin, 16);

        int length = _encryptor.ttrvy(plaintext, ciphertext, nonce, outputAuthenticationTag, aad);

        length += 16;

        // Adds the five-byte header and the eight-byte explicit nonce to the output length.
        length += 13;

        message[3] = (byte)((length - 5) >> 8);
        message[4] = (byte)((length - 5) & 0xFF);

        // The explicit nonce sent on the wire is the same sequence number used in the AAD.
        Array.Copy(aadBytes, 0, message, 5, 8);

        return length;
    }

    /// <summary>
    /// Cleanup.
    /// </summary>
    public override void Cleanup()
    {
        ((IDisposable)_encryptor).Dispose();
    }
}

/// <summary>
/// Cipher without MAC (decryption only).
/// </summary>
internal class AeadDecryptCipher : AeadCipher
{
    private readonly yzced _decryptor;
    private long _sequenceNumber = 0;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="decryptor">Method used for decryption.</param>
    /// <param name="salt">Salt.</param>
    public AeadDecryptCipher(yzced decryptor, byte[] salt)
        : base(salt)
    {
        _decryptor = decryptor;
    }

    /// <summary>
    /// Decrypts message.
    /// </summary>
    /// <param name="message">Message to decrypt.</param>
    /// <param name="length">Message length to decrypt.</param>
    /// <returns>Length of decrypted message.</returns>
    public override int Process(byte[] message, int length)
    {
        int tagStart = length - 16;
        int tagSize = 16;
        ekhih<byte> authenticationTag = new(message, tagStart, tagSize);

        // The explicit nonce sits right after the header and completes the nonce after the salt.
        Array.Copy(message, 5, nonceBytes, 4, 8);              // 8 byte explicit nonce

        ekhih<byte> ciphertext;
        ekhih<byte> plaintext;
        int length2;

        // Example: a 61-byte record holds 5 header, 8 nonce, 32 content and 16 tag bytes, so 61 -
        // 24 = 37 and the header length becomes 32.
        length -= 24; // 16(TAG) + 8(NONCE)
        message[3] = (byte)((length - 5) >> 8); // TLSCompressed.length
        message[4] = (byte)((length - 5) & 0xFF);
        // The header is copied into the AAD only after its length field was rewritten to the
        // plaintext length.
        Array.Copy(message, 0, aadBytes, 8, 5); // TLSCompressed.type + TLSCompressed.version + TLSCompressed.length (5bytes)

        ncsej.pfbwn(aadBytes, 0, _sequenceNumber);
        _sequenceNumber++;

        try
        {
            ciphertext = new(message, 13, length - 5);
            // The plaintext is written eight bytes earlier than the ciphertext, over the explicit
            // nonce.
            plaintext = new(message, 5, ciphertext.bmsin);
            length2 = _decryptor.xoesb(ciphertext, plaintext, nonce, authenticationTag, aad) + 5;
        }
        catch (Exception ex)
        {
            throw new cfdgn(thays.ueuvf, ex);
        }

        return length2;
    }

    /// <summary>
    /// Cleanup.
    /// </summary>
    public override void Cleanup()
    {
        ((IDisposable)_decryptor).Dispose();
    }
}

/// <summary>
/// Abstract TLS 1.3 cipher without MAC.
/// </summary>
internal abstract class Tls13AeadCipher : CryptoCipher
{
    protected readonly byte[] staticIv;
    protected readonly byte[] nonceBytes;
    protected readonly byte[] aadBytes;

    [bsvfq]
    protected ekhih<byte> nonce;
    [bsvfq]
    protected ekhih<byte> aad;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="salt">Salt.</param>
    public Tls13AeadCipher(byte[] salt)
    {
        // The static IV is kept and copied fresh for each record, because the XOR below would
        // otherwise build up across records.
        staticIv = salt;
        nonceBytes = new byte[12];
        nonce = nonceBytes;
        aadBytes = new byte[13];
        aad = aadBytes;
    }
}

/// <summary>
/// Cipher without MAC (encryption only). tls_13
/// </summary>
internal class Tls13AeadEncryptCipher : Tls13AeadCipher
{
    private readonly qypnf _encryptor;
    private long _sequenceNumber = 0;

    public Tls13AeadEncryptCipher(qypnf encryptor, byte[] salt)
        : base(salt)
    {
        _encryptor = encryptor;
    }

    /// <summary>
    /// Encrypts message.
    /// </summary>
    /// <param name="message">Message to encrypt.</param>
    /// <param name="maxLength">Message length to encrypt</param>
    /// <returns>Length encrypted message.</returns>
    public override int Process(byte[] message, int maxLength)
    {
        ncsej.pfbwn(aadBytes, 0, _sequenceNumber);
        _sequenceNumber++;

        Array.Copy(message, 0, aadBytes, 8, 5);        // TLSCipherText.type + TLSCipherText.version + length (5bytes)
        staticIv.CopyTo(nonceBytes, 0);
        // The sequence number is XORed into the last eight bytes of the twelve-byte nonce.
        for (int i = 0; i < 8; i++)
        {
            nonceBytes[i + 4] ^= aadBytes[i];
        }

        ekhih<byte> ciphertext = new(message, 5, maxLength - 5);
        // Encrypts in place; the 16-byte tag is written right after the ciphertext.
        int length = _encryptor.ttrvy(ciphertext, ciphertext, nonce, ebgyg.yhhbs<byte>(message, 5 + ciphertext.bmsin, 16), aad);

        length += 16;

        // Only the five-byte header is added, since this format sends no explicit nonce.
        length += 5;

        message[3] = (byte)((length - 5) >> 8);
        message[4] = (byte)((length - 5) & 0xFF);

        return length;
    }

    /// <summary>
    /// Cleanup.
    /// </summary>
    public override void Cleanup()
    {
        ((IDisposable)_encryptor).Dispose();
    }
}

/// <summary>
/// TLS 1.3 cipher (decryption only).
/// </summary>
internal class Tls13AeadDecryptCipher : Tls13AeadCipher
{
    private readonly yzced _decryptor;
    private long _sequenceNumber = 0;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="decryptor">Method used for decryption.</param>
    /// <param name="salt">Salt.</param>
    public Tls13AeadDecryptCipher(yzced decryptor, byte[] salt)
        : base(salt)
    {
        _decryptor = decryptor;
    }

    /// <summary>
    /// Decrypts message.
    /// </summary>
    /// <param name="message">Message to decrypt.</param>
    /// <param name="length">Message length to decrypt.</param>
    /// <returns>Length of decrypted message.</returns>
    public override int Process(byte[] message, int length)
    {
        int tagStart = length - 16;
        int tagSize = 16;
        ekhih<byte> authenticationTag = new(message, tagStart, tagSize);

        // The header length excludes the tag before the header is copied into the AAD.
        length -= 16;
        message[3] = (byte)((length - 5) >> 8);
        message[4] = (byte)((length - 5) & 0xFF);
        Array.Copy(message, 0, aadBytes, 8, 5);
        ncsej.pfbwn(aadBytes, 0, _sequenceNumber);
        _sequenceNumber++;
        staticIv.CopyTo(nonceBytes, 0);
        for (int i = 0; i < 8; i++)
        {
            nonceBytes[i + 4] ^= aadBytes[i];
        }

        ekhih<byte> ciphertext;
        int decryptedLength;

        try
        {
            ciphertext = new(message, 5, length - 5);
            decryptedLength = _decryptor.xoesb(ciphertext, ciphertext, nonce, authenticationTag, aad) + 5;
        }
        catch (Exception ex)
        {
            throw new cfdgn(thays.ueuvf, ex);
        }

        return decryptedLength;
    }

    /// <summary>
    /// Cleanup.
    /// </summary>
    public override void Cleanup()
    {
        ((IDisposable)_decryptor).Dispose();
    }
}
