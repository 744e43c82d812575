/*
 * Turns outgoing bytes into a series of records written into one rented buffer. The data is cut
 * into fragments of at most 16384 bytes, and each fragment may get random padding. Each is then
 * written plain or sealed with the cipher, and the write counter is bumped once per record. The
 * steps are chained through mvkfk over depqz results, so the first failing step ends the loop and
 * its failure is returned. Exceptions are caught in lqpzk. The uwyyw result carries the written
 * bytes and how far the counter advanced.
 */
using System;

namespace tvxml
{

    internal class kalay : zomoz, IDisposable
    {
        /// <summary>
        /// Upper bound passed to the random generator for padding length. It is also the buffer
        /// size reserved when the input is empty.
        /// </summary>
        private const uint maxPaddingSize = 4 * 1024;
        /// <summary>
        /// Owned by this instance: Dispose disposes it.
        /// </summary>
        private readonly jtuek randomBytesGenerator;

        public kalay(jtuek randomBytesGenerator)
        {
            if (randomBytesGenerator == null)
                throw new ArgumentNullException(nameof(randomBytesGenerator));

            this.randomBytesGenerator = randomBytesGenerator;
        }

        public depqz<uwyyw> lrvzi(mepqk<byte> data, tqftf contentType, uhxue<ahfbh> cipherState, onjnp writeCounter)
        {
            // Shortcut that writes records with the default version jqotm.sjgls.
            return lqpzk(data, contentType, jqotm.sjgls, cipherState, writeCounter);
        }

        public depqz<uwyyw> lqpzk(mepqk<byte> data, tqftf contentType, jqotm version, uhxue<ahfbh> cipherState, onjnp writeCounter)
        {
            try
            {
                return eizol(data, contentType, cipherState, writeCounter, version);
            }
            catch (Exception ex)
            {
                // Any exception, including the overflow from the checked size sum in eizol, is
                // returned through ccgkt.oogwu instead of escaping.
                return ccgkt.oogwu(ex);
            }
        }

