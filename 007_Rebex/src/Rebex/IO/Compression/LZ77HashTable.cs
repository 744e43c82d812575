/*
 * Deflate-style LZ77 compressor that turns input bytes into an int token stream of literals and
 * length/distance pairs, and counts symbol frequencies plus extra bits so later code can build
 * Huffman codes. The constructor sizes the hash heads, the per-position chains and the byte
 * window, and the CompressionLevel setter picks the search depth and lazy-match limits. Compress
 * buffers input into the window and emits literal or match tokens. It keeps a rolling hash,
 * linking each covered position into the chains.
 */
using System.Runtime.CompilerServices;

namespace Rebex.IO.Compression
{
	internal partial class LZ77HashTable
	{
		private readonly bool _useEnhancedDeflate;

		private readonly int MinFill;

		private readonly int[] _hashes;

		/// <summary>
		/// Per window position, the earlier position that had the same hash, so matches can be
		/// followed back through a chain.
		/// </summary>
		private readonly int[] _chains;

		/// <summary>
		/// Sliding byte window; _offset is the current position and _count the bytes buffered from
		/// there.
		/// </summary>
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

		/// <summary>
		/// Level 0 changes nothing, and levels 1 to 4 leave the lazy-match fields untouched; any
		/// value outside 0 to 9 throws.
		/// </summary>
		public int CompressionLevel
		{
			set
			{
				switch (value)
				{
					case 0:
					{
						break;
					}
					case 1:
					{
						this._maxChainLength = 4;
						this._goodLength = 4;
						break;
					}
					case 2:
					{
						this._maxChainLength = 8;
						this._goodLength = 8;
						break;
					}
					case 3:
					{
						this._maxChainLength = 16;
						this._goodLength = 16;
						break;
					}
					case 4:
					{
						this._maxChainLength = 32;
						this._goodLength = 32;
						break;
					}
					case 5:
					{
						this._maxChainLength = 64;
						this._goodLength = 32;
						this._goodLengthForLazyMatch = 8;
						this._performLazyMatch = 8;
						break;
					}
					case 6:
					{
						this._maxChainLength = 128;
						this._goodLength = 64;
						this._goodLengthForLazyMatch = 12;
						this._performLazyMatch = 16;
						break;
					}
					case 7:
					{
						this._maxChainLength = 256;
						this._goodLength = 128;
						this._goodLengthForLazyMatch = 16;
						this._performLazyMatch = 32;
						break;
					}
					case 8:
					{
						this._maxChainLength = 512;
						this._goodLength = 256;
						this._goodLengthForLazyMatch = 24;
						this._performLazyMatch = 64;
						break;
					}
					case 9:
					{
						this._maxChainLength = 2048;
						this._goodLength = 258;
						this._goodLengthForLazyMatch = 32;
						this._performLazyMatch = 257;
						break;
					}
					default:
					{
						throw Rebex.Net.Messages.CreateArgumentOutOfRangeException("value", value, "Compression level has to be a number between 0 and 9.");
					}
				}
			}
		}

		public LZ77HashTable(bool useEnhancedDeflate, int keysCapacityBits, int lz77WindowSizeBits, int compressionLevel)
		{
			this.CompressionLevel = compressionLevel;
			this._useEnhancedDeflate = useEnhancedDeflate;
			this._hashCapacity = 1 << (keysCapacityBits & 31);
			this._hashMask = this._hashCapacity - 1;
			this._hashes = new int[this._hashCapacity];
			// Chooses a shift so three bytes fill the hash width; for 15 bits, (14 / 3) + 1 = 5
			// bits per byte.
			this._hashShift = (keysCapacityBits - 1) / 3 + 1;
			this._lz77WindowSize = 1 << (lz77WindowSizeBits & 31);
			// Enhanced mode keeps a three-window buffer instead of two.
			this._valuesCapacity = (useEnhancedDeflate ? this._lz77WindowSize * 3 : this._lz77WindowSize * 2);
			this._chains = new int[this._valuesCapacity];
			this._values = new byte[this._valuesCapacity];
			if (useEnhancedDeflate)
			{
				this.MinFill = this._lz77WindowSize + 2;
				return;
			}
			this.MinFill = 262;
		}

