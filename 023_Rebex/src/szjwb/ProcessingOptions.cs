/*
 * Holds parsing switches and two svfhv mode values as a plain mutable settings object; only the
 * constructor gives them values beyond the field defaults.
 */
namespace szjwb
{
	internal class ProcessingOptions
	{
		private bool strict;

		private bool parseHeaders;

		private bool parseBody;

		private bool keepRaw;

		private svfhv primaryMode;

		private svfhv secondaryMode;

		private bool internalFlag;

		public bool Strict
		{
			get
			{
				return strict;
			}
			set
			{
				strict = value;
			}
		}

		public bool ParseHeaders
		{
			get
			{
				return parseHeaders;
			}
			set
			{
				parseHeaders = value;
			}
		}

		public bool ParseBody
		{
			get
			{
				return parseBody;
			}
			set
			{
				parseBody = value;
			}
		}

		public bool KeepRaw
		{
			get
			{
				return keepRaw;
			}
			set
			{
				keepRaw = value;
			}
		}

		public svfhv PrimaryMode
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

		public svfhv SecondaryMode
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

		/// <summary>
		/// Unlike the other properties this one is internal, so only code in the same assembly can
		/// read or change it.
		/// </summary>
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
		/// Strict, KeepRaw and InternalFlag stay at the default false, while header and body
		/// parsing start enabled.
		/// </summary>
		internal ProcessingOptions()
		{
			ParseHeaders = true;
			ParseBody = true;
			// Without these two assignments both modes would hold the enum's zero value.
			PrimaryMode = svfhv.mwfgc;
			SecondaryMode = svfhv.uawud;
		}
	}
}
