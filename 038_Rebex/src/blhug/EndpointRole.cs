/*
 * Role values Client and Server, with None as the zero default.
 */
namespace blhug {
	internal enum EndpointRole {
		None,
		Client,
		Server,
	}
}
