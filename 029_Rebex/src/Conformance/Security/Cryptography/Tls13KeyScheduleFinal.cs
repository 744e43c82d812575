/*
 * Wraps the byte views of a TLS 1.3 key schedule in small typed structs so that secrets, labels,
 * contexts and transcript hashes are kept apart, and derives new secrets from them with
 * HKDF-Expand. Most wrappers check on construction that their bytes match the hash size and set an
 * initialized flag last. As a result, a default instance throws when it is converted or checked.
 * Tls13KeyDerivation joins these types together. A MessagesHash becomes the HkdfContext and a
 * Secret becomes the HKDF pseudo-random key. The label and context are packed into a pooled info
 * buffer, and the expanded output is turned back into a Secret.
 */
using System;
using Rebex;
using System.Buffers;
using System.Text;
using Rebex.Security.Cryptography;

namespace Conformance.Security.Cryptography;

/// <summary>
/// Key-schedule secret held as a PseudoRandomKey whose byte count must equal its hash size.
/// </summary>
internal struct BaseSecret : IEquatable<BaseSecret>
{
    [Preserved]
    private PseudoRandomKey _key;

    [Preserved]
    private HashSize _hashSize;

    [Preserved]
    private bool _initialized;

    public BaseSecret(PseudoRandomKey key, HashSize hashSize)
    {
        // Both inputs are checked first, so a default key or hash size throws before the length
        // comparison. For example, a hash size of 32 rejects a 48-byte key.
        key.EnsureInitialized();
        hashSize.EnsureInitialized();
        _key = key;
        _hashSize = hashSize;
        ArrayView<byte> bytes = key.Bytes;
        if (bytes.Count != (int)hashSize)
        {
            throw new ArgumentException(StringTable.Get(58511));
        }
        // Set last, so only a fully validated value counts as initialized.
        _initialized = true;
    }

    public bool IsInitialized => _initialized;

    /// <summary>
    /// Throws through ThrowHelper for a default instance; each conversion operator below calls this
    /// before handing out the key.
    /// </summary>
    public void EnsureInitialized()
    {
        if (!IsInitialized)
        {
            ThrowHelper.ThrowNotInitialized<BaseSecret>();
        }
    }

    public ArrayView<byte> Bytes => _key.Bytes;

    public HashSize HashSize => _hashSize;

    public bool Equals(BaseSecret other)
    {
        return _key.Equals(other._key) && _hashSize.Equals(other._hashSize);
    }

    public override bool Equals(object obj)
    {
        return obj is BaseSecret other && Equals(other);
    }

    public override int GetHashCode()
    {
        // Multiplication binds tighter than XOR, so the key hash is multiplied by 397 and then
        // XORed with the hash-size hash. Both fields feed the result, as they both feed Equals.
        return _key.GetHashCode() * 397 ^ _hashSize.GetHashCode();
    }

    public override string ToString()
    {
        return TextFormatter.Format(StringTable.Get(58502), _hashSize, _key);
    }

    public static implicit operator PseudoRandomKey(BaseSecret baseSecret)
    {
        baseSecret.EnsureInitialized();
        return baseSecret._key;
    }

    public static implicit operator ArrayView<byte>(BaseSecret baseSecret)
    {
        baseSecret.EnsureInitialized();
        return baseSecret.Bytes;
    }

    /// <summary>
    /// Goes through Secret's conversion from PseudoRandomKey, which builds a new Secret over the
    /// same bytes and rejects an empty view.
    /// </summary>
    public static implicit operator Secret(BaseSecret baseSecret)
    {
        baseSecret.EnsureInitialized();
        return (Secret)baseSecret._key;
    }
}

/// <summary>
/// Holds a Secret whose length must match the hash size. Like the other Secret-based wrappers, it
/// rejects default inputs and converts only after EnsureInitialized succeeds.
/// </summary>
internal struct BinderSecret : IEquatable<BinderSecret>
{
    [Preserved]
    private Secret _secret;

    [Preserved]
    private HashSize _hashSize;

    [Preserved]
    private bool _initialized;

    public BinderSecret(Secret secret, HashSize hashSize)
    {
        secret.EnsureInitialized();
        hashSize.EnsureInitialized();
        _secret = secret;
        _hashSize = hashSize;
        ArrayView<byte> bytes = secret.Bytes;
        if (bytes.Count != (int)hashSize)
        {
            throw new ArgumentException(StringTable.Get(58511));
        }
        _initialized = true;
    }

    public bool IsInitialized => _initialized;

