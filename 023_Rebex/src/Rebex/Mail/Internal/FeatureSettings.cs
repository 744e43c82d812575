/*
 * Holds mutable feature settings: four public boolean flags, two ModeKind values and one internal
 * flag, each a plain property backed by its own private field with no checks.
 */
using ModeKind = lagni.ModeKind;
namespace Rebex.Mail.Internal
{
	internal class FeatureSettings
	{
		/// <summary>
		/// SecondFlag and ThirdFlag start true, while FirstFlag, FourthFlag and InternalFlag keep
		/// the bool default false; FirstMode starts as Primary and SecondMode as Secondary.
		/// </summary>
		internal FeatureSettings()
		{
			this.SecondFlag = true;
			this.ThirdFlag = true;
			this.FirstMode = ModeKind.Primary;
			this.SecondMode = ModeKind.Secondary;
		}

		public bool FirstFlag
		{
			get
			{
				return this.firstFlag;
			}
			set
			{
				this.firstFlag = value;
			}
		}

		public bool SecondFlag
		{
			get
			{
				return this.secondFlag;
			}
			set
			{
				this.secondFlag = value;
			}
		}

		public bool ThirdFlag
		{
			get
			{
				return this.thirdFlag;
			}
			set
			{
				this.thirdFlag = value;
			}
		}

		public bool FourthFlag
		{
			get
			{
				return this.fourthFlag;
			}
			set
			{
				this.fourthFlag = value;
			}
		}

		/// <summary>
		/// Nothing ties FirstMode to SecondMode, so both may hold the same value.
		/// </summary>
		public ModeKind FirstMode
		{
			get
			{
				return this.firstMode;
			}
			set
			{
				this.firstMode = value;
			}
		}

		public ModeKind SecondMode
		{
			get
			{
				return this.secondMode;
			}
			set
			{
				this.secondMode = value;
			}
		}

		internal bool InternalFlag
		{
			get
			{
				return this.internalFlag;
			}
			set
			{
				this.internalFlag = value;
			}
		}

		private bool firstFlag;

		private bool secondFlag;

		private bool thirdFlag;

		private bool fourthFlag;

		private ModeKind firstMode;

		private ModeKind secondMode;

		private bool internalFlag;
	}
}
