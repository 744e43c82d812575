/*
 * Holds a set of processing options as plain properties: four public boolean flags, two joqgv mode
 * values and one internal flag. Each property reads and writes its own backing field with no
 * checks or side effects, so values can be changed at any time after construction.
 */
namespace qbmws
{
	internal class ProcessingOptions
	{
		public bool Flag1
		{
			get
			{
				return this.flag1;
			}
			set
			{
				this.flag1 = value;
			}
		}

		public bool Flag2
		{
			get
			{
				return this.flag2;
			}
			set
			{
				this.flag2 = value;
			}
		}

		public bool Flag3
		{
			get
			{
				return this.flag3;
			}
			set
			{
				this.flag3 = value;
			}
		}

		public bool Flag4
		{
			get
			{
				return this.flag4;
			}
			set
			{
				this.flag4 = value;
			}
		}

		public joqgv PrimaryMode
		{
			get
			{
				return this.primaryMode;
			}
			set
			{
				this.primaryMode = value;
			}
		}

		public joqgv SecondaryMode
		{
			get
			{
				return this.secondaryMode;
			}
			set
			{
				this.secondaryMode = value;
			}
		}

		internal bool InternalFlag
		{
			get
			{
				return this.internalFlag;
			}
			set
			{
				this.internalFlag = value;
			}
		}

		/// <summary>
		/// Only the constructor sets defaults. Flag2 and Flag3 start true, while Flag1, Flag4 and
		/// InternalFlag stay at the bool default of false.
		/// </summary>
		internal ProcessingOptions()
		{
			this.Flag2 = true;
			this.Flag3 = true;
			// The two modes start at different joqgv members, vyzge and hxznk.
			this.PrimaryMode = joqgv.vyzge;
			this.SecondaryMode = joqgv.hxznk;
		}

		private bool flag1;

		private bool flag2;

		private bool flag3;

		private bool flag4;

		private joqgv primaryMode;

		private joqgv secondaryMode;

		private bool internalFlag;
	}
}
