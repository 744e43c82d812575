using Rebex.Terminal;

namespace nfynz;

/// <summary>
/// Returns fixed build metadata for this assembly; the numeric build value matches the last part of
/// the version string.
/// </summary>
internal static class nygcc
{
	/// <summary>
	/// Retrieves static information about the assembly.
	/// </summary>
	public static kdxcx keqkb() => new(
		flzxz.Telnet,
		"Telnet", // name without 'Rebex.' prefix
		9561,
		"7.0.9561",
		".NET 6",
		uvqre.HighFunctionality
	);
}
