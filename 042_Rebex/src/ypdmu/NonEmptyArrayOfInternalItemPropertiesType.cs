/*
 * Describes an XML complex type, reuses or creates instances keyed by namespace and name, and
 * writes it as an empty element.
 */
using System.Xml;
using Rebex.Net;
using Rebex.Mail;

namespace ypdmu
{
	/// <summary>
	/// Represents the NonEmptyArrayOfInternalItemPropertiesType complex type.
	/// </summary>
	/// <exclude/>
	internal class NonEmptyArrayOfInternalItemPropertiesType : qbvet
	{
		/// <summary>
		/// Key is namespace, slash, name: s "urn:a", n "T" gives "urn:a/T"; on a miss, the glsls
		/// result is returned.
		/// </summary>
		public static NonEmptyArrayOfInternalItemPropertiesType GetOrCreate(string n, string s) =>
			aeosr.giobw<NonEmptyArrayOfInternalItemPropertiesType>(s + "/" + n) is var anc and not null ? anc : aeosr.glsls(new NonEmptyArrayOfInternalItemPropertiesType(n, s));

		public NonEmptyArrayOfInternalItemPropertiesType(string name, string ns) : base(name, ns) { }

		public void Write(XmlWriter xw, pwtmk pf) {
			// Writes nothing when qksfb is null.
			if(qksfb is object) { xw.WriteStartElement(pvtbq.tkuyf(eioox), qksfb, eioox); }
			if(qksfb is object) { xw.WriteEndElement(); }
		}
	}
}
