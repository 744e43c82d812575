/*
 * Produces sequential names for objects, keyed by each value's runtime type. fzvbw finds or
 * creates a per-type name source in a concurrent dictionary. Each source combines its prefix, an
 * instance id from the owner's shared counter, and its own counter. Both counters use Interlocked
 * increments.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace grcdc;

internal class zwxyy : lcmku
{
	private abstract class NameSource
	{
		protected abstract string CreateName();

		public string NextName()
		{
			return CreateName();
		}
	}

	private class TypeNameSource<T> : NameSource
	{
		private const string NameFormat = "{0}_{1}_{2}";

		private readonly int instanceId;

		private readonly string prefix;

		private int counter;

		public TypeNameSource(zwxyy owner, string name = null)
		{
			// Ids start at 1, because the shared counter begins at 0 and Increment returns the new
			// value.
			instanceId = owner.NextInstanceId();
			prefix = ((!string.IsNullOrEmpty(name)) ? name : typeof(T).Name);
			counter = 0;
		}

		protected override string CreateName()
		{
			int num = NextCounter();
			return xtexa.tmsnd(k.z(4654), prefix, instanceId, num);
		}

		private int NextCounter()
		{
			int num = Interlocked.Increment(ref counter);
			// The counter wraps to int.MinValue after int.MaxValue; the first name uses 1.
			if (num == int.MinValue)
			{
				throw new OverflowException();
			}
			return num;
		}
	}

	private const int InitialInstanceId = 0;

	private readonly ConcurrentDictionary<Type, NameSource> sources;

	private int lastInstanceId;

	public zwxyy()
	{
		int num = 0;
		lastInstanceId = num;
		sources = new ConcurrentDictionary<Type, NameSource>();
	}

	public string fzvbw<TA>(TA value)
	{
		object obj = value;
		if (obj != null)
		{
			Type type = value.GetType();
			Type key = type;
			if (!sources.TryGetValue(key, out var source))
			{
				// The runtime type's name is passed as the prefix.
				source = new TypeNameSource<TA>(this, key.Name);
				sources.GetOrAdd(key, source);
			}
			return source.NextName();
		}
		throw new ArgumentNullException(k.z(4826));
	}

	protected int NextInstanceId()
	{
		return Interlocked.Increment(ref lastInstanceId);
	}
}
