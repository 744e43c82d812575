/*
 * Extends cuznh like kyoeq but with iyyzs arguments: cubsb and huryi return vkpkz, while fwove and
 * aikuu return fdhmu.
 */
using System;

namespace sjqkt;

internal interface nevxj : cuznh, System.IDisposable
{
	vkpkz cubsb(Rebex.Net.Tls13.StandardCipherSuite p0, iyyzs p1, nspbd p2);

	vkpkz huryi(Rebex.Net.Tls13.StandardCipherSuite p0, iyyzs p1);

	fdhmu fwove(Rebex.Net.Tls13.StandardCipherSuite p0, iyyzs p1, nspbd p2);

	fdhmu aikuu(Rebex.Net.Tls13.StandardCipherSuite p0, iyyzs p1);
}
