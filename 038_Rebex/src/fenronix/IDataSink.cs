/*
 * Disposable bqmjh that also accepts writes of a range from a buffer.
 */
using System;

namespace fenronix
{
	internal interface IDataSink : bqmjh, IDisposable
	{
		void Write(byte[] buffer, int offset, int count);
	}
}
