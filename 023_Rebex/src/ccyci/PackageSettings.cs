/*
 * Keeps option flags and two khjjg fallback values in plain fields behind pass-through properties;
 * only the internal constructor sets defaults, so code outside the assembly cannot create an
 * instance.
 */
using ccyci.ldkmn;

namespace ccyci
{
	/// <summary>
	/// Contains parameters for IPackage.
	/// </summary>
	/// <remarks>
	/// <para>
	/// Use members of this class to customize the IPackage behavior.
	/// </para>
	/// </remarks>
	internal class PackageSettings
	{
		private bool stripContainerStructure;
		private bool autoDetectEncoding;
		private bool verifyUnsignedContent;
		private bool checkContentValidityOnSigning;
		private khjjg xEncodingFallback;
		private khjjg autoDetectEncodingFallback;
		private bool internalOption;
		public bool StripContainerStructure
		{
			get
			{
				return stripContainerStructure;
			}
			set
			{
				stripContainerStructure = value;
			}
		}

		public bool AutoDetectEncoding
		{
			get
			{
				return autoDetectEncoding;
			}
			set
			{
				autoDetectEncoding = value;
			}
		}

		public bool VerifyUnsignedContent
		{
			get
			{
				return verifyUnsignedContent;
			}
			set
			{
				verifyUnsignedContent = value;
			}
		}

		public bool CheckContentValidityOnSigning
		{
			get
			{
				return checkContentValidityOnSigning;
			}
			set
			{
				checkContentValidityOnSigning = value;
			}
		}

		public khjjg XEncodingFallback
		{
			get
			{
				return xEncodingFallback;
			}
			set
			{
				xEncodingFallback = value;
			}
		}

		public khjjg AutoDetectEncodingFallback
		{
			get
			{
				return autoDetectEncodingFallback;
			}
			set
			{
				autoDetectEncodingFallback = value;
			}
		}

		/// <summary>
		/// Unlike the other properties, this one is internal, so code outside the assembly cannot
		/// read or set it.
		/// </summary>
		internal bool InternalOption
		{
			get
			{
				return internalOption;
			}
			set
			{
				internalOption = value;
			}
		}

		internal PackageSettings()
		{
			// Only AutoDetectEncoding and VerifyUnsignedContent start true;
			// StripContainerStructure, CheckContentValidityOnSigning and InternalOption keep the
			// bool default of false.
			AutoDetectEncoding = true;
			VerifyUnsignedContent = true;
			// The two fallbacks start with different khjjg members, hxtrk and hassy, and each
			// setter replaces its value with no checks.
			XEncodingFallback = khjjg.hxtrk;
			AutoDetectEncodingFallback = khjjg.hassy;
		}
	}
}
