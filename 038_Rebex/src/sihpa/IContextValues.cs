/*
 * Describes a read-only, dictionary-like view of object values keyed by strings. It offers lookup
 * by key, separate key and value collections, a membership test and enumeration of key-value
 * pairs.
 */
using System.Collections.Generic;
namespace sihpa
{
    interface IContextValues
    {
        object this[string key] { get; }
        System.Collections.Generic.ICollection<string> Keys { get; }
        System.Collections.Generic.ICollection<object> Values { get; }
        bool ContainsKey(string key);
        System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string, object>> GetEnumerator();
    }
}
