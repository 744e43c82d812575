/*
 * Returns a new kzfce holding fixed Telnet name, version and runtime values.
 */
using mjyed;

namespace mjyed
{
internal static class ProductInfo
{
	public static kzfce Create()
	{
		return new kzfce(agkha.Telnet, "Telnet", 9119, "7.0.9119", ".NET 8.0", odbul.atpch);
	}
}
}
