/*
 * Which end of a connection the code acts for; Unknown is zero and the default.
 */
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

using xaaom;

namespace xaaom
{
	internal enum ConnectionSide
	{
		Unknown,
		Client,
		Server,
	}
}
