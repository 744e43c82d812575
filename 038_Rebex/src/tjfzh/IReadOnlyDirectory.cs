/*
 * Read-only string-keyed object map: indexer, Keys, Values, ContainsKey and an enumerator of
 * key/value pairs.
 */
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace tjfzh
{
	internal interface IReadOnlyDirectory
	{
		object this[string key] {get;}
		ICollection<string> Keys { get; }
		ICollection<object> Values { get; }
		bool ContainsKey(string key);

		IEnumerator<KeyValuePair<string, object>> GetEnumerator();
	}
}
