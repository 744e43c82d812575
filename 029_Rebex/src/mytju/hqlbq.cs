namespace mytju;
using System;

/// <summary>
/// A TLS ticket.
/// </summary>
internal struct hqlbq : IEquatable<hqlbq>
{
    /// <summary>
    /// Maximum value for TLS Ticket length.
    /// </summary>
    public const int lhafx = 255;

    /// <summary>
    /// Minimum value for TLS Ticket length.
    /// </summary>
    public const int wwvvl = 32;

    [wbgkc]
    private bool isInitialized;

    [wbgkc]
    private txedd<byte> data;

    /// <summary>
    /// Gets the value.
    /// </summary>
    /// <value>The value.</value>
    public txedd<byte> zyenx => data;

    /// <summary>
    /// Gets a value indicating whether this instance is initialized.
    /// </summary>
    /// <value>
    /// <c>true</c> if this instance is initialized; otherwise, <c>false</c>.
    /// </value>
    public bool asvmv => isInitialized;

    /// <summary>
    /// Indicates whether the current object is equal to another object of the same type.
    /// </summary>
    /// <param name="other">An object to compare with this object.</param>
    /// <returns>
    /// true if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.
    /// </returns>
    public bool Equals(hqlbq other)
    {
        // Equality uses the ticket bytes only, not the initialized flag.
        return zyenx.Equals(other.zyenx);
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
        if (obj is hqlbq)
        {
            return Equals((hqlbq)obj);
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
        return zyenx.GetHashCode();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="hqlbq" /> struct.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <exception cref="System.ArgumentException">Thrown when Ticket length is not between 32 and 255 bytes.</exception>
    public hqlbq(txedd<byte> value)
    {
        this = default(hqlbq);
        // A value reporting vbrqz is rejected, as is any length outside 32..255 inclusive.
        if (value.vbrqz)
        {
            throw new ArgumentException(fs.gh(19347));
        }
        if (value.qkqxh < wwvvl)
        {
            throw new ArgumentException(fs.gh(19347));
        }
        if (value.qkqxh > lhafx)
        {
            throw new ArgumentException(fs.gh(19347));
        }
        data = value;
        isInitialized = true;
    }

    /// <summary>
    /// Calculates the encoded size in bytes of this <see cref="hqlbq" />.
    /// </summary>
    /// <returns>The encoded size in bytes.</returns>
    public int czixk()
    {
        EnsureInitialized();
        // The size is a 1-byte length prefix plus the ticket bytes. For example, a 32-byte ticket
        // encodes to 33.
        return 1 + zyenx.qkqxh;
    }

    /// <summary>
    /// Writes the byte representation of the current instance to the specified TLS buffer.
    /// </summary>
    /// <param name="bufferWriter">The TLS buffer.</param>
    /// <exception cref="System.ArgumentNullException">Thrown when bufferWriter is null.</exception>
    public void qrtzg(glscb bufferWriter)
    {
        // The null check runs before the initialized check, so a null writer always gets
        // ArgumentNullException.
        if ((object)bufferWriter == null)
        {
            throw new ArgumentNullException(fs.gh(56180));
        }
        EnsureInitialized();
        // The length fits in one byte because the constructor caps it at 255.
        bufferWriter.iuokh((byte)data.qkqxh);
        odmhj.szlgk(bufferWriter, data);
    }

    /// <summary>
    /// Reads an instance from the specified TLS buffer.
    /// </summary>
    /// <param name="bufferReader">The TLS buffer.</param>
    /// <returns>Deserialized content.</returns>
    /// <exception cref="System.ArgumentNullException">Thrown when bufferReader is null.</exception>
    public static hqlbq swbmx(lyjiw bufferReader)
    {
        if ((object)bufferReader == null)
        {
            throw new ArgumentNullException(fs.gh(52595));
        }
        // This reads a one-byte length and then that many bytes. Lengths under 32 are read but
        // then rejected by the constructor.
        byte counter = bufferReader.yaeyc();
        return new hqlbq(bufferReader.nkete(counter));
    }

    private void EnsureInitialized()
    {
        if (!asvmv)
        {
            lgvhx.lbobt<hqlbq>();
        }
    }
}
