/*
 * Holds option values as plain get/set properties, and the constructor fills in a starting set of
 * values.
 */
using Rebex.Net;
namespace gouwa
{
	internal class ProcessingOptions
	{
		/// <summary>
		/// Boolean fields start as false, so FirstFlag, FourthFlag and InternalFlag stay false
		/// until a caller sets them.
		/// </summary>
		private bool firstFlag;
		private bool secondFlag;
		private bool thirdFlag;
		private bool fourthFlag;
		private hdvfr primaryMode;
		private hdvfr secondaryMode;
		private bool internalFlag;
		public bool FirstFlag
		{
			get
			{
				return this.firstFlag;
			}
			set
			{
				this.firstFlag = value;
			}
		}
		public bool SecondFlag
		{
			get
			{
				return this.secondFlag;
			}
			set
			{
				this.secondFlag = value;
			}
		}
		public bool ThirdFlag
		{
			get
			{
				return this.thirdFlag;
			}
			set
			{
				this.thirdFlag = value;
			}
		}
		public bool FourthFlag
		{
			get
			{
				return this.fourthFlag;
			}
			set
			{
				this.fourthFlag = value;
			}
		}
		public hdvfr PrimaryMode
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
		public hdvfr SecondaryMode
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
		/// Unlike the other properties, this one is internal, so only code in the same assembly can
		/// read or set it.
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
		/// The internal constructor means only code in the same assembly can create these options.
		/// </summary>
		internal ProcessingOptions()
		{
			this.SecondFlag = true;
			this.ThirdFlag = true;
			this.PrimaryMode = hdvfr.sivhz;
			this.SecondaryMode = hdvfr.rckub;
		}
	}
}
