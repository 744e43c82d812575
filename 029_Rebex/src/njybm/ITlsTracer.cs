/*
 * Traces TLS activity within one context. Each Trace overload takes a different message type, and
 * key schedule starts and ends have their own methods. Tracers form a tree through Parent and
 * Children, and each has an Id, options and a set of Listeners. The tracer is disposable, so its
 * owner must dispose it.
 */
using System;
using System.Collections.Generic;

namespace njybm
{
	internal interface ITlsTracer : IDisposable
	{
		oqwpm Context { get; }

		oibwy Options { get; }

		long Id { get; }

		IEnumerable<ITlsTracer> Children { get; }

		zmsvz<ITlsTracer> Parent { get; }

		IEnumerable<sozgl> Listeners { get; }

		zmsvz<fevac> Failure { get; }

		bwdft<yozjs> Trace(eoruf message);

		bwdft<yozjs> Trace(wcrmc message);

		bwdft<yozjs> Trace(aymid message);

		bwdft<yozjs> Trace(fdwyr message);

		bwdft<yozjs> Trace(vkuaz message);

		bwdft<yozjs> Trace(nktkf message);

		bwdft<yozjs> Trace(agnzi message);

		bwdft<yozjs> Trace(cfuar message);

		bwdft<yozjs> Trace(gdkir message);

		bwdft<yozjs> Trace(hgpyd message);

		bwdft<yozjs> Trace(pvint message);

		bwdft<yozjs> Trace(eujsm message);

		bwdft<yozjs> Trace(pnheh message);

		bwdft<yozjs> Trace(mtmum message);

		bwdft<yozjs> Trace(alrng message);

		bwdft<yozjs> Trace(qxhlm message);

		bwdft<yozjs> Trace(ikwni message);

		zmsvz<fevac> TraceKeyScheduleStart(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType keyScheduleType);

		zmsvz<fevac> TraceKeyScheduleEnd(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType keyScheduleType);

		void ClearUnflushed();
	}
}
