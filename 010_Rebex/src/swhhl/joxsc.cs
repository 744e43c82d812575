/*
 * Disposable contract with three parameterless actions, an int query, a string setter and a bool
 * query.
 */
using System;
namespace swhhl {
	interface joxsc : IDisposable {
		void efiic();
		void gzprf();
		int azfyk();
		void rooah();
		void jjcyn(string value);
		bool jfgal();
	}
}
