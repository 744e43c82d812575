/*
 * Holds processing settings as plain get/set properties: four boolean switches, two boyzy values
 * and an assembly-internal flag, none validated or derived.
 */
namespace dofmi
{
	internal class ProcessingOptions
	{
		private bool optionA;

		private bool optionB;

		private bool optionC;

		private bool optionD;

		private boyzy primaryMode;

		private boyzy secondaryMode;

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

		public boyzy PrimaryMode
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

		public boyzy SecondaryMode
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

		internal ProcessingOptions()
		{
			// New instances start with OptionB and OptionC on, OptionA, OptionD and InternalFlag
			// at false, and the two modes set to different boyzy members.
			OptionB = true;
			OptionC = true;
			PrimaryMode = boyzy.lpbbz;
			SecondaryMode = boyzy.lhbdx;
		}
	}
}
