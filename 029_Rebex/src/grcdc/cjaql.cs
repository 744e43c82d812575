using System;

namespace grcdc;

/// <summary>
/// A message representing an extension request.
/// </summary>
internal class cjaql
{
    /// <summary>
    /// Message code for an extension request, matching igtom in kbcso.
    /// </summary>
    public const byte lnmau = 27;

    private string extensionType;

    private hguki<byte> data;

    /// <summary>
    /// Shared instance with no data payload.
    /// </summary>
    public static readonly cjaql utofn = new cjaql(global::gp.he(711), hguki<byte>.rszrx);

    /// <summary>
    /// Gets the extension type.
    /// </summary>
    public string ewmsb
    {
        get
        {
            return extensionType;
        }
        private set
        {
            extensionType = value;
        }
    }

    /// <summary>
    /// Gets the message data passed to the extension.
    /// </summary>
    public hguki<byte> xexxc
    {
        get
        {
            return data;
        }
        private set
        {
            data = value;
        }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="cjaql"/> class.
    /// </summary>
    /// <param name="extensionType">The extension type.</param>
    /// <param name="data">The additional data.</param>
    /// <exception cref="T:System.ArgumentException">
    /// <paramref name="extensionType" /> is <b>null</b> (<b>Nothing</b> in Visual Basic) or empty string.
    /// </exception>
    public cjaql(string extensionType, hguki<byte> data)
    {
        if (string.IsNullOrEmpty(extensionType))
        {
            throw new ArgumentException(global::gp.he(313));
        }
        ewmsb = extensionType;
        xexxc = data;
    }
}
