/*
 * A mutable settings holder with four public boolean switches, two olxia mode values and an
 * internal flag, each kept in a private field behind a plain get/set property with no checks.
 */
namespace rzlhf
{
	internal class ProcessingOptions
	{
		private bool _flagA;
		private bool _flagB;
		private bool _flagC;
		private bool _flagD;
		private olxia _primaryMode;
		private olxia _secondaryMode;
		private bool _internalFlag;

		public bool FlagA
		{
			get
			{
				return _flagA;
			}
			set
			{
				_flagA = value;
			}
		}

		public bool FlagB
		{
			get
			{
				return _flagB;
			}
			set
			{
				_flagB = value;
			}
		}

		public bool FlagC
		{
			get
			{
				return _flagC;
			}
			set
			{
				_flagC = value;
			}
		}

		public bool FlagD
		{
			get
			{
				return _flagD;
			}
			set
			{
				_flagD = value;
			}
		}

		public olxia PrimaryMode
		{
			get
			{
				return _primaryMode;
			}
			set
			{
				_primaryMode = value;
			}
		}

		public olxia SecondaryMode
		{
			get
			{
				return _secondaryMode;
			}
			set
			{
				_secondaryMode = value;
			}
		}

		internal bool InternalFlag
		{
			get
			{
				return _internalFlag;
			}
			set
			{
				_internalFlag = value;
			}
		}

		/// <summary>
		/// FlagB and FlagC start true, while FlagA, FlagD and InternalFlag keep the bool default of
		/// false; the two modes start at different olxia members.
		/// </summary>
		internal ProcessingOptions()
		{
			FlagB = true;
			FlagC = true;
			PrimaryMode = olxia.jcbto;
			SecondaryMode = olxia.txhse;
		}
	}
}
