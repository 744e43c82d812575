/*
 * Inflates a Deflate stream, or its Deflate64 variant, one piece at a time. The caller supplies
 * input with SetInput, calls Process until State is no longer MoreOutput, and calls Finish after
 * the final block, which also readies the instance for another stream. Process is a resumable
 * state machine over blockState: it reads block headers and then hands stored blocks to
 * copyStoredBlock, dynamic table headers to readDynamicHeader, and coded data to
 * decodeCompressedBlock, which switches to decodeFast while plenty of input is buffered. All steps
 * share one bit buffer that is filled from the input array with the lowest bit first. Each step
 * stops by setting status, so the next call resumes exactly where decoding paused, and decoded
 * bytes also go into a sliding window from which back-references are copied.
 */
using System;
using Rebex.IO.Compression;

namespace przdo
{
    /// <summary>
    /// Incrementally inflates Deflate (and optionally Deflate64) compressed data.
    /// </summary>
    internal class gzyvs : IDecompressor
    {
        /// <summary>
        /// Masks with the low n bits set, indexed by bit count n from 0 to 16; for example
        /// bitMasks[5] is 31, which keeps the 5 extra bits at the low end of bitBuffer.
        /// </summary>
        private static readonly int[] bitMasks;

        /// <summary>
        /// Base match lengths for length symbols 257 to 284, indexed by symbol minus 257; symbol
        /// 285 is handled separately because its meaning depends on isDeflate64.
        /// </summary>
        private static readonly int[] lengthBases;

        /// <summary>
        /// Extra bits that follow each length symbol, indexed like lengthBases; decodeFast reads
        /// them from here, while decodeLength computes the same values as (symbol - 261) &gt;&gt;
        /// 2.
        /// </summary>
        private static readonly int[] lengthExtraBits;

        /// <summary>
        /// Base match distances indexed by distance symbol; decodeOffset accepts entries 30 and 31
        /// only when isDeflate64 is set.
        /// </summary>
        private static readonly int[] distanceBases;

        /// <summary>
        /// Extra bits that follow each distance symbol, indexed like distanceBases; decodeOffset
        /// computes the same values as (symbol - 2) &gt;&gt; 1.
        /// </summary>
        private static readonly int[] distanceExtraBits;

        /// <summary>
        /// Position inside a Huffman block, kept in a field so that decoding can pause at any step
        /// when input or output runs out and resume there on the next call.
        /// </summary>
        private enum HuffmanState
        {
            /// <summary>
            /// Steps of a dynamic block header used by readDynamicHeader, in the order they appear
            /// in the stream.
            /// </summary>
            ReadLiteralCount = 1,
            ReadDistanceCount,
            ReadCodeLengthCount,
            ReadCodeLengthCodes,
            ReadCodeLength,
            ApplyCodeLength,
            /// <summary>
            /// Steps for decoding one literal or match, used by decodeCompressedBlock and
            /// decodeFast; CopyMatch also holds a match whose copy was cut short by a full output
            /// buffer.
            /// </summary>
            DecodeLiteral = 9,
            ReadLengthExtra,
            DecodeDistance,
            ReadDistanceExtra,
            CopyMatch
        }

        /// <summary>
        /// input data buffer
        /// </summary>
        private byte[] inputBuffer;

        /// <summary>
        /// index of next byte to read in input buffer
        /// </summary>
        private int inputIndex;

        /// <summary>
        /// number of bytes left in the input buffer
        /// </summary>
        private int inputCount;

        /// <summary>
        /// current bits buffer
        /// </summary>
        private int bitBuffer;

        /// <summary>
        /// number of valid bits in the buffer
        /// </summary>
        private int bitCount;

        /// <summary>
        /// Set from the first header bit of each block; when that block ends, the decoder reports
        /// Finish instead of reading another header.
        /// </summary>
        private bool isFinalBlock;

        /// <summary>
        /// Outer step of Process: the block header bit, the block type, the stored length fields,
        /// the dynamic table header, or the block data.
        /// </summary>
        private CompressorNext blockState;

        /// <summary>
        /// Type of the current block, taken from the two type bits; it selects how the Data step
        /// produces output.
        /// </summary>
        private BlockCompressionMethod blockType;

        /// <summary>
        /// Bytes of the current stored block that are not yet copied; copyStoredBlock counts it
        /// down, and the block ends when it reaches zero.
        /// </summary>
        private int storedLength;

        /// <summary>
        /// Literal/length table for the current block: the shared fixed table, or one built from
        /// the dynamic header.
        /// </summary>
        private veqse literalTable;

        /// <summary>
        /// Distance table, replaced at the same points as literalTable.
        /// </summary>
        private veqse distanceTable;

        /// <summary>
        /// Current Huffman step; it is meaningful only while blockState is DynamicTree, or Data
        /// with a Huffman block type.
        /// </summary>
        private HuffmanState huffmanState;

        /// <summary>
        /// sliding window buffer
        /// </summary>
        private icqrv slidingWindow;

        /// <summary>
        /// Selects Deflate64 rules: the window is created with 16 instead of 15, distance symbols
        /// 30 and 31 are allowed, up to 32 distance codes are accepted, and length symbol 285
        /// carries 16 extra bits.
        /// </summary>
        private bool isDeflate64;

        /// <summary>
        /// True until input is first supplied, and again after Finish, so the Deflate64 flag cannot
        /// change in the middle of a stream.
        /// </summary>
        private bool canConfigure;

        /// <summary>
        /// Logger, if configured
        /// </summary>
        private readonly Rebex.ILogWriter logger;

        /// <summary>
        /// Number of literal/length code lengths in the dynamic header: 257 plus the 5-bit field,
        /// at most 286.
        /// </summary>
        private int literalCodeCount;

        /// <summary>
        /// Number of distance code lengths: 1 plus the 5-bit field, at most 30, or 32 for
        /// Deflate64.
        /// </summary>
        private int distanceCodeCount;