    public void EnsureInitialized()
    {
        if (!IsInitialized)
        {
            ThrowHelper.ThrowNotInitialized<BinderSecret>();
        }
    }

    public ArrayView<byte> Bytes => _secret.Bytes;

    public HashSize HashSize => _hashSize;

    public bool Equals(BinderSecret other)
    {
        return _secret.Equals(other._secret) && _hashSize.Equals(other._hashSize);
    }

    public override bool Equals(object obj)
    {
        return obj is BinderSecret other && Equals(other);
    }

    public override int GetHashCode()
    {
        return _secret.GetHashCode() * 397 ^ _hashSize.GetHashCode();
    }

    public override string ToString()
    {
        return TextFormatter.Format(StringTable.Get(58608), _hashSize, _secret);
    }

    public static implicit operator Secret(BinderSecret binderSecret)
    {
        binderSecret.EnsureInitialized();
        return binderSecret._secret;
    }

    public static implicit operator ArrayView<byte>(BinderSecret binderSecret)
    {
        binderSecret.EnsureInitialized();
        return binderSecret.Bytes;
    }
}

/// <summary>
/// The constructor throws ArgumentException when the byte count differs from the hash size, so any
/// initialized value holds exactly hash-size bytes.
/// </summary>
internal struct ClientSecret : IEquatable<ClientSecret>
{
    [Preserved]
    private Secret _secret;

    [Preserved]
    private HashSize _hashSize;

    [Preserved]
    private bool _initialized;

    public ClientSecret(Secret secret, HashSize hashSize)
    {
        secret.EnsureInitialized();
        hashSize.EnsureInitialized();
        _secret = secret;
        _hashSize = hashSize;
        ArrayView<byte> bytes = secret.Bytes;
        if (bytes.Count != (int)hashSize)
        {
            throw new ArgumentException(StringTable.Get(58511));
        }
        _initialized = true;
    }

    public bool IsInitialized => _initialized;

    public void EnsureInitialized()
    {
        if (!IsInitialized)
        {
            ThrowHelper.ThrowNotInitialized<ClientSecret>();
        }
    }

    public ArrayView<byte> Bytes => _secret.Bytes;

    public HashSize HashSize => _hashSize;

    public bool Equals(ClientSecret other)
    {
        return _secret.Equals(other._secret) && _hashSize.Equals(other._hashSize);
    }

    public override bool Equals(object obj)
    {
        return obj is ClientSecret other && Equals(other);
    }

    public override int GetHashCode()
    {
        return _secret.GetHashCode() * 397 ^ _hashSize.GetHashCode();
    }

    public override string ToString()
    {
        return TextFormatter.Format(StringTable.Get(58428), _hashSize, _secret);
    }

    public static implicit operator Secret(ClientSecret clientSecret)
    {
        clientSecret.EnsureInitialized();
        return clientSecret._secret;
    }

    public static implicit operator ArrayView<byte>(ClientSecret clientSecret)
    {
        clientSecret.EnsureInitialized();
        return clientSecret.Bytes;
    }
}

/// <summary>
/// Context bytes of an HKDF label. Unlike Secret, it accepts an empty view and has no hash-size
/// check; its conversion to a byte view performs the initialized check inline.
/// </summary>
internal struct HkdfContext : IEquatable<HkdfContext>
{
    [Preserved]
    private ArrayView<byte> _bytes;

    [Preserved]
    private bool _initialized;

    public HkdfContext(ArrayView<byte> bytes)
    {
        this = default;
        _bytes = bytes;
        _initialized = true;
    }

    public bool IsInitialized => _initialized;

    public ArrayView<byte> Bytes => _bytes;

    /// <summary>
    /// Equality and the hash code depend only on the bytes.
    /// </summary>
    public bool Equals(HkdfContext other)
    {
        return Bytes.Equals(other.Bytes);
    }

    public override bool Equals(object obj)
    {
        return obj is HkdfContext other && Equals(other);
    }

    public override int GetHashCode()
    {
        return Bytes.GetHashCode();
    }

    public static implicit operator ArrayView<byte>(HkdfContext context)
    {
        if (!context.IsInitialized)
        {
            ThrowHelper.ThrowNotInitialized<HkdfContext>();
        }
        return context.Bytes;
    }
}

internal static class Tls13KeyDerivation
{
    /// <summary>
    /// Expands to the algorithm's full hash size with the transcript hash as context; for example,
    /// a 32-byte hash size yields a 32-byte secret.
    /// </summary>
    public static Secret DeriveSecret(Secret secret, HkdfLabel label, MessagesHash messagesHash, HashingAlgorithmId hashingAlgorithm)
    {
        return ExpandLabel(secret, label, (HkdfContext)messagesHash, (int)TlsHashInfo.GetHashSize(hashingAlgorithm), hashingAlgorithm);
    }

