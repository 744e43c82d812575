namespace Rebex.Security.Cryptography
{
	// see [RFC 3279 2.3.5]

	/// <summary>
	/// Elliptic domain specification.
	/// </summary>
	internal struct EllipticParameters
	{
		/// <summary>
		/// Name of the elliptic curve.
		/// </summary>
		public string Curve;

		/// <summary>
		/// The <i>X</i> value of the public key. <i>[SEC1, Section 2.3]</i>
		/// </summary>
		public byte[] X;

		/// <summary>
		/// The <i>Y</i> value of the public key. <i>[SEC1, Section 2.3]</i>
		/// </summary>
		public byte[] Y;

		/// <summary>
		/// The private key. <i>[SEC1, Section 2.3]</i>
		/// </summary>
		public byte[] D;
	}
}
