using SshOptions = global::tvxml.SshOptions;
namespace Rebex.Net.Internal;

/// <summary>
/// Additional <see cref="SshOptions"/> flags not exposed publicly.
/// </summary>
internal static class SshInternalOptions
{
	/// <summary>
	/// Bits 21 and 22 (2097152 and 4194304); public SshOptions values must not reuse these bits.
	/// </summary>
	public const SshOptions Reserved21 = (SshOptions)2097152;
	public const SshOptions Reserved22 = (SshOptions)4194304;
}
