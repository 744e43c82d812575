using System;
using Rebex.IO.FileSystem;
using Rebex.IO.FileSystem.Notifications;

namespace sjqkt
{
	/// <summary>
	/// Disposable object with count and state operations.
	/// </summary>
	internal interface hblaz : IDisposable
	{
		void ilpeo();

		void cjorr(string value);

		bool zdtoj();

		int xgema();

		void pbhft();

		void pwauo();
	}
}
