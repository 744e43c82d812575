/*
 * Sets the contract for a read-only string-keyed bag of objects with an indexer, key and value
 * collections, and a containment check. Its public GetEnumerator over key-value pairs lets foreach
 * run over the bag directly, even though the interface does not derive from IEnumerable.
 */
namespace swhhl {
	using System.Collections;
	using System.Collections.Generic;

	internal interface IReadOnlyPropertyBag {
		#region Properties

		object this[string key] {
			get;
		}

		ICollection<string> Keys {
			get;
		}

		ICollection<object> Values {
			get;
		}

		#endregion Properties

		#region Methods

		bool ContainsKey(string key);

		IEnumerator<KeyValuePair<string, object>> GetEnumerator();

		#endregion Methods
	}
}
