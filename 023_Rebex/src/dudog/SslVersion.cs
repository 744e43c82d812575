namespace dudog
{
	/// <summary>
	/// Written from its one caller, SecureConnectionOptions, with the members it names.
	/// </summary>
	internal enum SslVersion
	{
		DefaultMinimum,
		DefaultMaximum,
	}
}
