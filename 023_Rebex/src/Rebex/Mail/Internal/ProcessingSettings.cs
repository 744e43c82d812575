/*
 * Holds a mutable set of processing options (four boolean switches, a primary and a secondary
 * tzguv.ProcessingMode, and an assembly-only flag) with defaults applied at construction.
 */
namespace Rebex.Mail.Internal
{
	internal class ProcessingSettings
	{
		private bool settingA;

		private bool settingB;

		private bool settingC;

		private bool settingD;

		private tzguv.ProcessingMode primaryMode;

		private tzguv.ProcessingMode secondaryMode;

		private bool internalFlag;

		public bool SettingA
		{
			get
			{
				return settingA;
			}
			set
			{
				settingA = value;
			}
		}

		public bool SettingB
		{
			get
			{
				return settingB;
			}
			set
			{
				settingB = value;
			}
		}

		public bool SettingC
		{
			get
			{
				return settingC;
			}
			set
			{
				settingC = value;
			}
		}

		public bool SettingD
		{
			get
			{
				return settingD;
			}
			set
			{
				settingD = value;
			}
		}

		public tzguv.ProcessingMode PrimaryMode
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

		public tzguv.ProcessingMode SecondaryMode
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
		/// Unlike the other options, only code in this assembly can read or change this flag.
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
		/// Only this assembly can create instances; SettingA, SettingD and InternalFlag are not
		/// assigned here, so they start false.
		/// </summary>
		internal ProcessingSettings()
		{
			SettingB = true;
			SettingC = true;
			PrimaryMode = tzguv.ProcessingMode.Default;
			SecondaryMode = tzguv.ProcessingMode.Alternate;
		}
	}
}
