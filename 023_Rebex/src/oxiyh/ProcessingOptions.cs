/*
 * Holds a mutable set of boolean switches and two rvmjh mode values behind plain pass-through
 * properties, with no validation or link between any of them.
 */
namespace oxiyh
{
	internal class ProcessingOptions
	{
		private bool optionA;

		private bool optionB;

		private bool optionC;

		private bool optionD;

		private rvmjh primaryMode;

		private rvmjh secondaryMode;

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
		public rvmjh PrimaryMode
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
		public rvmjh SecondaryMode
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
		/// Unlike the six public properties, this one is internal.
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
		/// Defaults: OptionB and OptionC start true, while OptionA, OptionD and InternalFlag keep
		/// false; the two modes start at different rvmjh members.
		/// </summary>
		internal ProcessingOptions()
		{
			OptionB = true;
			OptionC = true;
			PrimaryMode = rvmjh.ieqws;
			SecondaryMode = rvmjh.amvth;
		}
	}
}
