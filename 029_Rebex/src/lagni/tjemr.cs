/*
 * Joins several interfaces with IDisposable and exposes a concurrent dictionary of items keyed by
 * Guid; obsolete-member warnings are switched off around the declaration.
 */
using System;
using System.Collections.Concurrent;

namespace lagni
{
#pragma warning disable CS0618 // Type or member is obsolete

	internal interface tjemr : imxho, atbdr, IDisposable, azvxt
	{
		ConcurrentDictionary<Guid, vtzos> Items { get; }
	}
#pragma warning restore CS0618 // Type or member is obsolete
}
