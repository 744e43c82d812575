/*
 * Holds mail option values as plain properties, four boolean flags, two vjbha modes and an
 * internal flag, each reading and writing its own field with no checks.
 */
namespace hnvrq
{
	internal class MailOptions
	{
		bool flagA;
		bool flagB;
		bool flagC;
		bool flagD;
		vjbha primaryMode;
		vjbha secondaryMode;
		bool internalFlag;

		public bool FlagA
		{
			get { return flagA; }
			set { flagA = value; }
		}

		public bool FlagB
		{
			get { return flagB; }
			set { flagB = value; }
		}

		public bool FlagC
		{
			get { return flagC; }
			set { flagC = value; }
		}

		public bool FlagD
		{
			get { return flagD; }
			set { flagD = value; }
		}

		public vjbha PrimaryMode
		{
			get { return primaryMode; }
			set { primaryMode = value; }
		}

		public vjbha SecondaryMode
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
		/// FlagB and FlagC start true, while FlagA, FlagD and InternalFlag keep the default false.
		/// The modes start at vjbha.bacng and vjbha.qcvlz.
		/// </summary>
		internal MailOptions()
		{
			FlagB = true;
			FlagC = true;
			PrimaryMode = vjbha.bacng;
			SecondaryMode = vjbha.qcvlz;
		}
	}
}
