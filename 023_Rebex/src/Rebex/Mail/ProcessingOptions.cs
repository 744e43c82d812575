/*
 * Holds a set of mutable settings: four public boolean options, two tsmxd modes and an internal
 * flag, each a plain field behind a get/set property that performs no checks. The constructor
 * supplies the defaults.
 */
using ldmjv;

namespace Rebex.Mail
{
	internal class ProcessingOptions
	{
		private bool optionA;

		private bool optionB;

		private bool optionC;

		private bool optionD;

		private tsmxd primaryMode;

		private tsmxd secondaryMode;

		private bool internalFlag;

		public bool OptionA
		{
			get
			{
				return optionA;
			}
			set
			{
				optionA = value;
			}
		}

		public bool OptionB
		{
			get
			{
				return optionB;
			}
			set
			{
				optionB = value;
			}
		}

		public bool OptionC
		{
			get
			{
				return optionC;
			}
			set
			{
				optionC = value;
			}
		}

		public bool OptionD
		{
			get
			{
				return optionD;
			}
			set
			{
				optionD = value;
			}
		}

		public tsmxd PrimaryMode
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

		public tsmxd SecondaryMode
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
		/// Declared internal, so code outside the assembly cannot read or set this flag.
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
		/// OptionA, OptionD and InternalFlag are never assigned here, so they keep the bool default
		/// of false.
		/// </summary>
		internal ProcessingOptions()
		{
			OptionB = true;
			OptionC = true;
			PrimaryMode = tsmxd.cfzbx;
			SecondaryMode = tsmxd.ivhss;
		}
	}
}