    public static Secret ExpandLabel(Secret secret, HkdfLabel label, HkdfContext context, int length, HashingAlgorithmId hashingAlgorithm)
    {
        // The info buffer is rented from ArrayPool and returned through BufferSegmentPool only
        // after Expand has read it, so the order of these lines matters.
        ArrayView<byte> info = CreateHkdfLabel(label, context, length);
        // The third argument is the hash size and the fourth the requested output length. The
        // caller chooses the length, and DeriveSecret passes the hash size.
        OutputKeyingMaterial outputKeyingMaterial = Hkdf.Expand((PseudoRandomKey)secret, info, (int)TlsHashInfo.GetHashSize(hashingAlgorithm), length, hashingAlgorithm);
        BufferSegmentPool.Return(info);
        return (Secret)outputKeyingMaterial;
    }

    private static ArrayView<byte> CreateHkdfLabel(HkdfLabel label, HkdfContext context, int length)
    {
        ArrayView<byte> contextBytes = context.Bytes;
        int contextLength = contextBytes.Count;
        ArrayView<byte> labelBytes = label.Bytes;
        int labelLength = labelBytes.Count;
        // The four fixed bytes are two for the output length and one each for the label and
        // context lengths. Example: length 32, a 10-byte label and a 32-byte context give 46
        // bytes. The length sits at 0–1, the label length at 2, the label at 3–12, the context
        // length at 13 and the context at 14–45.
        int totalLength = 4 + labelLength + contextLength;
        // Rent may return a longer array, so the view is cut to exactly totalLength.
        ArrayView<byte> buffer = new ArrayView<byte>(ArrayPool<byte>.Shared.Rent(totalLength), 0, totalLength);

        using (BufferWriter writer = BufferWriterFactory.Default.Create(buffer))
        {
            // The casts keep only the low bits. To be encoded as given, the length must fit in 16
            // bits and the label and context must be at most 255 bytes each.
            writer.WriteUInt16((ushort)length);
            writer.WriteByte((byte)labelLength);
            // These conversions call the initialized checks, so a default label or context throws
            // here.
            BufferWriterExtensions.WriteBytes(writer, (ArrayView<byte>)label);
            writer.WriteByte((byte)contextLength);
            BufferWriterExtensions.WriteBytes(writer, (ArrayView<byte>)context);
        }

        return buffer;
    }
}

/// <summary>
/// Label text with its ASCII bytes computed at construction; null text is rejected with
/// ArgumentNullException.
/// </summary>
internal struct HkdfLabel : IEquatable<HkdfLabel>
{
    [Preserved]
    private static Func<string, ArrayView<byte>> s_encode;

    [Preserved]
    private string _text;

    [Preserved]
    private ArrayView<byte> _bytes;

    [Preserved]
    private bool _initialized;

    /// <summary>
    /// The encoder is wrapped by Memoizer.Memoize once, and every label constructed afterwards
    /// calls the wrapped delegate.
    /// </summary>
    static HkdfLabel()
    {
        s_encode = new Func<string, ArrayView<byte>>(GetBytes);
        s_encode = Memoizer.Memoize<ArrayView<byte>, string>(s_encode);
    }

    public HkdfLabel(string text)
    {
        this = default;
        if (text == null)
        {
            throw new ArgumentNullException(StringTable.Get(58472));
        }
        _text = text;
        _bytes = s_encode(text);
        _initialized = true;
    }

    public bool IsInitialized => _initialized;

    public ArrayView<byte> Bytes => _bytes;

    /// <summary>
    /// A default instance has no text, so a string from the string table is returned instead.
    /// </summary>
    public string Text => _text ?? StringTable.Get(57517);

    public static implicit operator ArrayView<byte>(HkdfLabel label)
    {
        label.EnsureInitialized();
        return label.Bytes;
    }

    /// <summary>
    /// Equality compares Text, so two default labels compare equal through the fallback string.
    /// </summary>
    public bool Equals(HkdfLabel other)
    {
        return Text.Equals(other.Text);
    }

    public override bool Equals(object obj)
    {
        return obj is HkdfLabel other && Equals(other);
    }

    public override int GetHashCode()
    {
        return Bytes.GetHashCode();
    }

