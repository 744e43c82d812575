/*
 * Turns input bytes into deflate LZ77 tokens by copying them into a sliding buffer, indexing
 * three-byte sequences through a hash head table plus per-position chains, and emitting either a
 * literal or a length/distance match at each position. Tokenize drives the loop: it pulls input
 * through gq whenever lookahead drops to MinFill, calls gr to make room near the buffer end, and
 * asks gp for matches. Symbol frequencies, distance-code frequencies and the total extra-bit count
 * accumulate in caller-supplied arrays. Buffer position, remaining count and rolling hash persist
 * between Tokenize calls.
 */
using Ftp.Internal;

namespace Compression
{
    internal partial class DeflateEncoder
    {
        private readonly bool _useEnhancedDeflate;
        /// <summary>
        /// Lookahead threshold: at or below this many buffered bytes Tokenize tries to refill
        /// before matching, which is 262 bytes in standard mode and one window plus two in enhanced
        /// mode.
        /// </summary>
        private readonly int MinFill;

        /// <summary>
        /// Head table indexed by hash, holding the latest position plus _shiftOffset; _chains links
        /// each buffer position to the previous entry with the same hash.
        /// </summary>
        private readonly int[] _hashes;
        private readonly int[] _chains;
        private readonly byte[] _values;
        private readonly int _hashCapacity;
        private readonly int _hashMask;
        private readonly int _hashShift;
        private readonly int _valuesCapacity;
        private readonly int _lz77WindowSize;

        private int _maxChainLength;
        private int _goodLength;
        private int _goodLengthForLazyMatch;
        private int _performLazyMatch;

        private int _offset;
        private int _count;
        private int _hash;
        private int _shiftOffset;

        public DeflateEncoder(bool useEnhancedDeflate, int keysCapacityBits, int lz77WindowSizeBits, int compressionLevel)
        {
            CompressionLevel = compressionLevel;
            _useEnhancedDeflate = useEnhancedDeflate;
            _hashCapacity = 1 << keysCapacityBits;
            _hashMask = _hashCapacity - 1;
            _hashes = new int[_hashCapacity];
            // Chosen so that three shifts cover at least keysCapacityBits (for example, 15 bits
            // gives shift 5), so after masking each hash depends on the last three bytes only.
            _hashShift = (keysCapacityBits - 1) / 3 + 1;
            _lz77WindowSize = 1 << lz77WindowSizeBits;
            // The buffer holds two windows, or three in enhanced mode.
            _valuesCapacity = (useEnhancedDeflate) ? _lz77WindowSize * 3 : _lz77WindowSize * 2;
            _chains = new int[_valuesCapacity];
            _values = new byte[_valuesCapacity];
            MinFill = (useEnhancedDeflate) ? _lz77WindowSize + 2 : 262;
        }

        public int CompressionLevel
        {
            set
            {
                // Higher levels search longer chains; levels 5–9 also set the lazy-match limits,
                // while levels 1–4 leave them at zero when only the constructor has set the level,
                // so no lazy step happens.
                switch (value)
                {
                    case 0:
                        break;
                    case 1:
                        _maxChainLength = 4;
                        _goodLength = 4;
                        break;
                    case 2:
                        _maxChainLength = 8;
                        _goodLength = 8;
                        break;
                    case 3:
                        _maxChainLength = 16;
                        _goodLength = 16;
                        break;
                    case 4:
                        _maxChainLength = 32;
                        _goodLength = 32;
                        break;
                    case 5:
                        _maxChainLength = 64;
                        _goodLength = 32;
                        _goodLengthForLazyMatch = 8;
                        _performLazyMatch = 8;
                        break;
                    case 6:
                        _maxChainLength = 128;
                        _goodLength = 64;
                        _goodLengthForLazyMatch = 12;
                        _performLazyMatch = 16;
                        break;
                    case 7:
                        _maxChainLength = 256;
                        _goodLength = 128;
                        _goodLengthForLazyMatch = 16;
                        _performLazyMatch = 32;
                        break;
                    case 8:
                        _maxChainLength = 512;
                        _goodLength = 256;
                        _goodLengthForLazyMatch = 24;
                        _performLazyMatch = 64;
                        break;
                    case 9:
                        _maxChainLength = 2048;
                        _goodLength = 258;
                        _goodLengthForLazyMatch = 32;
                        _performLazyMatch = 257;
                        break;
                    default:
                        throw ArgumentChecks.hg("value", value, "Compression level has to be a number between 0 and 9.");
                }

            }
        }

