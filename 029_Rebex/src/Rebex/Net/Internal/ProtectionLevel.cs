/*
 * Orders protection from None to Maximum as strictly increasing integers.
 */
namespace Rebex.Net.Internal
{
	public enum ProtectionLevel : int
	{
		None = 0,
		Low = 1,
		Medium = 2,
		High = 4,
		Maximum = 5,
	}
}
