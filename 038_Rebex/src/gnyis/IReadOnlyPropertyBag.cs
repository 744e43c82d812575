/*
 * Read-only map from string keys to object values, with lookup, a key test and key-value
 * enumeration.
 */
using System.Collections.Generic;

namespace gnyis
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
