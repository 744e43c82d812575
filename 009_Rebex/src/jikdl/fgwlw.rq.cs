/*
 * Create builds a new rqxyk on every call from fixed values, among them the name "WebSocket", a
 * target framework string and resource info.
 */
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;


namespace jikdl
{
	/// <exclude/>
	internal static class ProductInfo
	{
		public static rqxyk Create()
		{
			return
				new rqxyk(
					ehzha.WebSocket_5_15,
					"WebSocket",
					8813,
					"R5.15",
					".NET Compact Framework 3.9",
					oezkk.ResourceInfo
				);
		}
	}
}
