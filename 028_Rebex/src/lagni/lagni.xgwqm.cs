namespace lagni
{
	internal enum xgwqm
	{
		/// <summary>
		/// Must stay 0: jzzfu compares InitializationStatus against the literal 0.
		/// </summary>
		ktncn = 0,
		ofhyf,
		sbchg,
		klkfe
	}
}
