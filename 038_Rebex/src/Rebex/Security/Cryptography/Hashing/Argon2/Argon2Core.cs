/*
 * Computes Argon2 hashes over a matrix of 1 KiB blocks, each held as a pooled ulong array, and
 * wraps them as encoded password hashing and verification. HashMessage checks the parameters and
 * builds the initial hash H0 with Blake2b. It then seeds the first two blocks of every lane
 * through H1_Blake2bLong and fills the rest pass by pass, slice by slice and lane by lane.
 * getRefBlockOffset picks each reference block, G_Xor compresses it into the current block, and G
 * produces address blocks for data-independent addressing; G and G_Xor both rely on runGRounds.
 * HashPassword and VerifyPassword share hashVerifyPasswordInner, and arrays rented from
 * ArrayPool.Shared are zeroed before being returned.
 */
using Rebex.Utils;
using Rebex.Utils.Interop;
using System;
using System.Buffers;
using Rebex.Security.Cryptography.Password.Internal;
using Blake2bCore = przdo.Blake2b;

namespace Rebex.Security.Cryptography.Hashing.Argon2
{
	internal static class Argon2Core
	{
		public const int MIN_DEGREE_OF_PARALLELISM = 1;
		/// <summary>
		/// Upper bound is 2^24 - 1; the lane count is also written as a 32-bit value into H0 and
		/// into address input blocks.
		/// </summary>
		public const int MAX_DEGREE_OF_PARALLELISM = 16_777_215;
		public const int MIN_OUTPUT_HASH_LENGTH = 4;
		public const int MIN_ALLOWED_MEMORY_COST = 1;
		public const int MIN_SALT_LENGTH = 8;

		/// <summary>
		/// Keeps the low 32 bits of the pseudo-random word; getRefBlockOffset uses them for the
		/// position inside the reference area, while the high 32 bits choose the lane.
		/// </summary>
		private const ulong ONLY_LAST_32_BITS_IN_ULONG_MASK = 0xFF_FF_FF_FFul;
		private const int SHIFT_2_DIVIDE_BY_4 = 2;
		private const int SHIFT_2_MULTIPLY_BY_4 = 2;
		private const int SHIFT_3_MULTIPLY_BY_8 = 3;
		private const int SHIFT_1_MULTIPLY_BY_2 = 1;
		/// <summary>
		/// Every lane is split into four slices; all lanes finish a slice before any lane starts
		/// the next, which defines which blocks may be referenced.
		/// </summary>
		public const int SEGMENTS_IN_LANE = 4;
		/// <summary>
		/// Reduces slice + 1 modulo 4, so after slice 3 the reference area starts again at slice 0.
		/// </summary>
		public const int SEGMENTS_IN_LANE_MASK = 0x03;
		public const int SEGMENTS_IN_HALF_LANE = SEGMENTS_IN_LANE / 2;
		public const int MEMORY_BLOCK_SIZE_IN_BYTES = 1024;
		public const int MEMORY_BLOCK_SIZE_IN_ULONGS = 128;
		/// <summary>
		/// Index of a word inside the current 128-word address block; each time it wraps to 0, a
		/// fresh address block must be generated.
		/// </summary>
		public const int MEMORY_REMAINING_BLOCK_ULONGS_MASK = 0x7F;
		public const int MIN_NUMBER_OF_PASSES_T = 1;

		public const uint VERSION_NUMBER = 0x13u;
		public const int MAX_BLAKE2B_HASH_SIZE_IN_BYTES = 64;
		/// <summary>
		/// 72 bytes: 64 for the Blake2b digest, then a 4-byte block index (0 or 1) and a 4-byte
		/// lane index appended when seeding lanes.
		/// </summary>
		public const int HO_HASH_SIZE = 2 * sizeof(uint) + MAX_BLAKE2B_HASH_SIZE_IN_BYTES;
		/// <summary>
		/// Word positions inside the address input block fed to G; index 6 is the counter, bumped
		/// before each new address block.
		/// </summary>
		public const int Z_BLOCK_ITERATION_INDEX = 0; // t
		public const int Z_BLOCK_LANE_INDEX = 1; // l
		public const int Z_BLOCK_SLICE_INDEX = 2; // s
		public const int Z_BLOCK_TOTAL_NUMBER_OF_MEMORY_BLOCKS_INDEX = 3;
		public const int Z_BLOCK_TOTAL_NUMBER_OF_PASSES_INDEX = 4;
		public const int Z_BLOCK_ARGON_TYPE_INDEX = 5;
		public const int Z_BLOCK_COUNTER_INDEX = 6;

		/// <summary>
		/// Prebuilt 4-byte little-endian encodings of 0 and 1, copied into the block-index field of
		/// the H0 buffer when seeding blocks 0 and 1.
		/// </summary>
		public static readonly ArrayView<byte> UINT_1_LE_BYTES;
		public static readonly ArrayView<byte> UINT_0_LE_BYTES;

		public const string BIG_ENDIAN_PLATFORM_NOT_SUPPORTED_ERROR = "Argon2 is not supported on big endian platforms.";
		public const string DEGREE_OF_PARALLELISM_OUT_OF_RANGE_ERROR = "DegreeOfParallelim property must have a value between 1 and 16777215.";
		public const string HASH_OUT_OF_RANGE_ERROR = "Argument 'outputHash' must have a length greater than 4 bytes.";
		public const string HASH_SIZE_OUT_OF_RANGE_ERROR = "Argument 'outputHashSize' must have a length greater than 4 bytes.";
		public const string SALT_OUT_OF_RANGE_ERROR = "Argument 'salt' must have a length greater than 7 bytes.";
		public const string ITERATIONS_OUT_OF_RANGE_ERROR = "Iterations property must have a value greater than 0.";

		/// <summary>
		/// A throw here makes every later use of Argon2Core fail with a
		/// TypeInitializationException, so on big-endian hosts no member of the class can run.
		/// </summary>
		static Argon2Core()
		{
			// Argon2 definition in all languages uses little endian as original data representation.
			// So to be cross-platform C# implementation is using little endian as well.
			// Big-endian platforms are not supported.
			if (!BitConverter.IsLittleEndian)
				throw new NotSupportedException(BIG_ENDIAN_PLATFORM_NOT_SUPPORTED_ERROR);

			UINT_0_LE_BYTES = new byte[4];
			UINT_1_LE_BYTES = new byte[4];
			BinaryPrimitives.WriteUInt32LittleEndian(UINT_0_LE_BYTES, 0u);
			BinaryPrimitives.WriteUInt32LittleEndian(UINT_1_LE_BYTES, 1u);
		}

