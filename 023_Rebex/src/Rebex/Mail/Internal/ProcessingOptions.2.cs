/*
 * Holds option switches: four public booleans, one internal boolean and two rcimy mode values,
 * each a plain property over its own private field with no checks or side effects; the constructor
 * supplies the defaults.
 */
using tleog;

namespace Rebex.Mail.Internal
{
	internal class ProcessingOptions
	{
		public bool FlagA
		{
			get { return this.flagA; }
			set { this.flagA = value; }
		}

		public bool FlagB
		{
			get { return this.flagB; }
			set { this.flagB = value; }
		}

		public bool FlagC
		{
			get { return this.flagC; }
			set { this.flagC = value; }
		}

		public bool FlagD
		{
			get { return this.flagD; }
			set { this.flagD = value; }
		}

		public rcimy PrimaryMode
		{
			get { return this.primaryMode; }
			set { this.primaryMode = value; }
		}

		public rcimy SecondaryMode
		{
			get { return this.secondaryMode; }
			set { this.secondaryMode = value; }
		}

		internal bool InternalFlag
		{
			get { return this.internalFlag; }
			set { this.internalFlag = value; }
		}

		/// <summary>
		/// FlagA, FlagD and InternalFlag keep the bool default of false; only FlagB, FlagC and the
		/// two modes are set here.
		/// </summary>
		internal ProcessingOptions()
		{
			this.FlagB = true;
			this.FlagC = true;
			this.PrimaryMode = rcimy.mrsvv;
			this.SecondaryMode = rcimy.llfja;
		}

		private bool flagA;

		private bool flagB;

		private bool flagC;

		private bool flagD;

		private rcimy primaryMode;

		private rcimy secondaryMode;

		private bool internalFlag;
	}
}
