/*
 * Declares a disposable store of values under string keys, read back as a requested type.
 */
using System;

namespace Rebex.IO.FileSystem.Internal
{
	internal interface IPropertyStore : IDisposable
	{
		T GetValue<T>(string key);
		void SetValue(string key, object value);
	}
}
