/*
 * Holds a set of mutable option flags plus a primary and a fallback ProcessingMode, with defaults
 * assigned by the internal constructor.
 */
namespace MailInternals
{
	internal class ProcessingOptions
	{
		private bool useLegacyMode;

		private bool validateInput;

		private bool normalizeOutput;

		private bool keepOriginal;

		/// <summary>
		/// Primary and fallback modes are stored independently, and nothing here stops both from
		/// holding the same value.
		/// </summary>
		private ProcessingMode primaryMode;

		private ProcessingMode fallbackMode;

		private bool isReadOnly;

		public bool UseLegacyMode
		{
			get
			{
				return useLegacyMode;
			}
			set
			{
				useLegacyMode = value;
			}
		}

		public bool ValidateInput
		{
			get
			{
				return validateInput;
			}
			set
			{
				validateInput = value;
			}
		}

		public bool NormalizeOutput
		{
			get
			{
				return normalizeOutput;
			}
			set
			{
				normalizeOutput = value;
			}
		}

		public bool KeepOriginal
		{
			get
			{
				return keepOriginal;
			}
			set
			{
				keepOriginal = value;
			}
		}

		public ProcessingMode PrimaryMode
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

		public ProcessingMode FallbackMode
		{
			get
			{
				return fallbackMode;
			}
			set
			{
				fallbackMode = value;
			}
		}

		internal bool IsReadOnly
		{
			get
			{
				return isReadOnly;
			}
			set
			{
				isReadOnly = value;
			}
		}

		/// <summary>
		/// Validation and normalization start on, while UseLegacyMode, KeepOriginal and IsReadOnly
		/// stay false at the bool default.
		/// </summary>
		internal ProcessingOptions()
		{
			ValidateInput = true;
			NormalizeOutput = true;
			// Standard is the default primary mode and Alternate the default fallback.
			PrimaryMode = ProcessingMode.Standard;
			FallbackMode = ProcessingMode.Alternate;
		}
	}

}
