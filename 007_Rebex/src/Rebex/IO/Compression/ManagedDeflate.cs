/*
 * A cyclic LZ77 history window for Deflate-style coding. Literal bytes are appended with Write,
 * and back-references are replayed with CopyFrom, which also writes the copied bytes back into the
 * history. The enums and the ICompressor interface describe a streaming compressor's state, its
 * block flags, the Deflate block types and the next parsing step.
 */
using System;
using System.Diagnostics;
using System.Security.Cryptography;

namespace Rebex.IO.Compression {
    /// <summary>
    /// Invariant: _end stays in 0.._maximumCapacity, and a value equal to the capacity means the
    /// next byte wraps to index 0.
    /// </summary>
    internal class LZ77Window {
        /// <summary>
        /// Maximum history size.
        /// </summary>
        public readonly int _maximumCapacity;

        /// <summary>
        /// Cyclic buffer space 
        /// </summary>
        public readonly byte[] _buffer;

        /// <summary>
        /// Next write position in the cyclic buffer.
        /// </summary>
        public int _end;

        /// <summary>
        /// For example, 15 bits gives a 32768-byte window.
        /// </summary>
        public LZ77Window(int maximumCapacityBits) {
            this._maximumCapacity = 1 << maximumCapacityBits;
            _buffer = new byte[_maximumCapacity];
        }

        /// <summary>
        /// The wrap happens just before storing, so _end may rest at the capacity between calls.
        /// </summary>
        public void Write(byte value) {
            // Check next point.
            if (this._end == this._maximumCapacity) {
                this._end = 0;
            }
            _buffer[_end++] = value;
        }

        public void Write(byte[] buffer, int offset, int count) {
            // Only the last capacity bytes can stay in history, so they fill the whole buffer and
            // _end resets to 0, where the oldest byte now sits.
            if (count >= this._maximumCapacity) {
                _end = 0;
                Array.Copy(buffer, offset + count - this._maximumCapacity, _buffer, 0, this._maximumCapacity);
            } else {
                WriteInner(buffer, offset, count);
            }
        }

        /// <summary>
        /// Requires count below the capacity. Example with capacity 8, _end 6 and count 4: two
        /// bytes go to 6..7, then _end becomes 2 and the other two go to 0..1.
        /// </summary>
        private void WriteInner(byte[] buffer, int offset, int count) {
            int length = _maximumCapacity - _end;
            if (count <= length) {
                Array.Copy(buffer, offset, _buffer, _end, count);
                _end += count;
            } else {
                Array.Copy(buffer, offset, _buffer, _end, length);
                _end = count - length;
                Array.Copy(buffer, offset + length, _buffer, 0, _end);
            }
        }

        /// <summary>
        /// Turns a backward distance into a start index. For example, _end 2, distance 5 and
        /// capacity 8 give 5. Copied bytes go both to the output and to the window, so a match
        /// longer than its distance repeats its pattern.
        /// </summary>
        public void CopyFrom(int distance, int count, byte[] buffer, int offset) {
            distance = this._end - distance;
            if (distance < 0)
                distance += this._maximumCapacity;

            while (count > 0) {
                // The source lies at or after _end, so it runs to the physical end before
                // continuing at 0. Here _end plus the bytes copied cannot pass the capacity.
                if (distance >= this._end) {
                    int length = this._maximumCapacity - distance;
                    if (count <= length) {
                        Array.Copy(_buffer, distance, buffer, offset, count);
                        Array.Copy(_buffer, distance, _buffer, _end, count);
                        _end += count;
                        break;
                    } else {
                        Array.Copy(_buffer, distance, buffer, offset, length);
                        offset += length;
                        count -= length;
                        Array.Copy(_buffer, distance, _buffer, _end, length);
                        _end += length;

                        if (count <= _end) {
                            Array.Copy(_buffer, 0, buffer, offset, count);
                            WriteInner(_buffer, 0, count);
                            break;
                        } else {
                            distance = 0;
                            Array.Copy(_buffer, 0, buffer, offset, _end);
                            offset += _end;
                            count -= _end;
                            WriteInner(_buffer, 0, _end);
                        }
                    }
                } else {
                    // Only _end minus distance bytes exist before the source reaches the write
                    // point. Each pass appends them, which lengthens the run available to the next
                    // pass.
                    int length = _end - distance;
                    if (count <= length) {
                        Array.Copy(_buffer, distance, buffer, offset, count);
                        WriteInner(_buffer, distance, count);
                        break;
                    } else {
                        Array.Copy(_buffer, distance, buffer, offset, length);
                        offset += length;
                        count -= length;
                        WriteInner(_buffer, distance, length);
                    }
                }
            }
        }
    }

    internal enum CompressorState {
        NewInput = 1 << 0,
        MoreOutput = 1 << 1,
        /// <summary>
        /// Numerically this equals NewInput combined with MoreOutput.
        /// </summary>
        Finish = 3,
    }

    [Flags]
    enum BlockFlag {
        None = 0,
        FlushBlock = 1,
        /// <summary>
        /// FinalBlock contains the FlushBlock bit, so a test for flushing also matches final
        /// blocks.
        /// </summary>
        FinalBlock = FlushBlock | 2,
    }

    internal interface ICompressor {
        CompressorState State { get; }
        void SetInput(byte[] input, int offset, int count, BlockFlag flag);
        int Process(byte[] output, int offset, int count);
        int Finish();
    }

    internal enum CompressionType {
        Compress = 0,
        Decompress = 1,
    }

    /// <summary>
    /// These values match the Deflate block-type field.
    /// </summary>
    internal enum BlockCompressionMethod {
        NoCompression = 0,
        StaticHuffman = 1,
        DynamicHuffman = 2,
    }

    enum CompressorNext {
        BlockHeaderBit = 0,
        BlockCompressType = 1,
        NoCompressLen = 3,
        NoCompressNlen = 4,
        DynamicTree = 5,
        Data = 6,
        Analyze = 15,
    }
}
