/*
 * Composite disposable contract that adds a concurrent dictionary of bzdiw values keyed by Guid.
 */
using System;
using System.Collections.Concurrent;

namespace telvetec;

interface ytyns : dfqll, cpqwc, IDisposable, ejxjy
{
	ConcurrentDictionary<Guid, bzdiw> clwar { get; }
}
