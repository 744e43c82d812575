/*
 * Exposes the current 64-bit sequence number as read-only.
 */
using System;

namespace njybm {
	internal interface ISequenceNumberSource {
		System.UInt64 SequenceNumber {
			get;
		}
	}
}
