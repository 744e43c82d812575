/*
 * Holds a set of processing settings as plain read-write properties with no checks, so callers can
 * change any value at any time.
 */
namespace telretro
{
	internal class ProcessingOptions
	{
		private bool firstSwitch;
		private bool secondSwitch;
		private bool thirdSwitch;
		private bool fourthSwitch;
		private kmpqs firstMode;
		private kmpqs secondMode;
		private bool internalSwitch;

		public bool FirstSwitch
		{
			get { return firstSwitch; }
			set { firstSwitch = value; }
		}

		public bool SecondSwitch
		{
			get { return secondSwitch; }
			set { secondSwitch = value; }
		}

		public bool ThirdSwitch
		{
			get { return thirdSwitch; }
			set { thirdSwitch = value; }
		}

		public bool FourthSwitch
		{
			get { return fourthSwitch; }
			set { fourthSwitch = value; }
		}

		public kmpqs FirstMode
		{
			get { return firstMode; }
			set { firstMode = value; }
		}

		public kmpqs SecondMode
		{
			get { return secondMode; }
			set { secondMode = value; }
		}

		/// <summary>
		/// Unlike the public switches, only code in the same assembly can read or set this one.
		/// </summary>
		internal bool InternalSwitch
		{
			get { return internalSwitch; }
			set { internalSwitch = value; }
		}

		/// <summary>
		/// Instances can only be created inside the assembly. SecondSwitch and ThirdSwitch start
		/// true, while FirstSwitch, FourthSwitch and InternalSwitch keep the bool default of false.
		/// </summary>
		internal ProcessingOptions()
		{
			SecondSwitch = true;
			ThirdSwitch = true;
			FirstMode = kmpqs.msoaa;
			SecondMode = kmpqs.mvghe;
		}
	}
}
