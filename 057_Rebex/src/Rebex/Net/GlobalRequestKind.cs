/*
 * Kinds of SSH global request, with TCP forwarding split by whether a port is given.
 */
namespace Rebex.Net
{
	internal enum GlobalRequestKind
	{
		General = 0,
		TcpForwardWithPort = 1,
		TcpForwardWithoutPort = 2
	}
}
