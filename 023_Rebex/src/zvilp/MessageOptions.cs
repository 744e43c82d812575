/*
 * Holds a set of message option flags and two bhcbo mode values behind plain get/set properties
 * with no validation; the constructor sets the non-false defaults.
 */
namespace zvilp
{
	internal class MessageOptions
	{
		private bool firstOption;

		private bool secondOption;

		private bool thirdOption;

		private bool fourthOption;

		private bhcbo primaryMode;

		private bhcbo secondaryMode;

		/// <summary>
		/// Exposed only through an internal property, unlike the other flags; starts as false.
		/// </summary>
		private bool internalOption;

		public bool FirstOption
		{
			get
			{
				return firstOption;
			}
			set
			{
				firstOption = value;
			}
		}

		public bool SecondOption
		{
			get
			{
				return secondOption;
			}
			set
			{
				secondOption = value;
			}
		}

		public bool ThirdOption
		{
			get
			{
				return thirdOption;
			}
			set
			{
				thirdOption = value;
			}
		}

		public bool FourthOption
		{
			get
			{
				return fourthOption;
			}
			set
			{
				fourthOption = value;
			}
		}

		public bhcbo PrimaryMode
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

		public bhcbo SecondaryMode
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

		/// <summary>
		/// Only SecondOption, ThirdOption and the two modes are set here; FirstOption, FourthOption
		/// and InternalOption keep the default false, and the internal constructor keeps creation
		/// inside the assembly.
		/// </summary>
		internal MessageOptions()
		{
			SecondOption = true;
			ThirdOption = true;
			PrimaryMode = bhcbo.dsqwd;
			SecondaryMode = bhcbo.ejdae;
		}
	}
}
