/*
 * Keeps arbitrary objects under string keys, passing every read, write, removal and enumeration
 * straight to one ThreadSafeDictionary created in the constructor. The public key constants name
 * entries that other code stores here. Lookups come in three forms: the indexer, TryGetValue, and
 * Get, which returns the found flag and value together as a pair.
 */
using System.Collections;
using System.Collections.Generic;

namespace Rebex
{
	/// <summary>
	/// Represents a thread-safe memory caching storage for objects instanced in memory.
	/// </summary>
	internal class DictionaryMemoryCacheImplementation : IEnumerable, IMemoryCacheImplementation
	{
		// Known keys.
		public const string Attributes = "___Rebex.Vfs_Attributes___";
		public const string DateTimeInfo = "___Rebex.Vfs____DateTimeInfo";
		public const string IsRootDirectory = "___Rebex.Vfs___IsRootDirectory";
		public const string MountContext = "___Rebex.MountContext";
		public const string CanLinkHideExistingNode = "___Rebex.CanLinkHideExistingNode";
		public const string ItemInfo = "___Rebex.OriginaFsToVfsAdapter_ItemInfoKey__";
		/// <summary>
		/// Private and not a key: it is only the text that ToString returns.
		/// </summary>
		private const string DisplayName = "VFS - Extended properties";
		public const string PlaceholderNode = "___Rebex.Vfs___IsPlaceholderNode";

		// Fields.
		private readonly ThreadSafeDictionary<string, object> _dictionary;

		// Constructors.
		/// <summary>
		/// Initializes a new instance of the <see cref="DictionaryMemoryCacheImplementation"/> class.
		/// </summary>
		public DictionaryMemoryCacheImplementation()
		{
			_dictionary = new ThreadSafeDictionary<string, object>();
		}

		// Properties.
		/// <inheritdoc/>
		public int Count => _dictionary.Count;

		/// <inheritdoc/>
		public ICollection<string> Keys => _dictionary.Keys;

		/// <inheritdoc/>
		public ICollection<object> Values => _dictionary.Values;

		/// <inheritdoc/>
		public object this[string key]
		{
			get => _dictionary[key];
			set => _dictionary[key] = value;
		}

		/// <inheritdoc/>
		public bool TryGetValue(string key, out object o) => _dictionary.TryGetValue(key, out o);

		// IEnumerable implementations.
		IEnumerator IEnumerable.GetEnumerator() => ((IEnumerable)_dictionary).GetEnumerator();

		// IMemoryCacheImplementation implementations.
		/// <inheritdoc/>
		public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => _dictionary.GetEnumerator();

		/// <inheritdoc/>
		public void AddOrReplace(string key, object o)
		{
			// The update delegate ignores the old value and returns o, so an existing key is
			// overwritten and a new key is added.
			_dictionary.AddOrUpdate(key, o, (k, v) => o);
		}

		/// <inheritdoc/>
		public bool Contains(string key) => _dictionary.ContainsKey(key);

		/// <inheritdoc/>
		public bool Remove(string key) => _dictionary.TryRemove(key, out _);

		/// <inheritdoc/>
		public Pair<bool, object> Get(string key)
		{
			// For a missing key the out value is default, giving (false, null); a stored null
			// gives (true, null), so only the flag shows whether the key exists.
			return Pair.Create<bool, object>(_dictionary.TryGetValue(key, out var value), value);
		}

		/// <inheritdoc/>
		public override string ToString() => DisplayName;
	}
}
