namespace lowlf;

using System.Runtime.CompilerServices;

/// <summary>
/// Assembly metadata.
/// </summary>
internal static class AssemblyInfo
{
	/// <summary>
	/// Gets the assembly's product and version information.
	/// </summary>
	public static slavr GetProductInfo()
	{
		// The build number 9673 matches the last part of "8.0.9673", so change both together.
		return new slavr(bczas.nbruv, "Common", 9673, "8.0.9673", ".NET 7", xgdyx.kbxhi);
	}
}
