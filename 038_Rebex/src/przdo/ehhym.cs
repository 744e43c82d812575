namespace przdo
{
	/// <summary>
	/// An asymmetric key algorithm: its name (plgvy), its kind (tdogy) and its key size in bits.
	/// </summary>
	internal interface ehhym
	{
		string plgvy { get; }

		Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId tdogy { get; }

		int KeySize { get; }
	}
}
