/*
 * Holds the error message used when a connection is already open.
 */
namespace Rebex.Net
{
	/// <exclude/>
	static class Internals
	{
		public const string ErrorMessageAlreadyConnected = "Already connected to the server.";
	}
}
