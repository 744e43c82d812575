namespace ipksn
{
	/// <summary>
	/// Provides methods to prove ownership of a used private key.
	/// </summary>
	internal interface qiwkb : System.IDisposable
	{
		zqqns mlgps(qloum p0, fouyj<byte> p1, Rebex.Security.Cryptography.HashingAlgorithmId p2);
	}
}
