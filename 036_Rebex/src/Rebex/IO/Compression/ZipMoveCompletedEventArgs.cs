/*
 * Event data for a finished move, carrying only error and cancel state with no result value.
 */
using System;
using System.ComponentModel;

namespace Rebex.IO.Compression
{
	public class ZipMoveCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal ZipMoveCompletedEventArgs(Exception error, bool cancelled)
			: base(error, cancelled, null)
		{
		}
	}
}
