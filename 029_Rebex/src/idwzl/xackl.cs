/*
 * Parses one TLS record from the front of a byte buffer and decrypts it when a cipher mechanism is
 * given. It reports a complete record with the bytes after it, an incomplete record with how many
 * bytes are missing, or a failure. The header is read, or taken from earlier metadata, and its
 * content type and length are checked. The payload then goes through ProcessRecordData, the plain
 * text size check, the empty-record check and CreateResult, chained with ufkpb so the first
 * failure ends the chain. The read counter supplies the decryption nonce and advances only after a
 * record succeeds, so records must be fed in order. Exceptions become failed results rather than
 * being thrown.
 */
using bcxzt = Rebex.Unit;
using System;

namespace idwzl
{
    internal class xackl : frahr
    {
        public const string Message_TLSCipherTextMaxLengthExceeded = "TLS cipher text max size exceeded. The length MUST NOT exceed 2 ^ 14 + 256 bytes.";

        public const string Message_TLSPlainTextMaxLengthExceeded = "TLS plain text max size exceeded. The length MUST NOT exceed 16384 bytes.";

        public const string Message_TLSInnerPlainTextMaxLengthExceeded = "TLS inner plain text max size exceeded. The length MUST NOT exceed  2 ^ 14 + 1  bytes.";

        public const string Message_ClearTextContainsOnlyZeroBytes = "Clear text contains only zero bytes (padding).";

        public const string Message_UnknownRecordContentType = "Unknown record content type.";

        public const string Message_HandshakeAndAlertProtocolsDoesNotAllowEmptyRecord = "Handshake and alert protocols does not allow empty record.";

        private static readonly kufsw<afurj, pkmnu<afurj>> CheckMaxPlainTextSizeFunc = new kufsw<afurj, pkmnu<afurj>>(CheckMaxPlainTextSize);

        private static readonly kufsw<afurj, pkmnu<afurj>> CheckContentTypeAndContentRulesFunc = new kufsw<afurj, pkmnu<afurj>>(CheckContentTypeAndContentRules);

        private static readonly Func<afurj, yviha, supgy<byte>, supgy<byte>, pkmnu<dxkny>> CreateResultFunc =
            new Func<afurj, yviha, supgy<byte>, supgy<byte>, pkmnu<dxkny>>(CreateResult);

        /// <summary>
        /// Bound to the virtual ProcessRecordData, so a subclass override is what runs in the
        /// chain.
        /// </summary>
        private readonly Func<supgy<byte>, kfstl<cwfza>, cehhk, gyxol,
            pkmnu<afurj>> _processRecordData;

        private readonly gqqhs _readerPool;

        public xackl(gqqhs bigEndianReaderPool)
        {
            if (bigEndianReaderPool == null)
                throw new ArgumentNullException(nameof(bigEndianReaderPool));
            _processRecordData = new Func<supgy<byte>, kfstl<cwfza>, cehhk, gyxol, pkmnu<afurj>>(ProcessRecordData);
            _readerPool = bigEndianReaderPool;
        }

        public pkmnu<dxkny> erdyt(supgy<byte> data, kfstl<yviha> optionalRecordMetaData, kfstl<cwfza> optionalCipherMechanism, cehhk readRecordCounter)
        {
            try
            {
                // Empty input returns the shared dxkny.Empty rather than an incomplete result.
                return data.ffiau ? (pkmnu<dxkny>) dxkny.Empty : DeserializeRecord(data, optionalRecordMetaData, optionalCipherMechanism, readRecordCounter);
            }
            catch (Exception ex)
            {
                return (pkmnu<dxkny>) ohuvg.diooh(ex);
            }
        }

        protected virtual pkmnu<afurj> ProcessRecordData(supgy<byte> data, kfstl<cwfza> optionalCipherMechanism, cehhk readRecordCounter,
            gyxol contentType)
        {
            // Without a cipher mechanism the payload passes through unchanged and is marked not
            // decrypted.
            if (!optionalCipherMechanism.znyfr)
                return (pkmnu<afurj>) new afurj(data, contentType, false);
            return DecryptRecord(data, optionalCipherMechanism.mfxef(), readRecordCounter, contentType);
        }

