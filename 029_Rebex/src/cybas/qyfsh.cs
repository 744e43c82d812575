namespace cybas;

using System;

/// <summary>
/// Predicate over a log, session object id and exception that returns a bool.
/// </summary>
internal delegate bool ErrorFilter(pcase log, int sessionObjectId, Exception error);
