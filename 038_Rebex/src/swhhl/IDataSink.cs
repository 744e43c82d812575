/*
 * Sets the contract for a disposable sink that takes appended byte ranges and also implements
 * mtzls.
 */
namespace swhhl {
	using System;

	internal interface IDataSink : mtzls, IDisposable {
		#region Methods

		void Append(byte[] buffer, int offset, int count);

		#endregion Methods
	}
}
