/*
 * Emits a mailbox's StartDate value as Exchange-typed XML, optionally inside a wrapper element,
 * and shares one instance per suffix and name.
 */
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.IO;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using oflwg;

namespace oflwg {
	internal class StartDateProperty : iaxlu {
		public static StartDateProperty GetOrCreate (string name, string suffix) {
			// The lookup key joins suffix and name with a slash, so suffix "t" and name "Start"
			// give "t/Start".
			StartDateProperty og = jalaa.cosqh<StartDateProperty>(suffix + '/' + name);
			if (og == null)
				jalaa.iibgc(og = new StartDateProperty(name, suffix));
			return og;
		}

		public StartDateProperty (string p0, string p1) : base(p0, p1) {
		}

		public void WriteStartDate (XmlWriter w, bepem mailbox) {
			// The wrapper opens only when yxqxg is set, so the matching check below must close it.
			if (this.yxqxg != null)
				w.WriteStartElement(xcmcl.boabz(lqbyb), yxqxg, lqbyb);

			helek.ubqbm(w, mailbox.rvdez, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", iihgv.vjyna);

			if (this.yxqxg != null)
				w.WriteEndElement();
		}
	}
}
