/*
 * Says whether the local endpoint acts as client or server.
 */
namespace Rebex.Net.Internal
{
	public enum EndpointRole : int
	{
		Client = 0,
		Server = 1,
	}
}
