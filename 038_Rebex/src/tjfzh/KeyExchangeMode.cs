namespace tjfzh
{
	/// <summary>
	/// The values are not a plain sequence: 4, 6 and 7 add bit 4 to 0, 2 and 3, so Transmitted
	/// variants look like flag combinations.
	/// </summary>
	internal enum KeyExchangeMode
	{
		/// <summary>
		/// RSA Key Transport Key Encipherment
		/// </summary>
		RsaKeyTransport = 0,

		/// <summary>
		/// Diffie-Hellman (DH) Key Agreement
		/// </summary>
		DhKeyAgreement = 1,

		/// <summary>
		/// Diffie-Hellman (DH) Key Agreement Key Encipherment
		/// </summary>
		DhKeyEncipherment = 2,

		/// <summary>
		/// Transmitted Key including Key Encipherment
		/// </summary>
		TransmittedKeyEncipherment = 4,

		/// <summary>
		/// Transmitted Key including Key Agreement
		/// </summary>
		TransmittedKeyAgreement = 6,

		/// <summary>
		/// Transmitted Key including Key Agreement/Encipherment
		/// </summary>
		TransmittedKeyAgreementEncipherment = 7,
	}
}
