using System;

namespace przdo;

/// <summary>
/// Represents the header of a Handshake Protocol message.
/// </summary>
internal class HandshakeHeader
{
    private grzng<byte> source;

    /// <summary>
    /// The length of the header in bytes.
    /// </summary>
    public const int Size = 4;

    /// <summary>
    /// Initializes a new <see cref="HandshakeHeader" /> with the specified type and length.
    /// </summary>
    /// <param name="type">The type of the message.</param>
    /// <param name="length">The length of the message body.</param>
    public HandshakeHeader(nqscu type, fenzl length)
    {
        // The type is validated before it is stored, so an invalid type never reaches MessageType.
        xhsyu.ascmq(type);
        MessageType = type;
        Length = length;
    }

    /// <summary>
    /// Gets the type of the message.
    /// </summary>
    public nqscu MessageType { get; private set; }

    /// <summary>
    /// Gets the length of the message body.
    /// </summary>
    public fenzl Length { get; private set; }

    /// <summary>
    /// Gets or sets the raw bytes of this header; must be empty or four bytes long.
    /// </summary>
    public grzng<byte> Source
    {
        get
        {
            return source;
        }
        set
        {
            // Only an empty value or exactly 4 bytes is accepted, which matches Size.
            if (!value.kmqvk && value.jccfr != 4)
            {
                throw new ArgumentException(global::gp.he(27632));
            }
            source = value;
        }
    }

    /// <summary>
    /// Gets a value indicating whether a message of this type must not span a key change.
    /// </summary>
    public bool RequiresRecordBoundary
    {
        get
        {
            nqscu type = MessageType;
            switch (type)
            {
                case nqscu.gpckf:
                case nqscu.eoncu:
                case nqscu.ymhnf:
                case nqscu.fiyao:
                    return true;
                default:
                    // Besides the listed types, the type with byte value 2 also needs a record
                    // boundary.
                    return (byte)type == 2;
            }
        }
    }

    /// <summary>
    /// Permits to serialize this instance to <see cref="T:System.String" />.
    /// </summary>
    /// <returns>The <see cref="T:System.String" /> that describes this header.</returns>
    public override string ToString()
    {
        pvztf builder = new pvztf();
        builder.jalsa(global::gp.he(58036));
        builder.fnxgk(global::gp.he(39360), xhsyu.fljnr(MessageType));
        builder.fnxgk(global::gp.he(62935), (object)Length);
        return builder.ysajr().ToString();
    }
}
