namespace ipksn
{
	/// <summary>
	/// Indicates the SSL/TLS compression methods.
	/// </summary>
	internal enum fvnef
	{
		aawnw,
		pplrk,
		zfujp
	}
}
