/*
 * Holds a type-81 reply whose payload shape depends on the request that produced it. The caller
 * passes that request type as p4 because the bytes alone do not say.
 */
using System.Runtime.CompilerServices;
using System;

namespace idwzl  {
	internal class ufwys : abzwl {
		object[] responseData;
		public object[] zucjg {
			get {
				return responseData;
			}
		}
		
		public override void wxlhq (gdgnp p0) {
			abzwl.nujid(p0, 81);
			abzwl.nzxeb(p0, responseData);
		}
		
		public ufwys (byte[] p0, int p1, int p2, System.Text.Encoding p3, ffjcw p4) {
			mquyl reader = new mquyl(p0, p1, p2, p3);
			
			byte messageType = reader.ixmrw();
			if (messageType != 81) {
				throw new Rebex.Net.SshException(zkluw.srvih, buqhy.hzwmp("Unexpected packet {0}.", messageType));
			}
			ffjcw requestType = p4;
			// vzagf and ylyjl replies carry nothing, and rcmsy carries one uint, which is read
			// into element 0. Any other request type throws NotSupportedException.
			switch (requestType) {
			case ffjcw.vzagf:
			case ffjcw.ylyjl:
				responseData = new object[0];
				return;
			case ffjcw.rcmsy:
				responseData = new object[1];
				responseData[0] = reader.ndkqd();
				return;
			default:
				throw new System.NotSupportedException();
			}
		}
		
		public ufwys () {
		}
	}

}