        protected virtual pkmnu<afurj> DecryptRecord(supgy<byte> data, tzleg cipher, cehhk readRecordCounter, gyxol contentType)
        {
            // nostu records of exactly 2 bytes and all wgzaz records are returned undecrypted,
            // even when a cipher mechanism is present.
            if (contentType == gyxol.nostu && data.gecka == 2)
                return (pkmnu<afurj>) new afurj(data, contentType, false);
            if (contentType == gyxol.wgzaz)
                return (pkmnu<afurj>) new afurj(data, contentType, false);
            lrqyh parameters = (lrqyh) cipher;
            // Additional data is built from the outer header values: the full payload length, tag
            // included, and the outer content type.
            fybfw additionalData = cvnbs.CreateAdditionalData(data.gecka, contentType, parameters.vmacz());
            // The last jlcgq bytes are the tag and the bytes before them are the ciphertext.
            var tag = new fsytb(data.zegii(data.gecka - (int) parameters.jlcgq), parameters.jlcgq);
            // The nonce uses the read count before this record is counted, since DeserializeRecord
            // increments it only after success.
            ujlsl.okuok(parameters.srtwb, parameters.cylba, readRecordCounter.laacp);
            supgy<byte> clearText = data.jzetw(0, data.gecka - (int) parameters.jlcgq).pnqby();
            try
            {
                // Decryption writes over clearText in place.
                cipher.ualyf(clearText, clearText, parameters.cylba, (supgy<byte>) tag, (supgy<byte>) additionalData);
            }
            catch (Exception ex)
            {
                // A decryption or authentication exception goes to hlyon.bmxzg and then comes back
                // as a failure from ohuvg.yjgbr, not as a thrown exception.
                hlyon.bmxzg(ex);
                return (pkmnu<afurj>) ohuvg.yjgbr(ex);
            }

            // The whole inner plain text, padding included, may not exceed 16385 bytes.
            if (clearText.gecka > 16385)
                return (pkmnu<afurj>) ohuvg.ektlg("RecordDeserializer/DecryptRecord - " + Message_TLSInnerPlainTextMaxLengthExceeded);
            // Trailing zero bytes are padding, and the scan stops at the last nonzero byte, which
            // is the inner content type. Example: bytes A B T 0 0 leave num = 2, type T and
            // content A B.
            int num = clearText.gecka - 1;
            while (num >= 0 && clearText[num] == 0)
                num--;
            // A clear text made only of zeros has no content-type byte, so it fails.
            if (num < 0)
                return (pkmnu<afurj>) ohuvg.qcdka("RecordDeserializer/DecryptRecord - " + Message_ClearTextContainsOnlyZeroBytes);
            supgy<byte> innerPlainText = clearText.jzetw(0, num + 1);
            gyxol innerContentType = (gyxol) innerPlainText[innerPlainText.gecka - 1];
            pkmnu<bcxzt> contentTypeCheck = CheckContentType(innerContentType);
            if (contentTypeCheck.retux)
                return (pkmnu<afurj>) contentTypeCheck.oooll;
            supgy<byte> content = innerPlainText.jzetw(0, innerPlainText.gecka - 1);
            return (pkmnu<afurj>) new afurj(content, innerContentType, true);
        }

        protected virtual pkmnu<bcxzt> CheckMaxCipherTextLength(ushort cipherByteLen)
        {
            // yviha.obmza decides the allowed ciphertext length; an oversize value comes back as a
            // failure, not an exception.
            if (!yviha.obmza(cipherByteLen))
                return (pkmnu<bcxzt>) ohuvg.ektlg("RecordDeserializer/CheckMaxCipherTextLength - " + Message_TLSCipherTextMaxLengthExceeded);
            return (pkmnu<bcxzt>) bcxzt.Value;
        }

        protected virtual pkmnu<bcxzt> CheckContentType(gyxol contentType)
        {
            if (bjusw.uonwk(contentType))
                return (pkmnu<bcxzt>) bcxzt.Value;
            return (pkmnu<bcxzt>) ohuvg.qcdka("RecordDeserializer/CheckContentType - " + Message_UnknownRecordContentType);
        }

