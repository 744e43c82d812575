/*
 * Accumulates a validation outcome: a validity flag, a status bit set and a native error code,
 * with Merge folding in further checks.
 */
using System;
using System.ComponentModel;
namespace ysbfw
{
	[Serializable]
	public class ValidationResult
	{
		private long status;
		private bool valid;
		private int errorCode;
		public hsenb Status
		{
			get
			{
				return (hsenb)this.status;
			}
		}
		public bool Valid
		{
			get
			{
				return this.valid;
			}
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Obsolete("ErrorCode property has been deprecated and will be removed. Use NativeErrorCode instead.", true)]
		public int ErrorCode
		{
			get
			{
				return 0;
			}
		}
		public int NativeErrorCode
		{
			get
			{
				return this.errorCode;
			}
		}
		internal ValidationResult(bool valid, long status, int errorCode)
		{
			this.valid = valid;
			this.status = status;
			this.errorCode = errorCode;
		}
		/// <summary>
		/// The result is valid exactly when no status bits are set, and the native code starts at
		/// zero.
		/// </summary>
		public ValidationResult(hsenb status) : this(status == (hsenb)0L, (long)status, 0)
		{
		}
		/// <summary>
		/// Validity only goes from true to false, and status bits only accumulate: valid with
		/// status 0, merged with (false, 4), becomes invalid with status 4.
		/// </summary>
		internal void Merge(bool isValid, long statusFlags)
		{
			this.valid &= isValid;
			this.status |= statusFlags;
		}
	}
}
