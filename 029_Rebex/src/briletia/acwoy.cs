/*
 * Holds the outcome of parsing one record from a byte buffer: a kind, the raw record bytes, the
 * decoded content, the bytes left after the record, the content type, whether the content was
 * encrypted, the header and how many bytes are still missing. ktsvf and the static helpers here
 * build these results. Every setter is private, so after construction only edelq changes an
 * instance, and it does so by setting the fogoi flag.
 */
using System;

namespace briletia;

internal class acwoy
{
    oyrcz<sitqy> headerValue;
    int missingBytes;
    bool? isProtected;
    bool isMarked;
    ndnrt kind;
    ekhih<byte> rawRecordData;
    lppzy contentTypeValue;
    ekhih<byte> recordContentData;
    ekhih<byte> fragmentStartData;
    /// <summary>
    /// Shared instance that zvgfc returns for empty input: kind cksyx, empty views and no header.
    /// </summary>
    static acwoy emptyResult = new acwoy(ndnrt.cksyx, ekhih<byte>.zutdb, ekhih<byte>.zutdb, ekhih<byte>.zutdb, (lppzy)23, default(bool?), oyrcz<sitqy>.fjkmq, 0);
    public acwoy(ndnrt type, ekhih<byte> rawRecord, ekhih<byte> recordContent, ekhih<byte> fragmentStart, lppzy contentType, bool? isProtectedRecord, oyrcz<sitqy> recordHeader, int missingBytesForFullRecord = 0)
    {
        // The kind value 0 is rejected, so every instance carries an explicit kind.
        if (type == 0)
        {
            throw new ArgumentNullException(fb.fq(38230));
        }
        wlcae = type;
        irjmi = rawRecord;
        islff = recordContent;
        bgala = fragmentStart;
        klsqx = contentType;
        tsjfl = isProtectedRecord;
        syrpf = missingBytesForFullRecord;
        iwggo = recordHeader;
    }
    public oyrcz<sitqy> iwggo
    {
        get
        {
            return headerValue;
        }
        private set
        {
            headerValue = value;
        }
    }
    /// <summary>
    /// Bytes still needed before the record is whole. It is nonzero only on the incomplete path: a
    /// header that announces 100 bytes with 60 present gives 40.
    /// </summary>
    public int syrpf
    {
        get
        {
            return missingBytes;
        }
        private set
        {
            missingBytes = value;
        }
    }
    public bool? tsjfl
    {
        get
        {
            return isProtected;
        }
        private set
        {
            isProtected = value;
        }
    }
    public bool fogoi
    {
        get
        {
            return isMarked;
        }
        private set
        {
            isMarked = value;
        }
    }
    public ndnrt wlcae
    {
        get
        {
            return kind;
        }
        private set
        {
            kind = value;
        }
    }
    public ekhih<byte> irjmi
    {
        get
        {
            return rawRecordData;
        }
        private set
        {
            rawRecordData = value;
        }
    }
    public lppzy klsqx
    {
        get
        {
            return contentTypeValue;
        }
        private set
        {
            contentTypeValue = value;
        }
    }
    public ekhih<byte> islff
    {
        get
        {
            return recordContentData;
        }
        private set
        {
            recordContentData = value;
        }
    }
    public ekhih<byte> bgala
    {
        get
        {
            return fragmentStartData;
        }
        private set
        {
            fragmentStartData = value;
        }
    }
    public static acwoy zvgfc
    {
        get
        {
            return emptyResult;
        }
        private set
        {
            emptyResult = value;
        }
    }
    /// <summary>
    /// Only records of content type anxmu can be flagged, and any other type throws. The flag is
    /// set on this same instance, which is then returned, so every holder of the reference sees it.
    /// </summary>
    public acwoy edelq()
    {
        if (klsqx != lppzy.anxmu)
        {
            throw new InvalidOperationException();
        }
        fogoi = true;
        return this;
    }
    public override string ToString()
    {
        return abihk.ncyee(fb.fq(38237), klsqx, bgala, fogoi, wlcae);
    }
    /// <summary>
    /// Builds a cksyx result that carries only fragmentStart, with content type 0, no header and no
    /// encryption flag.
    /// </summary>
    public static acwoy xihak(ekhih<byte> fragmentStart)
    {
        return new acwoy(ndnrt.cksyx, ekhih<byte>.zutdb, ekhih<byte>.zutdb, fragmentStart, (lppzy)0, default(bool?), oyrcz<sitqy>.fjkmq, 0);
    }
}
