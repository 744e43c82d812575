using System;
using System.Collections.Concurrent;

namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// Extension properties of one node (attributes, times and custom values), by key; a key that
	/// was never set reads as null.
	/// </summary>
	internal class ExtensionDataContainer
	{
		private readonly ConcurrentDictionary<string, object> properties = new ConcurrentDictionary<string, object>();

		public object this[string key]
		{
			get
			{
				object value;
				properties.TryGetValue(key, out value);
				return value;
			}
			set
			{
				properties[key] = value;
			}
		}

		public void AddOrReplace(string key, object value)
		{
			properties[key] = value;
		}

		/// <summary>
		/// Returns the key with its value (null when the key was never set).
		/// </summary>
		public Tuple<string, object> GetProperty(string key)
		{
			return Tuple.Create(key, this[key]);
		}
	}
}
