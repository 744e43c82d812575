using System;
using Rebex.Net;


namespace Rebex.Security.Cryptography
{
	/// <summary type="descriptor">
	/// Descriptor of the MAC algorithm for the secure transport layer.
	/// </summary>
	internal class MacDescriptor
	{
		string m_id; // id
		HashingAlgorithmId m_algorithm; // alg
		SshMacAlgorithm m_mac; // sshid
		int m_keySize; // keysz
		int m_hashSize; // hashsz
		byte[] m_key; // key

		/// <param name="id">Identifier of the MAC algorithm.
		/// </param>
		/// <param name="algorithm">The primary hash algorithm id.</param>
		/// <param name="mac">Corresponding SSH MAC algorithm.</param>
		/// <param name="keySize">Key size in bytes.</param>
		/// <param name="hashSize">Hash size in bytes.</param>
		public MacDescriptor(
			string id,
			HashingAlgorithmId algorithm,
			SshMacAlgorithm mac,
			int keySize,
			int hashSize)
		{
			this.Id = id;
			this.Algorithm = algorithm;
			this.Mac = mac;
			this.KeySize = keySize;
			this.HashSize = hashSize;
		}

		public string Id
		{
			get { return m_id; }
			private set { m_id = value; }
		}

		public HashingAlgorithmId Algorithm
		{
			get { return m_algorithm; }
			private set { m_algorithm = value; }
		}

		public SshMacAlgorithm Mac
		{
			get { return m_mac; }
			private set { m_mac = value; }
		}

		public int KeySize
		{
			get { return m_keySize; }
			private set { m_keySize = value; }
		}

		public int HashSize
		{
			get { return m_hashSize; }
			private set { m_hashSize = value; }
		}

		/// <summary>
		/// CreateTransform reads this as the HMAC key, so assign it first; each transform uses the
		/// key current when it was created.
		/// </summary>
		public byte[] Key
		{
			get { return m_key; }
			set { m_key = value; }
		}

		/// <summary>
		/// Creates a set of internal transforms as required by the defined MAC.
		/// </summary>
		public IHashTransform CreateTransform()
		{
			// Each call builds a new HMAC instance, so the transforms it returns share no state.
			HashingAlgorithm hashingAlgorithm = new HashingAlgorithm(this.Algorithm);
			hashingAlgorithm.KeyMode = HashingAlgorithmKeyMode.HMAC;
			hashingAlgorithm.SetKey(this.Key);

			IHashTransform hashTransform = hashingAlgorithm.CreateTransform();

			// Truncation depends only on key size versus hash size. When they are equal, the
			// underlying output is returned at full length, whatever HashSize holds. Example: key
			// 32 and hash 16 give the first 16 bytes of the HMAC.
			if (this.KeySize != this.HashSize)
			{
				hashTransform = new TruncatedHashTransform(hashTransform, this.HashSize);
			}

			return hashTransform;
		}

		/// <summary>
		/// Truncates the hash of the underlying transform to the specified size.
		/// </summary>
		private class TruncatedHashTransform : IHashTransform, IDisposable {
			readonly IHashTransform m_underlying;
			readonly int m_hashSize;

			public TruncatedHashTransform(IHashTransform underlying, int hashSize)
			{
				m_underlying = underlying;
				m_hashSize = hashSize;
			}

			/// <summary>
			/// Hash size in bits.
			/// </summary>
			int IHashTransform.HashSize
			{
				// The descriptor stores bytes while the interface reports bits, e.g. 12 bytes
				// gives 96.
				get { return m_hashSize * 8; }
            }

			/// <summary>
			/// Processes the data.
			/// </summary>
			/// <param name="data">The input data.</param>
			/// <param name="offset">Zero-based offset into input byte array.</param>
			/// <param name="count">Number of bytes to process.</param>
			void IHashTransform.Process(byte[] data, int offset, int count)
			{
				m_underlying.Process(data, offset, count);
			}

			/// <summary>
			/// Returns the hash of the underlying transform truncated to the hash size.
			/// </summary>
			/// <returns>The truncated hash.</returns>
			byte[] IHashTransform.GetHash()
			{
				byte[] hash = m_underlying.GetHash();
				byte[] result = new byte[m_hashSize];
				// Keeps the leading bytes; Array.Copy throws if m_hashSize exceeds the underlying
				// hash length.
				Array.Copy(hash, 0, result, 0, m_hashSize);

				return result;
			}

			/// <summary>
			/// Resets the transforms, so that it can be used multiple time to compute different hashes.
			/// </summary>
			void IHashTransform.Reset()
            {
				m_underlying.Reset();
			}

			/// <summary>
			/// Releases the resources used by the transform.
			/// </summary>
			void IDisposable.Dispose()
            {
				((IDisposable)m_underlying).Dispose();
			}
		}
	}

}
