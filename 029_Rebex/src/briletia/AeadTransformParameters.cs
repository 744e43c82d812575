using System.Security.Cryptography;

namespace briletia {
	/// <summary>
	/// Class used to encapsulate information about the block length and authentication tag length of selected AEAD cipher .
	/// </summary>
	internal class AeadTransformParameters {
		/// <summary>
		/// Initializes a new instance of the <see cref="AeadTransformParameters"/> the block and authentication tag size.
		/// </summary>
		/// <param name="tagSize">Authentication tag length in bits.</param>
		/// <param name="blockSize">AEAD cypher block length in bits</param>
		public AeadTransformParameters(AuthTagSizeInBytes tagSize, BlockSizeInBytes blockSize) {
			// Both sizes are stored unchecked; any value, zero included, is accepted.
			this.AuthTagSizeInBytes = tagSize;
			this.BlockSize = blockSize;
		}

		/// <summary>
		/// Block length for the specific AEAD cipher.
		/// </summary>
		public BlockSizeInBytes BlockSize { get; private set; }

		/// <summary>
		/// Authentication tag length for the specific AEAD cipher.
		/// </summary>
		public AuthTagSizeInBytes AuthTagSizeInBytes { get; set; }
	}
}
