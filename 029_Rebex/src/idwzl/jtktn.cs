/*
 * Represents an SSH channel-open failure message (type 92). One constructor builds it from a
 * channel number, reason code and description for sending. The other parses it from a byte range,
 * and wxlhq writes the fields in the same order the parser reads them.
 */
using System.Runtime.CompilerServices;

namespace idwzl  {
	internal class jtktn : abzwl {
		uint recipientChannel;
		uint reasonCode;
		string description;
		string languageTag;
		
		public override void wxlhq (gdgnp p0) {
			abzwl.nujid(p0, 92);
			abzwl.flycz(p0, recipientChannel);
			abzwl.flycz(p0, reasonCode);
			abzwl.srsrv(p0, description);
			abzwl.srsrv(p0, languageTag);
		}
		
		public uint zotra {
			get {
				return recipientChannel;
			}
		}
		
		public uint prjto {
			get {
				return reasonCode;
			}
		}
		
		public string mjjtp {
			get {
				return description;
			}
		}
		
		public jtktn (uint p0, uint p1, string p2) {
			recipientChannel = p0;
			reasonCode = p1;
			description = p2;
			// Outgoing messages get an empty language tag, so wxlhq still has a string field to
			// write.
			languageTag = "";
		}
		
		public jtktn (byte[] p0, int p1, int p2, System.Text.Encoding p3) {
			mquyl reader = new mquyl(p0, p1, p2, p3);
			
			byte messageType = reader.ixmrw();
			if (messageType != 92) {
				throw new Rebex.Net.SshException(zkluw.srvih, buqhy.hzwmp("Unexpected packet {0}.", messageType));
			}
			recipientChannel = reader.ndkqd();
			reasonCode = reader.ndkqd();
			description = reader.phpbl();
			languageTag = reader.phpbl();
		}
	}

}
