/*
 * Declares read-only access to object values by string key, offering key and value collections, an
 * indexer, a key test and enumeration of pairs; no member adds or removes entries.
 */
using System.Collections.Generic;

namespace orajx
{
	internal interface IReadOnlyValueLookup
	{
		ICollection<string> Keys
		{
			get;
		}

		ICollection<object> Values
		{
			get;
		}

		object this[string key]
		{
			get;
		}

		bool ContainsKey(string key);

		IEnumerator<KeyValuePair<string, object>> GetEnumerator();
	}
}
