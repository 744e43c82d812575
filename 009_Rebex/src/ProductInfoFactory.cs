/*
 * Builds one nbsht descriptor from fixed constants, including the "WebSocket" label.
 */
using amimk;

internal static class ProductInfoFactory
{
	public static nbsht Create()
	{
		return new nbsht((hvlwc)1048576L, "WebSocket", 8930, "R5.16", ".NET Compact Framework 3.5", (btunv)1);
	}
}
