/*
 * Callback delegate given a log, a session object id and an exception, returning a bool.
 */
using Rebex;

namespace tomjb;

internal delegate bool ErrorCallback(bvfej log, int sessionObjectId, System.Exception error);
