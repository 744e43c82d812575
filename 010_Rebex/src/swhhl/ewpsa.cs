using System;
namespace swhhl {
	/// <summary>
	/// Disposable item that exposes another ewpsa through qguno.
	/// </summary>
	interface ewpsa : IDisposable {
		ewpsa qguno {
			get;
		}

	}
}
