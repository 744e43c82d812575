/*
 * Splits outgoing data into TLS records of at most 16384 content bytes and writes them into one
 * pooled buffer, either plain or encrypted with the given cipher mechanism. Each loop pass chains
 * CreatePlainTextChunk, CreateRecordWithPadding, WriteRecord and GetRemainingData through ufkpb
 * helpers, so a failing step stops the chain and its failure becomes the result. The write counter
 * is read for each record's nonce and advanced after each record is written. Records on one
 * counter must therefore be serialized in order. The result pairs the written bytes with how many
 * records were added.
 */
using System;

namespace idwzl
{
    internal class lazxm : pwged, IDisposable
    {
        /// <summary>
        /// Upper bound handed to the random generator when choosing padding for an empty record.
        /// </summary>
        private const uint MaxPaddingLength = 4096u;

        private static readonly Func<supgy<byte>, gyxol, vgdns, pkmnu<ogsmh>> CreatePlainTextChunkFunc =
            new Func<supgy<byte>, gyxol, vgdns, pkmnu<ogsmh>>(CreatePlainTextChunk);

        private static readonly Func<ogsmh, ohhia, pkmnu<zjilc>> CreateRecordWithPaddingFunc =
            new Func<ogsmh, ohhia, pkmnu<zjilc>>(CreateRecordWithPadding);

        private static readonly Func<zjilc, kfstl<iwbxz>, whnxf, hhquf, pkmnu<zjilc>> WriteRecordFunc =
            new Func<zjilc, kfstl<iwbxz>, whnxf, hhquf, pkmnu<zjilc>>(WriteRecord);

        private static readonly Func<zjilc, supgy<byte>, pkmnu<supgy<byte>>> GetRemainingDataFunc =
            new Func<zjilc, supgy<byte>, pkmnu<supgy<byte>>>(GetRemainingData);

        private readonly ohhia _randomBytesGenerator;

        public lazxm(ohhia randomBytesGenerator)
        {
            if (randomBytesGenerator == null)
                throw new ArgumentNullException("randomBytesGenerator");
            _randomBytesGenerator = randomBytesGenerator;
        }

        public pkmnu<abpgn> wcubs(supgy<byte> data, gyxol contentType, kfstl<iwbxz> optionalCipherMechanism,
            whnxf writeRecordCounter)
        {
            return kvzcl(data, contentType, vgdns.xvntv, optionalCipherMechanism, writeRecordCounter);
        }

        /// <summary>
        /// Any exception thrown while serializing is turned into a failed pkmnu by ohuvg.diooh
        /// instead of propagating.
        /// </summary>
        public pkmnu<abpgn> kvzcl(supgy<byte> data, gyxol contentType, vgdns compatibilityType,
            kfstl<iwbxz> optionalCipherMechanism, whnxf writeRecordCounter)
        {
            try
            {
                return SerializeRecords(data, contentType, optionalCipherMechanism, writeRecordCounter, compatibilityType);
            }
            catch (Exception ex)
            {
                return (pkmnu<abpgn>) ohuvg.diooh(ex);
            }
        }

        protected virtual pkmnu<abpgn> SerializeRecords(supgy<byte> data, gyxol contentType, kfstl<iwbxz> optionalCipherMechanism,
            whnxf writeRecordCounter, vgdns compatibilityType)
        {
            // Buffer size is one record per started 16384 bytes, plus 256 bytes and a 5-byte
            // header per record; empty data reserves 4096. Example: 40000 bytes give num = 3 and
            // num2 = 40000 + 768 + 15 = 40783, while empty data gives 4096 + 256 + 5 = 4357. The
            // checked block makes an overflowing size throw, which kvzcl turns into a failure.
            int num = (data.gecka >> 14) + 1;
            int num2 = checked((data.gecka == 0 ? 4096 : data.gecka) + (num << 8) + num * 5);
            byte[] buffer = ypeop<byte>.nzlwx.vabsu(num2);

            pkmnu<supgy<byte>> remaining;
            ulong firstRecordNumber;
            pkmnu<abpgn> result;
            using (hhquf writer = pdvwg.keyla.ghgyb((supgy<byte>) buffer))
            {
                remaining = ufkpb.sczge<supgy<byte>>(data);
                // Remembered so CreateResult can report how many records this call wrote.
                firstRecordNumber = writeRecordCounter.kdtzu;
                supgy<byte> rest;
                // A do-while, so empty data still produces one record; the loop stops on the first
                // failure or when no data remains.
                do
                {
                    remaining = ufkpb.ukcqj<zjilc, supgy<byte>, supgy<byte>>(ufkpb.uzfwa<zjilc, kfstl<iwbxz>, whnxf, hhquf, zjilc>(
                        ufkpb.ukcqj<ogsmh, ohhia, zjilc>(CreatePlainTextChunkFunc.Invoke(remaining.vmzwh, contentType, compatibilityType), CreateRecordWithPaddingFunc, _randomBytesGenerator), WriteRecordFunc, optionalCipherMechanism,
                        writeRecordCounter, writer), GetRemainingDataFunc, remaining.vmzwh);
                    // The counter advances only after the record is written, because
                    // WriteEncryptedRecord uses the current count for the nonce.
                    if (remaining.rjdxr)
                        writeRecordCounter.edeau();
                    if (!remaining.rjdxr)
                        break;
                    rest = remaining.vmzwh;
                } while (!rest.ffiau);

                // On failure, the error held in remaining is returned and the written bytes are
                // not reported.
                result = remaining.rjdxr
                    ? (pkmnu<abpgn>) CreateResult(writeRecordCounter, writer, num2, buffer, firstRecordNumber)
                    : new pkmnu<abpgn>(remaining.oooll);
            }
            return result;
        }