		/// <summary>
		/// Writes outputHash.Length bytes of Argon2 output. Empty message, key or additionalData
		/// still contribute their zero length prefix to H0, so an empty key differs from no length
		/// field at all. The configuration's Type selects data-independent addressing (Argon2i),
		/// data-dependent addressing (Argon2d) or the first-half mix (Argon2id).
		/// </summary>
		public static void HashMessage(ArrayView<byte> message, ArrayView<byte> key, ArrayView<byte> salt, ArrayView<byte> additionalData, Argon2Configuration argon2Configuration, ArrayView<byte> outputHash)
		{
			if (argon2Configuration == null)
				throw new ArgumentNullException(nameof(argon2Configuration));

			if (argon2Configuration.DegreeOfParallelism < MIN_DEGREE_OF_PARALLELISM
				|| argon2Configuration.DegreeOfParallelism > MAX_DEGREE_OF_PARALLELISM)
			{
				throw new ArgumentOutOfRangeException(nameof(argon2Configuration), DEGREE_OF_PARALLELISM_OUT_OF_RANGE_ERROR);
			}

			if (outputHash.Length < MIN_OUTPUT_HASH_LENGTH)
				throw new ArgumentOutOfRangeException(nameof(outputHash), HASH_OUT_OF_RANGE_ERROR);

			if (argon2Configuration.Iterations < MIN_NUMBER_OF_PASSES_T)
				throw new ArgumentOutOfRangeException(nameof(argon2Configuration), ITERATIONS_OUT_OF_RANGE_ERROR);

			if (salt.Length < MIN_SALT_LENGTH)
				throw new ArgumentOutOfRangeException(nameof(argon2Configuration), SALT_OUT_OF_RANGE_ERROR);

			// Memory is raised to at least 8 blocks per lane so each of the four segments per lane
			// holds at least two blocks; with p = 3 and M = 10, M becomes 24.
			int degreeOfParallelismp = argon2Configuration.DegreeOfParallelism;
			int memorySizeInKbM = argon2Configuration.MemorySizeInKB;
			int memoryBlockQ = degreeOfParallelismp << SHIFT_3_MULTIPLY_BY_8;

			if (memorySizeInKbM < memoryBlockQ)
				memorySizeInKbM = memoryBlockQ;

			// Layout example: p = 2, M = 100 gives 8 segments of 100 / 8 = 12 blocks, a lane of
			// 48, a matrix of 96 blocks, and segmentsInLane (blocks per segment) of 12; the 4
			// leftover KB are not allocated.
			int slicesCountS = degreeOfParallelismp << SHIFT_2_MULTIPLY_BY_4;
			// Actually "argon2MemoryMatrix" is matrixOfMemoryBlocks[argon2LaneLength][argon2DegreeOfParallelism]
			int segmentLength = memorySizeInKbM / slicesCountS;
			int qRowLength = segmentLength * SEGMENTS_IN_LANE; // Lane length

			int argon2MatrxSize = qRowLength * degreeOfParallelismp;
			int segmentsInLane = qRowLength >> SHIFT_2_DIVIDE_BY_4;

			// Flat array of block views: lane l occupies indexes l * qRowLength up to (l + 1) *
			// qRowLength - 1.
			var argon2MemoryMatrixArrPool = ArrayPool<ArrayView<ulong>>.Shared.Rent(argon2MatrxSize);
			ArrayView<ArrayView<ulong>> argon2MemoryMatrix = argon2MemoryMatrixArrPool.Slice(0, argon2MatrxSize);
			for (int i = 0; i < argon2MemoryMatrix.Length; i++)
			{
				argon2MemoryMatrix[i] = ArrayPool<ulong>.Shared.Rent(MEMORY_BLOCK_SIZE_IN_ULONGS)
					.Slice(0, MEMORY_BLOCK_SIZE_IN_ULONGS);
				ArrayView<ulong> denseSpan = argon2MemoryMatrix[i];
				// Blocks must start zeroed: in pass 0 G_Xor XORs into them, so a zero target makes
				// that XOR equal a plain write.
				denseSpan.Span.Clear();
			}

			// Scratch for the 32-bit little-endian length and parameter fields fed into H0.
			var hashKeyArrPool = ArrayPool<byte>.Shared.Rent(sizeof(uint));
			ArrayView<byte> hashKeyLE = hashKeyArrPool.Slice(0, sizeof(uint));
			byte[] h0ArrPool = ArrayPool<byte>.Shared.Rent(HO_HASH_SIZE);
			ArrayView<byte> h0Span = h0ArrPool.Slice(0, HO_HASH_SIZE);

			// Only makes sense for Argon2i & Argon2id types (as in those cases random number comes from argon2iDataIndependentAddressX).
			// In full Argon2d case this is not needed (there are used memory block values instead of seed random).
			bool isArgon2iDataIndependentAddress = (Argon2CoreType)argon2Configuration.Type == Argon2CoreType.Argon2i || (Argon2CoreType)argon2Configuration.Type == Argon2CoreType.Argon2id;
			// Three extra blocks used only for data-independent addressing: the address input
			// block, the generated address block, and an all-zero block used as G's first
			// argument.
			ulong[] addressCounterPool1 = null;
			ulong[] addressCounterPool2 = null;
			ulong[] addressCounterPool3 = null;
			ArrayView<ulong> addressCounter = ArrayView<ulong>.Empty; // "I" in Argon2 documentation (values like MEMORY_BLOCK_SIZE_IN_ULONGS)
			ArrayView<ulong> addressBlockValues = ArrayView<ulong>.Empty;  // "Z" in Argon2 documentation
			ArrayView<ulong> zeroBlockValues = ArrayView<ulong>.Empty;

			if (isArgon2iDataIndependentAddress)
			{
				addressCounterPool1 = ArrayPool<ulong>.Shared.Rent(MEMORY_BLOCK_SIZE_IN_ULONGS);
				addressCounter = addressCounterPool1.Slice(0, MEMORY_BLOCK_SIZE_IN_ULONGS);

				addressCounterPool2 = ArrayPool<ulong>.Shared.Rent(MEMORY_BLOCK_SIZE_IN_ULONGS);
				addressBlockValues = addressCounterPool2.Slice(0, MEMORY_BLOCK_SIZE_IN_ULONGS);

				addressCounterPool3 = ArrayPool<ulong>.Shared.Rent(MEMORY_BLOCK_SIZE_IN_ULONGS);
				zeroBlockValues = addressCounterPool3.Slice(0, MEMORY_BLOCK_SIZE_IN_ULONGS);
				zeroBlockValues.Clear();
			}

			// H0 is Blake2b-512 over p, output length, memory size, passes, version and type,
			// followed by length-prefixed message, salt, key and additional data; the order is
			// part of the output format.
			var initialHashContext = Blake2bCore.Initialize(ArrayView<byte>.Empty, MAX_BLAKE2B_HASH_SIZE_IN_BYTES);
			try
			{
				BinaryPrimitives.WriteUInt32LittleEndian(hashKeyLE, (uint)argon2Configuration.DegreeOfParallelism);
				Blake2bCore.Update(ref initialHashContext, hashKeyLE);

				BinaryPrimitives.WriteUInt32LittleEndian(hashKeyLE, (uint)outputHash.Length);
				Blake2bCore.Update(ref initialHashContext, hashKeyLE);

				// The configured memory size is hashed here, not the possibly raised
				// memorySizeInKbM used for the matrix.
				BinaryPrimitives.WriteUInt32LittleEndian(hashKeyLE, (uint)argon2Configuration.MemorySizeInKB);
				Blake2bCore.Update(ref initialHashContext, hashKeyLE);

				BinaryPrimitives.WriteUInt32LittleEndian(hashKeyLE, (uint)argon2Configuration.Iterations);
				Blake2bCore.Update(ref initialHashContext, hashKeyLE);

				BinaryPrimitives.WriteUInt32LittleEndian(hashKeyLE, VERSION_NUMBER);
				Blake2bCore.Update(ref initialHashContext, hashKeyLE);

				BinaryPrimitives.WriteUInt32LittleEndian(hashKeyLE, (uint)argon2Configuration.Type);
				Blake2bCore.Update(ref initialHashContext, hashKeyLE);

				BinaryPrimitives.WriteUInt32LittleEndian(hashKeyLE, (uint)message.Length);
				Blake2bCore.Update(ref initialHashContext, hashKeyLE);
				Blake2bCore.Update(ref initialHashContext, message);

				BinaryPrimitives.WriteUInt32LittleEndian(hashKeyLE, (uint)salt.Length);
				Blake2bCore.Update(ref initialHashContext, hashKeyLE);
				Blake2bCore.Update(ref initialHashContext, salt);

				BinaryPrimitives.WriteUInt32LittleEndian(hashKeyLE, (uint)key.Length);
				Blake2bCore.Update(ref initialHashContext, hashKeyLE);
				Blake2bCore.Update(ref initialHashContext, key);

				BinaryPrimitives.WriteUInt32LittleEndian(hashKeyLE, (uint)additionalData.Length);
				Blake2bCore.Update(ref initialHashContext, hashKeyLE);
				Blake2bCore.Update(ref initialHashContext, additionalData);

				// Only the first 64 bytes of the 72-byte buffer hold the digest; the tail is
				// filled per block and lane below.
				Blake2bCore.Finish(ref initialHashContext, h0Span.Slice(0, MAX_BLAKE2B_HASH_SIZE_IN_BYTES));

				// h0Span[end - 4] is 0, which it is now when computing initial hash/block (32-bit little endian blockIndex)...

				UINT_0_LE_BYTES.Span.CopyTo(h0Span.Slice(MAX_BLAKE2B_HASH_SIZE_IN_BYTES));
				// Last 4 bytes of H0 buffer, rewritten with the lane index before each seeding
				// hash.
				ArrayView<byte> indexViewInH0 = h0Span.Slice(MAX_BLAKE2B_HASH_SIZE_IN_BYTES + sizeof(uint));
				// Generate first block in those lanes
				for (int laneIndex = 0; laneIndex < degreeOfParallelismp; laneIndex++)
				{
					// Seeding input is H0 || block index 0 || lane index, expanded by
					// H1_Blake2bLong to a full 1024-byte block.
					BinaryPrimitives.WriteUInt32LittleEndian(indexViewInH0, (uint)laneIndex);
					ArrayView<ulong> ulongArrayArgonAddress = argon2MemoryMatrix[laneIndex * qRowLength];
					// Hands the ulong block to H1_Blake2bLong as bytes; the ticket reports whether
					// that byte array is a separate pooled copy.
					ByteArrayLeaseTicket byteAddress = ReinterpretCastArrayCreator.CastUlongToByte(ulongArrayArgonAddress, true);
					try
					{
						H1_Blake2bLong(h0Span, byteAddress.ByteArray.Slice(0, MEMORY_BLOCK_SIZE_IN_BYTES));
					}
					finally
					{
						if (byteAddress.IsArrayFromPool)
						{
							// When the bytes were a separate copy, the result is copied back into
							// the block's ulong array, otherwise the seeded block would stay zero.
							Buffer.BlockCopy(byteAddress.ByteArray, 0, ulongArrayArgonAddress.Array, 0, MEMORY_BLOCK_SIZE_IN_BYTES);
						}
						byteAddress.Release();
					}
				}

				// Generate second block in those lanes
				UINT_1_LE_BYTES.Span.CopyTo(h0Span.Slice(MAX_BLAKE2B_HASH_SIZE_IN_BYTES));
				// Same seeding with block index 1 stored in H0, filling block 1 of each lane.
				for (int laneIndex = 0; laneIndex < degreeOfParallelismp; laneIndex++)
				{
					BinaryPrimitives.WriteUInt32LittleEndian(indexViewInH0, (uint)laneIndex);
					ArrayView<ulong> ulongArrayArgonAddress = argon2MemoryMatrix[(laneIndex * qRowLength) + 1];
					ByteArrayLeaseTicket byteAddress = ReinterpretCastArrayCreator.CastUlongToByte(ulongArrayArgonAddress, true);
					try
					{
						H1_Blake2bLong(h0Span, byteAddress.ByteArray.Slice(0, MEMORY_BLOCK_SIZE_IN_BYTES));
					}
					finally
					{
						if (byteAddress.IsArrayFromPool)
						{
							Buffer.BlockCopy(byteAddress.ByteArray, 0, ulongArrayArgonAddress.Array, 0, MEMORY_BLOCK_SIZE_IN_BYTES);
						}
						byteAddress.Release();
					}
				}

				// Passes run outermost, then slices, then lanes, so every lane finishes a slice
				// before the next slice begins, matching the reference rules in getRefBlockOffset.
				for (int iteration = 0; iteration < argon2Configuration.Iterations; iteration++)
				{
					for (int slice = 0; slice < SEGMENTS_IN_LANE; slice++)
					{
						for (int laneIndex = 0; laneIndex < degreeOfParallelismp; laneIndex++)
						{
							// Argon2i always uses address blocks; Argon2id uses them only in pass
							// 0, slices 0 and 1; everything else takes randomness from the
							// previous block.
							bool generateNewAddressBlock = (Argon2CoreType)argon2Configuration.Type == Argon2CoreType.Argon2i
								|| ((Argon2CoreType)argon2Configuration.Type == Argon2CoreType.Argon2id && iteration == 0 && slice < SEGMENTS_IN_HALF_LANE);

							if (generateNewAddressBlock)
							{
								// Generate 1KB addressing blocks for reference block address generation
								addressBlockValues.Clear();
								// Resets the input block for this segment; the counter at index 6
								// restarts from 0 for each pass, lane and slice.
								addressCounter.Clear();

								// Counter should be at index 6
								addressCounter[Z_BLOCK_ITERATION_INDEX] = (ulong)iteration;
								addressCounter[Z_BLOCK_LANE_INDEX] = (ulong)laneIndex;
								addressCounter[Z_BLOCK_SLICE_INDEX] = (ulong)slice;
								// Total block count of the allocated matrix, after the memory size
								// was rounded down to whole segments.
								addressCounter[Z_BLOCK_TOTAL_NUMBER_OF_MEMORY_BLOCKS_INDEX] = (ulong)argon2MatrxSize;
								addressCounter[Z_BLOCK_TOTAL_NUMBER_OF_PASSES_INDEX] = (ulong)argon2Configuration.Iterations;
								addressCounter[Z_BLOCK_ARGON_TYPE_INDEX] = (ulong)argon2Configuration.Type;
							}

							int firstIndexOfBlockSegment2;
							// In pass 0 the first segment of each lane begins at block 2, since
							// blocks 0 and 1 were seeded from H0.
							if (iteration == 0 && slice == 0)
							{
								// Skip first two blocks
								firstIndexOfBlockSegment2 = 2;

								if (isArgon2iDataIndependentAddress)
								{
									// Starting at index 2 means randomIndex never hits 0 for the
									// first block, so the first address block is generated here
									// instead.
									addressCounter[Z_BLOCK_COUNTER_INDEX]++;
									G(zeroBlockValues, addressCounter, addressBlockValues);
									G(zeroBlockValues, addressBlockValues, addressBlockValues);
								}
							}
							else
							{
								// Otherwise start at the beginning of the slice
								firstIndexOfBlockSegment2 = 0;
							}

							// Absolute matrix index; for lane 1, slice 2 with lane length 48 and
							// segment length 12 this is 48 + 24 + 0 = 72.
							int currentMemoryIndex = (laneIndex * qRowLength) + (slice * segmentLength) + firstIndexOfBlockSegment2;
							int prevOffset = currentMemoryIndex - 1; // x - 1 == (x - 1 + argon2LaneLength) % argon2LaneLength where x == 0

							for (int segmentIndex = firstIndexOfBlockSegment2; segmentIndex < segmentsInLane; segmentIndex++)
							{
								// The first block of a lane in later passes uses that lane's last
								// block as its predecessor; for lane 1 with lane length 48, 47
								// becomes 95.
								if (segmentIndex == 0 && slice == 0) // Wrap around
									prevOffset += qRowLength;

								ulong randomNumber;
								if (generateNewAddressBlock)
								{
									// Each address block gives 128 pseudo-random words; index 0 of
									// every 128-block run triggers a new one with the counter
									// incremented.
									int randomIndex = segmentIndex & MEMORY_REMAINING_BLOCK_ULONGS_MASK;
									if (randomIndex == 0)
									{
										addressCounter[Z_BLOCK_COUNTER_INDEX]++;
										G(zeroBlockValues, addressCounter, addressBlockValues);
										G(zeroBlockValues, addressBlockValues, addressBlockValues);
									}

									randomNumber = addressBlockValues[randomIndex];
								}
								else
								{
									// Data-dependent mode takes the first 64-bit word of the
									// previous block as its pseudo-random value.
									var argonBlock = argon2MemoryMatrix[prevOffset];
									randomNumber = argonBlock.Span[0];
								}

								// Maps the pseudo-random word to an absolute matrix index of a
								// block already finished and allowed for this position.
								int refBlockOffset = getRefBlockOffset(randomNumber, iteration, slice, laneIndex, segmentIndex, segmentsInLane, qRowLength, degreeOfParallelismp);

								// New block = old block XOR G(reference XOR previous); in pass 0
								// the old block is still zero.
								G_Xor(argon2MemoryMatrix[refBlockOffset], argon2MemoryMatrix[prevOffset], argon2MemoryMatrix[currentMemoryIndex]);

								// Post-increment: the block just written becomes the next
								// predecessor, and the target moves one block forward.
								prevOffset = currentMemoryIndex++;
							}
						}
					}
				}

				// Lane 0's last block accumulates the XOR of every lane's last block in place; its
				// contents are not needed afterwards.
				ulong[] c = argon2MemoryMatrix[qRowLength - 1].Array;
				for (int laneIndex = 1; laneIndex < degreeOfParallelismp; laneIndex++)
				{
					ulong[] values = argon2MemoryMatrix[(laneIndex * qRowLength) + (qRowLength - 1)].Array;
					// Unrolled 16 words per iteration; 128 is a multiple of 16, so the loop ends
					// exactly at 128.
					for (int i = 0; i < MEMORY_BLOCK_SIZE_IN_ULONGS;)
					{
						c[i] ^= values[i++];
						c[i] ^= values[i++];
						c[i] ^= values[i++];
						c[i] ^= values[i++];
						c[i] ^= values[i++];
						c[i] ^= values[i++];
						c[i] ^= values[i++];
						c[i] ^= values[i++];

						c[i] ^= values[i++];
						c[i] ^= values[i++];
						c[i] ^= values[i++];
						c[i] ^= values[i++];
						c[i] ^= values[i++];
						c[i] ^= values[i++];
						c[i] ^= values[i++];
						c[i] ^= values[i++];
					}
				}

				// The combined 1024-byte block is expanded or compressed by H1_Blake2bLong to
				// outputHash.Length bytes.
				ByteArrayLeaseTicket cByte = ReinterpretCastArrayCreator.CastUlongToByte(c.Slice(0, MEMORY_BLOCK_SIZE_IN_ULONGS), true);
				try
				{
					H1_Blake2bLong(cByte.ByteArray.Slice(0, MEMORY_BLOCK_SIZE_IN_BYTES), outputHash);
				}
				finally
				{
					cByte.Release();
				}
			}
			finally
			{
				// Runs on success and on exception: H0, every matrix block, the block index array,
				// the length scratch and the address buffers are zeroed and returned to their
				// pools.
				initialHashContext.Release();
				Array.Clear(h0ArrPool, 0, h0ArrPool.Length);
				ArrayPool<byte>.Shared.Return(h0ArrPool);

				foreach (var ulongArray in argon2MemoryMatrix)
				{
					Array.Clear(ulongArray.Array, 0, ulongArray.Array.Length);
					ArrayPool<ulong>.Shared.Return(ulongArray.Array);
				}

				Array.Clear(argon2MemoryMatrixArrPool, 0, argon2MemoryMatrixArrPool.Length);
				ArrayPool<ArrayView<ulong>>.Shared.Return(argon2MemoryMatrixArrPool);

				Array.Clear(hashKeyArrPool, 0, hashKeyArrPool.Length);
				ArrayPool<byte>.Shared.Return(hashKeyArrPool);

				if (isArgon2iDataIndependentAddress)
				{
					Array.Clear(addressCounterPool1, 0, addressCounterPool1.Length);
					ArrayPool<ulong>.Shared.Return(addressCounterPool1);

					Array.Clear(addressCounterPool2, 0, addressCounterPool2.Length);
					ArrayPool<ulong>.Shared.Return(addressCounterPool2);

					Array.Clear(addressCounterPool3, 0, addressCounterPool3.Length);
					ArrayPool<ulong>.Shared.Return(addressCounterPool3);
				}
			}
		}

