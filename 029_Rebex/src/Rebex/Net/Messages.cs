// Written from its callers (PortRange).
namespace Rebex.Net
{
	/// <summary>
	/// Messages of the Rebex.Net classes.
	/// </summary>
	internal static partial class Messages
	{
		public const string PortsNotBoundException = "Unable to bind the socket to any port of the specified range.";

		public const string ValueBetweenInc = "Value must be between 1 and 65535 (inclusive).";

		public const string PortFromLaterThanTo = "The first port of the range cannot be greater than the last one.";
	}
}
