/*
 * Declares an internal contract of mostly asynchronous operations, several returning kjghh from a
 * target, name or native handle, others returning bool, strings or typed results.
 */
using global::System.Collections.Generic;
using global::System.Threading.Tasks;

namespace qkgxu;

internal interface hxqoe
{
	Task livmt();

	bool vqzjv();

	Task<bool> ppqlp(bqwid target, string name);

	vqxji bwgkv();

	Task<kjghh> vsptj(bqwid target, byte[] firstData, byte[] secondData, string name);

	Task<kjghh> mtbrx(string name);

	Task<kjghh> eskcr(nint handle);

	qllwb lokty();

	/// <summary>
	/// Returns an ofwrg and also hands the caller a phrjr through the out parameter.
	/// </summary>
	ofwrg gjamq(IEnumerable<phrjr> candidates, out phrjr selected);

	Task<bool> copqr(string name, string value);

	IEnumerable<string> fdlow();
}
