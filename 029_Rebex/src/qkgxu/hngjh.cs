/*
 * Declares a disposable internal contract with two methods that produce a uaflv from a context,
 * and a bool test on a content type.
 */
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;


namespace qkgxu;

#nullable enable

internal interface hngjh : global::System.IDisposable
{
	uaflv snxza(ezmyl context, iueiu contentType, wgshr<zfhju> epoch);
	uaflv hutze(ezmyl context, jcqyb requestContextBytes);
	bool rsmpj(iueiu contentType);
}
