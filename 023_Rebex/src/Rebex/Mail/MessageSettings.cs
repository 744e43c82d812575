/*
 * Holds four boolean options and two mode values behind plain get/set properties, plus a flag only
 * this assembly can read or set; the constructor supplies defaults.
 */
using SettingMode = lagni.ModeKind;
namespace Rebex.Mail
{
	class MessageSettings
	{
		bool firstOption;
		bool secondOption;
		bool thirdOption;
		bool fourthOption;
		SettingMode primaryMode;
		SettingMode secondaryMode;
		
		bool internalFlag;

		public bool FirstOption
		{
			get { return firstOption; }
			set { firstOption = value; }
		}

		public bool SecondOption
		{
			get { return secondOption; }
			set { secondOption = value; }
		}

		public bool ThirdOption
		{
			get { return thirdOption; }
			set { thirdOption = value; }
		}

		public bool FourthOption
		{
			get { return fourthOption; }
			set { fourthOption = value; }
		}

		public SettingMode PrimaryMode
		{
			get { return primaryMode; }
			set { primaryMode = value; }
		}

		public SettingMode SecondaryMode
		{
			get { return secondaryMode; }
			set { secondaryMode = value; }
		}

		
		internal bool InternalFlag
		{
			get { return internalFlag; }
			set { internalFlag = value; }
		}

		/// <summary>
		/// Only this assembly can construct it; SecondOption and ThirdOption start true, while
		/// FirstOption, FourthOption and the internal flag stay at the bool default, false.
		/// </summary>
		internal MessageSettings()
		{
			SecondOption = true;
			ThirdOption = true;
			PrimaryMode = SettingMode.Primary;
			SecondaryMode = SettingMode.Secondary;
		}
	}
}
