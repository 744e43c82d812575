/*
 * Disposable; rokma returns a dnfsv, and awkqp maps a vpofz<dnfsv> with bytes and an aglnb to
 * vpofz<dvruf>.
 */
using System;
using Rebex.Net;

namespace sjqkt;

internal interface phzzu : IDisposable
{
	dnfsv rokma(zehut p0, ifscs p1, lvopt p2);

	vpofz<dvruf> awkqp(vpofz<dnfsv> p0, cwyql<byte> p1, aglnb p2);
}
