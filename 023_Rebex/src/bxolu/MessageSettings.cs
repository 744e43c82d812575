/*
 * Holds message options as plain mutable properties (four public flags, two dyjtc modes and one
 * internal flag) with no validation or links between them.
 */
using bxolu;

namespace bxolu
{
	internal class MessageSettings
	{
		private bool flag1;

		private bool flag2;

		private bool flag3;

		private bool flag4;

		private dyjtc primaryMode;

		private dyjtc secondaryMode;

		private bool internalFlag;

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

		public dyjtc PrimaryMode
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

		public dyjtc SecondaryMode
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

		/// <summary>
		/// Only code in this assembly can read or change this flag, unlike the public settings
		/// above.
		/// </summary>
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
		/// Flag2 and Flag3 start true, while Flag1, Flag4 and InternalFlag keep the bool default
		/// false.
		/// </summary>
		internal MessageSettings()
		{
			this.Flag2 = true;
			this.Flag3 = true;
			// Each mode is assigned a named dyjtc member here rather than left at the field's zero
			// value.
			this.PrimaryMode = dyjtc.rppve;
			this.SecondaryMode = dyjtc.lsrvb;
		}
	}
}
