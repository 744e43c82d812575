/*
 * Collects named values for an object's custom serialization and moves them into or out of a
 * SerializationInfo. Save clears the buffer and calls rwiwe on the object with this instance, so
 * values can be added through AddValue. It then copies them into the info and drops the buffer.
 * Load reads every entry from the info into the buffer and calls yszgf on the owner, which can
 * read them back through GetValue, then discards them. Encodings travel as their WebName string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Text;
using Rebex;

namespace swhhl
{
	[Serializable]
	internal class SerializationValues : ISerializable
	{
		public SerializationValues(qtkvg owner)
		{
			if (owner == null)
			{
				throw new ArgumentNullException("obj");
			}
			this.owner = owner;
		}

		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
		}

		private void CopyTo(SerializationInfo info)
		{
			if (this.values != null)
			{
				foreach (KeyValuePair<string, object> pair in this.values)
				{
					info.AddValue(pair.Key, pair.Value);
				}
				this.values.Clear();
				this.values = null;
			}
		}

		private void ReadFrom(SerializationInfo info)
		{
			// Keys are compared ordinally, so lookups are case-sensitive.
			this.values = new Dictionary<string, object>(StringComparer.Ordinal);
			SerializationInfoEnumerator enumerator = info.GetEnumerator();
			while (enumerator.MoveNext())
			{
				this.values.Add(enumerator.Name, enumerator.Value);
			}
		}

		public T GetValue<T>(string key)
		{
			return (T)this.GetValue(key, typeof(T));
		}

		public object GetValue(string key, Type type)
		{
			if (key == null)
			{
				throw new ArgumentNullException("key");
			}
			object value;
			if (!this.values.TryGetValue(key, out value))
			{
				// A missing key yields null, and through GetValue<T> that null cast to a value
				// type throws.
				return null;
			}
			// Restores an Encoding stored by AddValue as its web name, but only when the requested
			// type is an Encoding type.
			if (value is string && typeof(Encoding).IsAssignableFrom(type))
			{
				value = EncodingTools.GetEncoding((string)value);
			}
			return value;
		}

		public void AddValue(string key, object value)
		{
			if (key == null)
			{
				throw new ArgumentNullException("key");
			}
			Encoding encoding = value as Encoding;
			if (encoding != null)
			{
				value = encoding.WebName;
			}
			Dictionary<string, object> dictionary = this.values;
			if (dictionary == null)
			{
				this.values = (dictionary = new Dictionary<string, object>(StringComparer.Ordinal));
			}
			// Adding the same key twice throws, as Dictionary.Add does.
			dictionary.Add(key, value);
		}

		public void Save(qtkvg obj, SerializationInfo info)
		{
			if (obj == null)
			{
				throw new ArgumentNullException("obj");
			}
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}
			this.values = null;
			obj.rwiwe(this);
			this.CopyTo(info);
		}

		public void Load(SerializationInfo info)
		{
			this.ReadFrom(info);
			this.owner.yszgf(this);
			this.values.Clear();
			this.values = null;
		}

		[NonSerialized]
		private Dictionary<string, object> values;

		[NonSerialized]
		private qtkvg owner;
	}
}
