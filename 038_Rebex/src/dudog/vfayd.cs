/*
 * Declares a read-only lookup from string keys to objects: an indexer, key and value collections,
 * a key test and pair enumeration, with no members that change it.
 */
using System.Collections.Generic;

namespace dudog {

    internal interface vfayd {
        object this[string key] { get; }
        ICollection<string> upurn { get; }
        ICollection<object> jkpjo { get; }
        bool wuuth(string key);
        IEnumerator<KeyValuePair<string, object>> jekqn();
    }
}
