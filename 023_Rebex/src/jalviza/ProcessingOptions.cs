/*
 * Holds mutable processing settings: four public boolean switches, an internal one and two qfzay
 * modes, each a plain get/set property without validation.
 */
namespace jalviza {
	internal class ProcessingOptions {
		private bool firstFlag;

		private bool secondFlag;

		private bool thirdFlag;

		private bool fourthFlag;

		private qfzay primaryMode;

		private qfzay secondaryMode;

		private bool internalFlag;

		public bool FirstFlag {
			get {
				return firstFlag;
			}
			set {
				firstFlag = value;
			}
		}

		public bool SecondFlag {
			get {
				return secondFlag;
			}
			set {
				secondFlag = value;
			}
		}

		public bool ThirdFlag {
			get {
				return thirdFlag;
			}
			set {
				thirdFlag = value;
			}
		}

		public bool FourthFlag {
			get {
				return fourthFlag;
			}
			set {
				fourthFlag = value;
			}
		}

		public qfzay PrimaryMode {
			get {
				return primaryMode;
			}
			set {
				primaryMode = value;
			}
		}

		public qfzay SecondaryMode {
			get {
				return secondaryMode;
			}
			set {
				secondaryMode = value;
			}
		}

		/// <summary>
		/// Hidden from callers outside the assembly, unlike the other settings.
		/// </summary>
		internal bool InternalFlag {
			get {
				return internalFlag;
			}
			set {
				internalFlag = value;
			}
		}

		/// <summary>
		/// SecondFlag and ThirdFlag start true; FirstFlag, FourthFlag and InternalFlag stay false
		/// by default. The constructor is internal, so only this assembly creates instances.
		/// </summary>
		internal ProcessingOptions() {
			SecondFlag = true;
			ThirdFlag = true;
			PrimaryMode = qfzay.bujhc;
			SecondaryMode = qfzay.ijjnp;
		}
	}
}
