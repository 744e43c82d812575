/*
 * Keeps a string-keyed object dictionary inside a piobx built from a factory. GetValue and Dispose
 * check wrpif first, while SetValue writes through qlycu directly.
 */
using System;
using System.Collections.Generic;
using System.Runtime;

namespace aymjo
{
	internal class ContextStorage : vifed, IDisposable
	{
		private readonly piobx<Dictionary<string, object>> values;

		public ContextStorage()
		{
			this.values = new piobx<Dictionary<string, object>>(() => new Dictionary<string, object>());
		}

		public T GetValue<T>(string key)
		{
			if (!this.values.wrpif)
			{
				return default(T);
			}
			object y;
			if (this.values.qlycu.TryGetValue(key, out y))
			{
				// A stored value whose type does not match T throws InvalidCastException here
				// rather than yielding default.
				return (T)y;
			}
			return default(T);
		}

		public void SetValue(string key, object value)
		{
			// Setting an existing key overwrites its value.
			this.values.qlycu[key] = value;
		}

		public void Dispose()
		{
			if (this.values.wrpif)
			{
				this.values.Dispose();
			}
		}
	}
}