        /// <summary>
        /// Skips the bytes that went into the record just written; gglzl is that chunk's length.
        /// </summary>
        private static pkmnu<supgy<byte>> GetRemainingData(zjilc record, supgy<byte> data)
        {
            return (pkmnu<supgy<byte>>) data.zegii((int) record.waofc.gglzl);
        }

        private static void WriteRecordTypeAndVersion(hhquf writer, gyxol recordType, vgdns compatibilityType)
        {
            writer.yqvca((byte)recordType);
            writer.mzeua((ushort)compatibilityType);
        }

        /// <summary>
        /// Only the writer and the counter are read. The record count is the counter delta, e.g. 7
        /// before and 10 after gives 3.
        /// </summary>
        private static abpgn CreateResult(whnxf writeRecordCounter, hhquf writer, int writeablePayloadBytes, byte[] buffer, ulong firstRecordNumber)
        {
            supgy<byte> serializedData = writer.ppore();
            ulong num = writeRecordCounter.kdtzu - firstRecordNumber;
            return new abpgn(serializedData, num);
        }

        /// <summary>
        /// With znyfr set, the record is encrypted with the mechanism's value; otherwise it goes
        /// out plain with the chunk's own type and version.
        /// </summary>
        private static pkmnu<zjilc> WriteRecord(zjilc record, kfstl<iwbxz> optionalCipherMechanism, whnxf writeRecordCounter, hhquf writer)
        {
            if (optionalCipherMechanism.znyfr)
                WriteEncryptedRecord(record, optionalCipherMechanism.mfxef(), writeRecordCounter, writer);
            else
                WritePlainRecord(record.waofc, writer);
            return (pkmnu<zjilc>) record;
        }

        private static void WritePlainRecord(ogsmh cinfo, hhquf writer)
        {
            WriteRecordTypeAndVersion(writer, cinfo.mgofg, cinfo.zswkj);
            writer.mzeua(cinfo.gglzl);
            pladd.odcxv(writer, cinfo.qbvyp);
        }

        /// <summary>
        /// Lays out a 5-byte header with outer type pknnb and version xvntv, then num bytes of
        /// inner plain text, then a tag of jlcgq bytes. The inner plain text is the content, its
        /// type byte and dwpfx zero bytes, and it is encrypted in place. Example: gisby 100 and a
        /// 16-byte tag give num 101, num2 117 and 122 bytes in all with the header.
        /// </summary>
        private static void WriteEncryptedRecord(zjilc record, cahgl method, draeq writeRecordCount, hhquf writer)
        {
            lrqyh parameters = (lrqyh) method;
            int num = record.gisby + 1;
            int num2 = num + (int) parameters.jlcgq;
            int num3 = writer.vwtbl + 5 + num2;
            // Raises rtcxf to the end offset this record needs when nqvea is below it, so the
            // slices taken next fall inside the writer.
            if (writer.nqvea < num3)
                writer.rtcxf = num3;
            WriteRecordTypeAndVersion(writer, gyxol.pknnb, vgdns.xvntv);
            writer.mzeua((ushort)num2);
            // Slice over the bytes about to be written, taken first so encryption can later work
            // on them in place.
            supgy<byte> innerPlainText = dauak.wiguf(writer, 0, num);
            pladd.odcxv(writer, record.mxvrr);
            writer.yqvca((byte)record.bvvez);
            writer.zovon(record.dwpfx);
            // Derives the per-record nonce into cylba from srtwb and the count of records written
            // so far.
            ujlsl.okuok(parameters.srtwb, parameters.cylba, writeRecordCount.kdtzu);
            // Additional data is built from num2 and pknnb in the parameters' own writer, matching
            // the header length just written.
            fybfw additionalData = cvnbs.CreateAdditionalData(num2, gyxol.pknnb, parameters.vmacz());
            supgy<byte> tag = dauak.wiguf(writer, 0, (int) parameters.jlcgq);
            method.xsoxu(innerPlainText, innerPlainText, parameters.cylba, tag, (supgy<byte>) additionalData);
            // Encryption does not move the writer past the tag, so the position is advanced
            // explicitly.
            writer.vwtbl += (int) parameters.jlcgq;
        }

        /// <summary>
        /// Random padding is chosen only for an empty chunk of type pknnb; every other chunk gets
        /// zero padding.
        /// </summary>
        private static pkmnu<zjilc> CreateRecordWithPadding(ogsmh cinfo, ohhia randomBytesGenerator)
        {
            uint paddingLength = (uint) (cinfo.qbvyp.ffiau && cinfo.mgofg == gyxol.pknnb ? (int) randomBytesGenerator.mjert(MaxPaddingLength) : 0);
            return (pkmnu<zjilc>) new zjilc(cinfo, (int) paddingLength);
        }

        private static pkmnu<ogsmh> CreatePlainTextChunk(supgy<byte> data, gyxol contentType, vgdns compatibilityType)
        {
            // Caps each chunk at 16384 bytes; 40000 bytes yield chunks of 16384, 16384 and 7232.
            int num = Math.Min(data.gecka, 16384);
            ogsmh chunk = new ogsmh(contentType, data.jzetw(0, num), compatibilityType);
            return (pkmnu<ogsmh>) chunk;
        }

        /// <summary>
        /// Disposes the random generator passed to the constructor, so this object owns it.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                _randomBytesGenerator.Dispose();
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
