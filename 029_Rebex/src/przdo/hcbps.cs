/*
 * Decodes one TLS 1.3 record at a time from a byte buffer into a capee result; lmtkb is the entry
 * point and turns any thrown exception into an error result. DecodeNextRecord reads or reuses the
 * five-byte header, reports a missing-bytes state when the fragment is incomplete, and otherwise
 * passes the fragment through decryption, a plain text size check, an empty content check and
 * result creation. Decryption goes through the decryptRecord delegate, which is bound to the
 * overridable tzpsw. Without keys, tzpsw returns the fragment unchanged; with keys, it calls keavz
 * to decrypt it and strip the padding and inner type byte. The gzkgp state supplies the nonce
 * sequence number and is advanced after each successful record whose type is not rfgof.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Rebex;

namespace przdo
{
    /// <summary>
    /// Decoder for TLSv1.3 record stream format. Decodes the byte stream into a series of <see cref="capee" />.
    /// </summary>
    [SuppressMessage("ReSharper", "AssignNullToNotNullAttribute", Justification = "Null can never be returned at runtime")]
    internal class hcbps : tjcgq
    {
        public const string xvwxi =
            "TLS cipher text max size exceeded. The length MUST NOT exceed 2 ^ 14 + 256 bytes.";

        public const string alovl = "TLS plain text max size exceeded. The length MUST NOT exceed 16384 bytes.";

        public const string zdygo =
            "TLS inner plain text max size exceeded. The length MUST NOT exceed  2 ^ 14 + 1  bytes.";

        public const string hmfsy = "Clear text contains only zero bytes (padding).";

        public const string ukumz = "Unknown record content type.";

        public const string ecbsx = "Handshake and alert protocols does not allow empty record.";
        /// <summary>
        /// Bound to the virtual tzpsw in the constructor, so an override in a subclass is what
        /// DecodeNextRecord calls.
        /// </summary>
        private readonly Func<ArrayView<byte>, krgyz<fpfaz>, gzkgp, emyfj, nhffi<bilut>> decryptRecord;

        private readonly gbtnd readerFactory;

        public hcbps(gbtnd rrijd)
        {
            if (rrijd == null)
            {
                throw new ArgumentNullException(global::gp.he(57816));
            }

            decryptRecord = tzpsw;
            readerFactory = rrijd;
        }

        /// <summary>
        /// Decodes the next record from the input.
        /// </summary>
        /// <param name="input">Received bytes.</param>
        /// <param name="header">Record header decoded by a previous call that lacked data, if any.</param>
        /// <param name="keys">Keys to use for decrypting records. When none, records are not decrypted.</param>
        /// <param name="state">Sequence number state of the keys.</param>
        /// <returns>
        /// <see cref="capee.axjdf"/> if <paramref name="input"/> is empty; otherwise, the decoding result or an error.
        /// </returns>
        public nhffi<capee> lmtkb(ArrayView<byte> input, krgyz<cslom> header, krgyz<fpfaz> keys, gzkgp state)
        {
            try
            {
                // An empty buffer yields the shared capee.axjdf instance without touching the
                // header, keys or state.
                return input.IsEmpty ? capee.axjdf : DecodeNextRecord(input, header, keys, state);
            }
            catch (Exception ex)
            {
                // Exceptions from header reading or decryption setup surface here as an error
                // result, not as a throw to the caller.
                return wsiwv.aulpi(ex);
            }
        }

        /// <summary>
        /// Decrypts the record fragment when keys are available.
        /// </summary>
        /// <param name="fragment">Record fragment.</param>
        /// <param name="keys">Keys to use for decrypting.</param>
        /// <param name="state">Sequence number state of the keys.</param>
        /// <param name="contentType">Content type from the record header.</param>
        /// <returns>The content and its content type.</returns>
        protected virtual nhffi<bilut> tzpsw(ArrayView<byte> fragment, krgyz<fpfaz> keys, gzkgp state, emyfj contentType)
        {
            // Without keys, the fragment is returned as content with the header's type and the
            // decrypted flag set to false.
            if (!keys.wopni)
            {
                return new bilut(fragment, contentType, false);
            }
            return keavz(fragment, keys.zqxrh(), state, contentType);
        }

        protected virtual nhffi<bilut> keavz(ArrayView<byte> fragment, defyc cipher, gzkgp state, emyfj contentType)
        {
            // A type 21 record with a two-byte fragment, and any type 20 record, are returned as
            // received without decryption.
            if ((byte)contentType == 21 && fragment.Length == 2)
            {
                return new bilut(fragment, contentType, false);
            }

            if ((byte)contentType == 20)
            {
                return new bilut(fragment, contentType, false);
            }

            // The additional data uses the full fragment length, tag included, so it matches the
            // header as received.
            ylkjz additionalData = ewrij.wqufg(fragment.Length, contentType, cipher.lhytg());
            // The tag is the last qtmng bytes; for a 100-byte fragment with a 16-byte tag, it
            // starts at offset 84.
            evrig tag = new evrig(fragment.Skip(fragment.Length - (int)cipher.qtmng), cipher.qtmng);
            bobws.ComputeNonce(cipher.axiuu, cipher.eclgc, state.ljqox);
            // Ciphertext without the tag, made contiguous by Coalesce because naidf decrypts it in
            // place into the same view.
            ArrayView<byte> plainText = fragment.Slice(0, fragment.Length - (int)cipher.qtmng).Coalesce();
            try
            {
                // eclgc is the nonce argument here, after ComputeNonce was given it together with
                // axiuu and the sequence number ljqox.
                cipher.naidf(plainText, plainText, cipher.eclgc, tag, additionalData);
            }
            catch (Exception ex)
            {
                ytzsi.tqjnp(ex);
                return wsiwv.dgwmb(ex);
            }

            // The limit allows 16384 content bytes plus one inner type byte, before the padding is
            // stripped.
            if (plainText.Length > 16385)
            {
                return wsiwv.tptmz(global::gp.he(57636));
            }

            // Walks back over trailing zero padding; for [41 42 T 00 00] it stops at index 2, the
            // type byte T.
            var last = plainText.Length - 1;
            while (last >= 0 && plainText[last] == 0)
            {
                last--;
            }

            // All bytes were zero, so no inner content type exists.
            if (last < 0)
            {
                return wsiwv.ckbas(global::gp.he(59054));
            }

            var innerPlainText = plainText.Slice(0, last + 1);
            var innerType = (emyfj)innerPlainText[innerPlainText.Length - 1];
            var typeCheck = mfehn(innerType);
            if (typeCheck.wupgt)
            {
                return typeCheck.ikyap;
            }

            // Drops the type byte; in the example above the content is [41 42], flagged as
            // decrypted.
            return new bilut(innerPlainText.Slice(0, innerPlainText.Length - 1), innerType, true);
        }

        protected virtual nhffi<euinp> eufay(ushort length)
        {
            // cslom.rqypr allows up to 16640, which is 2^14 + 256 bytes of ciphertext.
            if (!cslom.rqypr(length))
            {
                return wsiwv.tptmz(global::gp.he(59128));
            }

            return euinp.rhdaw;
        }

        protected virtual nhffi<euinp> mfehn(emyfj contentType)
        {
            if (xhsyu.rhmtf(contentType))
            {
                return euinp.rhdaw;
            }

            return wsiwv.ckbas(global::gp.he(59000));
        }

        private nhffi<capee> DecodeNextRecord(ArrayView<byte> input, krgyz<cslom> knownHeader, krgyz<fpfaz> keys, gzkgp state)
        {
            // Fewer than five bytes cannot hold a header; the whole input is returned as
            // remaining, with zero missing bytes recorded.
            if (input.Length < 5)
            {
                return new capee(pwuby.eorpc, ArrayView<byte>.Empty, ArrayView<byte>.Empty, input, 0, null, krgyz<cslom>.snfsr, 0);
            }

            cslom header;
            // When ufeas is set, the header is parsed from the input; otherwise the header carried
            // in from a previous short call is reused.
            if (knownHeader.ufeas)
            {
                emyfj contentType;
                yyybm version;
                ushort length;
                using (lkhtd reader = readerFactory.fnqns(input))
                {
                    // The type is checked before the version and length are read, so an unknown
                    // type stops decoding at the first byte.
                    contentType = (emyfj)reader.douit();
                    var typeCheck = mfehn(contentType);
                    if (typeCheck.wupgt)
                    {
                        return typeCheck.ikyap;
                    }

                    version = (yyybm)reader.xhwzi();
                    length = reader.xhwzi();
                }

                var lengthCheck = eufay(length);
                if (lengthCheck.wupgt)
                {
                    return lengthCheck.ikyap;
                }

                header = new cslom(contentType, version, length);
            }
            else
            {
                header = knownHeader.zqxrh();
            }

            // The five header bytes are skipped even when a known header is reused, so the input
            // must still start with them.
            var body = input.Skip(5);
            // Incomplete fragment: with length 100 and 45 input bytes, the body is 40 and the
            // result reports 60 missing bytes.
            if (body.Length < header.skfpc)
            {
                return new capee(pwuby.eorpc, ArrayView<byte>.Empty, ArrayView<byte>.Empty, input, header.aqbxx, null, header, header.skfpc - body.Length);
            }

            var rest = body.Skip(header.skfpc);
            // The decrypt result is nested inside plainTextSizeCheck, then emptyContentCheck, then
            // resultFactory, which also receives the header, rest and input.
            var result = gacax.biguu<bilut, cslom, ArrayView<byte>, ArrayView<byte>, capee>(
                gacax.zpwwo<bilut, bilut>(
                    gacax.zpwwo<bilut, bilut>(decryptRecord(body.Slice(0, header.skfpc), keys, state, header.aqbxx), plainTextSizeCheck),
                    emptyContentCheck),
                resultFactory,
                header,
                rest,
                input);
            // The sequence counter is advanced only for successful records whose type is not
            // rfgof, so it stays aligned with the nonces used by keavz.
            if (result.qnlhh && result.wtpci.bzaar != emyfj.rfgof)
            {
                state.oqaiz();
            }

            // On error, any bytes after this record are passed to tpudr on the error.
            if (result.wupgt && !rest.IsEmpty)
            {
                result = result.ikyap.tpudr(rest);
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static nhffi<capee> CreateResult(bilut decoded, cslom header, ArrayView<byte> rest, ArrayView<byte> input)
        {
            // The record view covers the five header bytes plus the length of the decoded content.
            return new capee(pwuby.jwolq, input.Slice(0, 5 + decoded.rknds.Length), decoded.rknds, rest, decoded.ucaef, decoded.qcaph, header, 0);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static nhffi<bilut> CheckEmptyContent(bilut decoded)
        {
            // The utino and ungto types must carry content; other types may be empty.
            if (decoded.rknds.IsEmpty && (decoded.ucaef == emyfj.utino || decoded.ucaef == emyfj.ungto))
            {
                return wsiwv.ckbas(global::gp.he(59323));
            }

            return decoded;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static nhffi<bilut> CheckPlainTextSize(bilut decoded)
        {
            // Applies to the content after the padding and inner type byte are removed, whether or
            // not the record was decrypted.
            if (decoded.rknds.Length > 16384)
            {
                return wsiwv.tptmz(global::gp.he(59179));
            }
            return decoded;
        }

        /// <summary>
        /// Created once, so each decode reuses the same delegate instances.
        /// </summary>
        private static readonly jvriy<bilut, nhffi<bilut>> plainTextSizeCheck = CheckPlainTextSize;
        private static readonly jvriy<bilut, nhffi<bilut>> emptyContentCheck = CheckEmptyContent;
        private static readonly Func<bilut, cslom, ArrayView<byte>, ArrayView<byte>, nhffi<capee>> resultFactory = CreateResult;

        /// <summary>
        /// Content, content type and decrypted flag of one record as produced by tzpsw or keavz.
        /// </summary>
        protected struct bilut
        {
            public bilut(ArrayView<byte> content, emyfj contentType, bool decrypted)
            {
                rknds = content;
                ucaef = contentType;
                qcaph = decrypted;
            }

            [xueel]
            public ArrayView<byte> rknds;

            [xueel]
            public emyfj ucaef;

            [xueel]
            public bool qcaph;
        }
    }
}
