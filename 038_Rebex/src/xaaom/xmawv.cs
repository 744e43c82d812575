/*
 * String-keyed view with a get-only indexer, key and value collections, a bool check on a key, and
 * an enumerator of key/value pairs.
 */
using System.Collections.Generic;
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	internal interface xmawv
	{
		object this[string key] { get; }

		ICollection<string> ipovh { get; }

		ICollection<object> avfyx { get; }

		bool ypptz(string key);

		IEnumerator<KeyValuePair<string, object>> miolw();
	}
}
