using System;
namespace swhhl {
	/// <summary>
	/// Keyed value store that must be disposed.
	/// </summary>
	interface cetri : IDisposable {
		T cgext<T>(string key);
		void xdxzp(string key, object value);
	}
}
