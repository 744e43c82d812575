/*
 * Read-only string-keyed bag of objects with lookup, key and value collections, and a
 * GetEnumerator over pairs that foreach can use.
 */
namespace tzguv;

using System.Collections.Generic;

internal interface IReadOnlyPropertyBag
{
    object this[string key] { get; }

    ICollection<string> Keys { get; }

    ICollection<object> Values { get; }

    bool ContainsKey(string key);
    IEnumerator<KeyValuePair<string, object>> GetEnumerator();
}
