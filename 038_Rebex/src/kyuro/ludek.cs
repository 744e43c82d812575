/*
 * Builds GCM-mode transforms on top of kgcdz; the default constructor uses the "ChainingModeGCM"
 * descriptor, and both constructors reset the nonce to null and the tag length to 16. Every
 * transform comes from CreateTransform, which packs key, IV, nonce, tag size and tag into a ycfaq
 * and picks the wydrx variant by direction. oewvh uses the instance nonce, tag length and tag,
 * while jycxz and luryi take the tag size from parameters and pass no IV, nonce or tag.
 */
using System;
using System.Security.Cryptography;

namespace kyuro;

internal class ludek : kgcdz, jjgry
{
    /// <summary>
    /// Tag length in bytes, kept within 1..16 by the qooth setter.
    /// </summary>
    private int tagLength;
    private byte[] nonceBytes;
    private byte[] tagBytes;

    /// <summary>
    /// Initializes a new instance of the <see cref="ludek" /> class.
    /// </summary>
    public ludek() : base(yuwnw.phqxs(uyafo.wlcwg, "ChainingModeGCM"))
    {
        Initialize();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ludek" /> class.
    /// </summary>
    public ludek(yuwnw descriptor) : base(descriptor)
    {
        Initialize();
    }

    /// <summary>
    /// Gets or sets the nonce (IV) of this instance.
    /// </summary>
    public virtual byte[] wcnaa
    {
        get => nonceBytes;
        set => nonceBytes = value;
    }

    /// <summary>
    /// Gets or sets the tag length.
    /// </summary>
    public virtual int qooth
    {
        get => tagLength;
        set
        {
            // Zero, negative values and anything above 16 are rejected, so a tag is never longer
            // than 16 bytes.
            if (value <= 0 || value > 16)
            {
                throw new ArgumentOutOfRangeException("value");
            }

            tagLength = value;
        }
    }

    /// <summary>
    /// Gets the authentication tag.
    /// </summary>
    public virtual byte[] eelze => tagBytes;

    public virtual aciyz jycxz(byte[] key, csnaz parameters)
    {
        return CreateGcmTransform<aciyz>(wqung.joaty, key, parameters);
    }

    public virtual msbql luryi(byte[] key, csnaz parameters)
    {
        return CreateGcmTransform<msbql>(wqung.jzlis, key, parameters);
    }

    internal override ICryptoTransform oewvh(wqung direction, byte[] rgbKey, byte[] rgbIV)
    {
        // The instance nonce is used when set; otherwise GetNonce picks one, and the current value
        // of eelze is passed on as the tag.
        return CreateTransform(
            direction,
            rgbKey,
            rgbIV,
            qooth,
            wcnaa ?? GetNonce(direction),
            eelze);
    }

    private byte[] GetNonce(wqung direction)
    {
        // When no nonce is set and the direction is jzlis, this returns null; for any other
        // direction a new 16-byte value from dmipz.vsmpo is returned.
        if (wcnaa != null 
            || (direction == wqung.jzlis))
        {
            return wcnaa!;
        }

        return dmipz.vsmpo(16);
    }

    private void Initialize()
    {
        wcnaa = null;
        qooth = 16;
    }

    private TGcmTransform CreateGcmTransform<TGcmTransform>(wqung direction, byte[] rgbKey, csnaz parameters) where TGcmTransform : class, euwoj
    {
        if (rgbKey == null)
        {
            throw new ArgumentNullException("rgbKey");
        }

        if (parameters == null)
        {
            throw new ArgumentNullException("parameters");
        }

        // Runs dmipz.nuwyh on kopvj.gbyum of the key length before any transform is built.
        dmipz.nuwyh(
            kopvj.gbyum(rgbKey.Length));

        // The as cast yields null if the built wydrx does not implement the requested type.
        return CreateTransform(direction, rgbKey, null, parameters.ushqy, null, null) as TGcmTransform;
    }

    private dpdgl CreateTransform(wqung direction, byte[] rgbKey, byte[] rgbIV, int tagSize, byte[]? nonce = null, byte[]? rgbTag = null)
    {
        // The block size is fixed at 16 whatever the key length, and the key length is read from
        // the array itself.
        var settings = new ycfaq(
            new forul(
                dmipz.hsauu,
                direction,
                rgbKey,
                rgbKey.Length,
                rgbIV,
                16),
            nonce,
            tagSize,
            rgbTag);

        // joaty gets the xpgml variant; every other direction value gets cgdzz.
        if (direction == wqung.joaty)
        {
            return new wydrx<pkqxi.xpgml>(settings);
        }

        return new wydrx<pkqxi.cgdzz>(settings);
    }
}
