/*
 * Pairs a content type identifier with a wfylh payload, using OID 1.2.840.113549.1.7.1 when no
 * type is given, and hands the payload out as bytes, to a stream, through a callback or as the
 * wfylh itself. romcr keeps the array from ygjrc in cachedData; sczlw, wfrmc, bceny and tplaf
 * clear that cache first, so the next romcr read calls ygjrc again instead of returning an older
 * array.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace tzguv;

public class hzyww
{
    private readonly wizuq type;

    private readonly wfylh data;

    private byte[] cachedData;

    public wizuq igcwg => type;

    [Obsolete("This property has been deprecated. Use ToArray() method instead.", false)]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public byte[] romcr
    {
        get
        {
            if (cachedData == null)
            {
                cachedData = data.ygjrc();
            }
            return cachedData;
        }
    }

    public hzyww(byte[] content)
        : this(new wizuq("1.2.840.113549.1.7.1"), content)
    {
    }

    public hzyww(wizuq contentType, byte[] content)
    {
        type = contentType ?? throw new ArgumentNullException("contentType");
        data = new wfylh(content ?? throw new ArgumentNullException("content"));
    }

    internal hzyww(wizuq contentType, wfylh content)
    {
        type = contentType ?? throw new ArgumentNullException("contentType");
        data = content ?? throw new ArgumentNullException("content");
    }

    internal hzyww(gjmfv source)
    {
        type = new wizuq("1.2.840.113549.1.7.1");
        data = new wfylh(source);
    }

    /// <summary>
    /// Every constructor leaves data non-null: null arguments throw ArgumentNullException, and this
    /// one uses an empty array.
    /// </summary>
    internal hzyww()
    {
        type = new wizuq("1.2.840.113549.1.7.1");
        data = new wfylh(new byte[0]);
    }

    public byte[] ttrzv()
    {
        return data.ygjrc();
    }

    public void wuexl(Stream output)
    {
        data.fvxyi(output);
    }

    internal ndepw<byte> sczlw()
    {
        cachedData = null;
        return data.xpllq();
    }

    internal wfylh wfrmc()
    {
        cachedData = null;
        return data;
    }

    internal void bceny(Action<byte[], int> action)
    {
        cachedData = null;
        data.sphxt(action);
    }

    public Stream tplaf()
    {
        cachedData = null;
        return data.jbdrv();
    }
}
