/*
 * Holds a service's host name, port and host type, which SetHost sets together, and offers
 * resolve, refresh and release steps that each return ksaij.
 */
namespace ccwsx
{
	using System;
	using Rebex.Net;

	internal interface IServiceRecord : ltdef
	{
		string HostName { get; }
		int Port { get; }
		void SetHost(string value, int hostType, int port);
		int HostType { get; }
		Type ServiceType { get; }
		ksaij Resolved { get; }
		ksaij Completed { get; }
		ksaij AddSupplement(hkvkt key, string data);
		ksaij ResolveAttributes();
		ksaij ResolveDistinguishedName(pspdw<byte> name);
		ksaij Refresh();
		ksaij Release();
	}
}
