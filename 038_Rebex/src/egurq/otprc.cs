/*
 * Read-only, string-keyed, dictionary-shaped contract: an indexer, key and value collections, a
 * key test, and an enumerator.
 */
using System.Collections;
using System.Collections.Generic;

namespace egurq;

internal interface otprc
{
	object this[string key] { get; }

	ICollection<string> hpega { get; }

	ICollection<object> hhuol { get; }

	bool hmmas(string key);

	IEnumerator<KeyValuePair<string, object>> kjdkh();
}
