/*
 * Holds two jpqtx<byte> values that are fixed when the object is built, and exposes two static
 * defaults read from xxijr.
 */
using System;

namespace usjmb {

	internal class ByteSegmentPair {

		private jpqtx<byte> firstValue;
		private jpqtx<byte> secondValue;

		public ByteSegmentPair(jpqtx<byte> first, jpqtx<byte> second) {
			// Only the first value is checked: if its kqeoe is true, the constructor throws
			// ArgumentNullException, while the second value is stored with no check.
			if (first.kqeoe) {
				throw new ArgumentNullException(ex.fm(48175));
			}

			First = first;
			Second = second;
		}

		public jpqtx<byte> First {
			get {
				return firstValue;
			}
			// The setter is private, so the pair cannot change after construction.
			private set {
				firstValue = value;
			}
		}

		public jpqtx<byte> Second {
			get {
				return secondValue;
			}
			private set {
				secondValue = value;
			}
		}

		public static jpqtx<byte> DefaultFirst {
			get {
				return xxijr.abnwr;
			}
		}

		public static jpqtx<byte> DefaultSecond {
			get {
				return xxijr.rloin;
			}
		}
	}
}
