/*
 * Delegate given an fvhqk log, a session object id and an exception, returning a bool decision.
 */
using System;

using Rebex;
using Rebex.Net;

using xaaom;

namespace xaaom
{
	internal delegate bool ErrorLogFilter(fvhqk log, int sessionObjectId, Exception error);
}
