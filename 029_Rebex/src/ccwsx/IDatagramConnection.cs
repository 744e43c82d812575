/*
 * A canyg that adds a scccw transport and a maximum datagram size.
 */
using Rebex.Net;

namespace ccwsx
{
	using Rebex.Security.Cryptography;
	using Rebex.Security.Certificates;

	internal interface IDatagramConnection : canyg
	{
		scccw Transport { get; }
		int MaxDatagramSize { get; }
	}
}
