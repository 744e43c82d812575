/*
 * Extends cuznh with per-suite methods: bsheq and vjuqi return lgxsd, lxvnk and cdshi return
 * fdhmu; bsheq and lxvnk also take nspbd.
 */
using System;

namespace sjqkt;

internal interface kyoeq : cuznh, System.IDisposable
{
	lgxsd bsheq(Rebex.Net.Tls13.StandardCipherSuite p0, vfdbm p1, nspbd p2);

	lgxsd vjuqi(Rebex.Net.Tls13.StandardCipherSuite p0, vfdbm p1);

	fdhmu lxvnk(Rebex.Net.Tls13.StandardCipherSuite p0, vfdbm p1, nspbd p2);

	fdhmu cdshi(Rebex.Net.Tls13.StandardCipherSuite p0, vfdbm p1);
}
