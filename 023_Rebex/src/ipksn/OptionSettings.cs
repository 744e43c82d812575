/*
 * Holds four boolean options, two eufqi modes and an internal flag as plain get/set properties
 * with no checks, read and set in any order.
 */
namespace ipksn
{
	internal class OptionSettings
	{
		bool firstOption;
		bool secondOption;
		bool thirdOption;
		bool fourthOption;

		eufqi primaryMode;
		eufqi secondaryMode;

		bool internalFlag = false;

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

		public eufqi PrimaryMode
		{
			get { return primaryMode; }
			set { primaryMode = value; }
		}

		public eufqi SecondaryMode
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
		/// Defaults: second and third options on, first and fourth off, primary mode aztyp,
		/// secondary mode whujh; only this assembly can construct instances.
		/// </summary>
		internal OptionSettings()
		{
			this.SecondOption = true;
			this.ThirdOption = true;
			this.PrimaryMode = eufqi.aztyp;
			this.SecondaryMode = eufqi.whujh;
		}
	}
}
