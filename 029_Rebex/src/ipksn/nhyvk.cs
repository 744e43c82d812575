namespace ipksn
{
	/// <summary>
	/// Provides methods to prove ownership of a used private key.
	/// </summary>
	internal interface nhyvk : System.IDisposable
	{
		bool vahfb(qloum p0, dhrgz p1, fouyj<byte> p2, Rebex.Security.Cryptography.HashingAlgorithmId p3);
		fouyj<byte> hxllp(qloum p0, dhrgz p1, Rebex.Security.Cryptography.HashingAlgorithmId p2);
	}
}
