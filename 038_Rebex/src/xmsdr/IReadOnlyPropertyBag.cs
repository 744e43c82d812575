/*
 * Read-only bag of object values keyed by string, exposing keys, values, a membership test and
 * key-value enumeration.
 */
using System.Collections.Generic;



namespace xmsdr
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
