/*
 * Each call returns a new vcieu built from fixed values, including "Common", 7840, "R5.3" and
 * ".NET 5.0".
 */
using System.Net.Sockets;

namespace prqzk
{
	static class ComponentVersionInfo
	{
		public static vcieu Create()
		{
			return new vcieu(
				tipli.demsd,
				"Common",
				7840,
				"R5.3",
				".NET 5.0",
				zbpqq.hapuw);
		}
	}
}
