/*
 * Which side of a connection an endpoint plays; None is zero, the value of an unset field.
 */
using System;

namespace njybm {
	internal enum EndpointRole : System.Int32 {
		None = 0,
		Client = 1,
		Server = 2
	}
}
