/*
 * A mutable holder for seven session settings: four public flags, two ibfhb modes and one internal
 * flag; the constructor fixes their starting values, and plain get/set properties later read or
 * replace them without any checks.
 */
using System.Net.Mail;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Authentication;
namespace rfovq {
	/// <summary>
	/// Holds session configuration options.
	/// </summary>
	internal class SessionOptions {
		#region Fields
		/// <summary>
		/// Starts at the bool default of false; of the four public flags, only SecondFlag and
		/// ThirdFlag start true.
		/// </summary>
		private bool firstFlag;
		private bool secondFlag;
		private bool thirdFlag;
		private bool fourthFlag;
		/// <summary>
		/// The constructor starts the primary mode at otqgk and the secondary at zrcaa.
		/// </summary>
		private ibfhb primarySslMode;
		private ibfhb secondarySslMode;
		/// <summary>
		/// Only code in the same assembly can reach this flag, through the internal InternalFlag
		/// property, and it starts false.
		/// </summary>
		private bool internalFlag;
		#endregion

		public bool FirstFlag
		{
			get { return firstFlag; }
			set { firstFlag = value; }
		}
		public bool SecondFlag
		{
			get { return secondFlag; }
			set { secondFlag = value; }
		}
		public bool ThirdFlag
		{
			get { return thirdFlag; }
			set { thirdFlag = value; }
		}
		public bool FourthFlag
		{
			get { return fourthFlag; }
			set { fourthFlag = value; }
		}
		public ibfhb PrimarySslMode
		{
			get { return primarySslMode; }
			set { primarySslMode = value; }
		}
		public ibfhb SecondarySslMode
		{
			get { return secondarySslMode; }
			set { secondarySslMode = value; }
		}
		internal bool InternalFlag
		{
			get { return internalFlag; }
			set { internalFlag = value; }
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="SessionOptions"/> class.
		/// </summary>
		internal SessionOptions()
		{
			SecondFlag = true;
			ThirdFlag = true;

			PrimarySslMode = ibfhb.otqgk;
			SecondarySslMode = ibfhb.zrcaa;
		}
	}
}
