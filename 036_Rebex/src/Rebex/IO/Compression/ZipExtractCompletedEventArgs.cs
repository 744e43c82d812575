/*
 * Event data for a finished extract; the internal constructor passes result, error and cancel flag
 * unchanged to the base class.
 */
using System;
using ArchiveOperationResult = gxmkg.bleqz;

namespace Rebex.IO.Compression
{
	public class ZipExtractCompletedEventArgs : ZipOperationCompletedEventArgs
	{
		internal ZipExtractCompletedEventArgs(ArchiveOperationResult result, Exception error, bool cancelled)
			: base(result, error, cancelled)
		{
		}
	}
}