		/// <summary>
		/// Writes literals as their byte value, and each match as four ints: length code, length
		/// extra value, distance code, distance extra value. Returns how many ints were written.
		/// </summary>
		public int Compress(byte[] input, int offset, int count, int[] compressed, int compressedOffset, int[] valuesFrequency, int[] distanceFrequency, ref int extraBitsCount)
		{
			int startOffset = compressedOffset;
			this.Fill(input, ref offset, ref count);
			if (this._count >= 3)
			{
				// Seeds the rolling hash with the first two bytes; the loop below mixes in each
				// third byte.
				this._hash = (int)this._values[this._offset] << (this._hashShift & 31) ^ (int)this._values[this._offset + 1];
			}
			while (true)
			{
				// Once the buffered bytes drop to MinFill, it refills while input remains,
				// otherwise shifts the window when the tail is near the buffer end; it stops when
				// nothing is buffered.
				if (this._count <= this.MinFill)
				{
					if (count > 0)
					{
						this.Fill(input, ref offset, ref count);
					}
					else if (this._offset + this.MinFill >= this._valuesCapacity)
					{
						this.ShiftLZ77Window();
					}
					if (this._count == 0)
					{
						break;
					}
				}
				int matchDistance = 0;
				int matchLength = 2;
				if (this._count >= 3 && this.IsLongerMatch(this._maxChainLength, ref matchDistance, ref matchLength))
				{
					int advance = matchLength;
					// Lazy matching steps one byte ahead for a short match; if a longer match
					// follows, the skipped byte goes out as a literal.
					if (matchLength <= this._performLazyMatch && matchLength < this._count)
					{
						this._offset++;
						this._count--;
						advance--;
						// Searches only a quarter of the chain when the first match already
						// reached _goodLengthForLazyMatch.
						if (this.IsLongerMatch((matchLength >= this._goodLengthForLazyMatch) ? (this._maxChainLength >> 2) : this._maxChainLength, ref matchDistance, ref matchLength))
						{
							advance = matchLength;
							byte literal = this._values[this._offset - 1];
							compressed[compressedOffset++] = (int)literal;
							valuesFrequency[(int)literal]++;
						}
					}
					this._count -= advance;
					// Near the end of data, the last positions are not hashed because their third
					// byte is missing; with _count 1, tail is 1.
					int tail = (this._count >= 2) ? 0 : (2 - this._count);
					int end = this._offset + advance - tail;
					while (++this._offset < end)
					{
						this._hash = (this._hash << (this._hashShift & 31) ^ (int)this._values[this._offset + 2]) & this._hashMask;
						this._chains[this._offset] = this._hashes[this._hash];
						// Each covered position joins its bucket; the head stores the position
						// plus _shiftOffset.
						this._hashes[this._hash] = this._offset + this._shiftOffset;
					}
					this._offset += tail;
					// Enhanced mode codes lengths of 258 or more as symbol 285 with 16 extra bits
					// holding length minus 3.
					if (matchLength >= 258 && this._useEnhancedDeflate)
					{
						compressed[compressedOffset++] = 285;
						valuesFrequency[285]++;
						compressed[compressedOffset++] = matchLength - 3;
						extraBitsCount += 16;
					}
					else
					{
						int lengthCode = LZ77HashTable.LengthMapping[matchLength];
						compressed[compressedOffset++] = lengthCode;
						valuesFrequency[lengthCode]++;
						lengthCode -= 257;
						compressed[compressedOffset++] = matchLength - LZ77HashTable.LengthExtraBitsCodeStart[lengthCode];
						extraBitsCount += LZ77HashTable.LengthExtraBitsCount[lengthCode];
					}
					// Distances above 256 index the table by 128-wide bands; distance 1000 gives
					// 255 + (999 >> 7) = 262.
					int distanceCode = (matchDistance <= 256) ? LZ77HashTable.DistanceMapping[matchDistance] : LZ77HashTable.DistanceMapping[255 + (matchDistance - 1 >> 7)];
					compressed[compressedOffset++] = distanceCode;
					distanceFrequency[distanceCode]++;
					compressed[compressedOffset++] = matchDistance - LZ77HashTable.DistanceExtraBitsCodeStart[distanceCode];
					extraBitsCount += LZ77HashTable.DistanceExtraBitsCount[distanceCode];
				}
				else
				{
					byte literal = this._values[this._offset++];
					compressed[compressedOffset++] = (int)literal;
					valuesFrequency[(int)literal]++;
					this._count--;
				}
			}
			return compressedOffset - startOffset;
		}
	}
}
