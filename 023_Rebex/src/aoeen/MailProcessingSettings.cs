/*
 * Holds four public boolean options, one assembly-internal boolean and two mpdnc values, each
 * behind a get/set property that only reads or assigns its backing field with no checks, and fixes
 * their starting values in the constructor.
 */
namespace aoeen
{
	internal class MailProcessingSettings
    {
		/// <summary>
		/// Fields that the constructor leaves alone keep the C# default of false, so FirstOption,
		/// FourthOption and InternalOption start out off.
		/// </summary>
		private bool firstOption;

		private bool secondOption;

		private bool thirdOption;

		private bool fourthOption;

		private mpdnc primaryMode;

		private mpdnc secondaryMode;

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

		public mpdnc PrimaryMode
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

		public mpdnc SecondaryMode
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
		/// Unlike the other options, only code in the same assembly can read or change this flag.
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

		/// <summary>
		/// Being internal, only code in the same assembly can create instances; SecondOption and
		/// ThirdOption start true, PrimaryMode starts as srrok and SecondaryMode as mkuba.
		/// </summary>
		internal MailProcessingSettings()
        {
            SecondOption = true;
            ThirdOption = true;
            PrimaryMode = mpdnc.srrok;
            SecondaryMode = mpdnc.mkuba;
        }
    }
}
