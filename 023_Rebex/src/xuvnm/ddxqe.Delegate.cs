/*
 * Holds a mutable set of message options as plain get/set properties with no validation or side
 * effects: four public flags, two ekncr modes, and one flag visible only within the assembly.
 */
namespace xuvnm {
	internal class MessageOptions
	{
		private bool firstFlag;

		private bool secondFlag;

		private bool thirdFlag;

		private bool fourthFlag;

		private ekncr primaryMode;

		private ekncr secondaryMode;

		private bool internalFlag;

		public bool FirstFlag
		{
			get
			{
				return firstFlag;
			}
			set
			{
				firstFlag = value;
			}
		}

		public bool SecondFlag
		{
			get
			{
				return secondFlag;
			}
			set
			{
				secondFlag = value;
			}
		}

		public bool ThirdFlag
		{
			get
			{
				return thirdFlag;
			}
			set
			{
				thirdFlag = value;
			}
		}

		public bool FourthFlag
		{
			get
			{
				return fourthFlag;
			}
			set
			{
				fourthFlag = value;
			}
		}

		public ekncr PrimaryMode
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

		public ekncr SecondaryMode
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
		/// Only assembly code can read or set this flag, unlike the other options.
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
		/// SecondFlag and ThirdFlag start true; FirstFlag, FourthFlag and InternalFlag keep the
		/// bool default false. The two modes start on different ekncr members.
		/// </summary>
		internal MessageOptions()
		{
			SecondFlag = true;
			ThirdFlag = true;
			PrimaryMode = ekncr.bhdbs;
			SecondaryMode = ekncr.hkbjc;
		}
	}
}
