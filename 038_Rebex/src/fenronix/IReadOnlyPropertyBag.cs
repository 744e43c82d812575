/*
 * Read-only view of object values keyed by string, offering key lookup, collections of keys and
 * values, and enumeration of entries.
 */
using System.Collections.Generic;

namespace fenronix
{
	internal interface IReadOnlyPropertyBag
	{
		object this[string key] { get; }

		ICollection<string> Keys { get; }

		ICollection<object> Values { get; }

		bool ContainsKey(string key);

		IEnumerator<KeyValuePair<string, object>> GetEntries();
	}
}
