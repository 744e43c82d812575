/*
 * Holds seven mutable settings, five flags and two lhxzr values, each a plain field behind a
 * get/set property that stores any value without checks.
 */
using qqlck;

namespace Rebex.Mail.Internal {

	internal class ProcessingOptions {
		
		private bool firstOption;
		
		private bool secondOption;
		
		private bool thirdOption;
		
		private bool fourthOption;
		
		private lhxzr primaryMode;
		
		private lhxzr secondaryMode;
		
		private bool internalOption;
		
		public bool FirstOption {
			get {
				return firstOption;
			}
			set {
				firstOption = value;
			}
		}
		
		public bool SecondOption {
			get {
				return secondOption;
			}
			set {
				secondOption = value;
			}
		}
		
		public bool ThirdOption {
			get {
				return thirdOption;
			}
			set {
				thirdOption = value;
			}
		}
		
		public bool FourthOption {
			get {
				return fourthOption;
			}
			set {
				fourthOption = value;
			}
		}
		
		public lhxzr PrimaryMode {
			get {
				return primaryMode;
			}
			set {
				primaryMode = value;
			}
		}
		
		public lhxzr SecondaryMode {
			get {
				return secondaryMode;
			}
			set {
				secondaryMode = value;
			}
		}
		
		/// <summary>
		/// Internal, unlike the other properties, so code outside the assembly cannot read or set
		/// this flag.
		/// </summary>
		internal bool InternalOption {
			get {
				return internalOption;
			}
			set {
				internalOption = value;
			}
		}
		
		/// <summary>
		/// SecondOption and ThirdOption start true, while FirstOption, FourthOption and
		/// InternalOption keep the bool default false; the two modes start at different lhxzr
		/// members.
		/// </summary>
		internal ProcessingOptions() {
			SecondOption = true;
			ThirdOption = true;
			PrimaryMode = lhxzr.bexbo;
			SecondaryMode = lhxzr.ejljb;
		}
	}
}