    public void EnsureInitialized()
    {
        if (!IsInitialized)
        {
            ThrowHelper.ThrowNotInitialized<HkdfLabel>();
        }
    }

    private static ArrayView<byte> GetBytes(string text)
    {
        // Encoding.ASCII replaces each non-ASCII character with '?', so such characters do not
        // keep distinct bytes.
        return (ArrayView<byte>)Encoding.ASCII.GetBytes(text);
    }

    public override string ToString()
    {
        return TextFormatter.Format(StringTable.Get(58465), IsInitialized, Text, Bytes);
    }
}

/// <summary>
/// Transcript hash whose length must equal the hash size of its algorithm; DeriveSecret gets its
/// HKDF context by converting this to HkdfContext.
/// </summary>
internal struct MessagesHash : IEquatable<MessagesHash>
{
    [Preserved]
    private ArrayView<byte> _bytes;

    [Preserved]
    private HashingAlgorithmId _algorithm;

    [Preserved]
    private bool _initialized;

    public MessagesHash(ArrayView<byte> bytes, HashingAlgorithmId algorithm)
    {
        this = default;
        int length = bytes.Count;
        // Example: with an algorithm whose hash size is 48, a 32-byte hash throws.
        int hashSize = (int)TlsHashInfo.GetHashSize(algorithm);
        if (length != hashSize)
        {
            throw new ArgumentException(StringTable.Get(58457));
        }
        _bytes = bytes;
        _algorithm = algorithm;
        _initialized = true;
    }

    public ArrayView<byte> Bytes => _bytes;

    public int Length => Bytes.Count;

    public bool IsInitialized => _initialized;

    public HashingAlgorithmId Algorithm => _algorithm;

    public void EnsureInitialized()
    {
        if (!IsInitialized)
        {
            ThrowHelper.ThrowNotInitialized<HkdfContext>();
        }
    }

    public bool Equals(MessagesHash other)
    {
        return Bytes.Equals(other.Bytes);
    }

    public override bool Equals(object obj)
    {
        return obj is MessagesHash other && Equals(other);
    }

    public override int GetHashCode()
    {
        return Bytes.GetHashCode();
    }

    public static implicit operator ArrayView<byte>(MessagesHash messagesHash)
    {
        messagesHash.EnsureInitialized();
        return messagesHash.Bytes;
    }

    public static implicit operator HkdfContext(MessagesHash messagesHash)
    {
        messagesHash.EnsureInitialized();
        // Wraps the same byte view as the context, after the initialized check.
        return new HkdfContext(messagesHash.Bytes);
    }
}

/// <summary>
/// Hash-size-checked Secret wrapper; CreateZero builds one for a given algorithm.
/// </summary>
internal struct PreBaseSecret : IEquatable<PreBaseSecret>
{
    [Preserved]
    private Secret _secret;

    [Preserved]
    private HashSize _hashSize;

    [Preserved]
    private bool _initialized;

    public PreBaseSecret(Secret secret, HashSize hashSize)
    {
        secret.EnsureInitialized();
        hashSize.EnsureInitialized();
        _secret = secret;
        _hashSize = hashSize;
        ArrayView<byte> bytes = secret.Bytes;
        if (bytes.Count != (int)hashSize)
        {
            throw new ArgumentException(StringTable.Get(58511));
        }
        _initialized = true;
    }

    public bool IsInitialized => _initialized;

    public void EnsureInitialized()
    {
        if (!IsInitialized)
        {
            ThrowHelper.ThrowNotInitialized<PreBaseSecret>();
        }
    }

    public ArrayView<byte> Bytes => _secret.Bytes;

    public HashSize HashSize => _hashSize;

    public bool Equals(PreBaseSecret other)
    {
        return _secret.Equals(other._secret) && _hashSize.Equals(other._hashSize);
    }

    public override bool Equals(object obj)
    {
        return obj is PreBaseSecret other && Equals(other);
    }

    public override int GetHashCode()
    {
        return _secret.GetHashCode() * 397 ^ _hashSize.GetHashCode();
    }

    public override string ToString()
    {
        return TextFormatter.Format(StringTable.Get(58454), _hashSize, _secret);
    }

    public static implicit operator Secret(PreBaseSecret preBaseSecret)
    {
        preBaseSecret.EnsureInitialized();
        return preBaseSecret._secret;
    }

    public static implicit operator ArrayView<byte>(PreBaseSecret preBaseSecret)
    {
        preBaseSecret.EnsureInitialized();
        return preBaseSecret.Bytes;
    }

