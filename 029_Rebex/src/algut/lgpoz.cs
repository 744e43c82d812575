/*
 * Extends dvtka with read-only data, but woyza returns a List, so callers can still add to it or
 * remove from it.
 */
using Rebex.Common;

namespace algut;

internal interface lgpoz : dvtka
{
	zrafm fpduh {get;}

	TlsContentType fozic {get;}

	yvzfy dpiui {get;}

	bool fkkox {get;}

	cxmcv<byte> buevo {get;}

	System.Collections.Generic.List<ommod> woyza {get;}
}
