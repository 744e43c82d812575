/*
 * Declares two ordered enums, Stage and Phase, in the Shared namespace, and between them a static
 * holder of two constant message strings for the Telnet client.
 */
namespace Shared
{
	internal enum Stage
	{
		Initial = 0,
		Middle = 1,
		Final = 2,
		Last = 3,
	}
}

namespace TelnetClient
{
	internal static class TelnetMessages
	{
		public const string _nonCftMessage = "This version of Rebex Telnet does not support .NET Compact Framework. Please use the CF version.";
		public const string _alreadyConnected = "Already connected to the server.";
	}
}

namespace Shared
{
	internal enum Phase
	{
		Low = 0,
		Medium = 1,
		High = 2,
	}
}
