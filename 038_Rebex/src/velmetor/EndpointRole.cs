/*
 * Role of an endpoint: none, client or server.
 */
namespace velmetor
{
	internal enum EndpointRole
	{
		None = 0,
		Client = 1,
		Server = 2
	}
}
