/*
 * Write-only stream that passes to an inner stream only the bytes written between a start marker
 * and an end marker, both built from the tag, and drops the markers themselves. How far each
 * marker has been matched is kept between Write calls. Reading, seeking and length access throw
 * NotSupportedException. Closing flushes and closes the inner stream.
 */
using System;
using System.IO;

namespace przdo {
    internal sealed class smmsb : rxelc {
        private readonly Stream inner;

        private const int NoMatch = -1;

        public override bool CanRead {
            get {
                return false;
            }
        }

        private readonly byte[] startMarker;

        /// <summary>
        /// Index of the last start-marker byte matched so far, or NoMatch. It equals
        /// startMarker.Length - 1 once the whole marker has been seen.
        /// </summary>
        private int startMatched;

        private readonly byte[] endMarker;

        /// <summary>
        /// The same for the end marker. Once it is complete, every later Write is ignored.
        /// </summary>
        private int endMatched;

        public override bool CanSeek {
            get {
                return false;
            }
        }

        public override bool CanWrite {
            get {
                return true;
            }
        }

        public override long Length {
            get {
                throw new NotSupportedException();
            }
        }

        public override long Position {
            get {
                throw new NotSupportedException();
            }
            set {
                throw new NotSupportedException();
            }
        }

        public smmsb(Stream stream, string tag) {
            if (stream == null) {
                throw new ArgumentNullException(bg.ck(22852));
            }

            inner = stream;
            // The tag is wrapped in bg.ck fragments and encoded with qhzro.rwyhv.
            startMarker = qhzro.rwyhv.GetBytes(bg.ck(22862) + tag + bg.ck(22787));
            startMatched = NoMatch;
            endMarker = qhzro.rwyhv.GetBytes(bg.ck(22789) + tag + bg.ck(22787));
            endMatched = NoMatch;
        }

        public override void Flush() {
            inner.Flush();
        }

        public override int Read(byte[] buffer, int offset, int count) {
            throw new NotSupportedException();
        }

        public override long Seek(long offset, SeekOrigin origin) {
            throw new NotSupportedException();
        }

        public override void SetLength(long v) {
            throw new NotSupportedException();
        }

        public override void Write(byte[] buffer, int offset, int count) {
            if (endMatched == endMarker.Length - 1) {
                return;
            }

            int index = offset;
            int end = offset + count;
            // Skips bytes until the start marker is complete. The marker's own bytes are consumed
            // and never forwarded.
            if (startMatched < startMarker.Length - 1) {
                while (index < end) {
                    if (startMatched == NoMatch && buffer[index] != startMarker[0]) {
                        index++;
                        continue;
                    }

                    if (startMatched <= startMarker.Length - 2) {
                        if (buffer[index] == startMarker[startMatched + 1]) {
                            startMatched++;
                        }
                        else {
                            startMatched = NoMatch;
                        }
                    }

                    index++;
                    if (startMatched == startMarker.Length - 1) {
                        break;
                    }
                }
            }

            // Whatever follows the start marker is the candidate payload. If the marker is still
            // incomplete, index has reached end, count becomes zero and nothing is written.
            count -= index - offset;
            offset = index;
            if (endMatched < endMarker.Length - 1) {
                while (index < end) {
                    if (endMatched == NoMatch && buffer[index] != endMarker[0]) {
                        index++;
                        continue;
                    }

                    if (endMatched <= endMarker.Length - 2) {
                        if (buffer[index] == endMarker[endMatched + 1]) {
                            endMatched++;
                        }
                        else {
                            endMatched = NoMatch;
                        }
                    }

                    if (endMatched != endMarker.Length - 1) {
                        index++;
                        continue;
                    }

                    // Cuts off the end marker: with the payload starting at 10, a 3-byte marker
                    // ending at index 15 gives count 15 - 10 - 3 + 1 = 3, which covers bytes 10 to
                    // 12.
                    count = index - offset - endMarker.Length + 1;
                    break;
                }
            }

            // The inner write is skipped when no payload remains.
            if (offset < buffer.Length && count > 0) {
                inner.Write(buffer, offset, count);
            }
        }

        /// <summary>
        /// Flushes and closes the inner stream before the base cleanup runs, so this wrapper owns
        /// the inner stream.
        /// </summary>
        protected override void rgfrx() {
            Flush();
            inner.Close();
            base.rgfrx();
        }
    }
}
