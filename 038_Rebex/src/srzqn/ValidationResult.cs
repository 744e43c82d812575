/*
 * Carries a validity flag, a status bit set and a native error code. Merge folds further outcomes
 * in by AND-ing validity and OR-ing status bits.
 */
using System;
using System.ComponentModel;
using Rebex;

namespace srzqn
{
	public class ValidationResult
	{
		private long statusValue;
		private bool isValid;
		private int nativeErrorCode;

		public pjkkg Status
		{
			get { return (pjkkg)statusValue; }
		}

		public bool Valid
		{
			get { return isValid; }
		}

		[Obsolete("ErrorCode property has been deprecated and will be removed. Use NativeErrorCode instead.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public int ErrorCode
		{
			get { return 0; }
		}

		public int NativeErrorCode
		{
			get { return nativeErrorCode; }
		}

		internal ValidationResult(bool valid, long status, int errorCode)
		{
			isValid = valid;
			statusValue = status;
			nativeErrorCode = errorCode;
		}

		/// <summary>
		/// A result built this way is valid only when status is zero, and its native error code is
		/// 0.
		/// </summary>
		public ValidationResult(pjkkg status)
			 : this(status == 0, (long)status, 0)
		{

		}

		/// <summary>
		/// For example, status 1 merged with status 4 gives 5. Once valid is false it stays false,
		/// whatever is merged later.
		/// </summary>
		internal void Merge(bool valid, long status)
		{
			isValid &= valid;
			statusValue |= status;
		}
	}
}
