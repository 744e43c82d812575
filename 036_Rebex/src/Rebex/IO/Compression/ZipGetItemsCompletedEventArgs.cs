/*
 * Event data for a finished item listing, holding the item collection next to the standard error
 * and cancel state.
 */
using System;
using System.ComponentModel;

namespace Rebex.IO.Compression
{
	public class ZipGetItemsCompletedEventArgs : AsyncCompletedEventArgs
	{
		private ZipItemCollection m_ZipItems;

		public ZipItemCollection Result
		{
			// The base check throws when Error is set or the operation was cancelled, so the
			// collection is only returned after success.
			get { base.RaiseExceptionIfNecessary(); return m_ZipItems; }
		}

		internal ZipGetItemsCompletedEventArgs(ZipItemCollection zipItems, Exception error, bool cancelled)
			: base(error, cancelled, null)
		{
			m_ZipItems = zipItems;
		}
	}
}
