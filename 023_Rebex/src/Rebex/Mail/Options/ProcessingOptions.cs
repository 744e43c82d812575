/*
 * Holds a mutable set of processing switches (four public flags, two jpyho modes and one internal
 * flag) as plain field-backed properties with no validation, with defaults set only by the
 * constructor.
 */
using yfzek;

namespace Rebex.Mail.Options
{
	internal class ProcessingOptions
	{
		private bool flag1;

		private bool flag2;

		private bool flag3;

		private bool flag4;

		private jpyho primaryMode;

		private jpyho secondaryMode;

		private bool internalFlag;

		public bool Flag1
		{
			get
			{
				return flag1;
			}
			set
			{
				flag1 = value;
			}
		}

		public bool Flag2
		{
			get
			{
				return flag2;
			}
			set
			{
				flag2 = value;
			}
		}

		public bool Flag3
		{
			get
			{
				return flag3;
			}
			set
			{
				flag3 = value;
			}
		}

		public bool Flag4
		{
			get
			{
				return flag4;
			}
			set
			{
				flag4 = value;
			}
		}

		public jpyho PrimaryMode
		{
			get
			{
				return primaryMode;
			}
			set
			{
				primaryMode = value;
			}
		}

		public jpyho SecondaryMode
		{
			get
			{
				return secondaryMode;
			}
			set
			{
				secondaryMode = value;
			}
		}

		/// <summary>
		/// Unlike the other flags, this one is readable and settable only inside the assembly.
		/// </summary>
		internal bool InternalFlag
		{
			get
			{
				return internalFlag;
			}
			set
			{
				internalFlag = value;
			}
		}

		/// <summary>
		/// Only Flag2, Flag3 and the two modes get explicit defaults; Flag1, Flag4 and InternalFlag
		/// stay at the bool default, false.
		/// </summary>
		internal ProcessingOptions()
		{
			Flag2 = true;
			Flag3 = true;
			PrimaryMode = jpyho.bnlxk;
			SecondaryMode = jpyho.bucgu;
		}
	}
}
