/*
 * One channel of a connection, with its name, creation time, byte counters and underlying
 * transport.
 */
using System;

namespace njybm {
	internal interface IConnectionChannel : njybm.hjcko {
		string Name {
			get;
		}
		System.DateTime CreatedAt {
			get;
		}
		long BytesSent {
			get;
		}
		long BytesReceived {
			get;
		}
		njybm.ITransport Transport {
			get;
		}
	}
}
