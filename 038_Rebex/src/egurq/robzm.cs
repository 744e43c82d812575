/*
 * ML-KEM parameter-set names for 512, 768 and 1024 as string constants.
 */
namespace egurq;

internal static class robzm
{
	public const string xctfd = "MLKem512";

	public const string nhpnw = "MLKem768";

	public const string ixzxw = "MLKem1024";
}
