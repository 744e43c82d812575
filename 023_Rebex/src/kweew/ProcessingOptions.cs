/*
 * Holds a mutable set of four public flags, two gtifk modes and one internal flag, each a plain
 * property over a private field, with defaults set by the internal constructor.
 */
namespace kweew
{
	internal class ProcessingOptions
	{
		public bool FirstOption
		{
			get
			{
				return this.firstOption;
			}
			set
			{
				this.firstOption = value;
			}
		}

		public bool SecondOption
		{
			get
			{
				return this.secondOption;
			}
			set
			{
				this.secondOption = value;
			}
		}

		public bool ThirdOption
		{
			get
			{
				return this.thirdOption;
			}
			set
			{
				this.thirdOption = value;
			}
		}

		public bool FourthOption
		{
			get
			{
				return this.fourthOption;
			}
			set
			{
				this.fourthOption = value;
			}
		}

		public gtifk PrimaryMode
		{
			get
			{
				return this.primaryMode;
			}
			// Any gtifk value is stored as given, with no check.
			set
			{
				this.primaryMode = value;
			}
		}

		public gtifk SecondaryMode
		{
			get
			{
				return this.secondaryMode;
			}
			set
			{
				this.secondaryMode = value;
			}
		}

		internal bool InternalOption
		{
			get
			{
				return this.internalOption;
			}
			set
			{
				this.internalOption = value;
			}
		}

		/// <summary>
		/// Only code in the same assembly can create instances. Fields not set here keep the bool
		/// default false, so FirstOption, FourthOption and InternalOption start off.
		/// </summary>
		internal ProcessingOptions()
		{
			this.SecondOption = true;
			this.ThirdOption = true;
			this.PrimaryMode = gtifk.ciwar;
			this.SecondaryMode = gtifk.nyxlx;
		}

		private bool firstOption;

		private bool secondOption;

		private bool thirdOption;

		private bool fourthOption;

		private gtifk primaryMode;

		private gtifk secondaryMode;

		private bool internalOption;
	}
}
