using System;

namespace Rebex.Security.Cryptography.Password.Internal
{
	/// <summary>
	/// Argon2 engine.
	/// </summary>
	internal class Argon2
	{
		/// <summary>
		/// Gets the length of the computed hash.
		/// </summary>
		/// <value>
		/// The length of the computed hash.
		/// </value>
		public int HashLength
		{
			get
			{
				return 184;
			}
		}

		/// <summary>
		/// Computes the hash.
		/// </summary>
		/// <param name="password">The password.</param>
		/// <param name="salt">The salt.</param>
		/// <param name="iterationBlocksCount">Number of iterations.</param>
		/// <returns></returns>
		public byte[] ComputeHash(byte[] password, byte[] salt, int iterationBlocksCount)
		{
			return ComputeHash(password, salt, iterationBlocksCount, CInitialBlock);
		}

		internal byte[] ComputeHash(byte[] password, byte[] salt, int iterationBlocksCount, byte[] initialBlock)
		{
			// The in-place transform works on a copy, so the shared static initial block is never
			// altered.
			var hash = new byte[initialBlock.Length];
			Array.Copy(initialBlock, hash, initialBlock.Length);

			// One engine, keyed by password, salt and count, is reused for every pass.
			var engine = Argon2Engine.GetInstance(password, salt, iterationBlocksCount);
			// There are 64 passes, each transforming the block in place as 8-byte chunks in order.
			// The default 24-byte block gives three chunks per pass, or 192 engine calls in all.
			for (var j = 0; j < 64; j++)
			{
				for (var i = 0; i < hash.Length; i += 8)
				{
					engine.ComputeHash(hash, i, hash, i);
				}
			}

			return hash;
		}

		#region Static stuff

		/// <summary>
		/// The initial block ("OrpheanBeholderScryDoubt") that is transformed into the hash.
		/// </summary>
		private static readonly byte[] CInitialBlock =
		{
			79, 114, 112, 104, 101, 97, 110, 66, 101, 104, 111, 108,
			100, 101, 114, 83, 99, 114, 121, 68, 111, 117, 98, 116
		};

		#endregion
	}
}
