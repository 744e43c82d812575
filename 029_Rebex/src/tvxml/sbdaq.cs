/*
 * Reads one record from the front of a byte buffer. It parses or reuses the five-byte header of
 * type byte, version and length, and reports missing bytes when the header or payload is
 * incomplete. When the cipher state has a value, it decrypts, strips the zero padding and the
 * trailing inner type byte, then applies length and content-type rules. Steps are chained over
 * depqz results so the first failure is returned, and exceptions are caught in jfauc. The read
 * counter feeding each nonce is bumped only after a successful record whose type is not tpbje.
 */
using System;

namespace tvxml
{

    internal class sbdaq : kdemf
    {
        private readonly Func<mepqk<byte>, uhxue<bfafj>, narsb, tqftf, depqz<fjjgw>> decryptRecord;
        private readonly exxno bigEndianReaderPool;

        public const string bjlrq = "TLS cipher text max size exceeded. The length MUST NOT exceed 2 ^ 14 + 256 bytes.";
        public const string zzyte = "TLS plain text max size exceeded. The length MUST NOT exceed 16384 bytes.";
        public const string xtnfp = "TLS inner plain text max size exceeded. The length MUST NOT exceed  2 ^ 14 + 1  bytes.";
        public const string vvarh = "Clear text contains only zero bytes (padding).";
        public const string jrngy = "Unknown record content type.";
        public const string wiptg = "Handshake and alert protocols does not allow empty record.";

        public sbdaq(exxno bigEndianReaderPool)
        {
            if (bigEndianReaderPool == null)
                throw new ArgumentNullException(nameof(bigEndianReaderPool));

            // Bound to the virtual vftzm so subclasses that override decryption are used in
            // deserialize.
            decryptRecord = vftzm;
            this.bigEndianReaderPool = bigEndianReaderPool;
        }

        public depqz<ushnv> jfauc(mepqk<byte> data, uhxue<xjhha> header, uhxue<bfafj> cipherState, narsb readCounter)
        {
            try
            {
                // Empty input returns the shared ushnv.hesal instance instead of a new result.
                return data.nknkp
                    ? ushnv.hesal
                    : deserialize(data, header, cipherState, readCounter);
            }
            catch (Exception ex)
            {
                return ccgkt.oogwu(ex);
            }
        }

        protected virtual depqz<fjjgw> vftzm(mepqk<byte> data, uhxue<bfafj> cipherState, narsb readCounter, tqftf contentType)
        {
            // With no cipher state, the payload passes through as a plain record marked not
            // decrypted.
            return cipherState.pdpna == false
                ? new fjjgw(data, contentType, false)
                : lretj(data, cipherState.woppo(), readCounter, contentType);
        }

        protected virtual depqz<fjjgw> lretj(mepqk<byte> data, wiaxp cipher, narsb readCounter, tqftf contentType)
        {
            // Two-byte records of type lprtd and every tpbje record are handed back unopened even
            // while a cipher is active.
            if (contentType == tqftf.lprtd && data.sebwc == 2)
                return new fjjgw(data, contentType, false);

            if (contentType == tqftf.tpbje)
                return new fjjgw(data, contentType, false);

            mepqk<byte> additionalData = pxiit.jenen(data.sebwc,  contentType, cipher.qlbfa());

            // The tag is the last mzosi bytes; the rest, copied below, is decrypted in place.
            qozue tag = new (data.lvphu(data.sebwc - (int)cipher.mzosi), cipher.mzosi);
            // Fills the nonce from the current read count, which moves only after a successful
            // record in deserialize.
            mvtxw.wnooz(cipher.wlkzo, cipher.ztyrr, readCounter.ayubj);

            mepqk<byte> text = data.eubzq(0, data.sebwc - (int)cipher.mzosi).cptja();

            try
            {
                cipher.jvyxl(text, text, cipher.ztyrr, tag, additionalData);
            }
            catch (Exception ex)
            {
                gyktu.jjibb(ex);
                return ccgkt.mmvsi(ex);
            }

            // The limit is 16384 content bytes plus one inner type byte.
            if (text.sebwc > 16385)
                return ccgkt.azuar("RecordDeserializer/DecryptRecord - " + 
                    xtnfp);

            int index = text.sebwc - 1;
            // Scans back past the zero padding: for text A B T 0 0 the loop stops at index 2, so
            // content is A B T.
            for ( ; index >= 0 && text[index] == 0; index--) { }

            // All-zero plaintext has no inner type byte and is rejected.
            if (index < 0)
                return ccgkt.sjpaa("RecordDeserializer/DecryptRecord - " + 
                    vvarh);

            mepqk<byte> content = text.eubzq(0, index + 1);

            // Get content type before it is removed from the content
            tqftf innerContentType = (tqftf)content[content.sebwc - 1];

            depqz<mummt> check = xtwxg(innerContentType);
            if (check.ldjvs)
                return check.vrwyw;

            // Now substract non-data elements
            return new fjjgw(content.eubzq(0, content.sebwc - 1), innerContentType, true);
        }

        protected virtual depqz<mummt> srhyc(ushort length)
        {
            // Receiver MUST check length first.
            if (xjhha.dtlhc(length) == false)
                return ccgkt.azuar("RecordDeserializer/CheckMaxCipherTextLength - " +
                    bjlrq);

            return mummt.dnrhi;
        }

