namespace mytju;
using System;

/// <summary>
/// A TLS pre-shared key identity.
/// </summary>
internal struct twzig : IEquatable<twzig>
{
    /// <summary>
    /// Maximum value for identity length.
    /// </summary>
    public const int jbmwu = 65535;

    /// <summary>
    /// Minimum value for identity length.
    /// </summary>
    public const int wbqth = 1;

    [wbgkc]
    private bool isInitialized;

    [wbgkc]
    private txedd<byte> identity;

    [wbgkc]
    private uint obfuscatedTicketAge;

    /// <summary>
    /// Gets a value indicating whether this instance is initialized.
    /// </summary>
    /// <value>
    /// <c>true</c> if this instance is initialized; otherwise, <c>false</c>.
    /// </value>
    public bool teuaa => isInitialized;

    /// <summary>
    /// Gets the Identity.
    /// </summary>
    /// <value>The Identity.</value>
    public txedd<byte> hxncl => identity;

    /// <summary>
    /// Gets the Obfuscated Ticket Age.
    /// </summary>
    /// <value>The Obfuscated Ticket Age.</value>
    public uint qsizm => obfuscatedTicketAge;

    /// <summary>
    /// Indicates whether the current object is equal to another object of the same type.
    /// </summary>
    /// <param name="other">An object to compare with this object.</param>
    /// <returns>
    /// true if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.
    /// </returns>
    public bool Equals(twzig other)
    {
        // Two identities are equal only when both the bytes and the ticket age match.
        if (hxncl.Equals(other.hxncl))
        {
            return qsizm == other.qsizm;
        }
        return false;
    }

    /// <summary>
    /// Determines whether the specified System.Object is equal to the current System.Object.
    /// </summary>
    /// <param name="obj">The object to compare with the current object.</param>
    /// <returns>
    /// true if the specified object  is equal to the current object; otherwise, false.
    /// </returns>
    public override bool Equals(object obj)
    {
        if (obj is twzig)
        {
            return Equals((twzig)obj);
        }
        return false;
    }

    /// <summary>
    /// Serves as a hash function for a particular type. 
    /// </summary>
    /// <returns>
    /// A hash code for the current object.
    /// </returns>
    public override int GetHashCode()
    {
        return hxncl.GetHashCode() * 397 ^ (int)qsizm;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="twzig"/> struct.
    /// </summary>
    /// <param name="identity">The ticket identity.</param>
    /// <param name="obfuscatedTicketAge">The ticket parameter.</param>
    /// <exception cref="System.ArgumentException">Thrown when Identity length is not between 1 and 65535 bytes.</exception>
    public twzig(txedd<byte> identity, uint obfuscatedTicketAge)
    {
        this = default(twzig);
        // The identity length must be 1..65535 inclusive, and a value reporting vbrqz is rejected.
        if (identity.vbrqz || identity.qkqxh > jbmwu || identity.qkqxh < 1)
        {
            throw new ArgumentException(fs.gh(52694));
        }
        this.identity = identity;
        this.obfuscatedTicketAge = obfuscatedTicketAge;
        isInitialized = true;
    }

    /// <summary>
    /// Calculates the encoded size in bytes of this <see cref="twzig" />.
    /// </summary>
    /// <returns>The encoded size in bytes.</returns>
    public int tmivp()
    {
        EnsureInitialized();
        // The size is a 2-byte length, the identity, and a 4-byte age. For example, a 10-byte
        // identity encodes to 16.
        return 2 + identity.qkqxh + 4;
    }

    /// <summary>
    /// Reads an instance from the specified TLS buffer.
    /// </summary>
    /// <param name="bufferReader">The TLS buffer.</param>
    /// <returns>Deserialized content.</returns>
    /// <exception cref="System.ArgumentNullException">Thrown when bufferReader is null.</exception>
    public static twzig wjfjr(lyjiw bufferReader)
    {
        if ((object)bufferReader == null)
        {
            throw new ArgumentNullException(fs.gh(52595));
        }
        // Fields are read in the order bqumv writes them: length, identity bytes, then the 32-bit
        // age.
        ushort length = bufferReader.vkxow();
        txedd<byte> value = bufferReader.nkete(length);
        uint obfuscatedTicketAge = bufferReader.rykhp();
        return new twzig(value, obfuscatedTicketAge);
    }

    /// <summary>
    /// Writes the byte representation of the current instance to the specified TLS buffer.
    /// </summary>
    /// <param name="bufferWriter">The TLS buffer.</param>
    /// <exception cref="System.ArgumentNullException">Thrown when bufferWriter is null.</exception>
    public void bqumv(glscb bufferWriter)
    {
        if ((object)bufferWriter == null)
        {
            throw new ArgumentNullException(fs.gh(52984));
        }
        EnsureInitialized();
        // The 16-bit length cast holds because the constructor caps identity length at 65535.
        bufferWriter.ketel((ushort)identity.qkqxh);
        odmhj.szlgk(bufferWriter, identity);
        // The age is written last, and this order must stay in step with wjfjr.
        bufferWriter.fvlnv(obfuscatedTicketAge);
    }

    private void EnsureInitialized()
    {
        if (!teuaa)
        {
            lgvhx.lbobt<twzig>();
        }
    }
}