        /// <summary>
        /// Appends tokens to lz77Items from lz77ItemCount on: a literal is one entry holding the
        /// byte, and a match is four entries (length code, length extra value, distance code,
        /// distance extra value). Returns the number of entries added.
        /// </summary>
        public int Tokenize(byte[] data, int offset, int length, int[] lz77Items, int lz77ItemCount, int[] literalCounts, int[] distanceCounts, ref int extraBitsCount)
        {
            int lz77ItemsCountPrev = lz77ItemCount;
            gq(data, ref offset, ref length);
            // Primes the rolling hash with the first two bytes; the next update mixes in the third
            // byte and masks.
            if (_count >= 3)
            {
                _hash = (_values[_offset] << _hashShift) ^ _values[_offset + 1];
            }
            while (true)
            {
                if (_count <= MinFill)
                {
                    if (length > 0)
                    {
                        // some of the data has been consumed: some more data can be taken from the input buffer
                        gq(data, ref offset, ref length);
                    }
                    else if (_offset + MinFill >= _valuesCapacity)
                    {
                        // not enough space after the following data to guarantee Update gq() and gp() to be successful 
                        // and we haven't got any more data to add: we need to reorganize LZ77 compression data - clear
                        // already passed data to free some buffer space

                        gr();
                    }

                    // Leaves only when input is exhausted and nothing is buffered.
                    if (_count == 0) { break; }
                }

                if (_count >= 3)
                {
                    int matchLengthBest = 0;
                    // As the mapping below shows, matchDistanceBest ends up holding the match
                    // length and matchLengthBest the distance.
                    int matchDistanceBest = 2;
                    if (gp(_maxChainLength, ref matchLengthBest, ref matchDistanceBest))
                    {
                        int matchLength = matchDistanceBest;

                        // Perform lazy match. 
                        if (matchDistanceBest <= _performLazyMatch && matchDistanceBest < _count)
                        {
                            // Tries the match one byte later; matchLength drops by one because the
                            // current byte is now behind _offset.
                            _offset++;
                            _count--;
                            matchLength--;
                            // When the first match is already long enough, a quarter of the chain
                            // is searched.
                            if (gp((matchDistanceBest >= _goodLengthForLazyMatch) ? (_maxChainLength >> 2) : _maxChainLength, ref matchLengthBest, ref matchDistanceBest))
                            {
                                matchLength = matchDistanceBest;
                                // The later match won, so the skipped byte goes out as a literal
                                // before it.
                                byte inputByte = _values[_offset - 1];
                                lz77Items[lz77ItemCount++] = inputByte;
                                literalCounts[inputByte]++;
                            }
                        }

                        _count -= matchLength;
                        // The last positions lack the two following bytes the hash needs, so they
                        // are skipped. For example, at _offset 100 with length 5 and 0 bytes left,
                        // positions 101 and 102 are hashed and _offset still ends at 105.
                        int extraHashCalcsCount = (_count >= 2) ? 0 : 2 - _count;
                        int symbolCount = _offset + matchLength - extraHashCalcsCount;
                        while (++_offset < symbolCount)
                        {
                            // Shifts older bytes out and mixes in the byte two ahead, so this is
                            // the hash of the three bytes starting at _offset.
                            _hash = ((_hash << _hashShift) ^ _values[_offset + 2]) & _hashMask;
                            _chains[_offset] = _hashes[_hash];
                            // Adding _shiftOffset keeps stored positions comparable after gr moves
                            // the buffer.
                            _hashes[_hash] = _offset + _shiftOffset;
                        }
                        _offset += extraHashCalcsCount;

                        if (matchDistanceBest >= 258 && _useEnhancedDeflate)
                        {
                            // special code for 258 length
                            lz77Items[lz77ItemCount++] = 285;
                            literalCounts[285]++;
                            extraBitsCount += 16;

                            // Code 285 is followed by 16 extra bits holding length minus 3.
                            lz77Items[lz77ItemCount++] = matchDistanceBest - 3;

                        }
                        else
                        {
                            // standard deflate size
                            int lengthCategory = LengthMapping[matchDistanceBest];
                            lz77Items[lz77ItemCount++] = lengthCategory;
                            literalCounts[lengthCategory]++;

                            lengthCategory -= 257;
                            // The table index is the code minus 257; the stored value is the
                            // length minus that code's base.
                            lz77Items[lz77ItemCount++] = matchDistanceBest - LengthExtraBitsCodeStart[lengthCategory];
                            extraBitsCount += LengthExtraBitsCount[lengthCategory];
                        }

                        // Distances up to 256 index the table directly; larger ones use 128-wide
                        // buckets, so 1000 maps to index 255 + (999 >> 7) = 262.
                        int distanceCategory = (matchLengthBest <= 256)
                                                   ? DistanceMapping[matchLengthBest]
                                                   : DistanceMapping[255 + (matchLengthBest - 1 >> 7)];
                        lz77Items[lz77ItemCount++] = distanceCategory;
                        distanceCounts[distanceCategory]++;
                        lz77Items[lz77ItemCount++] = matchLengthBest - DistanceExtraBitsCodeStart[distanceCategory];
                        extraBitsCount += DistanceExtraBitsCount[distanceCategory];

                        continue;
                    }
                }

                // Reached when fewer than three bytes remain or gp finds no match: one byte is
                // emitted as a literal.
                byte[] freshUint1 = _values;

                byte value;
                {
                    value = freshUint1[_offset++];
                    lz77Items[lz77ItemCount++] = value;
                    literalCounts[value]++;
                    _count--;
                }
            }

            return (lz77ItemCount - lz77ItemsCountPrev);
        }
    }
}