        protected virtual depqz<mummt> xtwxg(tqftf contentType)
        {
            if (ttlod.xorwp(contentType))
                return mummt.dnrhi;

            return ccgkt.sjpaa("RecordDeserializer/CheckContentType - " +
                jrngy);
        }

        private depqz<ushnv> deserialize(mepqk<byte> input, uhxue<xjhha> knownHeader, uhxue<bfafj> cipherState, narsb readCounter)
        {
            mepqk<byte> data = input;

            // Not enough bytes to process header
            if (data.sebwc < 5)
                return new ushnv(dncxb.bkytr, mepqk<byte>.vgorb,  mepqk<byte>.vgorb,  data, default, null, uhxue<xjhha>.dygwr);

            xjhha header;

            // When this holds, the header is read from the data. Otherwise the header from an
            // earlier incomplete read is reused and no length check runs.
            if (knownHeader.ymqrf)
            {
                tqftf contentType;
                jqotm version;
                ushort length;

                using (gnlex reader = bigEndianReaderPool.vpepa(data))
                {
                    contentType = (tqftf)reader.dcvlr();

                    // The type is validated before version and length are read, so an unknown type
                    // fails at the first byte.
                    depqz<mummt> contentTypeCheck = xtwxg(contentType);
                    if (contentTypeCheck.ldjvs)
                        return contentTypeCheck.vrwyw;

                    version = (jqotm)reader.eewur();
                    length = reader.eewur();
                }

                depqz<mummt> lengthCheck = srhyc(length);
                if (lengthCheck.ldjvs)
                    return lengthCheck.vrwyw;

                header = new (contentType, version, length);
            }
            else
            {
                header = knownHeader.woppo();
            }

            mepqk<byte> payload = data.lvphu(5);

            // For example, a header length of 300 with 120 payload bytes reports 180 missing. All
            // input is kept for the next call.
            if (payload.sebwc < header.aouxf)
            {
                int missing = header.aouxf - payload.sebwc;
                return new ushnv(dncxb.bkytr, mepqk<byte>.vgorb,  mepqk<byte>.vgorb,  data, header.wpugc, null, header, missing);
            }

            mepqk<byte> remaining = payload.lvphu(header.aouxf);

            // The pipeline decrypts, then checks plain size, then applies the empty-record rules,
            // then builds the result. A failure at any step skips the rest.
            depqz<ushnv> result = mvkfk.llddo(
                mvkfk.unqvq(
                    mvkfk.unqvq(decryptRecord(payload.eubzq(0, header.aouxf), cipherState, readCounter, header.wpugc), checkMaxPlainTextSizeFunc),
                    checkContentRulesFunc),
                createResultFunc, header, remaining, data);

            // tpbje records pass through lretj without using a nonce, so they do not advance the
            // counter.
            if (result.fqseh && result.gogxa.zuzza != tqftf.tpbje)
                readCounter.qpytf();

            // A failed result still gets the bytes that follow this record through stjor.
            if (result.ldjvs && remaining.nknkp == false)
                result = result.vrwyw.stjor(remaining);

            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private static depqz<ushnv> createResult(fjjgw record, xjhha header, mepqk<byte> remaining, mepqk<byte> data) => new ushnv(dncxb.ecapx, data.eubzq(0, 5 + record.gaheh.sebwc), record.gaheh, remaining, record.zsrjd, record.wnzbw, header);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private static depqz<fjjgw> checkContentTypeAndContentRules(fjjgw record)
        {
            // An empty fragment is allowed except for types lprtd and nrwif.
            if (record.gaheh.nknkp)
            {
                if (record.zsrjd == tqftf.lprtd || record.zsrjd == tqftf.nrwif)
                    return ccgkt.sjpaa("RecordDeserializer/checkContentTypeAndContentRules - " +
                        wiptg);
            }

            return record;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private static depqz<fjjgw> checkMaxPlainTextSize(fjjgw record) => record.gaheh.sebwc <= 16384 ? record : ccgkt.azuar("RecordDeserializer/checkMaxPlainTextSize - " +
                zzyte);

        private static void checkReadRecordCounter(narsb readRecordCounter)
        {
            if (readRecordCounter == null)
                throw new ArgumentNullException(nameof(readRecordCounter));
        }

        private static readonly qxxra<fjjgw, depqz<fjjgw>> checkMaxPlainTextSizeFunc = checkMaxPlainTextSize;
        private static readonly qxxra<fjjgw, depqz<fjjgw>> checkContentRulesFunc = checkContentTypeAndContentRules;
        private static readonly Func<fjjgw, xjhha, mepqk<byte>, mepqk<byte>, depqz<ushnv>> createResultFunc = createResult;

        /// <summary>
        /// Intermediate record: the fragment bytes, its content type, and whether decryption
        /// produced it.
        /// </summary>
        protected struct fjjgw
        {
            public mepqk<byte> gaheh;
            public tqftf zsrjd;
            public bool wnzbw;

            public fjjgw(mepqk<byte> fragment, tqftf contentType, bool decrypted)
            {
                gaheh = fragment;
                zsrjd = contentType;
                wnzbw = decrypted;
            }
        }
    }

}
