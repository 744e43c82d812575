using System;

using Options;

namespace Compression
{
	/// <summary>
	/// Provides LZ77 Deflate algorithm with configurable compression level,
	/// keys and history (window) capacity.
	/// </summary>
	internal partial class DeflateCompressor
	{
		// input sources
		private byte[] buffer;

		// window and capacity
		private int window_size;
		private int max_dist;
		private int max_len;
		private int max_match;
		private int key_size;
		private bool enhanced_deflate;

		// level specific parameters
		private int chain_length; // how many occurers will be tested
		private int nice_length; // once found occurence is longer than this, algorithm stops search for better matches
		private int fast_length; // length at which the lazy search uses a shorter chain
		private int skip_length; // matches longer than this skip lazy evaluation

		// state
		private int strstart;
		private int lookahead;
		private int ins_h;
		private int block_start;

		// algorithm hashes
		// window always stores last processed data

		// KEY into internal hash
		// key is also head of single linked list
		private int[] hashTab; // hashTab[pos]->previous pos with the same key
		private readonly int[] hashChain; // hashChain[key]->last pos with this key
		private readonly int k_mask;
		private readonly int comp_bits;

		private int comp_level;

		public DeflateCompressor(bool useEnhancedDeflate, int keysCapacityBits, int lz77WindowSizeBits, int compressionLevel)
		{
			// init arrays
			this.window_size = 1 << lz77WindowSizeBits;
			this.CompressionLevel = compressionLevel;
			this.EnhancedDeflate = useEnhancedDeflate;

			// init constants
			this.key_size = 1 << keysCapacityBits;
			this.k_mask = this.key_size - 1;
			this.hashChain = new int[this.key_size];
			// This is the shift used by the rolling hash. Example: 15 key bits gives (15 - 1) / 3
			// + 1 = 5, so three shifted bytes span all key bits.
			this.comp_bits = (keysCapacityBits - 1) / 3 + 1;
		}

		/// <summary>
		/// Computing compression level relevant variables.
		/// </summary>
		public int CompressionLevel
		{
			set
			{
				this.comp_level = value;

				switch( value )
				{
					case 1:
						{
							this.chain_length = 4;
							this.nice_length = 4;
							break;
						}
					case 2:
						{
							this.chain_length = 8;
							this.nice_length = 8;
							break;
						}
					case 3:
						{
							this.chain_length = 16;
							this.nice_length = 16;
							break;
						}
					case 4:
						{
							this.chain_length = 32;
							this.nice_length = 32;
							break;
						}
					case 5:
						{
							this.chain_length = 64;
							this.nice_length = 32;
							this.fast_length = 8;
							this.skip_length = 8;
							break;
						}
					case 6:
						{
							this.chain_length = 128;
							this.nice_length = 64;
							this.fast_length = 12;
							this.skip_length = 16;
							break;
						}
					case 7:
						{
							this.chain_length = 256;
							this.nice_length = 128;
							this.fast_length = 16;
							this.skip_length = 32;
							break;
						}
					case 8:
						{
							this.chain_length = 512;
							this.nice_length = 256;
							this.fast_length = 24;
							this.skip_length = 64;
							break;
						}
					case 9:
						{
							this.chain_length = 2048;
							this.nice_length = 258;
							this.fast_length = 32;
							this.skip_length = 257;
							break;
						}
					// Level 0 sets no search parameters, so earlier values are left as they were.
					default: { throw ArgumentChecks.qv("value", value, "Compression level has to be a number between 0 and 9."); }
					case 0:
						{
							break;
						}
				}
			}

			get { return comp_level; }
		}

		/// <summary>
		/// EDeflate requires additional space in window and different max_length which is 65538 bytes.
		/// </summary>
		public bool EnhancedDeflate
		{
			set
			{
				// set local vars
				this.enhanced_deflate = value;

				if( value )
				{
					// The buffer holds the window, the history and the lookahead. Enhanced mode
					// adds one more window of space because a match can be nearly a whole window
					// long.
					this.max_dist = window_size * 3;
					this.max_len = window_size + 2;
					this.max_match = 0x10002;
				}
				else
				{
					this.max_dist = window_size * 2;
					this.max_len = 262;
					this.max_match = 258;
				}

				// create arrays?
				if( buffer == null || buffer.Length < max_dist )
				{
					this.hashTab = new int[max_dist];
					this.buffer = new byte[max_dist];
				}
			}
		}

		/// <summary>
		/// Deflates byte stream using LZ77 algorithm and precoding.
		/// </summary>
		/// <param name="input">Byte array containing input stream.</param>
		/// <param name="off">Index of starting byte in byte array.</param>
		/// <param name="len">Number of bytes in input one wants to deflate.</param>
		/// <param name="outInt">Output finalized buffer.</param>
		/// <param name="pos">Index of starting byte in buffer [could be set to reuse part of already given output].</param>
		/// <param name="dyn_ltree">Buffer containing counts of occurence of ML codes.</param>
		/// <param name="dyn_dtree">Buffer containing counts of occurence adds.</param>
		/// <param name="uncompressedBits">Stores number of stored bits [bit shift].</param>

