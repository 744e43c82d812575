/*
 * Holds a mutable set of options: four public boolean switches, two aavkr mode values and one
 * switch visible only inside the assembly, with starting values set by the constructor.
 */
namespace ojknl
{
	internal class SinkOptions
	{
		private bool firstFlag;
		private bool secondFlag;
		private bool thirdFlag;
		private bool fourthFlag;
		private aavkr defaultMode;
		private aavkr alternateMode;
		/// <summary>
		/// This flag is exposed only through an internal property, so code outside the assembly
		/// cannot read or set it.
		/// </summary>
		private bool internalFlag;

		public bool FirstFlag
		{
			get { return this.firstFlag; }
			set { this.firstFlag = value; }
		}

		public bool SecondFlag
		{
			get { return this.secondFlag; }
			set { this.secondFlag = value; }
		}

		public bool ThirdFlag
		{
			get { return this.thirdFlag; }
			set { this.thirdFlag = value; }
		}

		public bool FourthFlag
		{
			get { return this.fourthFlag; }
			set { this.fourthFlag = value; }
		}

		public aavkr DefaultMode
		{
			get { return this.defaultMode; }
			set { this.defaultMode = value; }
		}

		public aavkr AlternateMode
		{
			get { return this.alternateMode; }
			set { this.alternateMode = value; }
		}

		internal bool InternalFlag
		{
			get { return this.internalFlag; }
			set { this.internalFlag = value; }
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		internal SinkOptions()
		{
			// Only the second and third flags start true; the first, fourth and internal flags
			// keep the bool default of false.
			this.SecondFlag = true;
			this.ThirdFlag = true;
			// The two modes start with different aavkr values, and callers may replace either one
			// afterwards.
			this.DefaultMode = aavkr.xungh;
			this.AlternateMode = aavkr.qiyws;
		}
	}
}
