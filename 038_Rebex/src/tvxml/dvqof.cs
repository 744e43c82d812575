/*
 * Read-only keyed lookup: a string indexer, key and value collections, a key test and enumeration
 * of pairs.
 */
namespace tvxml
{
	using System.Collections.Generic;
	
	internal interface dvqof
	{
		object this[string key] { get; }

		ICollection<string> aztxy { get; }
		ICollection<object> dyake { get; }

		bool lzvnn(string key);
		IEnumerator<KeyValuePair<string, object>> bsodt();
	}
}
