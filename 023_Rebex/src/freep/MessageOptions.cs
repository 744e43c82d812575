/*
 * Holds a settings record of four public flags, an internal flag and two zasgx values, each stored
 * in a backing field with plain get and set and no validation or side effects.
 */
namespace freep
{
	class MessageOptions
	{
		bool firstFlag;
		bool secondFlag;
		bool thirdFlag;
		bool fourthFlag;
		zasgx primaryMode;
		zasgx secondaryMode;
		bool internalFlag;
		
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
		public zasgx PrimaryMode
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
		public zasgx SecondaryMode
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
		/// Visible only inside this assembly, so outside callers can neither read nor change it.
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
		/// The internal constructor limits creation to this assembly. Defaults leave FirstFlag,
		/// FourthFlag and InternalFlag false and turn SecondFlag and ThirdFlag on.
		/// </summary>
		internal MessageOptions()
		{
			SecondFlag = true;
			ThirdFlag = true;
			PrimaryMode = zasgx.rvmgs;
			SecondaryMode = zasgx.njyva;
		}
	}
}
