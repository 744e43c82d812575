/*
 * Shared base for the add, delete and extract completion data; it keeps the operation result and
 * hands it out through Result.
 */
using System;
using ArchiveOperationResult = gxmkg.bleqz;
using System.ComponentModel;

namespace Rebex.IO.Compression
{
	public abstract class ZipOperationCompletedEventArgs : AsyncCompletedEventArgs
	{
		private ArchiveOperationResult m_Result;

		public ArchiveOperationResult Result
		{
			// Throws instead of returning when Error is set or Cancelled is true.
			get { base.RaiseExceptionIfNecessary(); return m_Result; }
		}

		internal ZipOperationCompletedEventArgs(ArchiveOperationResult result, Exception error, bool cancelled)
			: base(error, cancelled, null)
		{
			m_Result = result;
		}
	}
}
