/*
 * Holds the settings for parsing a message: four public boolean switches, two hgwtk validation
 * values and one internal flag. Each is a plain get/set property over its own field, with no
 * checks or side effects.
 */
using lakhp;

namespace egnmi
{
	internal class MessageParsingOptions
	{
		private bool ignoreAttachmentEncoding;

		private bool parseAddressLists;

		private bool blankAsNotSpecified;

		private bool keepTextEncoded;

		private hgwtk firstValidation;

		private hgwtk secondValidation;

		private bool internalFlag;

		public bool IgnoreAttachmentEncoding
		{
			get
			{
				return ignoreAttachmentEncoding;
			}
			set
			{
				ignoreAttachmentEncoding = value;
			}
		}

		public bool ParseAddressLists
		{
			get
			{
				return parseAddressLists;
			}
			set
			{
				parseAddressLists = value;
			}
		}

		public bool BlankAsNotSpecified
		{
			get
			{
				return blankAsNotSpecified;
			}
			set
			{
				blankAsNotSpecified = value;
			}
		}

		public bool KeepTextEncoded
		{
			get
			{
				return keepTextEncoded;
			}
			set
			{
				keepTextEncoded = value;
			}
		}

		public hgwtk FirstValidation
		{
			get
			{
				return firstValidation;
			}
			set
			{
				firstValidation = value;
			}
		}

		public hgwtk SecondValidation
		{
			get
			{
				return secondValidation;
			}
			set
			{
				secondValidation = value;
			}
		}

		/// <summary>
		/// Internal rather than public, so only code in this assembly can read or change it.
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

		internal MessageParsingOptions()
		{
			// Starting values: these two switches are on, while IgnoreAttachmentEncoding,
			// KeepTextEncoded and InternalFlag keep the bool default of false.
			ParseAddressLists = true;
			BlankAsNotSpecified = true;
			FirstValidation = hgwtk.sbwwr;
			SecondValidation = hgwtk.rryaj;
		}
	}
}
