/*
 * Disposable store that reads with GetValue<T> and writes with SetValue, both by string key.
 */
using System;
namespace swhhl {
	interface cetri : IDisposable {
		T GetValue<T>(string key);
		void SetValue(string key, object value);
	}
}
