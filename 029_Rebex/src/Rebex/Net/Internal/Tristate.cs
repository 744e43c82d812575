/*
 * Enabled or disabled, with Unknown as the zero default.
 */
namespace Rebex.Net.Internal
{
	internal enum Tristate : int
	{
		Unknown = 0,
		Enabled = 1,
		Disabled = 2,
	}
}
