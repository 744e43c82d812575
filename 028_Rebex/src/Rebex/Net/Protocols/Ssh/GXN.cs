using System;

namespace Rebex.Net.Protocols.Ssh
{
	/// <summary>
	/// Represents IV generator for SSH2 encryption.
	/// </summary>
	internal class GXN
	{
		#region members

		/// <summary>
		/// One hash transform is reused for every block; it is reset after each block.
		/// </summary>
		private readonly Rebex.Security.Cryptography.IHashTransform hash;
		private readonly byte[] K;
		private readonly byte[] X;

		#endregion

		#region constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="GXN"/> class.
		/// </summary>
		/// <param name="alg"> Hashing algorithm. </param>
		/// <param name="K"> K value. </param>
		/// <param name="H"> H value. </param>
		/// <param name="session_id"> Session identifier. </param>
		public GXN(Rebex.Security.Cryptography.HashingAlgorithm alg, byte[] K, byte[] H, byte[] session_id)
		{
			if (alg == null)
				throw new ArgumentNullException("alg");

			if (K == null)
				throw new ArgumentNullException("K");

			if (H == null)
				throw new ArgumentNullException("H");

			if (session_id == null)
				throw new ArgumentNullException("session_id");

			// create the hashing algorithm
			hash = alg.CreateTransform();

			// pre-generate the parsed K
			Rebex.IO.PX writer = new Rebex.IO.PX();
			// K and H are encoded once here and prefixed to every hashing round. K is written as
			// an mpint and H as raw bytes, so they are encoded differently.
			WriteMpint(writer, K);
			for (int i = 0; i < H.Length; i++)
				writer.UD(H[i]);
			this.K = writer.B();

			// prepare the X buffer
			X = new byte[session_id.Length + 1];
			// Byte 0 is left free for the key-type letter set on each call, so X is the letter
			// followed by the session id.
			session_id.CopyTo(X, 1);
		}

		#endregion

		#region methods

		/// <summary>
		/// Generates key material.
		/// </summary>
		/// <param name="type"> Type identifier </param>
		/// <param name="length"> Length of key material. </param>
		/// <returns> Key material. </returns>
		public byte[] I(char type, int length)
		{
			// Only uppercase letters are accepted as key types; for example the negotiator uses
			// 'A' to 'F'.
			if (type < 'A' || type > 'Z')
				throw new ArgumentOutOfRangeException("X");

			if (length < 0)
				throw new ArgumentOutOfRangeException("length");

			// A zero length skips the loop and returns an empty array.
			byte[] material = new byte[length];
			int index = 0;

			X[0] = (byte)type;
			byte[] data = X;

			// Each round hashes the K/H prefix followed by data. The first round uses the letter
			// plus session id; later rounds use all key material produced so far. With a 20-byte digest
			// and length 32, two rounds give 20 + 12 bytes.
			while (length > 0)
			{
				hash.Process(this.K, 0, this.K.Length);
				hash.Process(data, 0, data == X ? X.Length : index);

				byte[] generatedKeyMaterial = hash.GetHash();
				int count = Math.Min(generatedKeyMaterial.Length, length);
				Array.Copy(generatedKeyMaterial, 0, material, index, count);

				index += count;
				length -= count;

				data = material;
				// The reset is needed so the next round does not continue from this round's state.
				hash.Reset();
			}

			return material;
		}

		/// <summary>
		/// Writes an unsigned big-endian number as an SSH mpint: without leading zero bytes, with
		/// one zero byte ahead when the top bit is set, preceded by its length.
		/// </summary>
		private static void WriteMpint(Rebex.IO.PX writer, byte[] value)
		{
			int start = 0;
			while (start < value.Length && value[start] == 0)
				start++;

			int length = value.Length - start;
			bool pad = length > 0 && (value[start] & 0x80) != 0;
			writer.UD(length + (pad ? 1 : 0));
			if (pad)
				writer.UD((byte)0);
			for (int i = start; i < value.Length; i++)
				writer.UD(value[i]);
		}

		#endregion methods
	}
}
