/*
 * Holds three independent boolean flags, each a plain property over its own private field; the
 * constructor sets all three to false, which is also their default value.
 */
namespace sjqkt
{
	internal class fzrrn
	{
		#region Fields

		private bool _firstFlag;
		private bool _secondFlag;
		private bool _thirdFlag;

		#endregion

		#region Constructors

		public fzrrn()
		{
			this.cgghr = false;
			this.vdpbv = false;
			this.yiypi = false;
		}

		#endregion

		#region Properties (3) 

		public bool vdpbv
		{
			get { return _firstFlag; }
			set { _firstFlag = value; }
		}

		public bool cgghr
		{
			get { return _secondFlag; }
			set { _secondFlag = value; }
		}

		public bool yiypi
		{
			get { return _thirdFlag; }
			set { _thirdFlag = value; }
		}

		#endregion
	}
}
