namespace Rebex.Security.Cryptography.Symmetric
{
	// Symmetrically used for both Enc and Dec, RFC7539 section 2.4
	internal enum ChaCha20ImplementationType
	{

		/// <summary>
		/// The values are not in declaration order: Avx2 is 2, between Managed and Arm.
		/// </summary>
		Unspecified = 0x0,

		Managed = 0x01,

		Arm = 0x03,
		Sse2 = 0x04,
		Avx2 = 0x02,
	}
}
