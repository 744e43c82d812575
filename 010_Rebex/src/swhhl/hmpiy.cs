/*
 * Keeps values by string key in a dictionary inside a ravpu wrapper; reads return default(T) when
 * gmywc is false or the key is absent.
 */
using System;
using System.Collections.Generic;

namespace swhhl
{
	internal class  hmpiy : cetri, IDisposable
	{

		public  hmpiy()
		{
			this.values = new ravpu<Dictionary<string, object>>(() => new Dictionary<string, object>());
		}

		public T GetValue<T>(string key)
		{
			if (!this.values.gmywc)
			{
				return default(T);
			}
			object value;
			if (!this.values.ybkup.TryGetValue(key, out value))
			{
				return default(T);
			}
			// A stored value of another type makes this cast throw InvalidCastException instead of
			// returning the default.
			return (T)((object)value);
		}

		public void SetValue(string key, object value)
		{
			// An existing key is overwritten, not rejected.
			this.values.ybkup[key] = value;
		}

		public void Dispose()
		{
			if (this.values.gmywc)
			{
				this.values.Dispose();
			}
		}

		private readonly ravpu<Dictionary<string, object>> values;
	}
}