        /// <summary>
        /// Number of code-length code lengths: 4 plus the 4-bit field, limited to the length of
        /// veqse.muqas.
        /// </summary>
        private int codeLengthCodeCount;

        /// <summary>
        /// Last value read in the dynamic header; it is a field so that a symbol decoded in
        /// ReadCodeLength survives until ApplyCodeLength can read its extra bits, even across
        /// Process calls.
        /// </summary>
        private int currentSymbol;

        /// <summary>
        /// Next slot of codeLengths to fill; it is used first for the code-length code lengths,
        /// then reset to 0 and reused for the literal and distance lengths.
        /// </summary>
        private int codeLengthIndex;

        /// <summary>
        /// Code lengths of the current dynamic header, with the literal/length lengths first and
        /// the distance lengths right after them; 318 slots fit the largest header, 286 plus 32.
        /// </summary>
        private int[] codeLengths;

        /// <summary>
        /// Table for the code-length alphabet; it is built after the code-length code lengths are
        /// read and used only to decode the rest of the header.
        /// </summary>
        private veqse codeLengthTable;

        /// <summary>
        /// Length of the pending match; after a partial copy it holds the number of bytes still to
        /// be copied.
        /// </summary>
        private int matchLength;

        /// <summary>
        /// Distance of the pending match, passed to the window copy routines together with
        /// matchLength.
        /// </summary>
        private int matchDistance;

        /// <summary>
        /// Extra bits still to be read for the current length or distance symbol.
        /// </summary>
        private int extraBits;

        /// <summary>
        /// Result of the last call and what the caller must do next; Process resets it to the
        /// default value while working, and steps set NewInput, MoreOutput or Finish to end the
        /// loop.
        /// </summary>
        private CompressorState status = CompressorState.NewInput;

        /// <summary>
        /// Zero-based number of the current block, used only in log and error messages; it is -1
        /// until the first header bit is read.
        /// </summary>
        private int blockIndex = -1;

        /// <summary>
        /// Gets a value indicating whether the reader is positioned at a block boundary.
        /// </summary>
        /// <value> Returns <b>true</b> if the next block header is to be read. </value>
        public bool IsAwaitingNewBlock
        {
            // True between blocks, which includes before the first block and after the final one.
            get { return blockState == CompressorNext.BlockHeaderBit; }
        }

        /// <summary>
        /// The status of current operation.
        /// </summary>
        /// <value> The status of current operation. </value>
        public CompressorState State
        {
            get { return status; }
        }

