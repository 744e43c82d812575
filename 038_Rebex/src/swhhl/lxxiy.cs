using System;

namespace swhhl
{
	/// <summary>
	/// Provides a disposable object that does nothing when disposed.
	/// </summary>
	internal struct lxxiy : IDisposable
	{
		/// <summary>
		/// Dummy implementation of Dispose.
		/// </summary>
		public void Dispose()
		{
		}
	}
}
