using System;
using System.ComponentModel;

namespace rumfr
{
	/// <summary>
	/// Specifies which encryption mode will be used for ciphers in SSH.
	/// </summary>
	[Flags]
	public enum SshEncryptionMode
	{
		/// <summary>
		/// Use no cipher.
		/// </summary>
		None = 0,

		/// <summary>
		/// Use CBC (Cipher Block Chaining) cipher.
		/// </summary>
		CBC = 1,

		/// <summary>
		/// Use CTR (Counter) cipher.
		/// </summary>
		CTR = 2,

		/// <summary>
		/// Use GCM (Galois/Counter Mode) cipher.
		/// Superseded by SshEncryptionMode.AEAD.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("SshEncryptionMode.GCM has been superseded by SshEncryptionMode.AEAD.")]
		GCM = 4,

		/// <summary>
		/// Use AEAD (Authenticated Encryption with Associated Data) cipher.
		/// </summary>
		AEAD = 4,

		/// <summary>
		/// Choose the encryption mode automatically.
		/// </summary>
		Any = 7,
	}
}
