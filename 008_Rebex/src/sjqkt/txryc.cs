/*
 * Builds a fixed EvaluationInfo for the Sftp product with the Standard license type.
 */
namespace sjqkt
{
	using Rebex;
	using Rebex.Net;

	internal static class txryc
	{
		public static EvaluationInfo cdomg()
			=> new EvaluationInfo(ProductId.Sftp, "Sftp", 9820, "8.0.9820", ".NET 11", LicenseType.Standard);
	}
}
