/*
 * Holds a mutable set of processing switches: four booleans, two zipco mode values and one
 * assembly-internal flag, each exposed through a plain get/set property with no validation.
 */
namespace kbjce
{
	internal class ProcessingOptions
	{
		private bool strictMode;

		private bool allowFallback;

		private bool allowRecovery;

		private bool ignoreErrors;

		private zipco primaryMode;

		private zipco secondaryMode;

		private bool internalFlag;

		public bool StrictMode
		{
			get
			{
				return strictMode;
			}
			set
			{
				strictMode = value;
			}
		}

		public bool AllowFallback
		{
			get
			{
				return allowFallback;
			}
			set
			{
				allowFallback = value;
			}
		}

		public bool AllowRecovery
		{
			get
			{
				return allowRecovery;
			}
			set
			{
				allowRecovery = value;
			}
		}

		public bool IgnoreErrors
		{
			get
			{
				return ignoreErrors;
			}
			set
			{
				ignoreErrors = value;
			}
		}

		public zipco PrimaryMode
		{
			get
			{
				return primaryMode;
			}
			set
			{
				primaryMode = value;
			}
		}

		public zipco SecondaryMode
		{
			get
			{
				return secondaryMode;
			}
			set
			{
				secondaryMode = value;
			}
		}

		internal bool InternalFlag
		{
			get
			{
				return internalFlag;
			}
			set
			{
				internalFlag = value;
			}
		}

		/// <summary>
		/// Only code in this assembly can create an instance; fallback and recovery start on,
		/// strict mode, error ignoring and the internal flag start false, and the two modes start
		/// as puwqs and jovrf.
		/// </summary>
		internal ProcessingOptions()
		{
			AllowFallback = true;
			AllowRecovery = true;
			PrimaryMode = zipco.puwqs;
			SecondaryMode = zipco.jovrf;
		}
	}
}
