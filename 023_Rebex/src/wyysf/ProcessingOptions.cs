/*
 * Holds processing settings as four public boolean switches, two xhnqf mode values and one
 * assembly-only switch, each a plain property over its own field with no checks. The constructor
 * supplies the defaults.
 */
namespace wyysf
{
	internal class ProcessingOptions
	{
		private bool firstSwitch;

		private bool secondSwitch;

		private bool thirdSwitch;

		private bool fourthSwitch;

		private xhnqf primaryMode;

		private xhnqf secondaryMode;

		private bool internalSwitch;

		public bool FirstSwitch
		{
			get
			{
				return firstSwitch;
			}
			set
			{
				firstSwitch = value;
			}
		}

		public bool SecondSwitch
		{
			get
			{
				return secondSwitch;
			}
			set
			{
				secondSwitch = value;
			}
		}

		public bool ThirdSwitch
		{
			get
			{
				return thirdSwitch;
			}
			set
			{
				thirdSwitch = value;
			}
		}

		public bool FourthSwitch
		{
			get
			{
				return fourthSwitch;
			}
			set
			{
				fourthSwitch = value;
			}
		}

		public xhnqf PrimaryMode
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

		public xhnqf SecondaryMode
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
		/// Internal, so only code in this assembly can read or change it.
		/// </summary>
		internal bool InternalSwitch
		{
			get
			{
				return internalSwitch;
			}
			set
			{
				internalSwitch = value;
			}
		}

		/// <summary>
		/// Only this assembly can create instances. FirstSwitch, FourthSwitch and InternalSwitch
		/// keep the false default.
		/// </summary>
		internal ProcessingOptions()
		{
			SecondSwitch = true;
			ThirdSwitch = true;
			PrimaryMode = xhnqf.kovrm;
			SecondaryMode = xhnqf.aygni;
		}
	}
}
