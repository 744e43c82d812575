/*
 * Delegate taking a log, a session object id and an exception, and returning a boolean result.
 */
using System;

namespace telvetec;

delegate bool vyyhi(evtyu log, int sessionObjectId, Exception error);
