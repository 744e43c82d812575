using System;
namespace swhhl {
	/// <summary>
	/// Disposable item that exposes another ewpsa through Parent.
	/// </summary>
	interface ewpsa : IDisposable {
		ewpsa Parent {
			get;
		}

	}
}
