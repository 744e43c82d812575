/*
 * Holds four public boolean switches, one internal switch and two uufne mode values, all exposed
 * through plain get/set properties. The internal constructor supplies the starting values.
 */
namespace bnybt
{
	using System.Security.Cryptography.X509Certificates;

	using Rebex;
	using Rebex.IO;
	using Rebex.Net;

	internal class MessageSettings
	{
		// Fields
		// -------------------------------------------------------------------------------

		private bool firstFlag;
		private bool secondFlag;
		private bool thirdFlag;
		private bool fourthFlag;
		private uufne primaryMode;
		private uufne secondaryMode;
		private bool internalFlag;


		// Properties
		// -------------------------------------------------------------------------------

		public bool FirstFlag { get { return firstFlag; } set { firstFlag = value; } }
		/// <summary>
		/// Setters store any value without checks, and nothing here ties the flags or modes to one
		/// another.
		/// </summary>
		public bool SecondFlag { get { return secondFlag; } set { secondFlag = value; } }
		public bool ThirdFlag { get { return thirdFlag; } set { thirdFlag = value; } }
		public bool FourthFlag { get { return fourthFlag; } set { fourthFlag = value; } }
		public uufne PrimaryMode { get { return primaryMode; } set { primaryMode = value; } }
		public uufne SecondaryMode { get { return secondaryMode; } set { secondaryMode = value; } }
		/// <summary>
		/// Internal visibility lets only code in this assembly read or change this switch, unlike
		/// the public ones.
		/// </summary>
		internal bool InternalFlag { get { return internalFlag; } set { internalFlag = value; } }


		// Constructors
		// -------------------------------------------------------------------------------

		internal MessageSettings() : base()
		{
			// Only SecondFlag and ThirdFlag start true. FirstFlag, FourthFlag and InternalFlag
			// keep the default false.
			SecondFlag = true;
			ThirdFlag = true;
			// The two modes start on different uufne members, ewwkl and gtkrm.
			PrimaryMode = uufne.ewwkl;
			SecondaryMode = uufne.gtkrm;
		}
	}
}
