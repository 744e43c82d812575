/*
 * Extends lwuvk with a string, a DateTime, two longs and an sbbxb; sobix.ihwcr returns an array of
 * them.
 */
using rkmwx;

using System;



namespace lwble {
	internal interface ycvwz : lwuvk {
		string bqwed { get; }
		
		DateTime yfcib { get; }
		
		long rhjpu { get; }

		long fjkmb { get; }

		sbbxb ukwpy { get; }
	}
}
