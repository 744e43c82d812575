/*
 * Disposable store that sets values by string key and returns them typed.
 */
using System;

namespace sjqkt
{
	internal interface IPropertyBag : IDisposable
	{
		void SetValue(string key, object value);

		T GetValue<T>(string key);
	}
}
