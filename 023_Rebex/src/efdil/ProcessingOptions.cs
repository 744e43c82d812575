namespace efdil
{
	/// <summary>
	/// Holds option values in plain fields; each property reads or writes its field directly with
	/// no checks, so any combination of values can be set.
	/// </summary>
	internal class ProcessingOptions
	{
		private bool firstFlag;

		private bool secondFlag;

		private bool thirdFlag;

		private bool fourthFlag;

		private lwcem primaryMode;

		private lwcem secondaryMode;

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

		public lwcem PrimaryMode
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

		public lwcem SecondaryMode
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
		/// Unlike the other options, this flag is visible only inside the assembly.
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

		internal ProcessingOptions()
		{
			// Only the second and third flags start true; the first, fourth and internal flags
			// keep the bool default of false.
			this.SecondFlag = true;
			this.ThirdFlag = true;
			// Each mode gets an explicit starting value from lwcem.
			this.PrimaryMode = lwcem.idvya;
			this.SecondaryMode = lwcem.cqyve;
		}
	}
}