        protected virtual depqz<uwyyw> eizol(mepqk<byte> data, tqftf contentType, uhxue<ahfbh> cipherState, onjnp writeCounter, jqotm version)
        {
            // One record per started 16384-byte block: 20000 bytes gives (20000 >> 14) + 1 = 2.
            int recordCount = (data.sebwc >> 14) + 1; // static_cast<int>(data.size()) / max_plaintext_size + 1,

            // Reserves 256 extra bytes and 5 header bytes per record. For 20000 bytes the size is
            // 20000 + 512 + 10 = 20522. Empty input reserves 4096 so a padded empty record fits.
            // The sum is checked, so an int overflow throws.
            int bufferSize = checked((data.sebwc == 0 ? (int)maxPaddingSize : data.sebwc) + (recordCount << 8) + recordCount * 5);

            byte[] buffer = lpqcd<byte>.ytkhk.Rent(bufferSize);

            using var writer = tsicl.fworx.izsyh(buffer);

            depqz<mepqk<byte>> remaining = mvkfk.gmvpr<mepqk<byte>>(data);
            // Saved so createResult can report how many records this call wrote.
            ulong startCount = writeCounter.nbyov;

            mepqk<byte> rest;

            do
            {
                // Cuts the next fragment from the unwritten bytes and pads it. It then writes it
                // as a record and slices the written fragment off the front. A failure in any step
                // skips the later ones.
                remaining = mvkfk.ohlmj(
                    mvkfk.llddo(
                        mvkfk.ohlmj(createFragmentFunc(remaining.gogxa, contentType, version), addPaddingFunc, randomBytesGenerator),
                        writeRecordFunc, cipherState, writeCounter, writer),
                    advanceFunc, remaining.gogxa);

                // The counter moves only after a successful record, so each record's nonce in
                // writeEncryptedRecord uses its own count.
                if (remaining.fqseh)
                    writeCounter.whnts();

                // Everything was sent
                // Came from note in OpenSSL, method tls1_enc:
                // 
                //    For length 0, tls_do_write will call do_ssl3_write, which with pipelining will
                //    call, write_pending, which checks for a non-blank length member a4.->length,
                //        - for a zero length it deems the write complete and thus sends only one empty record
                //        - So we only send a zero length record if no_pipelining not set but we are
                //        - sending a zero length record
                if (remaining.fqseh == false)
                    break;

                // The do/while runs once even for empty input, so exactly one empty record is
                // written then. For 20000 bytes, the loop writes 16384 bytes and then 3616 bytes,
                // then stops.
                rest = remaining.gogxa;
            } while (rest.nknkp == false);

            return remaining.fqseh ? createResult(writeCounter, writer, bufferSize, buffer, startCount) : remaining.vrwyw;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private static depqz<mepqk<byte>> advance(naoaz record, mepqk<byte> data) => data.lvphu(record.lnzln.mkrfy);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private static void writeRecordHeader(hkhsh writer, tqftf contentType, jqotm version)
        {
            writer.mqtgi((byte)contentType);
            writer.qeiwu((ushort)version);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private static uwyyw createResult(onjnp writeCounter, hkhsh writer, int bufferSize, byte[] buffer, ulong startCount)
        {
            mepqk<byte> written = writer.cjpmw();
            // For example, a counter at 7 before and 9 after means two records.
            ulong recordsWritten = writeCounter.nbyov - startCount;
            return new uwyyw(written, recordsWritten);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private static depqz<naoaz> writeRecord(naoaz record, uhxue<ahfbh> cipherState, onjnp writeCounter, hkhsh writer)
        {
            // A cipher state with a value means encrypted records; otherwise records go out with
            // their own type and version.
            if (cipherState.pdpna)
                writeEncryptedRecord(record, cipherState.woppo(), writeCounter, writer);
            else
                writePlainRecord(record.lnzln, writer);

            return record;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private static void writePlainRecord(hjboa fragment, hkhsh writer)
            {
            writeRecordHeader(writer, fragment.qqmuk, fragment.nnyea);
            writer.qeiwu(fragment.mkrfy);
            pokef.ctuqc(writer, fragment.wpezz);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private static void writeEncryptedRecord(naoaz record, maoct cipher, gmqpi writeCounter, hkhsh writer)
            {
            // The extra byte holds the inner content type written at 281. With record.jsdfa 100
            // and a 16-byte tag, innerLength is 101 and recordLength is 117. The writer then needs
            // 5 + 117 bytes past its position.
            int innerLength = record.jsdfa + 1;
            int recordLength = innerLength + (int)cipher.mzosi;
            int requiredCapacity = writer.uptgn + 5 + recordLength;

            // Grows the writer when padding pushes the record past the reserved size.
            if (writer.jmoxg < requiredCapacity)
                    writer.pgqpk = requiredCapacity;

            // The outer header always uses type nqins and version sjgls, whatever the inner
            // content type is.
            writeRecordHeader(writer, tqftf.nqins, jqotm.sjgls);
            writer.qeiwu((ushort)recordLength);

            // Taken before the inner bytes are written, so it covers the fragment data, type byte
            // and padding that the next three calls fill. This region is then encrypted in place.
            mepqk<byte> innerPlainText = qmmik.dzcqj(writer, 0, innerLength);

            pokef.ctuqc(writer, record.pqkqh);
            writer.mqtgi((byte)record.wuwpm);
            writer.hamet(record.hvfbq);

            // Fills cipher.ztyrr from cipher.wlkzo and the current write count before sealing.
            mvtxw.wnooz(cipher.wlkzo, cipher.ztyrr, writeCounter.nbyov);

            mepqk<byte> additionalData = pxiit.jenen(recordLength, tqftf.nqins, cipher.qlbfa());
            // Taken after the inner text, so the tag lands right behind the ciphertext.
            mepqk<byte> tag = qmmik.dzcqj(writer, 0, (int)cipher.mzosi);

            cipher.ztkvs(innerPlainText, innerPlainText, cipher.ztyrr, tag, additionalData);

            // The cipher writes the tag through the span without moving the writer, so the
            // position is advanced past it here.
            writer.uptgn += (int)cipher.mzosi;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private static depqz<naoaz> addPadding(hjboa fragment, jtuek randomBytesGenerator)
        {
            // Padding is drawn only for an empty fragment of type nqins. Every other fragment gets
            // zero.
            uint paddingLength = fragment.wpezz.nknkp && fragment.qqmuk == tqftf.nqins ? randomBytesGenerator.jkzto(maxPaddingSize) : 0;
            return new naoaz(fragment, (int)paddingLength);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private static depqz<hjboa> createFragment(mepqk<byte> data, tqftf contentType, jqotm version)
        {
            // Caps each fragment at 16384 bytes. Anything beyond it is left for the next loop
            // pass.
            int length = Math.Min(data.sebwc, 16384);
            return new hjboa(contentType, data.eubzq(0, length), version);
        }

        protected virtual void dssud(bool disposing)
        {
            if (disposing)
            {
                randomBytesGenerator.Dispose();
            }
        }

        public void Dispose()
        {
            dssud(true);
        }

        /// <summary>
        /// The delegates are held in static fields so each call reuses one instance instead of
        /// creating new ones per record.
        /// </summary>
        private static readonly Func<mepqk<byte>, tqftf, jqotm, depqz<hjboa>> createFragmentFunc = createFragment;
        private static readonly Func<hjboa, jtuek, depqz<naoaz>> addPaddingFunc = addPadding;
        private static readonly Func<naoaz, uhxue<ahfbh>, onjnp, hkhsh, depqz<naoaz>> writeRecordFunc = writeRecord;
        private static readonly Func<naoaz, mepqk<byte>, depqz<mepqk<byte>>> advanceFunc = advance;
    }

    /// <summary>
    /// Result of writing records: the written bytes and the number of records counted.
    /// </summary>
    internal struct uwyyw
    {
        private mepqk<byte> data;
        private ulong recordCount;

        public uwyyw(mepqk<byte> data, ulong recordCount)
        {
            this.data = data;
            this.recordCount = recordCount;
        }

        public mepqk<byte> krfyp => data;

        public ulong arvvj => recordCount;

    }
}
