/*
 * Holds a job's settings as independent read-write flags and two hiueb mode values, with no
 * validation or link between them.
 */
namespace orajx;

internal class JobOptions
{
		private bool isStrict;

		private bool allowRetry;

		private bool allowFallback;

		private bool isVerbose;

		/// <summary>
		/// Both mode fields get their starting values in the constructor, so every new instance
		/// begins from the same known pair.
		/// </summary>
		private hiueb primaryMode;

		private hiueb secondaryMode;

		private bool isInternal;

		public bool IsStrict
		{
			get
			{
				return isStrict;
			}
			set
			{
				isStrict = value;
			}
		}

		public bool AllowRetry
		{
			get
			{
				return allowRetry;
			}
			set
			{
				allowRetry = value;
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

		public bool IsVerbose
		{
			get
			{
				return isVerbose;
			}
			set
			{
				isVerbose = value;
			}
		}

		public hiueb PrimaryMode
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

		public hiueb SecondaryMode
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

		internal bool IsInternal
		{
			get
			{
				return isInternal;
			}
			set
			{
				isInternal = value;
			}
		}

		/// <summary>
		/// Retry and fallback start enabled, and the modes start as qknle and rhwwo; strict,
		/// verbose and internal keep the false default.
		/// </summary>
		internal JobOptions()
		{
			AllowRetry = true;
			AllowFallback = true;
			PrimaryMode = hiueb.qknle;
			SecondaryMode = hiueb.rhwwo;
		}
}
