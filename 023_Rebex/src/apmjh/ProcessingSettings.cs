/*
 * Holds a mutable set of options: four booleans, two zbqde modes and an internal flag, each behind
 * a get/set property that stores the value without checks, with defaults applied by the
 * constructor.
 */
using System.Security.Cryptography;

namespace apmjh
{
	internal class ProcessingSettings
	{
		private bool optionA;

		private bool optionB;

		private bool optionC;

		private bool optionD;

		private zbqde primaryMode;

		private zbqde secondaryMode;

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

		public zbqde PrimaryMode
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

		public zbqde SecondaryMode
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
		/// Unlike the other settings, this one can be read and set only from within the assembly.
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
		/// false; the two modes start as vqxrk and nsixv.
		/// </summary>
		internal ProcessingSettings()
		{
			OptionB = true;
			OptionC = true;
			PrimaryMode = zbqde.vqxrk;
			SecondaryMode = zbqde.nsixv;
		}
	
	}
}
