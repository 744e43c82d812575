/*
 * Read-only state made up of a Task<int>, bytes, a long, a cancellation token, a cslqe, a TimeSpan
 * and exception collections, plus methods taking an Exception, an int, or an ndqij pairing both.
 */
using System.Collections.Generic;
using System.Threading;

namespace sjqkt;

internal interface jvqlr
{
	System.Threading.Tasks.Task<int> lkqlf { get; }

	cwyql<byte> oaudz { get; }

	long ilmmu { get; }

	CancellationToken rjbrs { get; }

	bool cdcoy { get; }

	int hlxnl { get; }

	int xmjwi { get; }

	cslqe divbn { get; }

	System.TimeSpan hioag { get; }

	IEnumerable<System.Exception> lmwvp { get; }

	ogsvz<System.Exception> xmufm { get; }

	void uymdm(ndqij<System.Exception, int> p0);

	void jcvwa(System.Exception p0);

	void uvrcg(int p0);

	void geakc();

	void rbdlk(System.Exception p0);

	bool qwmbr();

	int netak(int p0);

	int zitba();

	void jolkj();
}
