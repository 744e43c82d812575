/*
 * Delegate given a log, a session object id and an Exception, returning bool.
 */
using System;

namespace fenronix
{
    internal delegate bool qgsrx(mmidg log, int sessionObjectId, Exception error);
}
