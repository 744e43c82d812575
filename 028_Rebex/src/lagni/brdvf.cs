using Rebex;
using Rebex.Security.Cryptography;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace lagni
{
	/// <summary>
	/// Class for working with hashing transforms.
	/// </summary>
	internal class brdvf
	{
		private const string bbzgs = "adler32@rebex.net";
		private const string vpgth = "crc32";
		private const string wqmne = "md5";
		private const string ihyxn = "sha224";
		private const char kgcpp = ':';
		private const string paqgb = ":";

		private static Func<string, Func<IHashTransform>> hejfe;


		static brdvf()
		{
			hejfe = azphw;
			hejfe = gmfdh.ajyyl<Func<IHashTransform>, string>(hejfe);
		}


		/// <summary>
		/// Creates a hash transform factory for the specified hashing algorithm name.
		/// The return value is null if the algorithm is not supported.
		/// </summary>
		/// <param name="algorithmId">A string identifying the algorithm.</param>
		/// <returns>A factory of <see cref="IHashTransform"/> objects.</returns>
		public static Func<IHashTransform> iiwqd(string algorithmId)
		{
			switch (algorithmId)
			{
				case vpgth:
				case wqmne:
				case "sha1":
				case ihyxn:
				case "sha256":
				case "sha384":
				case "sha512":
				case bbzgs:
				case "sha256" + paqgb + bbzgs:
				case "sha384" + paqgb + bbzgs:
				case "sha512" + paqgb + bbzgs:
					return hejfe(algorithmId);

				default:
					return null; // invalid algorithm
			}
		}

		/// <summary>
		/// Reads data from the source block by block and returns the hashes of all blocks joined together.
		/// </summary>
		internal static async Task<byte[]> aoinn(rvvfo source, IHashTransform transform, long dataLength, uint blockSize)
		{
			Func<byte[], int, int, Task<int>> read = source.cxczg;
			byte[] workingBuffer = null;
			stats<byte[], ssgnz<byte[]>> workingBufferList = default(stats<byte[], ssgnz<byte[]>>);

			// A data length of zero means read until the stream ends, so the remaining count
			// starts unbounded.
			long remaining = (dataLength == 0) ? long.MaxValue : dataLength;
			// A block size of zero means the whole data is hashed as one block.
			long readBufferSize = (blockSize == 0) ? remaining : Math.Min(blockSize, remaining);
			// The read buffer is capped at 64 KiB, so a large block is hashed over several reads.
			// For example, a 1 MiB block takes 16 reads of 65536 bytes.
			var readBuffer = new byte[Math.Min(readBufferSize, 65536L)];
			long nextRead;
			long length;
			do
			{
				nextRead = (blockSize == 0) ? remaining : Math.Min(blockSize, remaining);
				// The transform is reused for every block; the block reader resets it before each
				// block.
				Tuple<byte[], long> block = await ltlue.aratg(enqfr(read, nextRead, transform, readBuffer), false);
				byte[] hash = block.Item1;
				length = block.Item2;

				if (length > 0)
				{
					if (workingBuffer == null)
					{
						workingBuffer = hash;
					}
					else
					{
						// The list is only created when a second block arrives, so a single block
						// needs no list.
						if (workingBufferList.vzfxz)
						{
							// more than one block, collect all hashes in a list
							workingBufferList = auqbm.rtguv<byte[]>(8);
							workingBufferList.omfjm(workingBuffer);
						}
						workingBufferList.omfjm(hash);
					}
					remaining -= length;
				}
				// Repeat if we need more data, we're not at the end of the stream and we got a whole block in the last read.
			} while (length != 0 && remaining != 0 && length >= nextRead);

			byte[] result;
			if (workingBufferList.vzfxz)
			{
				// single hash or no data at all
				result = workingBuffer ?? htuaz.ftyjd;
			}
			else
			{
				// join all hashes into one array
				int chunkSize = workingBufferList[0].Length;
				var reducedArray = new byte[workingBufferList.oyvqt * chunkSize];
				for (int i = 0; i < workingBufferList.oyvqt; i++)
				{
					Array.Copy(workingBufferList[i], 0, reducedArray, i * chunkSize, chunkSize);
				}
				// The list is released once its hashes have been copied into the joined array.
				workingBufferList.cjyic();
				result = reducedArray;
			}
			return result;
		}

		/// <summary>
		/// Reads a block of data from the stream to calculate its hash.
		/// </summary>
		private static async Task<Tuple<byte[], long>> enqfr(Func<byte[], int, int, Task<int>> read, long length, IHashTransform transform, byte[] readBuffer)
		{
			transform.Reset();

			long remaining = length;
			int readSize;
			int readBytes;
			do
			{
				// Each read asks for at most the buffer length, so the cast to int cannot
				// overflow.
				readSize = (int)Math.Min(remaining, readBuffer.Length);
				readBytes = await ltlue.aratg(read(readBuffer, 0, readSize), false);
				if (readBytes > 0)
				{
					transform.Process(readBuffer, 0, readBytes);
					remaining -= readBytes;
				}
			} while (readBytes >= readSize && remaining != 0);

			byte[] hash = transform.GetHash();
			// This is the number of bytes actually hashed. It is smaller than the requested length
			// only when the stream ended early.
			long goodLength = length - remaining;

			return new Tuple<byte[], long>(hash, goodLength);
		}

		/// <summary>
		/// Hash transformation which enables double hash algorithm.
		/// </summary>
		private class rhlyo : IHashTransform
		{
			private readonly IHashTransform fghgc;
			private readonly IHashTransform btwem;


			public rhlyo(IHashTransform a, IHashTransform b)
			{
				this.fghgc = a;
				this.btwem = b;
			}


			/// <summary>
			/// Sum of the hash sizes of both transforms.
			/// </summary>
			public int HashSize
			{
				get
				{
					return this.fghgc.HashSize + this.btwem.HashSize;
				}
			}


			public void Dispose()
			{
				this.fghgc.Dispose();
				this.btwem.Dispose();
			}

			/// <summary>
			/// Returns both hashes joined together.
			/// </summary>
			public byte[] GetHash()
			{
				var thf = this.fghgc.GetHash();
				var dje = this.btwem.GetHash();
				var gjk = new byte[thf.Length + dje.Length];

				thf.CopyTo(gjk, 0);
				dje.CopyTo(gjk, thf.Length);
				return gjk;
			}

			public void Process(byte[] buffer, int offset, int count)
			{
				this.fghgc.Process(buffer, offset, count);
				this.btwem.Process(buffer, offset, count);
			}

			public void Reset()
			{
				this.fghgc.Reset();
				this.btwem.Reset();
			}
		}

		private static Func<IHashTransform> azphw(string input)
		{
			bool hasAdler;
			var id = input;

			// A name ending in the Adler-32 identifier is either Adler-32 alone or "<hash>:"
			// followed by that identifier.
			if (id.EndsWith(bbzgs, StringComparison.Ordinal)) // ADLER32 is double hash mode sufix
			{
				if (id.Length == bbzgs.Length)
					return new Func<IHashTransform>(() => new ljkta()); // default ADLER32

				// This is the index of the separator that must come right before the Adler-32
				// suffix.
				int timeoutDt = id.Length - bbzgs.Length - 1;
				if (id[timeoutDt] != ':')
					return null; // invalid ADLER32 use form
				id = id.Substring(0, timeoutDt);
				hasAdler = true;
			}
			else
				hasAdler = false;

			HashingAlgorithmId hashId = epmou.vvmqm(id);

			if (hashId == 0 || !HashingAlgorithm.dvrdh(hashId, true))
			{
				return null; // unsupported algorithm
			}
			Func<IHashTransform> algo = new HashingAlgorithm(hashId, true).CreateTransform;
			if (!hasAdler)
				return algo; // original hash

			// Every call of the returned factory builds a new pair of transforms, so the calls
			// never share state.
			return new Func<IHashTransform>(() =>
			{
				var a = algo();
				var b = new ljkta();
				return new rhlyo(a, b);
			});
		}
	} // brdvf
} // lagni
