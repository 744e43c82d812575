/*
 * A disposable xajaa extension whose method maps an hywcx to an rncag<ykwrx>.
 */
using System;

namespace egurq
{
	internal interface lxojs : xajaa, IDisposable
	{
		rncag<ykwrx> upwwb(hywcx p0);
	}
}
