/*
 * String names of the three ML-KEM parameter sets.
 */
namespace velmetor
{
	internal static class MLKemNames
	{
		public const string MLKem512 = "MLKem512";

		public const string MLKem768 = "MLKem768";

		public const string MLKem1024 = "MLKem1024";
	}
}
