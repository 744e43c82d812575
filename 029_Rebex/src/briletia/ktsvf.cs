/*
 * Parses one record from the front of a byte buffer. It reads or accepts the five-byte header,
 * waits for the full body, removes protection when a cipher is present, checks sizes and
 * emptiness, and returns an acwoy that keeps the leftover bytes. pppiu is the entry point and
 * turns any thrown exception into an error result. ParseRecord does the work through the virtual
 * xiydr, hyufc, dnsmt and ygpfe, so a subclass can change how decryption and the checks are done.
 * The szbif sequence feeds the decryption setup and is advanced afterwards, so it carries state
 * from one call to the next.
 */
using System;
using System.Runtime.CompilerServices;

namespace briletia;

internal class ktsvf : ckcbm
{
    public const string snmbg = "TLS cipher text max size exceeded. The length MUST NOT exceed 2 ^ 14 + 256 bytes.";
    public const string lunry = "TLS plain text max size exceeded. The length MUST NOT exceed 16384 bytes.";
    public const string avjbt = "TLS inner plain text max size exceeded. The length MUST NOT exceed  2 ^ 14 + 1  bytes.";
    public const string pdljm = "Clear text contains only zero bytes (padding).";
    public const string lytko = "Unknown record content type.";
    public const string nzkyo = "Handshake and alert protocols does not allow empty record.";
    /// <summary>
    /// Method groups are cached in static delegates, so the chain in ParseRecord reuses them and
    /// does not create a new delegate for each record.
    /// </summary>
    private static readonly spkay<osdes, kiorn<osdes>> checkPlainTextLength = CheckPlainTextLength;
    private static readonly spkay<osdes, kiorn<osdes>> rejectEmptyRecord = RejectEmptyRecord;
    private static readonly Func<osdes, sitqy, ekhih<byte>, ekhih<byte>, kiorn<acwoy>> createRecord = CreateRecord;
    readonly Func<ekhih<byte>, oyrcz<ybigd>, szbif, lppzy, kiorn<osdes>> unprotect;
    readonly vyxjf readerPool;
    public ktsvf(vyxjf bigEndianReaderPool)
    {
        if (bigEndianReaderPool == null)
        {
            throw new ArgumentNullException(fb.fq(38380));
        }
        // unprotect is bound to the virtual xiydr, so ParseRecord calls whatever override of xiydr
        // is in place.
        unprotect = xiydr;
        readerPool = bigEndianReaderPool;
    }
    public kiorn<acwoy> pppiu(ekhih<byte> data, oyrcz<sitqy> knownHeader, oyrcz<ybigd> cipher, szbif sequence)
    {
        try
        {
            // Empty input returns the shared acwoy.zvgfc without reading anything.
            return data.mtkwa ? acwoy.zvgfc : ParseRecord(data, knownHeader, cipher, sequence);
        }
        catch (Exception ex)
        {
            return hftyj.vjpfv(ex);
        }
    }
    protected virtual kiorn<osdes> xiydr(ekhih<byte> content, oyrcz<ybigd> cipher, szbif sequence, lppzy contentType)
    {
        // Without a cipher the content passes through unchanged and is marked as not encrypted.
        if (!cipher.lnbhc)
        {
            return new osdes(content, contentType, wasContentEncrypted: false);
        }
        return hyufc(content, cipher.scozr(), sequence, contentType);
    }
    protected virtual kiorn<osdes> hyufc(ekhih<byte> content, elref cipher, szbif sequence, lppzy contentType)
    {
        // Content of type 21 that is exactly two bytes long, and any content of type 20, skip
        // decryption and are returned as not encrypted.
        if (contentType == (lppzy)21 && content.phksg == 2)
        {
            return new osdes(content, contentType, wasContentEncrypted: false);
        }
        if (contentType == (lppzy)20)
        {
            return new osdes(content, contentType, wasContentEncrypted: false);
        }
        // The additional data uses the full protected length, tag included, together with the
        // record type.
        lqbju additionalData = syini.gpwnb(content.phksg, contentType, cipher.ltskf());
        // The last cjkpp bytes are the authentication tag, and the bytes before them are the
        // ciphertext.
        rrptc tag = new rrptc(content.ixabb(content.phksg - (int)cipher.cjkpp), cipher.cjkpp);
        // Prepares cipher.brssu from cipher.vbkpv and the sequence value before brssu is passed to
        // wqplq.
        qztld.aoxcq(cipher.vbkpv, cipher.brssu, sequence.ebiam);
        ekhih<byte> plain = content.itbid(0, content.phksg - (int)cipher.cjkpp).idefk();
        try
        {
            // Input and output are the same view, so decryption happens in place.
            cipher.wqplq(plain, plain, cipher.brssu, tag, additionalData);
        }
        catch (Exception ex)
        {
            // Failures are passed to seqox.nwgfe and returned as an error result instead of being
            // thrown.
            seqox.nwgfe(ex);
            return hftyj.iizhv(ex);
        }
        // 16385 is the 2^14 + 1 limit stated in avjbt. Here it applies to the decrypted bytes,
        // trailing zeros included.
        if (plain.phksg > 16385)
        {
            return hftyj.pmlyo(fb.fq(38360));
        }
        // Trailing zero bytes are skipped, and the last nonzero byte is taken as the real content
        // type. For example, decrypted bytes A B T 0 0 give last = 2, inner = A B T, type T and
        // content A B.
        int last = plain.phksg - 1;
        while (last >= 0 && plain[last] == 0)
        {
            last--;
        }
        // Output made only of zeros has no type byte and is rejected.
        if (last < 0)
        {
            return hftyj.adrxr(fb.fq(38482));
        }
        ekhih<byte> inner = plain.itbid(0, last + 1);
        lppzy innerType = (lppzy)inner[inner.phksg - 1];
        kiorn<phcon> typeCheck = ygpfe(innerType);
        if (typeCheck.hghow)
        {
            return typeCheck.rtijm;
        }
        return new osdes(inner.itbid(0, inner.phksg - 1), innerType, wasContentEncrypted: true);
    }
    /// <summary>
    /// Rejects lengths above the limit in sitqy.aspkq, which is 16640, or 2^14 + 256 as stated in
    /// snmbg.
    /// </summary>
    protected virtual kiorn<phcon> dnsmt(ushort length)
    {
        if (!sitqy.aspkq(length))
        {
            return hftyj.pmlyo(fb.fq(38412));
        }
        return phcon.gilwh;
    }
    /// <summary>
    /// Accepts only the content types that okswl.efenr allows.
    /// </summary>
    protected virtual kiorn<phcon> ygpfe(lppzy contentType)
    {
        if (okswl.efenr(contentType))
        {
            return phcon.gilwh;
        }
        return hftyj.adrxr(fb.fq(38540));
    }
    private kiorn<acwoy> ParseRecord(ekhih<byte> data, oyrcz<sitqy> knownHeader, oyrcz<ybigd> cipher, szbif sequence)
    {
        ekhih<byte> buffer = data;
        // Fewer than five bytes cannot hold a header, so the whole buffer is kept as the fragment
        // start of an incomplete toctl result.
        if (buffer.phksg < 5)
        {
            return new acwoy(ndnrt.toctl, ekhih<byte>.zutdb, ekhih<byte>.zutdb, buffer, (lppzy)0, default(bool?), oyrcz<sitqy>.fjkmq, 0);
        }
        sitqy header;
        // When knownHeader reports aiuai, the header is read here from the big-endian reader: one
        // type byte, then the version and the length as 16-bit values. The type is checked before
        // anything else is read.
        if (knownHeader.aiuai)
        {
            lppzy type;
            owjdb version;
            ushort length;
            using (epwjl reader = readerPool.rieps(buffer))
            {
                type = (lppzy)reader.qbnwb();
                kiorn<phcon> typeCheck = ygpfe(type);
                if (typeCheck.hghow)
                {
                    return typeCheck.rtijm;
                }
                version = (owjdb)reader.mhhkf();
                length = reader.mhhkf();
            }
            // The length is checked only for headers read here; a supplied header is used as
            // given.
            kiorn<phcon> lengthCheck = dnsmt(length);
            if (lengthCheck.hghow)
            {
                return lengthCheck.rtijm;
            }
            header = new sitqy(type, version, length);
        }
        else
        {
            header = knownHeader.scozr();
        }
        ekhih<byte> body = buffer.ixabb(5);
        // An incomplete body yields a toctl result with the missing count, and the whole buffer is
        // kept. A length of 300 with 120 body bytes gives 180.
        if (body.phksg < header.gjgua)
        {
            int missingBytesForFullRecord = header.gjgua - body.phksg;
            return new acwoy(ndnrt.toctl, ekhih<byte>.zutdb, ekhih<byte>.zutdb, buffer, header.alnfe, default(bool?), (oyrcz<sitqy>)header, missingBytesForFullRecord);
        }
        // Bytes past this record stay in rest and become the fragment start of the result.
        ekhih<byte> rest = body.ixabb((int)header.gjgua);
        // The body slice is unprotected, then checked for plain text length, then checked for
        // emptiness, and finally passed to CreateRecord with the header, rest and original buffer.
        // Each step produces a kiorn.
        kiorn<acwoy> result = ninyk.kkilh(ninyk.htxuw(ninyk.htxuw(unprotect(body.itbid(0, (int)header.gjgua), cipher, sequence, header.alnfe), checkPlainTextLength), rejectEmptyRecord), createRecord, header, rest, buffer);
        // revip runs only after unprotect has read sequence.ebiam, and only for wtfxr results
        // whose type is not ohvxp.
        if (result.wtfxr && result.mptgp.klsqx != lppzy.ohvxp)
        {
            sequence.revip();
        }
        if (!result.hghow)
        {
            return result;
        }
        // With no leftover bytes the result is returned as it is; otherwise kvsdn is applied to
        // result.rtijm with rest.
        if (rest.mtkwa)
        {
            return result;
        }
        result = result.rtijm.kvsdn(rest);
        return result;
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static kiorn<acwoy> CreateRecord(osdes content, sitqy header, ekhih<byte> rest, ekhih<byte> data)
    {
        // The raw record view starts at the header and spans five bytes plus the content length,
        // and rest becomes the fragment start.
        return new acwoy(ndnrt.yxrqp, data.itbid(0, 5 + content.lawxe.phksg), content.lawxe, rest, content.jkhrz, content.brjah, header);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static kiorn<osdes> RejectEmptyRecord(osdes content)
    {
        // Empty content is refused only for the rnwkg and anxmu types; every other type may be
        // empty.
        if (content.lawxe.mtkwa)
        {
            if (content.jkhrz == lppzy.rnwkg)
            {
                return hftyj.adrxr(fb.fq(38729));
            }
            if (content.jkhrz == lppzy.anxmu)
            {
                return hftyj.adrxr(fb.fq(38729));
            }
        }
        return content;
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static kiorn<osdes> CheckPlainTextLength(osdes content)
    {
        // 16384 is the plain text limit stated in lunry, and it is checked after any decryption.
        if (content.lawxe.phksg > 16384)
        {
            return hftyj.pmlyo(fb.fq(38873));
        }
        return content;
    }
    private static void EnsureSequence(szbif sequence)
    {
        if (sequence == null)
        {
            throw new ArgumentNullException(fb.fq(38996));
        }
    }
    /// <summary>
    /// Result of unprotecting: the content view, its content type and whether decryption took
    /// place.
    /// </summary>
    protected struct osdes
    {
        [bsvfq]
        public ekhih<byte> lawxe;
        [bsvfq]
        public lppzy jkhrz;
        [bsvfq]
        public bool brjah;
        public osdes(ekhih<byte> arrayView, lppzy contentType, bool wasContentEncrypted)
        {
            lawxe = arrayView;
            jkhrz = contentType;
            brjah = wasContentEncrypted;
        }
    }
}
