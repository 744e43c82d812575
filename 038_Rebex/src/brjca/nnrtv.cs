/*
 * Carries a validation outcome: a status flag set, a validity flag and a native error code.
 */
using System;
using System.ComponentModel;

namespace brjca
{
	public class nnrtv {
		private long statusValue;

		private bool isValid;

		private int nativeErrorCode;

		public kwfia kfvuw => (kwfia)statusValue;

		public bool gjmfq => isValid;

		[Obsolete("ErrorCode property has been deprecated and will be removed. Use NativeErrorCode instead.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public int dilwk => 0;

		public int wcvci => nativeErrorCode;

		internal nnrtv(bool valid, long status, int errorCode)
		{
			isValid = valid;
			statusValue = status;
			nativeErrorCode = errorCode;
		}

		public nnrtv(kwfia status)
			: this(status == kwfia.irakc, (long)status, 0)
		{
		}

		/// <summary>
		/// Merges another result by ANDing the validity and ORing the status bits. For example,
		/// (true, 0) merged with (false, 4) gives false and 4.
		/// </summary>
		internal void ofrdu(bool valid, long status)
		{
			isValid = isValid && valid;
			statusValue |= status;
		}
	}
}
