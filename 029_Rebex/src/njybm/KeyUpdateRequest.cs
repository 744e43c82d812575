/*
 * Flag in a TLS 1.3 key update message that says whether the peer must update its keys too.
 */
using System;

namespace njybm {
	internal enum KeyUpdateRequest : System.Byte {
		NotRequested = 0,
		Requested = 1
	}
}
