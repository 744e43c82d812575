/*
 * Keeps two mzcxy<byte> values that are fixed at construction and exposed through read-only
 * properties, and offers two static mzcxy<byte> values cast from stjar fields.
 */
using System;
using System.Security.Cryptography;
using System.Net.Sockets;

namespace cxejl {
	internal class phhuk {
		
		private mzcxy<byte> clientHelloRawData;
		
		private mzcxy<byte> replayRecordsData;
		
		public phhuk(mzcxy<byte> clientHelloRawData, mzcxy<byte> replayRecordsData) {
			// Only the first argument is checked: construction fails when its mbcxw is true, while
			// the second argument is stored as given.
			if (clientHelloRawData.mbcxw) {
				throw new System.ArgumentNullException("clientHelloRawData");
			}
			this.hctie = clientHelloRawData;
			this.hdqal = replayRecordsData;
		}
		
		public mzcxy<byte> hctie {
			get {
				return this.clientHelloRawData;
			}
			private set {
				this.clientHelloRawData = value;
			}
		}
		
		public mzcxy<byte> hdqal {
			get {
				return this.replayRecordsData;
			}
			private set {
				this.replayRecordsData = value;
			}
		}
		
		public static mzcxy<byte> zdaon {
			get {
				// The getter runs again on each read, so the cast is evaluated every time.
				return ((mzcxy<byte>)(global::cxejl.stjar.rscef));
			}
		}
		
		public static mzcxy<byte> jdwrj {
			get {
				return ((mzcxy<byte>)(global::cxejl.stjar.hxlzb));
			}
		}
	}
}