		public int Compress(
			byte[] input, int off, int len,
			int[] outInt, int pos, int[] dyn_ltree, int[] dyn_dtree,
			ref int uncompressedBits )
		{
			int s_pos = pos;

			// preparing initial data
			fillWin( input, ref off, ref len );

			// At least three bytes are needed to form a key; shorter input is sent as literals.
			if( lookahead >= 3 ) // get first key into hash table
			{
				// The hash is seeded with only the first two bytes; the insert loop shifts in the
				// third byte, so each key covers three bytes.
				ins_h = buffer[strstart] << comp_bits ^ buffer[strstart + 1];
			}

			// main loop
			while( true )
			{
				// fill window?
				// we always want lookahead count to be at least max_len
				if( lookahead <= max_len )
				{
					// if condition is not valid that means loaded input is too small to fill our window
					if( len > 0 )
					{
						fillWin( input, ref off, ref len );
					}

					// but if there is a free space at the end of buffer then fill it with window end
					// or if input ended too [len is zero] then we don't want 3 superfluous bytes to be added
					else if( strstart + max_len >= max_dist )
					{
						slideWin();
					}

					// if there is no more input then quit
					if( lookahead == 0 )
					{
						return pos - s_pos;
					}
				}

				// if there is something to compress
				if( lookahead >= 3 )
				{
					// look for match
					int maxIndex = 0;
					// The starting length of 2 means that only matches of three or more bytes are
					// reported.
					int matchLen = 2;

					if( findMatch( chain_length, ref maxIndex, ref matchLen ) )
					{
						int curMatch = matchLen;

						// what if we find match in next step too? (search limited to skip_length to increase speed)
						if( matchLen <= skip_length && matchLen < lookahead )
						{
							// skip first char of string
							strstart++;
							lookahead--;

							// try to find match with better offset
							curMatch--;

							// Matches of at least fast_length search only a quarter of the chain
							// during the lazy step.
							if( findMatch( matchLen >= fast_length ? chain_length >> 2 : chain_length,
								ref maxIndex, ref matchLen ) )
							{
								// update current match
								curMatch = matchLen;

								// output one character here
								byte symb = buffer[strstart - 1]; // -1 to get last skipped value
								outInt[pos++] = symb;
								dyn_ltree[symb]++;
							}
						}

						// there is a match so skip all matched characters and move strings
						int prev = strstart;

						strstart += curMatch;
						lookahead -= curMatch;

						// With fewer than two bytes of lookahead the loop stops early, since
						// inserting position p reads buffer[p + 2] and that byte must already be
						// loaded.
						int j = lookahead < 2 ? strstart - 2 + lookahead : strstart;

						// insert a* values to chain to save compression speed [don't waste time on hashing the obvious]
						if( this.comp_level <= 3 && curMatch > 16 )
						{
							switch( this.comp_level )
							{
								case 1:
									{
										prev = j - 4;
										break;
									}
								case 2:
									{
										prev = j - Math.Min( 16, curMatch >> 1 );
										break;
									}
								case 3:
									{
										prev = j - Math.Min( 32, curMatch >> 1 );
										break;
									}
							}

							// Re-seed the rolling hash from the two bytes after prev, because
							// positions before prev are skipped and the running hash no longer
							// matches this point.
							ins_h = buffer[prev + 1] << comp_bits ^ buffer[prev + 2];
						}

						// default
						while( ++prev < j ) // worst case LZ will be slightly compressed
						{
							ins_h = ( ins_h << comp_bits ^ buffer[prev + 2] ) & k_mask;
							hashTab[prev] = hashChain[ins_h]; // store old index in hashtable
							// Chain heads store block_start-relative positions, while hashTab is
							// indexed by window-relative prev.
							hashChain[ins_h] = prev + block_start; // insert new index to head
						}

						// output values

						// match length
						if( matchLen >= 258 && enhanced_deflate ) // 258 represents 3
						{
							outInt[pos++] = 285;
							dyn_ltree[285]++;

							outInt[pos++] = matchLen - 3;
							// bits = 16
							uncompressedBits = uncompressedBits + 16;
						}
						else
						{
							// a. match code
							int code = ov[matchLen];

							outInt[pos++] = code;
							dyn_ltree[code]++;

							// b. match offset
							code -= 257;
							outInt[pos++] = matchLen - ow[code];
							uncompressedBits = uncompressedBits + LengthExtraBits[code];
						}

						// distance length
						int distance = maxIndex > 256 ?
								pucbTZ[255 + (maxIndex - 1 >> 7)] : pucbTZ[maxIndex];

						// match code
						outInt[pos++] = distance;
						dyn_dtree[distance]++;

						//match offset
						outInt[pos++] = maxIndex - oy[distance];
						uncompressedBits = uncompressedBits + DistanceExtraBits[distance];
						continue;
					}
				}

				// output unmatched char (if len<3 last two+ chars)
				outInt[pos++] = buffer[strstart++];
				dyn_ltree[buffer[strstart - 1]]++;
				lookahead--;
			}
		}
	}
}