		/// <summary>
		/// High 32 bits choose the lane and low 32 bits the position. Example: segment length 12,
		/// lane length 48, pass 1, slice 2, same lane, segmentIndex 5: area size 36 + 5 - 1 = 40,
		/// start 36; low word 0x80000000 gives x = 2^30, y = 10, and position 36 + 40 - 11 = 65 mod
		/// 48 = 17.
		/// </summary>
		private static int getRefBlockOffset(ulong randomNumber, int iteration, int slice, int lane, int segmentIndex, int segmentsCount, int argonLaneLength, int degreeOfParallelism)
		{
			uint argonBlockFromMatrix = (uint)(randomNumber >> 32);
			bool isInMemoryMatrixReference = false;
			bool isIterationOne = iteration == 0;

			// Figure out if we take block from "current" batch of segments (matrix is for all batch lanes)
			int argonLaneReference = (int)((uint)argonBlockFromMatrix % degreeOfParallelism);
			// Referencing the current lane lets blocks already written in the current segment be
			// used.
			if (lane == argonLaneReference)
			{
				isInMemoryMatrixReference = true;
			}

			// In pass 0, slice 0, other lanes have nothing usable yet, so the current lane is
			// forced.
			if (isIterationOne && slice == 0)
			{
				argonLaneReference = lane;
				isInMemoryMatrixReference = true;
			}

			// Pass 0 may reach every finished slice; later passes may reach the three slices other
			// than the current one.
			int referenceAreaSize = (isIterationOne ? slice : SEGMENTS_IN_LANE - 1) * segmentsCount;
			// In later passes the area begins at the slice after the current one and wraps round
			// the lane.
			int referenceAreaMinValue = isIterationOne ? 0 : (((slice + 1) & SEGMENTS_IN_LANE_MASK) * segmentsCount);
			if (isInMemoryMatrixReference || (isIterationOne && slice == 0))
			{
				// Add also current block segment index
				referenceAreaSize += segmentIndex;
			}

			// Excludes the block just before the current one: the previous block itself in the
			// same lane, or another lane's last block of its finished segment when segmentIndex is
			// 0.
			if (isInMemoryMatrixReference || segmentIndex == 0)
			{
				// We deduct current block index to not be able to read it
				referenceAreaSize -= 1;
			}

			// "x" and "y" in specification
			ulong phi = randomNumber & ONLY_LAST_32_BITS_IN_ULONG_MASK;
			// x = J1^2 >> 32, then y = size * x >> 32; y lies in 0..size - 1 and is biased toward
			// small values, favoring recent blocks.
			phi *= phi;
			phi >>= sizeof(uint) * 8;
			phi *= (ulong)referenceAreaSize;
			phi >>= sizeof(uint) * 8;

			// Adding 1 makes the subtraction below pick offsets size - 1 down to 0 from the area
			// start.
			phi++; // "zz"
			int laneOffset = argonLaneReference * argonLaneLength;
			// Computed in ulong so the wrap past the lane end is handled by the modulo below
			// instead of overflowing int.
			ulong relativePositionLong = (ulong)referenceAreaMinValue + (ulong)referenceAreaSize - phi;
			// For pass 0 the area starts at 0 and never wraps; in later passes it can pass the
			// lane end, so the modulo folds it back.
			int relativePosition = (int)(relativePositionLong % (ulong)(long)argonLaneLength);
			return laneOffset + relativePosition;
		}

