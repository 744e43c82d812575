/*
 * pncmp takes a byte array with a TlsSession; gfdht returns a TlsSession for a byte array.
 */
using System.Collections.Concurrent;
using Rebex.Net;

namespace sjqkt;

internal interface eceri
{
	void pncmp(byte[] p0, Rebex.Net.TlsSession p1);

	Rebex.Net.TlsSession gfdht(byte[] p0);
}
