/*
 * Disposable contract that reads values by string key as type T and writes them as object.
 */
using System;

namespace draralor
{
	internal interface IValueStore : IDisposable
	{
		T GetValue<T>(string key);

		void SetValue(string key, object value);
	}
}
