using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using IReadOnlyExtendedProperties = Rebex.IO.FileSystem.Internal.IReadOnlyExtendedProperties;

namespace przdo
{
	/// <summary>
	/// Substitute of extended properties.
	/// </summary>
	/// <remarks>Extended property notes: Original FS extended properties should be mapped to VFS extended properties starting with '___Rebex.Vfs' string
	/// in its value.</remarks>
	internal class VirtualExtendedProperties: IEnumerable, IReadOnlyExtendedProperties
	{
		/// <summary>
		/// Start of entry name in <see cref="VirtualExtendedProperties"/> where original filesystem extended properties are stored.
		/// </summary>
		public const string AttributesKey = "___Rebex.Vfs_Attributes___";

		/// <summary>
		/// Start of entry name in <see cref="VirtualExtendedProperties"/> where DateTime information are stored.
		/// </summary>
		public const string DateTimeInfoKey = "___Rebex.Vfs____DateTimeInfo";

		/// <summary>
		/// Start of entry name in <see cref="VirtualExtendedProperties"/> where info about wheter this node is a root node.
		/// </summary>
		public const string IsRootDirectoryKey = "___Rebex.Vfs___IsRootDirectory";

		/// <summary>
		/// Start of entry name in <see cref="VirtualExtendedProperties"/> where <see cref="T:Rebex.Vfs.RealMountContext"/> is stored.
		/// </summary>
		public const string MountContextKey = "___Rebex.MountContext";

		/// <summary>
		/// Start of entry name in <see cref="VirtualExtendedProperties"/> where some extended properties are stored.
		/// </summary>
		public const string CanLinkHideExistingNodeKey = "___Rebex.CanLinkHideExistingNode";

		/// <summary>
		/// Start of entry name in <see cref="VirtualExtendedProperties"/> where <see cref="T:Rebex.Fs.ItemInfo"/> from original <see cref="T:Rebex.Fs.FileSystem"/> is stored.
		/// </summary>
		/// <remarks>
		/// Some information are not available in <see cref="T:Rebex.Vfs.VfsItemInfo"/> (executable attribute, CRC, ...) and we need the original
		/// <see cref="T:Rebex.Fs.ItemInfo"/> to access them.
		/// </remarks>
		public const string OriginalItemInfoKey = "___Rebex.OriginaFsToVfsAdapter_ItemInfoKey__";
		private const string DisplayName = "VFS - Extended properties";


		/// <summary>
		/// Start of entry name in <see cref="VirtualExtendedProperties"/> where that node is a placeholder node.
		/// </summary>
		public const string IsPlaceholderNodeKey = "___Rebex.Vfs___IsPlaceholderNode";

		/// <summary>
		/// Concurrent so that readers and writers on several threads need no outside lock;
		/// enumeration sees a moving snapshot, not a frozen copy.
		/// </summary>
		readonly ConcurrentDictionary<string, object> values;

		/// <summary>
		/// Initializes a new instance of the <see cref="VirtualExtendedProperties"/> class.
		/// </summary>
		public VirtualExtendedProperties()
		{
			values = new ConcurrentDictionary<string, object>();
		}

		/// <summary>
		/// Gets the number of key/value pairs contained in the <see cref="VirtualExtendedProperties"/>.
		/// </summary>
		public int Count => values.Count;

		/// <summary>
		/// Gets a collection containing the keys in the <see cref="VirtualExtendedProperties"/>.
		/// </summary>
		public System.Collections.Generic.ICollection<string> Keys => values.Keys;

		/// <summary>
		/// Gets a collection containing the values in the <see cref="VirtualExtendedProperties"/>.
		/// </summary>
		public System.Collections.Generic.ICollection<object> Values => values.Values;

		/// <summary>
		/// Gets or sets the <see cref="P:Rebex.Vfs.VirtualExtendedProperties.Item(System.String)"></see> with the specified key.
		/// </summary>
		/// <exception cref="T:System.Collections.Generic.KeyNotFoundException">
		/// The provided key does not exist.
		/// </exception>
		public object this[string key]
		{
			// Reading a missing key throws KeyNotFoundException; use TryGetValue or GetValue to
			// probe.
			get { return values[key]; }
			// Setting through the indexer adds or overwrites, the same as Set.
			set { values[key] = value; }
		}

		/// <summary>
		/// Gets the value associated with the specified key.
		/// </summary>
		/// <param name="key">The key whose value to get.</param>
		/// <param name="value">
		/// When this method returns, the value associated with the specified key, if the key is found; otherwise,
		/// the default value for the type of the <paramref name="value"/> parameter. This parameter is passed uninitialized.
		/// </param>
		/// <returns>
		/// <c>true</c> if the <see cref="T:System.Collections.Generic.IEnumerable`1"></see> contains an element with the specified key;
		/// otherwise, <c>false</c>.
		/// </returns>
		public bool TryGetValue(string key, out object value)
		{
			return values.TryGetValue(key, out value);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return ((IEnumerable)values).GetEnumerator();
		}

		/// <summary>
		/// Returns an enumerator that iterates through the collection.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.Collections.Generic.IEnumerator`1"></see> that can be used to iterate through the collection.
		/// </returns>
		public System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string, object>> GetEnumerator()
		{
			return values.GetEnumerator();
		}

		/// <summary>
		/// Sets the provided value in <see cref="VirtualExtendedProperties"/>.
		/// </summary>
		/// <param name="key">Well known key values can be found in <see cref="T:Rebex.Vfs.MetadataKeys"/>.</param>
		/// <param name="value">A free object value.</param>
		/// <remarks>
		/// If value already exists it is overwritten, otherwise it is added to the collection.
		/// </remarks>
		public void Set(string key, object value)
		{
			// The update delegate ignores the old value, so the last writer always wins.
			values.AddOrUpdate(key, value, (k, v) => value);
		}

		/// <summary>
		/// Determines whether the value for the specified key exists in <see cref="VirtualExtendedProperties"/>.
		/// </summary>
		/// <param name="key">Well known key values can be found in <see cref="T:Rebex.Vfs.MetadataKeys"/>.</param>
		/// <returns>
		/// Returns true if key exists. Otherwise false.
		/// </returns>
		public bool ContainsKey(string key)
		{
			return values.ContainsKey(key);
		}

		/// <summary>
		/// Removes the value for the specified key in <see cref="VirtualExtendedProperties"/>.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <returns>
		/// 	<c>true</c> if value was removed; otherwise false.
		/// </returns>
		public bool Remove(string key)
		{
			object a;
			// Returns false when the key was absent; the removed value is thrown away.
			return values.TryRemove(key, out a);
		}

		/// <summary>
		/// Gets the value for specified key.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <returns>
		/// Returns tuple where Item1 is true if key was found and Item2 contains the value.
		/// </returns>
		public Tuple<bool, object> GetValue(string key)
		{
			object a;

			// On a miss Item1 is false and Item2 is null, which is also what a stored null gives
			// with Item1 true.
			return Tuple.Create(values.TryGetValue(key, out a), a);
		}

		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
		/// </returns>
		public override string ToString()
		{
			return bg.ck(47045);
		}
	}
}