        private pkmnu<dxkny> DeserializeRecord(supgy<byte> data, kfstl<yviha> optionalRecordMetaData, kfstl<cwfza> optionalCipherMechanism,
            cehhk readRecordCounter)
        {
            supgy<byte> input = data;
            // Fewer than 5 bytes cannot hold a header. The result is an incomplete njknb record
            // with the whole input as FragmentStart, no metadata and a missing count of 0.
            if (input.gecka < 5)
                return (pkmnu<dxkny>) new dxkny(nfvlo.njknb, supgy<byte>.jyiin, supgy<byte>.jyiin, input, default(gyxol), null, kfstl<yviha>.oacfq, 0);

            yviha recordMetaData;
            // When cwbhq holds, the header is parsed here: one content-type byte, a two-byte
            // version and a two-byte length. Otherwise the supplied metadata is used, and the five
            // header bytes are still skipped below.
            if (optionalRecordMetaData.cwbhq)
            {
                gyxol contentType;
                vgdns compatibilityType;
                ushort cipherByteLen;
                apdrh reader = _readerPool.ghxnx(input);
                try
                {
                    contentType = (gyxol) reader.xkfob();
                    pkmnu<bcxzt> contentTypeCheck = CheckContentType(contentType);
                    if (contentTypeCheck.retux)
                        return (pkmnu<dxkny>) contentTypeCheck.oooll;
                    compatibilityType = (vgdns) reader.cslix();
                    cipherByteLen = reader.cslix();
                }
                finally 
                {
                    // The reader is disposed even when the content-type check returns early.
                    if (reader != null)
                        ((IDisposable) reader).Dispose();
                }
                pkmnu<bcxzt> lengthCheck = CheckMaxCipherTextLength(cipherByteLen);
                if (lengthCheck.retux)
                    return (pkmnu<dxkny>) lengthCheck.oooll;
                recordMetaData = new yviha(contentType, compatibilityType, cipherByteLen);
            }
            else
                recordMetaData = optionalRecordMetaData.mfxef();

            supgy<byte> payload = input.zegii(5);
            // The payload is shorter than announced. Example: embxe 100 with 60 bytes present
            // gives MissingBytesCount 40, and the metadata is kept so a later call can pass it
            // back in.
            if (payload.gecka < recordMetaData.embxe)
            {
                int missingBytesCount = recordMetaData.embxe - payload.gecka;
                dxkny incompleteRecord = new dxkny(nfvlo.njknb, supgy<byte>.jyiin, supgy<byte>.jyiin, input, recordMetaData.bccqq,
                    null, (kfstl<yviha>) recordMetaData, missingBytesCount);
                return (pkmnu<dxkny>) incompleteRecord;
            }

            // Bytes past the announced length belong to following records and are returned as
            // FragmentStart.
            supgy<byte> remainder = payload.zegii((int) recordMetaData.embxe);
            pkmnu<dxkny> result = ufkpb.uzfwa<afurj, yviha, supgy<byte>, supgy<byte>, dxkny>(
                ufkpb.atuhi<afurj, afurj>(ufkpb.atuhi<afurj, afurj>(_processRecordData.Invoke(payload.jzetw(0, (int) recordMetaData.embxe), optionalCipherMechanism, readRecordCounter, recordMetaData.bccqq),
                CheckMaxPlainTextSizeFunc), CheckContentTypeAndContentRulesFunc), CreateResultFunc, recordMetaData, remainder, input);
            // wgzaz records are not counted, matching DecryptRecord, which passes them through
            // without using the counter.
            if (result.rjdxr && result.vmzwh.ContentType != gyxol.wgzaz)
                readRecordCounter.zjzmj();
            // On failure with trailing bytes, muaom is applied to the error with the remainder.
            if (result.retux && !remainder.ffiau)
                result = (pkmnu<dxkny>) result.oooll.muaom(remainder);
            return result;
        }

        /// <summary>
        /// Record holds the first 5 + Data length bytes of the input, and the metadata is the
        /// header used for this record. The result kind is czrba.
        /// </summary>
        private static pkmnu<dxkny> CreateResult(afurj val, yviha renewedRecordMetaData, supgy<byte> remainder, supgy<byte> original)
        {
            dxkny dxkny = new dxkny(nfvlo.czrba, original.jzetw(0, 5 + val.Data.gecka), val.Data, remainder, val.ContentType,
                 val.IsDecrypted, (kfstl<yviha>) renewedRecordMetaData,
                0);
            return (pkmnu<dxkny>) dxkny;
        }

        private static pkmnu<afurj> CheckMaxPlainTextSize(afurj val)
        {
            // Runs after ProcessRecordData, so for decrypted records it limits the content without
            // its type byte and padding.
            if (val.Data.gecka > 16384)
                return (pkmnu<afurj>) ohuvg.ektlg("RecordDeserializer/checkMaxPlainTextSize - " + Message_TLSPlainTextMaxLengthExceeded);
            return (pkmnu<afurj>) val;
        }

        private static pkmnu<afurj> CheckContentTypeAndContentRules(afurj val)
        {
            // Empty nostu and ihjlu records are rejected; other content types may be empty.
            if (val.Data.ffiau && (val.ContentType == gyxol.nostu || val.ContentType == gyxol.ihjlu))
                return (pkmnu<afurj>) ohuvg.qcdka("RecordDeserializer/checkContentTypeAndContentRules - " + Message_HandshakeAndAlertProtocolsDoesNotAllowEmptyRecord);
            return (pkmnu<afurj>) val;
        }

        private static void CheckReadRecordCounter(cehhk readRecordCounter)
        {
            if (readRecordCounter == null)
                throw new ArgumentNullException("readRecordCounter");
        }

        /// <summary>
        /// Intermediate value passed between chain steps: the payload, its content type and whether
        /// decryption produced it.
        /// </summary>
        protected struct afurj
        {
            [oasrs]
            public supgy<byte>   Data;
            [oasrs]
            public gyxol ContentType;
            [oasrs]
            public bool IsDecrypted;

            public afurj(supgy<byte> data, gyxol contentType, bool isDecrypted)
            {
                Data = data;
                ContentType = contentType;
                IsDecrypted = isDecrypted;
            }
        }
    }
}
