// ReSharper disable RedundantUsingDirective
// ReSharper restore RedundantUsingDirective
using Rebex.Net;
using alvodor;

namespace Rebex.Net
{
	internal static class Config
	{
		public static uejjp GetProductInfo()
		{
			// Each call builds a new uejjp from constants; the 9820 argument matches the last part
			// of the version string.
			return new uejjp((eqpup)1048576, "WebSocket", 9820, "8.0.9820", ".NET Compact Framework 3.5", (mmyak)1);
		}
	}
}
