namespace Rebex.Net
{
	/// <summary>
	///  Provides the string resources used by the Telnet client.
	/// </summary>
	/// <exclude/>
	internal static class TelnetStrings
	{
		/// <summary>
		/// Message for a connect attempt made while a connection is already open.
		/// </summary>
		public const string AlreadyConnected = "Already connected to the server.";
	}
}
