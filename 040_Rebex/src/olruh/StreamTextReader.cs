/*
 * Reads a whole stream into a string by filling 4096-byte chunks obtained through lwguu, then
 * decodes the bytes with the given encoding, which is UTF-8 by default. The chunks are kept in the
 * instance and reused by later reads. They are released through qmged either by Dispose or, when
 * disposal happens during a read, by the finally block of ReadToEnd.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using qnjee.csrte.gwpve;

namespace olruh {

    internal class StreamTextReader : IDisposable {
        private const int ChunkSize = 4096;

        private readonly Encoding encoding;
        private readonly List<byte[]> chunks;
        private readonly cdodc disposed;
        private readonly cdodc reading;

        public StreamTextReader(Encoding textEncoding = null) {
            encoding = textEncoding ?? Rebex.EncodingTools.UTF8;
            chunks = new List<byte[]>();
            disposed = new cdodc();
            reading = new cdodc();
        }

        private void EnsureNotDisposed() {
            if (disposed.bulsg) {
                throw new ObjectDisposedException(GetType().Name);
            }
        }

        public string ReadToEnd(Stream input) {
            var chunkIndex = 0;
            var chunkOffset = 0;
            reading.zdnou();
            try {
                while (true) {
                    EnsureNotDisposed();

                    // A new chunk is obtained only when all existing chunks are full, so chunks
                    // left from earlier calls are reused first.
                    if (chunkIndex == chunks.Count) {
                        chunks.Add(qnjee<byte>.rsecd.lwguu(ChunkSize));
                    }

                    var chunk = chunks[chunkIndex];

                    var read = input.Read(chunk, chunkOffset, chunk.Length - chunkOffset);
                    if (read <= 0) {
                        return Decode(chunkIndex, chunkOffset);
                    }

                    chunkOffset += read;
                    // The reader moves to the next chunk only when the current one is full, so
                    // every chunk before chunkIndex is completely filled, as Decode expects. For
                    // example, 5000 bytes end with chunkIndex 1 and chunkOffset 904.
                    if (chunkOffset >= chunk.Length) {
                        chunkOffset = 0;
                        chunkIndex++;
                    }
                }
            }
            finally {
                reading.datxt();

                // If Dispose ran while this read was in progress, the chunks are released here,
                // after the reading flag has been cleared.
                if (disposed.bulsg) {
                    ReturnChunks();
                }
            }
        }

        /// <summary>
        /// With no full chunks, the first chunk is decoded directly. Otherwise all bytes are joined
        /// into one buffer first, so a multi-byte character split across a chunk edge still decodes
        /// correctly.
        /// </summary>
        private string Decode(int fullChunks, int lastLength) {
            if (fullChunks == 0) {
                return encoding.GetString(chunks[0], 0, lastLength);
            }

            long total = 0;
            for (var i = 0; i < fullChunks; i++) {
                total += chunks[i].Length;
            }

            total += lastLength;
            // Byte arrays are indexed by int, so input longer than int.MaxValue bytes is refused.
            if (total > int.MaxValue) {
                throw new InvalidOperationException("Data too long.");
            }

            var buffer = qnjee<byte>.rsecd.lwguu((int)total);
            try {
                var position = 0;

                for (var i = 0; i < fullChunks; i++) {
                    Array.Copy(chunks[i], 0, buffer, position, chunks[i].Length);
                    position += chunks[i].Length;
                }
                if (lastLength > 0) {
                    Array.Copy(chunks[fullChunks], 0, buffer, position, lastLength);
                    position += lastLength;
                }

                return encoding.GetString(buffer, 0, position);
            }
            finally {
                // The joined buffer is handed back once the string has been built, even if
                // decoding throws.
                qnjee<byte>.rsecd.qmged(buffer, false);
            }
        }

        private void ReturnChunks() {
            // Locks the list so that releasing and clearing the chunks happen as one step.
            lock (chunks) {
                for (var i = 0; i < chunks.Count; i++) {
                    qnjee<byte>.rsecd.qmged(chunks[i], false);
                }

                chunks.Clear();
            }
        }

        public void Dispose() {
            // Only the first Dispose call goes on. Chunks that are not released here are released
            // by ReadToEnd when its read finishes.
            if (!disposed.zdnou()) {
                return;
            }
            if (reading.wijen) {
                ReturnChunks();
            }
        }
    }

}
