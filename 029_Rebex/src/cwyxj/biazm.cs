/*
 * Delegate called with a log, a session object id and an error, returning a bool.
 */
using System;

namespace cwyxj
{
    internal delegate bool SessionErrorHandler(lgsil log, int sessionObjectId, Exception error);
}
