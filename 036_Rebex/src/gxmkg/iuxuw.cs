using CryptoHelper = Rebex.Security.Cryptography.CryptoHelper;
using Crc32 = Rebex.Crc32;
using System;
using System.Security.Cryptography;
namespace gxmkg
{
	/// <exclude />
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	internal abstract class iuxuw : System.Security.Cryptography.ICryptoTransform, System.IDisposable
	{
		private Crc32 key0Checksum;
		private Crc32 key2Checksum;
		private UInt32 key0;
		private UInt32 key1;
		private UInt32 key2;
		/// <summary>
		/// When overridden in a derived class, transforms the specified region of the input byte array and copies the resulting transform to the specified region of the output byte array.
		/// </summary>
		/// <param name="inputBuffer">The input for which to compute the transform.</param>
		/// <param name="inputOffset">The offset into the input byte array from which to begin using data.</param>
		/// <param name="inputCount">The number of bytes in the input byte array to use as data.</param>
		/// <param name="outputBuffer">The output to which to write the transform.</param>
		/// <param name="outputOffset">The offset into the output byte array from which to begin writing data.</param>
		/// <returns>
		/// The number of bytes written.
		/// </returns>
		/// <exception cref="T:System.ArgumentException">
		///   <paramref name="inputBuffer"/> is null.- or -<paramref name="inputOffset"/> is less than 0.- or -<paramref name="inputCount"/> is less than 0.- or -The length of <paramref name="inputBuffer"/> is less than <paramref name="inputOffset"/> plus <paramref name="inputCount"/>.- or -The length of <paramref name="outputBuffer"/> is less than <paramref name="outputOffset"/> plus <paramref name="inputCount"/>.- or -<paramref name="inputCount"/> is not a multiple of <see cref="P:System.Security.Cryptography.ICryptoTransform.InputBlockSize"/>.</exception>
		public abstract int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset);
		/// <summary>
		/// Initializes a new instance of the <see cref="iuxuw"/> class for both encryption and decryption.
		/// </summary>
		/// <param name="key">The key for cryptographic transform.</param>
		public iuxuw(byte[] key)
		{
			// Construction is refused when the FIPS flag is set, before any keys are derived.
			if (CryptoHelper.InFipsMode)
				throw new System.Security.Cryptography.CryptographicException("Traditional PKWARE encryption is not available in FIPS mode.");
			// Keys are reset to their fixed initial values before the password bytes are mixed in,
			// so the same password always gives the same key state.
			this.ResetKeys();
			this.key0Checksum = new Crc32();
			// The checksum objects keep the complement of key0 and key2, so each update of a
			// checksum and complement again yields the next key.
			this.key0Checksum.Value = (Int64)~this.key0;
			this.key2Checksum = new Crc32();
			this.key2Checksum.Value = (Int64)~this.key2;
			// An empty password leaves the keys at their initial values.
			for (int i = 0; i < key.Length; i++)
				this.txunq(key[i]);
		}
		private void ResetKeys()
		{
			this.key0 = 305419896;
			this.key1 = 591751049;
			this.key2 = 878082192;
		}
		/// <summary>
		/// Updates the keys using given byte.
		/// </summary>
		/// <param name="value"></param>
		protected void txunq(byte value)
		{
			this.key0Checksum.Update(value);
			this.key0 = (UInt32)~this.key0Checksum.Value;
			// Unsigned arithmetic wraps modulo 2^32 here, which the key schedule relies on.
			this.key1 = (this.key1 + (this.key0 & 0xFF)) * 134775813 + 1;
			this.key2Checksum.Update((Byte)(this.key1 >> 24));
			this.key2 = (UInt32)~this.key2Checksum.Value;
		}

		/// <summary>
		/// Gets the next key stream byte.
		/// </summary>
		/// <returns>Key stream byte</returns>
		protected byte vdlov()
		{
			// Setting bit 1 keeps temp nonzero, and only the low 16 bits of key2 take part.
			UInt16 temp = (UInt16)(this.key2 | 2);
			return (Byte)((temp * (temp ^ 1)) >> 8);
		}

		/// <summary>
		/// When overridden in a derived class, transforms the specified region of the specified byte array.
		/// </summary>
		/// <param name="inputBuffer">The input for which to compute the transform.</param>
		/// <param name="inputOffset">The offset into the input byte array from which to begin using data.</param>
		/// <param name="inputCount">The number of bytes in the input byte array to use as data.</param>
		/// <returns>
		/// The computed transform.
		/// </returns>
		public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
		{
			// Input and output sizes are equal since this transform works byte by byte; zero input
			// gives an empty array.
			var buffer = new Byte[inputCount];
			this.TransformBlock(inputBuffer, inputOffset, inputCount, buffer, 0);
			return buffer;
		}
		/// <summary>
		/// Gets a value indicating whether the current transform can be reused.
		/// </summary>
		/// <value></value>
		/// <returns>true if the current transform can be reused; otherwise, false.
		/// </returns>
		public bool CanReuseTransform
		{
			// Reuse means continuing with the current key state, not restarting from the password.
			get { return true; }
		}
		/// <summary>
		/// Gets a value indicating whether multiple blocks can be transformed.
		/// </summary>
		/// <value></value>
		/// <returns>true if multiple blocks can be transformed; otherwise, false.
		/// </returns>
		public bool CanTransformMultipleBlocks
		{
			get { return true; }
		}
		/// <summary>
		/// Gets the input block size.
		/// </summary>
		/// <value></value>
		/// <returns>The size of the input data blocks in bytes.
		/// </returns>
		public int InputBlockSize
		{
			get { return 1; }
		}
		/// <summary>
		/// Gets the output block size.
		/// </summary>
		/// <value></value>
		/// <returns>The size of the output data blocks in bytes.
		/// </returns>
		public int OutputBlockSize
		{
			get { return 1; }
		}
		/// <summary>
		/// Releases unmanaged resources and performs managed resources disposal based on the specified flag value.
		/// </summary>
		/// <param name="isDisposing">A <c>Boolean</c> flag indicating whether to dispose managed resources as well.</param>
		protected virtual void itshg(bool isDisposing)
		{
			if (isDisposing)
			{
				// Keys go back to their initial values on dispose so the password-derived state is
				// not kept in the object.
				this.ResetKeys();
				this.key0Checksum = this.key2Checksum = null;
			}
		}
		/// <summary>
		/// Releases unmanaged resources and performs other cleanup operations.
		/// </summary>
		public void Dispose()
		{
			this.itshg(true);
			GC.SuppressFinalize(this);
		}
	}
}
