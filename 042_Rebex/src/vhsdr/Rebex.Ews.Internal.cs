/*
 * Looks up or creates a per-user cache entry, and writes an entry as an empty XML element.
 */
using System.Net.Mail;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Xml;

namespace vhsdr {
	class UserCacheEntry : hodil {

		public static UserCacheEntry GetOrCreate(string userEmail, string tempRootPath) {
			UserCacheEntry info = jcmhq.xlbne<UserCacheEntry>(tempRootPath + "/" + userEmail);
			if (info == null) {
				info = new UserCacheEntry(userEmail, tempRootPath);
				// On a miss, the new entry is passed to jcmhq.zelnz before it is returned.
				jcmhq.zelnz(info);
			}

			return info;
		}

		public UserCacheEntry(string userEmail, string tempRootPath)
			: base(userEmail, tempRootPath) {
		}

		public void WriteElement(XmlWriter packedWriter, myobg owner) {
			// Writes nothing when lhfxj is null.
			if (this.lhfxj != null) {
				packedWriter.WriteStartElement(this.lmscw.dknqk(this.sxvfy), this.lhfxj, this.sxvfy);
			}
			if (this.lhfxj != null) {
				packedWriter.WriteEndElement();
			}
		}
	}
}