		/// <summary>
		/// Writes output = (X XOR Y) XOR P(X XOR Y), where P is runGRounds. Output may alias Y, as
		/// in G(zero, address, address), because each word of X XOR Y is read before that word is
		/// written. If any backing array is shorter than 128 words, the output is left unchanged.
		/// </summary>
		private static void G(ArrayView<ulong> argonBlockArg, ArrayView<ulong> argonBlockArg2, ArrayView<ulong> outputArgonBlockArg)
		{
			ulong[] argonBlock = argonBlockArg.Array;
			ulong[] argonBlock2 = argonBlockArg2.Array;
			ulong[] outputArgonBlock = outputArgonBlockArg.Array;

			int doubleUlongBlockLength = MEMORY_BLOCK_SIZE_IN_ULONGS;
			// Pooled scratch holding X XOR Y while runGRounds permutes it; a rented array may be
			// longer than 128 words, but only the first 128 are used.
			ulong[] R = ArrayPool<ulong>.Shared.Rent(doubleUlongBlockLength);
			ulong[] Z = R;
			try
			{
				// Check once that all blocks fit the range of MEMORY_BLOCK_SIZE_IN_ULONGS
				if (argonBlock.Length > MEMORY_BLOCK_SIZE_IN_ULONGS - 1 && argonBlock2.Length > MEMORY_BLOCK_SIZE_IN_ULONGS - 1 && outputArgonBlock.Length > MEMORY_BLOCK_SIZE_IN_ULONGS - 1)
				{
					// First pass copies X XOR Y into both Z and the output; the second pass folds
					// the permuted Z back into the output.
					int j = 0;
					while (j < 128)
					{
						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] = Z[j++];

						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] = Z[j++];

						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] = Z[j++];

						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] = Z[j++];

						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] = Z[j++];

						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] = Z[j++];

						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] = Z[j++];

						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] = Z[j++];

						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] = Z[j++];

						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] = Z[j++];

						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] = Z[j++];

						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] = Z[j++];

						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] = Z[j++];

						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] = Z[j++];

						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] = Z[j++];

						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] = Z[j++];
					}

					// Permutes Z in place; after the loop below the output holds the XOR of its
					// pre-permutation and post-permutation values.
					runGRounds(Z);
					int k = 0;
					while (k < 128)
					{
						outputArgonBlock[k] ^= Z[k++];

						outputArgonBlock[k] ^= Z[k++];

						outputArgonBlock[k] ^= Z[k++];

						outputArgonBlock[k] ^= Z[k++];

						outputArgonBlock[k] ^= Z[k++];

						outputArgonBlock[k] ^= Z[k++];

						outputArgonBlock[k] ^= Z[k++];

						outputArgonBlock[k] ^= Z[k++];

						outputArgonBlock[k] ^= Z[k++];

						outputArgonBlock[k] ^= Z[k++];

						outputArgonBlock[k] ^= Z[k++];

						outputArgonBlock[k] ^= Z[k++];

						outputArgonBlock[k] ^= Z[k++];

						outputArgonBlock[k] ^= Z[k++];

						outputArgonBlock[k] ^= Z[k++];

						outputArgonBlock[k] ^= Z[k++];
					}
				}
			}
			finally
			{
				Array.Clear(R, 0, R.Length);
				ArrayPool<ulong>.Shared.Return(R);
			}
		}

		/// <summary>
		/// Like G, but the first pass XORs X XOR Y into the existing output rather than overwriting
		/// it, giving output = old XOR R XOR P(R).
		/// </summary>
		private static void G_Xor(ArrayView<ulong> argonBlockArg, ArrayView<ulong> argonBlockArg2, ArrayView<ulong> outputArgonBlockArg)
		{
			ulong[] argonBlock = argonBlockArg.Array;
			ulong[] argonBlock2 = argonBlockArg2.Array;
			ulong[] outputArgonBlock = outputArgonBlockArg.Array;

			int doubleUlongBlockLength = MEMORY_BLOCK_SIZE_IN_ULONGS;
			ulong[] R = ArrayPool<ulong>.Shared.Rent(doubleUlongBlockLength);
			ulong[] Z = R;
			try
			{
				// Check once that all blocks fit the range of MEMORY_BLOCK_SIZE_IN_ULONGS
				if (argonBlock.Length > MEMORY_BLOCK_SIZE_IN_ULONGS - 1 && argonBlock2.Length > MEMORY_BLOCK_SIZE_IN_ULONGS - 1 && outputArgonBlock.Length > MEMORY_BLOCK_SIZE_IN_ULONGS - 1)
				{
					int j = 0;
					while (j < 128)
					{
						Z[j] = argonBlock[j] ^ argonBlock2[j];
						// Keeping the old output value here is what carries the previous pass's
						// block contents into the new block.
						outputArgonBlock[j] ^= Z[j++];

						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] ^= Z[j++];

						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] ^= Z[j++];

						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] ^= Z[j++];

						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] ^= Z[j++];

						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] ^= Z[j++];

						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] ^= Z[j++];

						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] ^= Z[j++];

						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] ^= Z[j++];

						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] ^= Z[j++];

						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] ^= Z[j++];

						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] ^= Z[j++];

						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] ^= Z[j++];

						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] ^= Z[j++];

						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] ^= Z[j++];

						Z[j] = argonBlock[j] ^ argonBlock2[j];
						outputArgonBlock[j] ^= Z[j++];
					}

					runGRounds(Z);
					int k = 0;
					while (k < 128)
					{
						outputArgonBlock[k] ^= Z[k++];

						outputArgonBlock[k] ^= Z[k++];

						outputArgonBlock[k] ^= Z[k++];

						outputArgonBlock[k] ^= Z[k++];

						outputArgonBlock[k] ^= Z[k++];

						outputArgonBlock[k] ^= Z[k++];

						outputArgonBlock[k] ^= Z[k++];

						outputArgonBlock[k] ^= Z[k++];

						outputArgonBlock[k] ^= Z[k++];

						outputArgonBlock[k] ^= Z[k++];

						outputArgonBlock[k] ^= Z[k++];

						outputArgonBlock[k] ^= Z[k++];

						outputArgonBlock[k] ^= Z[k++];

						outputArgonBlock[k] ^= Z[k++];

						outputArgonBlock[k] ^= Z[k++];

						outputArgonBlock[k] ^= Z[k++];
					}
				}
			}
			finally
			{
				Array.Clear(R, 0, R.Length);
				ArrayPool<ulong>.Shared.Return(R);
			}
		}

		/// <summary>
		/// Returns only the encoded string from hashVerifyPasswordInner; outputHashSize below 4
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		public static string HashPassword(ArrayView<byte> password, ArrayView<byte> key, ArrayView<byte> salt, ArrayView<byte> additionalData, int outputHashSize, Argon2Configuration argon2Configuration)
		{
			return hashVerifyPasswordInner(password, key, salt, additionalData, outputHashSize, argon2Configuration).FinalEncodedHash;
		}

		/// <summary>
		/// Salt, raw hash and parameters all come from the encoded string; the recomputation uses
		/// the decoded hash's length, so a decoded hash under 4 bytes throws instead of returning
		/// false.
		/// </summary>
		public static bool VerifyPassword(ArrayView<byte> password, ArrayView<byte> key, string encodedHash, ArrayView<byte> additionalData)
		{
			var passwordParams = HashDecoder.Decode(encodedHash, out var salt, out var hash);
			var argon2Configuration = new Argon2Configuration(passwordParams.Encoding, passwordParams.MemorySizeInKB, passwordParams.Iterations, passwordParams.DegreeOfParallelism);

			// Passing the decoded hash switches hashVerifyPasswordInner from encoding to
			// comparing.
			var verificationResult = hashVerifyPasswordInner(password, key, salt, additionalData, hash.Length, argon2Configuration, hash);
			return verificationResult.VerifyPasswordResult;
		}

		/// <summary>
		/// One routine serves both modes: an empty passwordHashToVerify (the default) requests an
		/// encoded hash, any other value requests a comparison.
		/// </summary>
		private static HashAndVerifyPasswordResult hashVerifyPasswordInner(ArrayView<byte> password,
			ArrayView<byte> key,
			ArrayView<byte> salt,
			ArrayView<byte> additionalData,
			int outputHashSize,
			Argon2Configuration argon2Configuration,
			ArrayView<byte> passwordHashToVerify = default)
		{
			// Checked here as well as in HashMessage so the pooled array is never rented for a
			// size that would be rejected.
			if (outputHashSize < MIN_OUTPUT_HASH_LENGTH)
				throw new ArgumentOutOfRangeException(nameof(outputHashSize), HASH_SIZE_OUT_OF_RANGE_ERROR);

			byte[] hashArray = null;
			var verificationResult = new HashAndVerifyPasswordResult();
			try
			{
				// The rented array may be longer than requested; only the first outputHashSize
				// bytes are hashed and encoded or compared.
				hashArray = ArrayPool<byte>.Shared.Rent(outputHashSize);
				ArrayView<byte> hashView = hashArray.Slice(0, outputHashSize);
				if (hashArray != null)
				{
					hashView.Clear();
				}

				HashMessage(password, key, salt, additionalData, argon2Configuration, hashView);

				// Only one of FinalEncodedHash and VerifyPasswordResult is set; the other keeps
				// its default value.
				if (passwordHashToVerify.IsEmpty)
				{
					verificationResult.FinalEncodedHash = HashEncoder.Encode(hashView, new PasswordParams(argon2Configuration.Type, argon2Configuration.MemorySizeInKB, argon2Configuration.Iterations, argon2Configuration.DegreeOfParallelism), salt);
				}
				else
				{
					// Constant-time comparison so the time taken does not depend on where the
					// first differing byte sits.
					verificationResult.VerifyPasswordResult = ByteArrayHelper.CompareConstantTime(hashView, passwordHashToVerify);
				}
				return verificationResult;
			}
			finally
			{
				if (hashArray != null)
				{
					Array.Clear(hashArray, 0, hashArray.Length);
					ArrayPool<byte>.Shared.Return(hashArray);
				}
			}
		}

		/// <summary>
		/// Right rotation; callers pass only 16, 24, 32 and 63, so the 64 - shift left shift stays
		/// in range.
		/// </summary>
		private static ulong rotr64(ulong value, int shift)
		{
			return (value >> shift) ^ (value << (64 - shift));
		}

		/// <summary>
		/// Permutation P over the 128-word block treated as an 8 x 8 grid of 16-byte cells: first
		/// each row of 16 consecutive words, then each column built from word pairs 16 apart.
		/// Blocks shorter than 128 words are left as they are.
		/// </summary>
		private static void runGRounds(ulong[] argonBlock)
		{
			if (argonBlock.Length > MEMORY_BLOCK_SIZE_IN_ULONGS - 1)
			{
				for (int i = 0; i < MEMORY_BLOCK_SIZE_IN_ULONGS; i += 16)
				{
					// Each step computes a + b + 2 * lo32(a) * lo32(b); because * binds tighter
					// than <<, the shift doubles the 64-bit product, and all sums wrap modulo
					// 2^64.
					ulong v0 = argonBlock[i];
					ulong v1 = argonBlock[i + 1];
					ulong v2 = argonBlock[i + 2];
					ulong v3 = argonBlock[i + 3];
					ulong v4 = argonBlock[i + 4];
					ulong v5 = argonBlock[i + 5];
					ulong v6 = argonBlock[i + 6];
					ulong v7 = argonBlock[i + 7];
					ulong v8 = argonBlock[i + 8];
					ulong v9 = argonBlock[i + 9];
					ulong v10 = argonBlock[i + 10];
					ulong v11 = argonBlock[i + 11];
					ulong v12 = argonBlock[i + 12];
					ulong v13 = argonBlock[i + 13];
					ulong v14 = argonBlock[i + 14];
					ulong v15 = argonBlock[i + 15];

					// BLAKE2b round function
					v0 = v0 + v4 + (((ulong)(uint)v0) * ((uint)v4) << SHIFT_1_MULTIPLY_BY_2);
					v12 = rotr64(v12 ^ v0, 32);
					v8 = v8 + v12 + (((ulong)(uint)v8) * ((uint)v12) << SHIFT_1_MULTIPLY_BY_2);
					v4 = rotr64(v4 ^ v8, 24);
					v0 = v0 + v4 + (((ulong)(uint)v0) * ((uint)v4) << SHIFT_1_MULTIPLY_BY_2);
					v12 = rotr64(v12 ^ v0, 16);
					v8 = v8 + v12 + (((ulong)(uint)v8) * ((uint)v12) << SHIFT_1_MULTIPLY_BY_2);
					v4 = rotr64(v4 ^ v8, 63);

					v1 = v1 + v5 + (((ulong)(uint)v1) * ((uint)v5) << SHIFT_1_MULTIPLY_BY_2);
					v13 = rotr64(v13 ^ v1, 32);
					v9 = v9 + v13 + (((ulong)(uint)v9) * ((uint)v13) << SHIFT_1_MULTIPLY_BY_2);
					v5 = rotr64(v5 ^ v9, 24);
					v1 = v1 + v5 + (((ulong)(uint)v1) * ((uint)v5) << SHIFT_1_MULTIPLY_BY_2);
					v13 = rotr64(v13 ^ v1, 16);
					v9 = v9 + v13 + (((ulong)(uint)v9) * ((uint)v13) << SHIFT_1_MULTIPLY_BY_2);
					v5 = rotr64(v5 ^ v9, 63);

					v2 = v2 + v6 + (((ulong)(uint)v2) * ((uint)v6) << SHIFT_1_MULTIPLY_BY_2);
					v14 = rotr64(v14 ^ v2, 32);
					v10 = v10 + v14 + (((ulong)(uint)v10) * ((uint)v14) << SHIFT_1_MULTIPLY_BY_2);
					v6 = rotr64(v6 ^ v10, 24);
					v2 = v2 + v6 + (((ulong)(uint)v2) * ((uint)v6) << SHIFT_1_MULTIPLY_BY_2);
					v14 = rotr64(v14 ^ v2, 16);
					v10 = v10 + v14 + (((ulong)(uint)v10) * ((uint)v14) << SHIFT_1_MULTIPLY_BY_2);
					v6 = rotr64(v6 ^ v10, 63);

					v3 = v3 + v7 + (((ulong)(uint)v3) * ((uint)v7) << SHIFT_1_MULTIPLY_BY_2);
					v15 = rotr64(v15 ^ v3, 32);
					v11 = v11 + v15 + (((ulong)(uint)v11) * ((uint)v15) << SHIFT_1_MULTIPLY_BY_2);
					v7 = rotr64(v7 ^ v11, 24);
					v3 = v3 + v7 + (((ulong)(uint)v3) * ((uint)v7) << SHIFT_1_MULTIPLY_BY_2);
					v15 = rotr64(v15 ^ v3, 16);
					v11 = v11 + v15 + (((ulong)(uint)v11) * ((uint)v15) << SHIFT_1_MULTIPLY_BY_2);
					v7 = rotr64(v7 ^ v11, 63);

					// Second half of the round mixes diagonals: (0,5,10,15), (1,6,11,12),
					// (2,7,8,13), (3,4,9,14).
					v0 = v0 + v5 + (((ulong)(uint)v0) * ((uint)v5) << SHIFT_1_MULTIPLY_BY_2);
					v15 = rotr64(v15 ^ v0, 32);
					v10 = v10 + v15 + (((ulong)(uint)v10) * ((uint)v15) << SHIFT_1_MULTIPLY_BY_2);
					v5 = rotr64(v5 ^ v10, 24);
					v0 = v0 + v5 + (((ulong)(uint)v0) * ((uint)v5) << SHIFT_1_MULTIPLY_BY_2);
					v15 = rotr64(v15 ^ v0, 16);
					v10 = v10 + v15 + (((ulong)(uint)v10) * ((uint)v15) << SHIFT_1_MULTIPLY_BY_2);
					v5 = rotr64(v5 ^ v10, 63);

					v1 = v1 + v6 + (((ulong)(uint)v1) * ((uint)v6) << SHIFT_1_MULTIPLY_BY_2);
					v12 = rotr64(v12 ^ v1, 32);
					v11 = v11 + v12 + (((ulong)(uint)v11) * ((uint)v12) << SHIFT_1_MULTIPLY_BY_2);
					v6 = rotr64(v6 ^ v11, 24);
					v1 = v1 + v6 + (((ulong)(uint)v1) * ((uint)v6) << SHIFT_1_MULTIPLY_BY_2);
					v12 = rotr64(v12 ^ v1, 16);
					v11 = v11 + v12 + (((ulong)(uint)v11) * ((uint)v12) << SHIFT_1_MULTIPLY_BY_2);
					v6 = rotr64(v6 ^ v11, 63);

					v2 = v2 + v7 + (((ulong)(uint)v2) * ((uint)v7) << SHIFT_1_MULTIPLY_BY_2);
					v13 = rotr64(v13 ^ v2, 32);
					v8 = v8 + v13 + (((ulong)(uint)v8) * ((uint)v13) << SHIFT_1_MULTIPLY_BY_2);
					v7 = rotr64(v7 ^ v8, 24);
					v2 = v2 + v7 + (((ulong)(uint)v2) * ((uint)v7) << SHIFT_1_MULTIPLY_BY_2);
					v13 = rotr64(v13 ^ v2, 16);
					v8 = v8 + v13 + (((ulong)(uint)v8) * ((uint)v13) << SHIFT_1_MULTIPLY_BY_2);
					v7 = rotr64(v7 ^ v8, 63);

					v3 = v3 + v4 + (((ulong)(uint)v3) * ((uint)v4) << SHIFT_1_MULTIPLY_BY_2);
					v14 = rotr64(v14 ^ v3, 32);
					v9 = v9 + v14 + (((ulong)(uint)v9) * ((uint)v14) << SHIFT_1_MULTIPLY_BY_2);
					v4 = rotr64(v4 ^ v9, 24);
					v3 = v3 + v4 + (((ulong)(uint)v3) * ((uint)v4) << SHIFT_1_MULTIPLY_BY_2);
					v14 = rotr64(v14 ^ v3, 16);
					v9 = v9 + v14 + (((ulong)(uint)v9) * ((uint)v14) << SHIFT_1_MULTIPLY_BY_2);
					v4 = rotr64(v4 ^ v9, 63);

					argonBlock[i] = v0;
					argonBlock[i + 1] = v1;
					argonBlock[i + 2] = v2;
					argonBlock[i + 3] = v3;
					argonBlock[i + 4] = v4;
					argonBlock[i + 5] = v5;
					argonBlock[i + 6] = v6;
					argonBlock[i + 7] = v7;
					argonBlock[i + 8] = v8;
					argonBlock[i + 9] = v9;
					argonBlock[i + 10] = v10;
					argonBlock[i + 11] = v11;
					argonBlock[i + 12] = v12;
					argonBlock[i + 13] = v13;
					argonBlock[i + 14] = v14;
					argonBlock[i + 15] = v15;
				}

				// Column pass: for i = 0 the 16 words are 0, 1, 16, 17, ..., 112, 113, the same
				// position taken from each of the eight rows.
				for (int i = 0; i < 16; i += 2)
				{
					ulong v0 = argonBlock[i];
					ulong v1 = argonBlock[i + 1];
					ulong v2 = argonBlock[i + 16];
					ulong v3 = argonBlock[i + 17];
					ulong v4 = argonBlock[i + 32];
					ulong v5 = argonBlock[i + 33];
					ulong v6 = argonBlock[i + 48];
					ulong v7 = argonBlock[i + 49];
					ulong v8 = argonBlock[i + 64];
					ulong v9 = argonBlock[i + 65];
					ulong v10 = argonBlock[i + 80];
					ulong v11 = argonBlock[i + 81];
					ulong v12 = argonBlock[i + 96];
					ulong v13 = argonBlock[i + 97];
					ulong v14 = argonBlock[i + 112];
					ulong v15 = argonBlock[i + 113];

					v0 = v0 + v4 + (((ulong)(uint)v0) * ((uint)v4) << SHIFT_1_MULTIPLY_BY_2);
					v12 = rotr64(v12 ^ v0, 32);
					v8 = v8 + v12 + (((ulong)(uint)v8) * ((uint)v12) << SHIFT_1_MULTIPLY_BY_2);
					v4 = rotr64(v4 ^ v8, 24);
					v0 = v0 + v4 + (((ulong)(uint)v0) * ((uint)v4) << SHIFT_1_MULTIPLY_BY_2);
					v12 = rotr64(v12 ^ v0, 16);
					v8 = v8 + v12 + (((ulong)(uint)v8) * ((uint)v12) << SHIFT_1_MULTIPLY_BY_2);
					v4 = rotr64(v4 ^ v8, 63);

					v1 = v1 + v5 + (((ulong)(uint)v1) * ((uint)v5) << SHIFT_1_MULTIPLY_BY_2);
					v13 = rotr64(v13 ^ v1, 32);
					v9 = v9 + v13 + (((ulong)(uint)v9) * ((uint)v13) << SHIFT_1_MULTIPLY_BY_2);
					v5 = rotr64(v5 ^ v9, 24);
					v1 = v1 + v5 + (((ulong)(uint)v1) * ((uint)v5) << SHIFT_1_MULTIPLY_BY_2);
					v13 = rotr64(v13 ^ v1, 16);
					v9 = v9 + v13 + (((ulong)(uint)v9) * ((uint)v13) << SHIFT_1_MULTIPLY_BY_2);
					v5 = rotr64(v5 ^ v9, 63);

					v2 = v2 + v6 + (((ulong)(uint)v2) * ((uint)v6) << SHIFT_1_MULTIPLY_BY_2);
					v14 = rotr64(v14 ^ v2, 32);
					v10 = v10 + v14 + (((ulong)(uint)v10) * ((uint)v14) << SHIFT_1_MULTIPLY_BY_2);
					v6 = rotr64(v6 ^ v10, 24);
					v2 = v2 + v6 + (((ulong)(uint)v2) * ((uint)v6) << SHIFT_1_MULTIPLY_BY_2);
					v14 = rotr64(v14 ^ v2, 16);
					v10 = v10 + v14 + (((ulong)(uint)v10) * ((uint)v14) << SHIFT_1_MULTIPLY_BY_2);
					v6 = rotr64(v6 ^ v10, 63);

					v3 = v3 + v7 + (((ulong)(uint)v3) * ((uint)v7) << SHIFT_1_MULTIPLY_BY_2);
					v15 = rotr64(v15 ^ v3, 32);
					v11 = v11 + v15 + (((ulong)(uint)v11) * ((uint)v15) << SHIFT_1_MULTIPLY_BY_2);
					v7 = rotr64(v7 ^ v11, 24);
					v3 = v3 + v7 + (((ulong)(uint)v3) * ((uint)v7) << SHIFT_1_MULTIPLY_BY_2);
					v15 = rotr64(v15 ^ v3, 16);
					v11 = v11 + v15 + (((ulong)(uint)v11) * ((uint)v15) << SHIFT_1_MULTIPLY_BY_2);
					v7 = rotr64(v7 ^ v11, 63);

					v0 = v0 + v5 + (((ulong)(uint)v0) * ((uint)v5) << SHIFT_1_MULTIPLY_BY_2);
					v15 = rotr64(v15 ^ v0, 32);
					v10 = v10 + v15 + (((ulong)(uint)v10) * ((uint)v15) << SHIFT_1_MULTIPLY_BY_2);
					v5 = rotr64(v5 ^ v10, 24);
					v0 = v0 + v5 + (((ulong)(uint)v0) * ((uint)v5) << SHIFT_1_MULTIPLY_BY_2);
					v15 = rotr64(v15 ^ v0, 16);
					v10 = v10 + v15 + (((ulong)(uint)v10) * ((uint)v15) << SHIFT_1_MULTIPLY_BY_2);
					v5 = rotr64(v5 ^ v10, 63);

					v1 = v1 + v6 + (((ulong)(uint)v1) * ((uint)v6) << SHIFT_1_MULTIPLY_BY_2);
					v12 = rotr64(v12 ^ v1, 32);
					v11 = v11 + v12 + (((ulong)(uint)v11) * ((uint)v12) << SHIFT_1_MULTIPLY_BY_2);
					v6 = rotr64(v6 ^ v11, 24);
					v1 = v1 + v6 + (((ulong)(uint)v1) * ((uint)v6) << SHIFT_1_MULTIPLY_BY_2);
					v12 = rotr64(v12 ^ v1, 16);
					v11 = v11 + v12 + (((ulong)(uint)v11) * ((uint)v12) << SHIFT_1_MULTIPLY_BY_2);
					v6 = rotr64(v6 ^ v11, 63);

					v2 = v2 + v7 + (((ulong)(uint)v2) * ((uint)v7) << SHIFT_1_MULTIPLY_BY_2);
					v13 = rotr64(v13 ^ v2, 32);
					v8 = v8 + v13 + (((ulong)(uint)v8) * ((uint)v13) << SHIFT_1_MULTIPLY_BY_2);
					v7 = rotr64(v7 ^ v8, 24);
					v2 = v2 + v7 + (((ulong)(uint)v2) * ((uint)v7) << SHIFT_1_MULTIPLY_BY_2);
					v13 = rotr64(v13 ^ v2, 16);
					v8 = v8 + v13 + (((ulong)(uint)v8) * ((uint)v13) << SHIFT_1_MULTIPLY_BY_2);
					v7 = rotr64(v7 ^ v8, 63);

					v3 = v3 + v4 + (((ulong)(uint)v3) * ((uint)v4) << SHIFT_1_MULTIPLY_BY_2);
					v14 = rotr64(v14 ^ v3, 32);
					v9 = v9 + v14 + (((ulong)(uint)v9) * ((uint)v14) << SHIFT_1_MULTIPLY_BY_2);
					v4 = rotr64(v4 ^ v9, 24);
					v3 = v3 + v4 + (((ulong)(uint)v3) * ((uint)v4) << SHIFT_1_MULTIPLY_BY_2);
					v14 = rotr64(v14 ^ v3, 16);
					v9 = v9 + v14 + (((ulong)(uint)v9) * ((uint)v14) << SHIFT_1_MULTIPLY_BY_2);
					v4 = rotr64(v4 ^ v9, 63);

					argonBlock[i] = v0;
					argonBlock[i + 1] = v1;
					argonBlock[i + 16] = v2;
					argonBlock[i + 17] = v3;
					argonBlock[i + 32] = v4;
					argonBlock[i + 33] = v5;
					argonBlock[i + 48] = v6;
					argonBlock[i + 49] = v7;
					argonBlock[i + 64] = v8;
					argonBlock[i + 65] = v9;
					argonBlock[i + 80] = v10;
					argonBlock[i + 81] = v11;
					argonBlock[i + 96] = v12;
					argonBlock[i + 97] = v13;
					argonBlock[i + 112] = v14;
					argonBlock[i + 113] = v15;
				}
			}
		}

		/// <summary>
		/// Variable-length hash H'. Every input is prefixed with the output length as 4
		/// little-endian bytes. Up to 64 bytes it is one Blake2b of that size. Longer outputs chain
		/// 64-byte digests, keeping the first 32 bytes of each and the whole last one. For 1024
		/// bytes: V1 at 0, V2 to V30 at 32 to 928, V31 fills 960 to 1023.
		/// </summary>
		private static void H1_Blake2bLong(ArrayView<byte> toHashMessage, ArrayView<byte> outputHash)
		{
			var byteArrPool = ArrayPool<byte>.Shared.Rent(sizeof(uint));
			ArrayView<byte> byteArr = byteArrPool.Slice(0, sizeof(uint));
			// The length prefix covers the whole requested output, so H' for 64 and for 1024 bytes
			// differ even on the same input.
			BinaryPrimitives.WriteUInt32LittleEndian(byteArr, (uint)outputHash.Length);

			// Requested lengths under 1 never occur here: callers pass 72-byte H0 lengths as input
			// and outputs of 1024 bytes or at least 4.
			if (outputHash.Length <= MAX_BLAKE2B_HASH_SIZE_IN_BYTES)
			{
				// Short output is produced by a single Blake2b hash of the requested size
				var hashContext2 = Blake2bCore.Initialize(ArrayView<byte>.Empty, outputHash.Length);
				try
				{
					Blake2bCore.Update(ref hashContext2, byteArr);
					Blake2bCore.Update(ref hashContext2, toHashMessage);
					Blake2bCore.Finish(ref hashContext2, outputHash);
				}
				finally
				{
					Array.Clear(byteArrPool, 0, byteArrPool.Length);
					ArrayPool<byte>.Shared.Return(byteArrPool);
					hashContext2.Release();
				}
			}
			else
			{
				// r = ceil(T / 32) - 2 via (T + 31) >> 5; for T = 100 this is 4 - 2 = 2, for T =
				// 65 it is 3 - 2 = 1.
				int outputHashAndHalf32bytesMinus2 = (outputHash.Length + 31 >> 5) - 2; // Original description: "(int)Math.Ceiling(outputHash.Length / 32.0) - 2;"
				// V1 is written at offset 0; the next hash overwrites its second half, leaving its
				// first 32 bytes.
				ArrayView<byte> whereToWriteHashBytes = outputHash.Slice(0, MAX_BLAKE2B_HASH_SIZE_IN_BYTES);
				ArrayView<byte> toHashBytes = toHashMessage;

				var hashContext3 = Blake2bCore.Initialize(ArrayView<byte>.Empty, MAX_BLAKE2B_HASH_SIZE_IN_BYTES);
				try
				{
					Blake2bCore.Update(ref hashContext3, byteArr);
					Blake2bCore.Update(ref hashContext3, toHashBytes);
					Blake2bCore.Finish(ref hashContext3, whereToWriteHashBytes);
					// Each later hash takes the previous 64-byte digest as its only input, without
					// the length prefix.
					toHashBytes = whereToWriteHashBytes;

					// Second target starts at offset 32; for T = 65 it is 33 bytes long and the
					// loop below is skipped.
					int size2 = Math.Min(MAX_BLAKE2B_HASH_SIZE_IN_BYTES, outputHash.Length - 32);
					whereToWriteHashBytes = outputHash.Slice(32, size2);

					int counter2 = 1;
					int pointer2 = MAX_BLAKE2B_HASH_SIZE_IN_BYTES;
					// Runs r - 1 times; each pass writes 64 bytes, then moves the target 32 bytes
					// on, clipped to the bytes left in the output.
					while (counter2 < outputHashAndHalf32bytesMinus2)
					{
						Blake2bCore.ComputeHash(toHashBytes, ArrayView<byte>.Empty, whereToWriteHashBytes);
						toHashBytes = whereToWriteHashBytes;

						int size1 = Math.Min(MAX_BLAKE2B_HASH_SIZE_IN_BYTES, outputHash.Length - pointer2);
						whereToWriteHashBytes = outputHash.Slice(pointer2, size1);

						counter2++;
						pointer2 += 32;
					}
				}
				finally
				{
					Array.Clear(byteArrPool, 0, byteArrPool.Length);
					ArrayPool<byte>.Shared.Return(byteArrPool);
					hashContext3.Release();
				}

				// Final digest fills the last target slice; for T = 100 the loop runs once and
				// this writes the 36 bytes from 64 to 99.
				Blake2bCore.ComputeHash(toHashBytes, ArrayView<byte>.Empty, whereToWriteHashBytes);
			}
		}

		// https://github.com/dotnet/runtime/blob/master/src/libraries/System.Private.CoreLib/src/System/Buffers/Binary/BinaryPrimitivesLittleEndian.cs
		// https://github.com/dotnet/runtime/blob/master/src/libraries/System.Private.CoreLib/src/System/Buffers/Binary/BinaryPrimitives.cs
		internal class BinaryPrimitives
		{
			/// <summary>
			/// Writes at the view's own offset in its backing array, so a slice such as
			/// indexViewInH0 receives the value at its position inside H0.
			/// </summary>
			public static void WriteUInt32LittleEndian(ArrayView<byte> destination, uint value)
			{
				ByteArrayHelper.WriteUInt32LE(destination.Array, destination.Offset, value);
			}
		}
	}
}
