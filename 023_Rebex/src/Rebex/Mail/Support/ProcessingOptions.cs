/*
 * Holds four boolean switches, an internal-only switch and two ProcessingMode values in plain
 * backing fields, with starting values set once by the constructor.
 */
namespace Rebex.Mail.Support
{
	internal class ProcessingOptions
	{
		private bool firstOption;
		private bool secondOption;
		private bool thirdOption;
		private bool fourthOption;
		private ProcessingMode primaryMode;
		private ProcessingMode secondaryMode;
		private bool internalOption;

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

		public ProcessingMode PrimaryMode
		{
			get { return primaryMode; }
			set { primaryMode = value; }
		}

		public ProcessingMode SecondaryMode
		{
			get { return secondaryMode; }
			set { secondaryMode = value; }
		}

		/// <summary>
		/// Unlike the public properties above, this one can only be read or set from within the
		/// same assembly.
		/// </summary>
		internal bool InternalOption
		{
			get { return internalOption; }
			set { internalOption = value; }
		}

		/// <summary>
		/// Being internal, instances can only be created inside this assembly.
		/// </summary>
		internal ProcessingOptions()
		{
			// Only SecondOption and ThirdOption start true; FirstOption, FourthOption and
			// InternalOption keep the bool default of false.
			SecondOption = true;
			ThirdOption = true;
			PrimaryMode = ProcessingMode.Primary;
			SecondaryMode = ProcessingMode.Secondary;
		}
	}
}
