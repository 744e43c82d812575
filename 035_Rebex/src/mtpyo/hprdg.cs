namespace mtpyo
{
	/// <summary>
	/// Metadata class for Rebex.Tls assembly.
	/// </summary>
	static class hprdg
	{
		public static bzkcr ibcha()
		{
			// Each call builds a new metadata instance from fixed values.
			return new bzkcr(dzjpv.Ssl, "Tls", 9448, "7.0.9448", ".NET 9", yalih.jjbhw);
		}
	}
}