        /// <summary>
        /// Whether the Deflate64 variant is decoded. Can only be changed before input is supplied.
        /// </summary>
        public bool wlwel
        {
            get
            {
                return isDeflate64;
            }

            set
            {
                // Changing the flag is allowed only before the first SetInput of a stream and
                // after Finish, because the window and the table limits depend on it for the whole
                // stream.
                if (!canConfigure)
                {
                    throw new InvalidOperationException(bg.ck(48725));
                }

                isDeflate64 = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="gzyvs"/> class.
        /// </summary>
        public gzyvs()
            : this(false, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="gzyvs"/> class.
        /// </summary>
        /// <param name="logWriter"> The logger </param>
        public gzyvs(Rebex.ILogWriter logWriter)
            : this(false, logWriter)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="gzyvs"/> class.
        /// </summary>
        /// <param name="deflate64"> If true, the Deflate64 variant is decoded. </param>
        /// <param name="logWriter"> The logger </param>
        public gzyvs(bool deflate64, Rebex.ILogWriter logWriter = null)
        {
            canConfigure = true;
            isDeflate64 = deflate64;
            logger = logWriter;
        }

        /// <summary>
        /// Configures a decompressor instance, so it can proceed with current stream.
        /// </summary>
        /// <param name="subject"> The input buffer. </param>
        /// <param name="startIndex"> The index, within <paramref name="subject" />, where the input starts. </param>
        /// <param name="count"> The number of available bytes at the given <paramref name="startIndex" />. </param>
        /// <param name="mode"> The processing mode; only the default value is supported. </param>
        public void SetInput(byte[] subject, int startIndex, int count, BlockFlag mode)
        {
            // New input is accepted only after Process has asked for it with NewInput, which is
            // also the initial state; otherwise the unread part of the current buffer would be
            // replaced.
            if (status != CompressorState.NewInput)
            {
                throw new InvalidOperationException(bg.ck(45150));
            }

            if (mode != default(BlockFlag))
            {
                throw new ArgumentException(bg.ck(48661), bg.ck(48700));
            }

            if (subject == null)
            {
                throw new ArgumentNullException(bg.ck(23852), bg.ck(45061));
            }

            if (startIndex < 0)
            {
                throw khwxb.sirmd(bg.ck(22307), startIndex, bg.ck(45814));
            }

            if (count < 0)
            {
                throw khwxb.sirmd(bg.ck(22314), count, bg.ck(22479));
            }

            // The range must fit in the array; for example, start 10 with count 5 needs a length
            // of at least 15.
            if (startIndex + count > subject.Length)
            {
                throw new ArgumentException(bg.ck(45802));
            }

            // The window is created on the first SetInput of a stream and kept across later
            // buffers, because matches can refer to bytes decoded from earlier input; Finish drops
            // it.
            if (slidingWindow == null)
            {
                slidingWindow = new icqrv(isDeflate64 ? 16 : 15);
            }

            // The array reference is stored, not copied, so its contents must stay unchanged until
            // Process asks for new input.
            inputBuffer = subject;
            inputIndex = startIndex;
            inputCount = count;
            status = CompressorState.MoreOutput;
            // From here on the Deflate64 flag is locked until Finish runs.
            canConfigure = false;
        }

        /// <summary>
        /// Extracts a range of bytes from the inflated data.
        /// </summary>
        /// <param name="buffer"> A byte array which acts as a buffer to store the extracted data. </param>
        /// <param name="index"> The index within <paramref name="buffer" /> of the first extracted byte. </param>
        /// <param name="count"> The number of bytes to extract. Must be non-negative. </param>
        /// <returns> The total number of bytes which were actually extracted. </returns>
        /// <exception cref="System.InvalidOperationException"> The reader is in wrong <see cref="State" />. </exception>
        public int Process(byte[] buffer, int index, int count)
        {
            // Process may run only while output is pending; after NewInput the caller must supply
            // input, and after Finish it must call Finish.
            if (status != CompressorState.MoreOutput)
            {
                throw new InvalidOperationException(bg.ck(45094));
            }

            if (buffer == null)
            {
                throw new ArgumentNullException(bg.ck(24012), bg.ck(45202));
            }

            if (index < 0)
            {
                throw khwxb.sirmd(bg.ck(22307), index, bg.ck(45814));
            }

            if (count < 0)
            {
                throw khwxb.sirmd(bg.ck(22314), count, bg.ck(22479));
            }

            if (index + count > buffer.Length)
            {
                throw new ArgumentException(bg.ck(45802));
            }

            // A zero count returns at once, leaving status at MoreOutput.
            if (count == 0)
            {
                return 0;
            }

            int value;
            // requested lets the result be computed as the number of bytes written, since the
            // steps decrease count as they fill the buffer.
            int requested = count;
            // The default status means keep going; the loop ends only when a step sets status,
            // either through readBits running short or through a step filling the output, needing
            // input or reaching the end.
            status = default(CompressorState);
            while (status == default(CompressorState))
            {
                // Tops the bit buffer up to at least 16 bits when input allows, so the header
                // fields below, at most 16 bits each, can be read in one step; each new byte is
                // placed above the bits already held, so with 3 bits buffered the byte is shifted
                // left by 3.
                while ((bitCount < 16) && (inputCount > 0))
                {
                    bitBuffer |= inputBuffer[inputIndex] << bitCount;
                    inputIndex++;
                    inputCount--;

                    bitCount += 8;
                }

                switch (blockState)
                {
                    case CompressorNext.BlockHeaderBit:
                        // A negative result means too few bits; readBits has already set NewInput,
                        // so break lets the outer loop end.
                        value = readBits(1);
                        if (value < 0)
                        {
                            break;
                        }

                        isFinalBlock = value == 1;
                        blockIndex++;

                        blockState = CompressorNext.BlockCompressType;
                        log(Rebex.LogLevel.Verbose, bg.ck(45196), bg.ck(45225), blockIndex, isFinalBlock);
                        break;

                    case CompressorNext.BlockCompressType:
                        // Two bits give the block type: 0 stored, 1 fixed Huffman, 2 dynamic
                        // Huffman, 3 reserved; the value is -1 when the bits are short.
                        value = readBits(2);

                        switch (value)
                        {
                            case 0:
                                blockType = BlockCompressionMethod.NoCompression;
                                blockState = CompressorNext.NoCompressLen;

                                // Discard remaining (0..7) bits to read next byte
                                var missingBits = bitCount & 0x07;
                                // Stored data starts at a byte boundary, so the bits left over
                                // from the current byte are dropped; for example, with 13 bits
                                // buffered, 5 are discarded and one whole byte remains.
                                bitBuffer >>= missingBits;
                                bitCount -= missingBits;

                                log(Rebex.LogLevel.Verbose, bg.ck(45196), bg.ck(45391), blockIndex);
                                break;

                            case 1:
                                blockType = BlockCompressionMethod.StaticHuffman;
                                huffmanState = HuffmanState.DecodeLiteral;
                                // Fixed Huffman blocks reuse the static tables from veqse instead
                                // of building new ones.
                                literalTable = veqse.bevhg;
                                distanceTable = veqse.zcfqn;
                                blockState = CompressorNext.Data;
                                log(Rebex.LogLevel.Verbose, bg.ck(45196), bg.ck(45330), blockIndex);
                                break;

                            case 2:
                                blockType = BlockCompressionMethod.DynamicHuffman;
                                huffmanState = HuffmanState.ReadLiteralCount;
                                blockState = CompressorNext.DynamicTree;
                                log(Rebex.LogLevel.Verbose, bg.ck(45196), bg.ck(45365), blockIndex);
                                break;

                            case 3:
                                // The reserved type 3 is rejected as corrupt data.
                                throw new heyrl(roihn.ihwnc(bg.ck(48673), blockIndex));

                            default:
                                // not enough input bits available to read the block type
                                break;
                        }

                        break;

                    case CompressorNext.NoCompressLen:
                        // LEN of the stored block: 16 bits taken from the bit buffer, so the first
                        // byte is the low byte.
                        value = readBits(16);
                        if (value < 0)
                        {
                            break;
                        }

                        storedLength = value;
                        blockState = CompressorNext.NoCompressNlen;
                        break;

                    case CompressorNext.NoCompressNlen:
                        value = readBits(16);
                        if (value < 0)
                        {
                            break;
                        }

                        // NLEN must be the ones' complement of LEN; for example, LEN 5 requires
                        // NLEN 0xFFFA.
                        if (storedLength != ((~value) & 0xffff))
                        {
                            throw new heyrl(roihn.ihwnc(bg.ck(48882), blockIndex));
                        }

                        blockState = CompressorNext.Data;
                        // Jumps into the copy in the same pass; copyStoredBlock first drains any
                        // whole bytes still held in the bit buffer.
                        goto case CompressorNext.Data;

                    case CompressorNext.DynamicTree:
                        // readDynamicHeader runs its own loop and returns either with status set
                        // or with blockState switched to Data.
                        readDynamicHeader();
                        break;

                    case CompressorNext.Data:
                        switch (blockType)
                        {
                            case BlockCompressionMethod.NoCompression:
                                copyStoredBlock(buffer, ref index, ref count);
                                break;

                            case BlockCompressionMethod.StaticHuffman:
                            case BlockCompressionMethod.DynamicHuffman:
                                decodeCompressedBlock(buffer, ref index, ref count);
                                break;

                            default:
                                throw new InvalidOperationException(roihn.ihwnc(bg.ck(48673), blockIndex));
                        }

                        break;

                    default:
                        throw new InvalidOperationException(bg.ck(45566));
                }
            }

            // For example, a request for 100 bytes that leaves count at 40 returns 60.
            return requested - count;
        }

        /// <summary>
        /// Finishes the decompression and frees the resources allocated internally by the reader.
        /// </summary>
        /// <remarks>
        /// After this call another <see cref="SetInput" /> calls can be performed reusing the same
        /// instance of <see cref="gzyvs" />.
        /// </remarks>
        /// <returns> The number of input bytes which were not consumed. </returns>
        public int Finish()
        {
            // Finish is valid only after the final block has ended.
            if (status != CompressorState.Finish)
            {
                throw new InvalidOperationException(bg.ck(45458));
            }

            // Ending the final block aligns to a byte boundary, so only whole bytes should remain
            // in the bit buffer; anything else is rejected.
            int partialBits = bitCount & 7;
            if (partialBits > 0)
            {
                throw new InvalidOperationException(bg.ck(48797));
            }

            // Whole bytes already moved into the bit buffer came from the input but were not used,
            // so they are counted back; for example, 16 buffered bits and 3 unread input bytes
            // return 5.
            inputCount += bitCount >> 3;
            inputBuffer = null;
            // Dropping the window makes the next SetInput start a new stream with a fresh window.
            slidingWindow = null;
            bitCount = 0;
            bitBuffer = 0;
            blockIndex = -1;

            status = CompressorState.NewInput;
            canConfigure = true;

            return inputCount;
        }

        /// <summary>
        /// Writes a formatted message when a logger is set and its level lets the message pass.
        /// </summary>
        private void log(Rebex.LogLevel level, string area, string format, params object[] args)
        {
            // Messages are formatted only when they will actually be written.
            if (logger != null && logger.Level <= level)
            {
                logger.Write(level, typeof(gzyvs), -1, area, roihn.vqpak(format, args));
            }
        }

        /// <summary>
        /// Takes count bits from the low end of bitBuffer. If fewer are buffered, it consumes
        /// nothing, sets NewInput and returns -1, so the caller can retry the same step after more
        /// input arrives. For example, with bitBuffer holding binary 101101 and count 3, it returns
        /// 5 and leaves binary 101.
        /// </summary>
        private int readBits(int count)
        {
            if (bitCount < count)
            {
                status = CompressorState.NewInput;
                return -1;
            }

            var ret = bitBuffer & ((1 << count) - 1);
            bitBuffer >>= count;
            bitCount -= count;

            return ret;
        }

        /// <summary>
        /// Copies the remaining bytes of a stored block to the output buffer.
        /// </summary>
        private void copyStoredBlock(byte[] buffer, ref int index, ref int count)
        {
            // clear the rest of the value buffer, which shouldn't contain full bytes anyway
            while (bitCount > 0 && storedLength > 0 && count > 0)
            {
                // Bytes that a refill already moved into bitBuffer are emitted first from its low
                // byte, because the input index has moved past them.
                byte v = unchecked((byte)bitBuffer);
                buffer[index] = v;
                slidingWindow.vnpvp(v);

                index++;
                count--;
                storedLength--;

                bitBuffer >>= 8;
                bitCount -= 8;
                // A negative bitCount would mean a partial byte was buffered, which the alignment
                // at the block type step rules out.
                if (bitCount < 0)
                {
                    throw new InvalidOperationException(roihn.ihwnc(bg.ck(48825), blockIndex));
                }
            }

            // copy remaining data directly
            var n = Math.Min(storedLength, Math.Min(inputCount, count));
            // The direct copy is limited by the block, the input and the output space; for
            // example, 1000 bytes left in the block, 300 in the input and 500 of space copy 300.
            if (n > 0)
            {
                // The bytes also go into the window, so later blocks can refer back to them.
                slidingWindow.zsdak(inputBuffer, inputIndex, n);

                Array.Copy(inputBuffer, inputIndex, buffer, index, n);
                index += n;
                count -= n;
                inputIndex += n;
                inputCount -= n;
                storedLength -= n;
            }

            // if we've read everything in block state, decide what to do
            if (storedLength == 0)
            {
                // The block is done, so the next pass reads a new header; a final stored block
                // ends the stream.
                blockState = CompressorNext.BlockHeaderBit;
                if (isFinalBlock)
                {
                    status = CompressorState.Finish;
                    return;
                }
            }

            // if we don't have input data, return to caller
            if (inputCount == 0)
            {
                // This check comes before the output check, so when input and space run out
                // together, NewInput is reported.
                status = CompressorState.NewInput;
                return;
            }

            // if we don't have space to inflate, return output
            if (count == 0)
            {
                // If neither input nor space ran out, status stays at the default and Process goes
                // on, for example to the next block header.
                status = CompressorState.MoreOutput;
            }
        }

        /// <summary>
        /// Decodes the literal/length and distance code tables of a dynamic block.
        /// </summary>
        private void readDynamicHeader()
        {
            // Loops until a step runs short of bits or the tables are complete; the 24-bit refill
            // target leaves room for a code together with its extra bits.
            while (status == default(CompressorState))
            {
                while (bitCount < 24 && inputCount > 0)
                {
                    bitBuffer |= inputBuffer[inputIndex] << bitCount;
                    inputIndex++;
                    inputCount--;

                    bitCount += 8;
                }

                switch (huffmanState)
                {
                    case HuffmanState.ReadLiteralCount:
                        currentSymbol = readBits(5);
                        if (currentSymbol < 0)
                        {
                            break;
                        }

                        // For example, a field value of 29 gives 286, the largest count accepted;
                        // 30 or 31 would give 287 or 288 and are rejected.
                        literalCodeCount = currentSymbol + 257;
                        if (literalCodeCount > 286)
                        {
                            throw new heyrl(roihn.ihwnc(bg.ck(48968), blockIndex));
                        }

                        huffmanState = HuffmanState.ReadDistanceCount;
                        break;

                    case HuffmanState.ReadDistanceCount:
                        currentSymbol = readBits(5);
                        if (currentSymbol < 0)
                        {
                            break;
                        }

                        distanceCodeCount = currentSymbol + 1;
                        // The limit follows the variant: 30 distance codes for Deflate and 32 for
                        // Deflate64.
                        if (distanceCodeCount > (isDeflate64 ? 32 : 30))
                        {
                            throw new heyrl(roihn.ihwnc(bg.ck(48910), blockIndex));
                        }

                        huffmanState = HuffmanState.ReadCodeLengthCount;
                        break;

                    case HuffmanState.ReadCodeLengthCount:
                        currentSymbol = readBits(4);
                        if (currentSymbol < 0)
                        {
                            break;
                        }

                        codeLengthCodeCount = currentSymbol + 4;
                        if (codeLengthCodeCount > veqse.muqas.Length)
                        {
                            throw new heyrl(roihn.ihwnc(bg.ck(49098), blockIndex));
                        }

                        // The array is allocated once per instance and reused for later dynamic
                        // blocks; only the first veqse.muqas.Length slots are cleared, so
                        // code-length code lengths left out of the header read as zero.
                        if (codeLengths == null)
                        {
                            codeLengths = new int[318];
                        }
                        else
                        {
                            Array.Clear(codeLengths, 0, veqse.muqas.Length);
                        }

                        codeLengthIndex = 0;
                        huffmanState = HuffmanState.ReadCodeLengthCodes;
                        break;

                    case HuffmanState.ReadCodeLengthCodes:
                        currentSymbol = readBits(3);
                        if (currentSymbol < 0)
                        {
                            break;
                        }

                        // Code-length code lengths arrive in the order given by veqse.muqas, so
                        // each one is stored at the slot that table names.
                        codeLengths[veqse.muqas[codeLengthIndex++]] = currentSymbol;
                        if (codeLengthIndex < codeLengthCodeCount)
                        {
                            break;
                        }

                        if (codeLengthIndex > codeLengthCodeCount)
                        {
                            throw new heyrl(roihn.ihwnc(bg.ck(49034), blockIndex));
                        }

                        // Built from the first veqse.muqas.Length entries of codeLengths.
                        codeLengthTable = new veqse(codeLengths, veqse.muqas.Length);
                        // The index restarts at 0 because the literal and distance lengths
                        // overwrite the same array from the start.
                        codeLengthIndex = 0;
                        huffmanState = HuffmanState.ReadCodeLength;
                        break;

                    case HuffmanState.ReadCodeLength:
                        // Decodes one code-length symbol straight from the bit buffer; a negative
                        // result means the bits are not enough.
                        currentSymbol = codeLengthTable.iqhpc(ref bitBuffer, ref bitCount);
                        if (currentSymbol < 0)
                        {
                            status = CompressorState.NewInput;
                            break;
                        }

                        huffmanState = HuffmanState.ApplyCodeLength;
                        break;

                    case HuffmanState.ApplyCodeLength:
                        // Kept separate from ReadCodeLength so that a repeat code whose extra bits
                        // are missing stays in currentSymbol and is applied on a later call
                        // instead of being decoded again.
                        if (!applyCodeLength(currentSymbol))
                        {
                            // incomplete data: retry with the same symbol when more input is available
                            break;
                        }

                        if (codeLengthIndex < literalCodeCount + distanceCodeCount)
                        {
                            huffmanState = HuffmanState.ReadCodeLength;
                            break;
                        }

                        // A repeat code can run past the declared total, for example 18 writing
                        // 138 zeros near the end; such a header is rejected.
                        if (codeLengthIndex > literalCodeCount + distanceCodeCount)
                        {
                            throw new heyrl(roihn.ihwnc(bg.ck(48223), blockIndex));
                        }

                        // build huffman table for literal/length codes
                        literalTable = new veqse(codeLengths, 0, literalCodeCount);

                        // build huffman table for distance codes
                        distanceTable = new veqse(codeLengths, literalCodeCount, distanceCodeCount);

                        // Returning without setting status lets Process go straight on to the
                        // block data, starting with a literal.
                        huffmanState = HuffmanState.DecodeLiteral;
                        blockState = CompressorNext.Data;
                        return;

                    default:
                        throw new InvalidOperationException(roihn.ozcij(bg.ck(48143), huffmanState, blockIndex));
                }
            }
        }

        /// <summary>
        /// Stores a decoded code length or expands a repeat code.
        /// </summary>
        private bool applyCodeLength(int symbol)
        {
            // Symbols 0 to 15 are code lengths themselves, and 16 to 18 are repeat codes with 2, 3
            // or 7 extra bits. The method returns false only when those extra bits are not yet
            // available, and in that case it leaves codeLengthIndex unchanged.
            if (symbol < 16)
            {
                codeLengths[codeLengthIndex++] = symbol;
                return true;
            }

            int repeat;
            switch (symbol)
            {
                case 16:
                {
                    repeat = readBits(2);
                    if (repeat < 0)
                    {
                        return false;
                    }

                    // Code 16 repeats the previous length 3 to 6 times; for example, extra bits of
                    // value 2 give 5 copies.
                    repeat += 3;
                    if (codeLengthIndex == 0)
                    {
                        // At the first slot there is no previous length to repeat.
                        throw new heyrl(roihn.ihwnc(bg.ck(48348), blockIndex));
                    }

                    // This checks only the array size; the caller checks the total against the
                    // declared counts.
                    if (codeLengthIndex + repeat > codeLengths.Length)
                    {
                        throw new heyrl(roihn.ihwnc(bg.ck(48287), blockIndex));
                    }

                    int previous = codeLengths[codeLengthIndex - 1];
                    for (int m = 0; m < repeat; m++)
                    {
                        codeLengths[codeLengthIndex++] = previous;
                    }

                    return true;
                }

                case 17:
                {
                    repeat = readBits(3);
                    if (repeat < 0)
                    {
                        return false;
                    }

                    // Code 17 writes 3 to 10 zero lengths.
                    repeat += 3;
                    if (codeLengthIndex + repeat > codeLengths.Length)
                    {
                        throw new heyrl(roihn.ihwnc(bg.ck(48287), blockIndex));
                    }

                    Array.Clear(codeLengths, codeLengthIndex, repeat);
                    codeLengthIndex += repeat;
                    return true;
                }

                case 18:
                {
                    repeat = readBits(7);
                    if (repeat < 0)
                    {
                        return false;
                    }

                    // Code 18 writes 11 to 138 zero lengths; for example, extra bits of value 127
                    // give 138.
                    repeat += 11;
                    if (codeLengthIndex + repeat > codeLengths.Length)
                    {
                        throw new heyrl(roihn.ihwnc(bg.ck(48287), blockIndex));
                    }

                    Array.Clear(codeLengths, codeLengthIndex, repeat);
                    codeLengthIndex += repeat;
                    return true;
                }

                default:
                    // Symbols above 18 are outside the code-length alphabet.
                    throw new InvalidOperationException(roihn.ozcij(bg.ck(48448), huffmanState, blockIndex));
            }
        }

        /// <summary>
        /// Decodes symbols into the sliding window while enough input is available.
        /// Returns <b>true</b> when the end of the block was reached.
        /// </summary>
        private bool decodeFast(ref int remaining)
        {
            // The refills in this loop read input without checking inputCount; the loop is entered
            // only with at least 5 input bytes and repeats only while at least 8 remain. Output
            // goes only to the window, and remaining counts the window space that may still be
            // filled.
            do
            {
                // 15 bits cover the longest Huffman code, so one lookup can resolve any symbol.
                while (bitCount < 15)
                {
                    bitBuffer |= inputBuffer[inputIndex] << bitCount;
                    inputIndex++;
                    inputCount--;

                    bitCount += 8;
                }

                int symbol;
                int length;
                // First-level lookup on the low bits: a nonzero length gives the symbol directly,
                // and zero means a longer code whose rest is looked up in a second-level table
                // chosen by the same key.
                int key = bitBuffer & literalTable.msmmw;
                length = literalTable.uukkj[key];
                if (length > 0)
                {
                    symbol = literalTable.gcuno[key];
                    bitBuffer >>= length;
                    bitCount -= length;
                }
                else
                {
                    // Without a second-level table for this key, the bits form no valid code.
                    if (literalTable.bofhp == null || literalTable.bofhp[key] == null)
                    {
                        throw new heyrl(roihn.ihwnc(bg.ck(48436), bitBuffer & 0x7fff));
                    }

                    // The bits above the first-level key, shifted by fnuzb and masked by egjyk,
                    // select the entry in the second-level table.
                    int subKey = bitBuffer >> literalTable.fnuzb & literalTable.egjyk;
                    length = literalTable.bofhp[key][subKey];
                    symbol = literalTable.nmqmr[key][subKey];
                    if (length == 0)
                    {
                        throw new heyrl(roihn.ihwnc(bg.ck(48436), bitBuffer & 0x7fff));
                    }

                    bitBuffer >>= length;
                    bitCount -= length;
                }

                // Literals go straight into the window without a wrap check, because the caller
                // limited remaining to the space before treif.
                if (symbol < 256)
                {
                    slidingWindow.jmrjn[slidingWindow.abxbx++] = unchecked((byte)symbol);
                    --remaining;
                    continue;
                }

                if (symbol == 256)
                {
                    // End of block: the next pass reads a new header.
                    blockState = CompressorNext.BlockHeaderBit;
                    if (isFinalBlock)
                    {
                        // At the end of the stream the decoder moves to the next byte boundary, so
                        // Finish can hand back whole unused bytes.
                        int padding = bitCount & 7;
                        bitBuffer >>= padding;
                        bitCount -= padding;
                        status = CompressorState.Finish;
                    }

                    return true;
                }

                // Length symbol 285 means 258 in Deflate, and base 3 with 16 extra bits in
                // Deflate64, which gives 3 to 65538.
                if (symbol == 285)
                {
                    if (isDeflate64)
                    {
                        matchLength = 3;
                        extraBits = 16;
                    }
                    else
                    {
                        matchLength = 258;
                        extraBits = 0;
                    }
                }
                else
                {
                    // For example, symbol 266 maps to index 9: base 13 with 1 extra bit, so 13 or
                    // 14.
                    symbol -= 257;
                    if (symbol >= lengthBases.Length)
                    {
                        throw new heyrl(roihn.ozcij(bg.ck(48576), symbol, blockIndex));
                    }

                    matchLength = lengthBases[symbol];
                    extraBits = lengthExtraBits[symbol];
                }

                if (extraBits > 0)
                {
                    while (bitCount < extraBits)
                    {
                        bitBuffer |= inputBuffer[inputIndex] << bitCount;
                        inputIndex++;
                        inputCount--;

                        bitCount += 8;
                    }

                    // The extra bits are taken from the low end of the buffer and added to the
                    // base.
                    matchLength += (bitBuffer & bitMasks[extraBits]);
                    bitBuffer >>= extraBits;
                    bitCount -= extraBits;
                }

                // read distance code
                while (bitCount < 15)
                {
                    bitBuffer |= inputBuffer[inputIndex] << bitCount;
                    inputIndex++;
                    inputCount--;

                    bitCount += 8;
                }

                key = bitBuffer & distanceTable.msmmw;
                length = distanceTable.uukkj[key];
                if (length > 0)
                {
                    symbol = distanceTable.gcuno[key];
                    bitBuffer >>= length;
                    bitCount -= length;
                }
                else
                {
                    if (distanceTable.bofhp == null || distanceTable.bofhp[key] == null)
                    {
                        throw new heyrl(roihn.ihwnc(bg.ck(48436), bitBuffer & 0x7fff));
                    }

                    int subKey = bitBuffer >> distanceTable.fnuzb & distanceTable.egjyk;
                    length = distanceTable.bofhp[key][subKey];
                    symbol = distanceTable.nmqmr[key][subKey];
                    if (length == 0)
                    {
                        throw new heyrl(roihn.ihwnc(bg.ck(48436), bitBuffer & 0x7fff));
                    }

                    bitBuffer >>= length;
                    bitCount -= length;
                }

                // Distance symbols 0 to 3 have no extra bits and mean distances 1 to 4.
                if (symbol < 4)
                {
                    matchDistance = symbol + 1;
                }
                else
                {
                    // For example, symbol 10 gives base 33 with 4 extra bits, so 33 to 48.
                    matchDistance = distanceBases[symbol];
                    extraBits = distanceExtraBits[symbol];

                    while (bitCount < extraBits)
                    {
                        bitBuffer |= inputBuffer[inputIndex] << bitCount;
                        inputIndex++;
                        inputCount--;

                        bitCount += 8;
                    }

                    matchDistance += (bitBuffer & bitMasks[extraBits]);
                    bitBuffer >>= extraBits;
                    bitCount -= extraBits;
                }

                // A distance beyond treif is rejected and logged together with the values that
                // produced it.
                if (matchDistance > slidingWindow.treif)
                {
                    log(Rebex.LogLevel.Error, bg.ck(45196), bg.ck(48565), matchDistance, isDeflate64, symbol, distanceBases[symbol], distanceExtraBits[symbol], bitMasks[extraBits]);
                    throw new heyrl(roihn.ozcij(bg.ck(47713), matchDistance, blockIndex));
                }

                // A match shorter than the remaining space is copied inside the window, and
                // decoding continues.
                if (matchLength < remaining)
                {
                    slidingWindow.yhaic(matchDistance, matchLength);
                    remaining -= matchLength;
                    continue;
                }

                // A longer match is split: the part that fits is copied now, and the rest stays in
                // matchLength under CopyMatch for decodeCompressedBlock to finish. For example, 25
                // bytes with 10 of space copy 10 and leave 15. An exact fit leaves the state at
                // DecodeLiteral.
                if (matchLength > remaining)
                {
                    huffmanState = HuffmanState.CopyMatch;
                    matchLength -= remaining;
                }

                slidingWindow.yhaic(matchDistance, remaining);
                remaining = 0;
                return false;
            }
            while (inputCount >= 8 && remaining > 0);

            // Reached when input runs low or the space is used up; the caller decides whether to
            // go on, possibly with the slow path.
            return false;
        }

        /// <summary>
        /// Decodes and writes literal/length codes of a compressed block.
        /// </summary>
        private void decodeCompressedBlock(byte[] buffer, ref int index, ref int count)
        {
            // Each pass refills up to 24 bits and advances huffmanState; the method returns with
            // status set when the output is full, the input is short or the final block ends, and
            // with status unchanged at the end of a block that is not final.
            while (true)
            {
                while (bitCount < 24 && inputCount > 0)
                {
                    bitBuffer |= inputBuffer[inputIndex] << bitCount;
                    inputIndex++;
                    inputCount--;

                    bitCount += 8;
                }

                int symbol;
                switch (huffmanState)
                {
                    case HuffmanState.DecodeLiteral:
                        // With at least 5 input bytes, the fast path decodes into the window, and
                        // the bytes it wrote are then copied to the caller's buffer in one piece.
                        if (inputCount >= 5)
                        {
                            // The window write position wraps to 0 at treif before a fast run, so
                            // the run has contiguous space.
                            if (slidingWindow.abxbx == slidingWindow.treif)
                            {
                                slidingWindow.abxbx = 0;
                            }

                            // For example, with treif 32768, the write position at 32000 and 4096
                            // bytes requested, at most 768 bytes are decoded in this run.
                            var available = Math.Min(count, slidingWindow.treif - slidingWindow.abxbx);
                            var remaining = available;
                            var blockEnded = decodeFast(ref remaining);
                            var written = available - remaining;

                            // Moves the bytes just decoded into the window over to the output
                            // buffer.
                            slidingWindow.bqzeu(buffer, index, written);
                            index += written;
                            count -= written;

                            if (blockEnded)
                            {
                                return;
                            }

                            // With output space left, the loop goes on from whatever state
                            // decodeFast left, including a split match under CopyMatch.
                            if (count != 0)
                            {
                                continue;
                            }

                            status = CompressorState.MoreOutput;
                            return;
                        }

                        // Slow path for scarce input: one symbol is decoded per pass, so a short
                        // buffer pauses cleanly between symbols.
                        symbol = literalTable.iqhpc(ref bitBuffer, ref bitCount);
                        if (symbol < 0)
                        {
                            // incomplete data: switch to needing more input
                            status = CompressorState.NewInput;
                            return;
                        }

                        if (symbol < 256)
                        {
                            if (slidingWindow.abxbx == slidingWindow.treif)
                            {
                                slidingWindow.abxbx = 0;
                            }

                            // Each literal goes into both the window and the output.
                            slidingWindow.jmrjn[slidingWindow.abxbx++] = unchecked((byte)symbol);
                            buffer[index] = unchecked((byte)symbol);
                            index++;
                            count--;
                            if (count == 0)
                            {
                                status = CompressorState.MoreOutput;
                                return;
                            }

                            continue;
                        }

                        if (symbol == 256)
                        {
                            blockState = CompressorNext.BlockHeaderBit;
                            if (isFinalBlock)
                            {
                                // Aligns to a byte boundary at the end of the stream, so Finish
                                // sees only whole bytes.
                                int padding = bitCount & 7;
                                bitBuffer >>= padding;
                                bitCount -= padding;
                                status = CompressorState.Finish;
                            }

                            return;
                        }

                        // decodeLength sets matchLength, extraBits and the next state.
                        decodeLength(symbol);
                        continue;

                    case HuffmanState.ReadLengthExtra:
                        // extraBits was set by decodeLength; the state stays the same until enough
                        // bits are buffered.
                        if (bitCount < extraBits)
                        {
                            // incomplete data: switch to needing more input
                            status = CompressorState.NewInput;
                            return;
                        }

                        matchLength += bitBuffer & bitMasks[extraBits];
                        bitBuffer >>= extraBits;
                        bitCount -= extraBits;
                        huffmanState = HuffmanState.DecodeDistance;
                        continue;

                    case HuffmanState.DecodeDistance:
                        symbol = distanceTable.iqhpc(ref bitBuffer, ref bitCount);
                        if (symbol < 0)
                        {
                            // incomplete data: switch to needing more input
                            status = CompressorState.NewInput;
                            return;
                        }

                        decodeOffset(symbol);
                        continue;

                    case HuffmanState.ReadDistanceExtra:
                        if (bitCount < extraBits)
                        {
                            // incomplete data: switch to needing more input
                            status = CompressorState.NewInput;
                            return;
                        }

                        matchDistance += bitBuffer & bitMasks[extraBits];
                        bitBuffer >>= extraBits;
                        bitCount -= extraBits;
                        huffmanState = HuffmanState.CopyMatch;
                        // Falls through into the copy, since the distance is now complete.
                        goto case HuffmanState.CopyMatch;

                    case HuffmanState.CopyMatch:
                        // There are three outcomes against the output space: a shorter match is
                        // copied and decoding continues; an exact fit is copied and the output is
                        // full; a longer match is copied in part and the rest waits for the next
                        // Process call.
                        if (matchLength < count)
                        {
                            // copy length
                            slidingWindow.tujkz(matchDistance, matchLength, buffer, index);
                            index += matchLength;
                            count -= matchLength;
                            huffmanState = HuffmanState.DecodeLiteral;
                            continue;
                        }

                        // output space is filled
                        else if (matchLength == count)
                        {
                            huffmanState = HuffmanState.DecodeLiteral;
                            slidingWindow.tujkz(matchDistance, count, buffer, index);
                            index += count;
                            count = 0;
                            status = CompressorState.MoreOutput;
                        }
                        else
                        {
                            // For example, a 20-byte match with 8 bytes of space copies 8 and
                            // leaves matchLength 12 under CopyMatch.
                            matchLength -= count;
                            slidingWindow.tujkz(matchDistance, count, buffer, index);
                            index += count;
                            count = 0;
                            status = CompressorState.MoreOutput;
                        }

                        return;

                    default:
                        throw new InvalidOperationException(roihn.ozcij(bg.ck(48143), huffmanState, blockIndex));
                }
            }
        }

        /// <summary>
        /// Updates the match length and number of extra bits for a length symbol.
        /// </summary>
        private void decodeLength(int symbol)
        {
            // Symbols 257 to 264 carry no extra bits and mean lengths 3 to 10; for example, 257
            // gives 3.
            if (symbol < 265)
            {
                matchLength = symbol - 254;
                huffmanState = HuffmanState.DecodeDistance;
                return;
            }

            if (symbol < 285)
            {
                // Symbols 265 to 284 take their base from lengthBases and (symbol - 261) >> 2
                // extra bits; for example, 284 gives base 227 with 5 extra bits, so 227 to 258.
                matchLength = lengthBases[symbol - 257];
                extraBits = (symbol - 261) >> 2;
                huffmanState = HuffmanState.ReadLengthExtra;
                return;
            }

            // Symbols above 285 are invalid.
            if (symbol != 285)
            {
                throw new heyrl(roihn.ozcij(bg.ck(48576), symbol, blockIndex));
            }

            if (!isDeflate64)
            {
                matchLength = 258;
                huffmanState = HuffmanState.DecodeDistance;
                return;
            }

            // In Deflate64, symbol 285 means base 3 plus 16 extra bits.
            matchLength = 3;
            extraBits = 16;
            huffmanState = HuffmanState.ReadLengthExtra;
        }

        /// <summary>
        /// Updates matched sliding window offset/distance and number of extra bits used to write them.
        /// </summary>
        private void decodeOffset(int symbol)
        {
            if (symbol < 4)
            {
                matchDistance = symbol + 1;
                huffmanState = HuffmanState.CopyMatch;
                return;
            }

            // Symbols 30 and 31 are valid only in Deflate64, and any symbol from 32 up is
            // rejected.
            if (symbol >= 30 && (!isDeflate64 || symbol >= 32))
            {
                throw new heyrl(roihn.ozcij(bg.ck(47713), symbol, blockIndex));
            }

            matchDistance = distanceBases[symbol];
            // For example, symbol 4 gives base 5 with 1 extra bit, and symbol 29 gives base 24577
            // with 13 extra bits.
            extraBits = (symbol - 2) >> 1;
            huffmanState = HuffmanState.ReadDistanceExtra;
        }

        /// <summary>
        /// Fills the static code tables before the class is first used.
        /// </summary>
        static gzyvs()
        {
            var masks = new int[]
            {
                0, 1, 3, 7, 15, 31, 63, 127, 255, 511, 1023, 2047, 4095, 8191, 16383,
                32767, 65535
            };

            var lengths = new int[]
            {
                3, 4, 5, 6, 7, 8, 9, 10, 11, 13, 15, 17, 19, 23, 27, 31, 35, 43, 51, 59, 67, 83, 99, 115,
                131, 163, 195, 227,
            };

            var lengthBits = new int[]
            {
                0, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 2, 2, 2, 2, 3, 3, 3, 3, 4, 4, 4, 4, 5, 5, 5, 5,
            };

            var distances = new int[]
            {
                1, 2, 3, 4, 5, 7, 9, 13, 17, 25, 33, 49, 65, 97, 129, 193, 257, 385, 513, 769,
                1025, 1537, 2049, 3073, 4097, 6145, 8193, 12289, 16385, 24577, 32769, 49153,
            };

            var distanceBits = new int[]
            {
                0, 0, 0, 0, 1, 1, 2, 2, 3, 3, 4, 4, 5, 5, 6, 6, 7, 7, 8, 8, 9, 9, 10, 10, 11, 11,
                12, 12, 13, 13, 14, 14,
            };

            bitMasks = masks;
            lengthBases = lengths;
            lengthExtraBits = lengthBits;
            distanceBases = distances;
            distanceExtraBits = distanceBits;
        }
    } // class gzyvs
} // namespace przdo
