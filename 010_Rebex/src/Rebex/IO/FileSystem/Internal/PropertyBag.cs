/*
 * Stores named values in a dictionary built on demand through PG from a factory. GetValue returns
 * default when R is false or the key is absent, and otherwise casts the stored object, which
 * throws on a type mismatch. Dispose acts only when R is true.
 */
namespace Rebex.IO.FileSystem.Internal
{
	using System;
	using System.Collections.Generic;
	using Rebex.Utils;

	internal class PropertyBag : KUO, IDisposable
	{
		private readonly PG<Dictionary<string, object>> values;

		public PropertyBag()
		{
			this.values = new PG<Dictionary<string, object>>(() => new Dictionary<string, object>());
		}

		public TValue GetValue<TValue>(string key)
		{
			if (!this.values.R)
				return default(TValue);

			object o;
			var ok = this.values.A.TryGetValue(key, out o);
			if (!ok)
			{
				return default(TValue);
			}

			return (TValue)o;
		}

		public void SetValue(string key, object value)
		{
			this.values.A[key] = value;
		}

		public void Dispose()
		{
			if (this.values.R)
			{
				this.values.Dispose();
			}
		}
	}
}
