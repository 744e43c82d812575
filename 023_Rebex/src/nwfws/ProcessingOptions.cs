/*
 * Holds processing settings in fields behind get/set properties that store values without checks;
 * a new instance starts from the constructor's defaults.
 */
namespace nwfws
{
	internal class ProcessingOptions
	{
		private bool firstFlag;

		private bool secondFlag;

		private bool thirdFlag;

		private bool fourthFlag;

		private ssbqa primaryMode;

		private ssbqa secondaryMode;

		/// <summary>
		/// Exposed only through an internal property, so code outside the assembly cannot read or
		/// set it.
		/// </summary>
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

		public ssbqa PrimaryMode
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

		public ssbqa SecondaryMode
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
		/// Internal, so only code in this assembly can create instances.
		/// </summary>
		internal ProcessingOptions()
		{
			// FirstFlag, FourthFlag and InternalFlag keep the default false.
			this.SecondFlag = true;
			this.ThirdFlag = true;
			// Without these assignments both modes would hold ssbqa's default value.
			this.PrimaryMode = ssbqa.mkydq;
			this.SecondaryMode = ssbqa.vcujx;
		}
	}
}
