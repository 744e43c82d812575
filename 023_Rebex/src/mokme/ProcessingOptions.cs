/*
 * Holds four public flags, two ufmdn modes and one assembly-only flag as plain get/set properties
 * with no validation, so callers can change them in any order.
 */
namespace mokme
{
	internal class ProcessingOptions
	{
		private bool firstFlag;

		private bool secondFlag;

		private bool thirdFlag;

		private bool fourthFlag;

		private ufmdn primaryMode;

		private ufmdn secondaryMode;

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

		public ufmdn PrimaryMode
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

		public ufmdn SecondaryMode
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
		/// Unlike the other six properties, this one is internal, so code outside the assembly
		/// cannot read or set it.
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
		/// SecondFlag and ThirdFlag start true; FirstFlag, FourthFlag and InternalFlag keep false.
		/// </summary>
		internal ProcessingOptions()
		{
			SecondFlag = true;
			ThirdFlag = true;
			PrimaryMode = ufmdn.wylof;
			SecondaryMode = ufmdn.vovkw;
		}
	}
}
