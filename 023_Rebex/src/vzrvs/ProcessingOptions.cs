/*
 * Holds four boolean options, two hxcbo modes and one extra flag as plain settable properties,
 * with their starting values set by the internal constructor.
 */
namespace vzrvs {
	internal class ProcessingOptions {
		bool optionA;
		bool optionB;
		bool optionC;
		bool optionD;
		hxcbo firstMode;
		hxcbo secondMode;
		bool internalFlag;

		public bool OptionA {
			get { return optionA; }
			set { optionA = value; }
		}
		public bool OptionB {
			get { return optionB; }
			set { optionB = value; }
		}
		public bool OptionC {
			get { return optionC; }
			set { optionC = value; }
		}
		public bool OptionD {
			get { return optionD; }
			set { optionD = value; }
		}

		public hxcbo FirstMode {
			get { return firstMode; }
			set { firstMode = value; }
		}

		public hxcbo SecondMode {
			get { return secondMode; }
			set { secondMode = value; }
		}

		internal bool InternalFlag {
			get { return internalFlag; }
			set { internalFlag = value; }
		}

		/// <summary>
		/// Only OptionB and OptionC start true. The two modes start at different hxcbo members,
		/// msrvn and uhtgm, so they are not equal by default.
		/// </summary>
		internal ProcessingOptions() {
			optionA = false;
			optionB = true;
			optionC = true;
			optionD = false;
			firstMode = hxcbo.msrvn;
			secondMode = hxcbo.uhtgm;
			internalFlag = false;
		}
	}
}
