/*
 * Event data for a finished save, carrying only error and cancel state with no result value.
 */
using System;
using System.ComponentModel;

namespace Rebex.IO.Compression
{
	public class ZipSaveCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal ZipSaveCompletedEventArgs(Exception error, bool cancelled)
			: base(error, cancelled, null)
		{
		}
	}
}
