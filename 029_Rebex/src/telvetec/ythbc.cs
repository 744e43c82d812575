/*
 * Async-disposable contract with a Task property and async methods returning iknsw, TLS versions,
 * or nothing.
 */
using System;
using System.Threading.Tasks;
using Rebex.Net;

namespace telvetec;

interface ythbc : IAsyncDisposable, IDisposable
{
	Task iyhbd { get; }
	Task<iknsw> bsrog();
	Task<lpilx<TlsVersion>> jfwzh(xyabe p0);
	Task afoxh(lpilx<pbqww> p0, zlawo p1);
	Task ocfqc();
}