    public static PreBaseSecret CreateZero(HashingAlgorithmId hashingAlgorithm)
    {
        // Pairs the key from TlsHashInfo.GetZeroKey with the algorithm's hash size; the
        // constructor's length check requires the key to be exactly that size.
        return new PreBaseSecret(new Secret(TlsHashInfo.GetZeroKey(hashingAlgorithm)), TlsHashInfo.GetHashSize(hashingAlgorithm));
    }
}

/// <summary>
/// Same construction rules as the other Secret-based wrappers; its conversions throw on a default
/// instance.
/// </summary>
internal struct ResumptionSecret : IEquatable<ResumptionSecret>
{
    [Preserved]
    private Secret _secret;

    [Preserved]
    private HashSize _hashSize;

    [Preserved]
    private bool _initialized;

    public ResumptionSecret(Secret secret, HashSize hashSize)
    {
        secret.EnsureInitialized();
        hashSize.EnsureInitialized();
        _secret = secret;
        _hashSize = hashSize;
        ArrayView<byte> bytes = secret.Bytes;
        if (bytes.Count != (int)hashSize)
        {
            throw new ArgumentException(StringTable.Get(58511));
        }
        _initialized = true;
    }

    public bool IsInitialized => _initialized;

    public void EnsureInitialized()
    {
        if (!IsInitialized)
        {
            ThrowHelper.ThrowNotInitialized<ResumptionSecret>();
        }
    }

    public ArrayView<byte> Bytes => _secret.Bytes;

    public HashSize HashSize => _hashSize;

    public bool Equals(ResumptionSecret other)
    {
        return _secret.Equals(other._secret) && _hashSize.Equals(other._hashSize);
    }

    public override bool Equals(object obj)
    {
        return obj is ResumptionSecret other && Equals(other);
    }

    public override int GetHashCode()
    {
        return _secret.GetHashCode() * 397 ^ _hashSize.GetHashCode();
    }

    public override string ToString()
    {
        return TextFormatter.Format(StringTable.Get(58755), _hashSize, _secret);
    }

    public static implicit operator Secret(ResumptionSecret resumptionSecret)
    {
        resumptionSecret.EnsureInitialized();
        return resumptionSecret._secret;
    }

    public static implicit operator ArrayView<byte>(ResumptionSecret resumptionSecret)
    {
        resumptionSecret.EnsureInitialized();
        return resumptionSecret.Bytes;
    }
}

/// <summary>
/// Byte-view wrapper underlying the typed secrets. It accepts any non-empty view with no length
/// check; the hash-size checks live in the wrappers above.
/// </summary>
internal struct Secret : IEquatable<Secret>
{
    [Preserved]
    private ArrayView<byte> _bytes;

    [Preserved]
    private bool _initialized;

    public Secret(ArrayView<byte> bytes)
    {
        this = default;
        // An empty view is rejected, and the conversions from PseudoRandomKey and
        // OutputKeyingMaterial pass through here, so they throw on empty input as well.
        if (bytes.IsEmpty)
        {
            throw new ArgumentNullException(StringTable.Get(58511));
        }
        _bytes = bytes;
        _initialized = true;
    }

    public bool IsInitialized => _initialized;

    public ArrayView<byte> Bytes => _bytes;

    public void EnsureInitialized()
    {
        if (!IsInitialized)
        {
            ThrowHelper.ThrowNotInitialized<Secret>();
        }
    }

    public bool Equals(Secret other)
    {
        return Bytes.Equals(other.Bytes);
    }

    public override bool Equals(object obj)
    {
        return obj is Secret other && Equals(other);
    }

    public override int GetHashCode()
    {
        return Bytes.GetHashCode();
    }

    public static implicit operator ArrayView<byte>(Secret secret)
    {
        secret.EnsureInitialized();
        return secret.Bytes;
    }

    public static implicit operator PseudoRandomKey(Secret secret)
    {
        secret.EnsureInitialized();
        // Builds a new PseudoRandomKey over the same view on every conversion; ExpandLabel uses
        // this to feed Hkdf.Expand.
        return new PseudoRandomKey(secret.Bytes);
    }

    public static implicit operator Secret(PseudoRandomKey pseudoRandomKey)
    {
        return new Secret(pseudoRandomKey.Bytes);
    }

    public static implicit operator Secret(OutputKeyingMaterial outputKeyingMaterial)
    {
        // ExpandLabel relies on this to turn HKDF output into its returned Secret.
        return new Secret(outputKeyingMaterial.Bytes);
    }

    public override string ToString()
    {
        return TextFormatter.Format(StringTable.Get(58827), _bytes);
    }
}
