/*
 * Event data for a finished add; the internal constructor passes result, error and cancel flag to
 * the base unchanged.
 */
using System;
using ArchiveOperationResult = gxmkg.bleqz;

namespace Rebex.IO.Compression
{
	public class ZipAddCompletedEventArgs : ZipOperationCompletedEventArgs
	{
		internal ZipAddCompletedEventArgs(ArchiveOperationResult result, Exception error, bool cancelled)
			: base(result, error, cancelled)
		{
		}
	}
}
