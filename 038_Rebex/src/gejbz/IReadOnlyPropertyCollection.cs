/*
 * String-keyed read-only view with indexer, keys, values and lookup; declaring GetEnumerator lets
 * foreach iterate it without IEnumerable.
 */
using System.Collections.Generic;

namespace gejbz
{
    internal interface IReadOnlyPropertyCollection
    {
        object this[string key] { get; }

        ICollection<string> Keys { get; }

        ICollection<object> Values { get; }

        bool ContainsKey(string key);

        IEnumerator<KeyValuePair<string, object>> GetEnumerator();
    }
}
