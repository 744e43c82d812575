namespace rpolm
{
	/// <summary>
	/// Names for the three FIPS 203 ML-KEM parameter sets; callers compare by these exact strings.
	/// </summary>
	internal static class MLKemParameterSets
	{
		/// <summary> 'ML-KEM-512', FIPS 203 parameter set </summary>
		public const string MLKem512 = @"MLKem512";

		/// <summary> 'ML-KEM-768', FIPS 203 parameter set </summary>
		public const string MLKem768 = @"MLKem768";

		/// <summary> 'ML-KEM-1024', FIPS 203 parameter set </summary>
		public const string MLKem1024 = @"MLKem1024";
	}
}
