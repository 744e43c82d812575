/*
 * Carries a validation outcome: a validity flag, accumulated status bits and a native error code.
 */
using System;
using System.ComponentModel;
using Rebex.Security.Certificates;

namespace krqyc
{
    public class ouhlm
    {
        private long status;

        private bool valid;

        private int nativeErrorCode;

        public ValidationStatus dbfmx => (ValidationStatus)status;

        public bool lsqhu => valid;

        /// <summary>
        /// Marked obsolete with error set, so any use fails to compile; it returns 0.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [global::System.Obsolete("ErrorCode property has been deprecated and will be removed. Use NativeErrorCode instead.", true)]
        public int omppb => 0;

        public int ldhzd => nativeErrorCode;

        internal ouhlm(bool valid, long status, int nativeErrorCode)
        {
            this.valid = valid;
            this.status = status;
            this.nativeErrorCode = nativeErrorCode;
        }

        /// <summary>
        /// Valid exactly when status is zero; the native error code is 0.
        /// </summary>
        public ouhlm(ValidationStatus status)
            : this(status == 0, (long)status, 0)
        {
        }

        /// <summary>
        /// Merges another result: validity can only change from true to false, and status bits only
        /// accumulate, so status 1 merged with 4 gives 5.
        /// </summary>
        internal void nzihi(bool valid, long status)
        {
            this.valid &= valid;
            this.status |= status;
        }
    }
}
