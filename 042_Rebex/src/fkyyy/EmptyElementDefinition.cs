/*
 * Element definitions that have no content, found by a namespace-and-name key before a new one is
 * created and registered, and written as an empty element.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.XPath;
using Rebex;
using Rebex.Text;
using Rebex.Security.Cryptography;
using ibntu;
using weotb;
using lcvla;
using Rebex.Mail;
using Rebex.Net;
using Rebex.IO;
using fkyyy;
using ykjok;
using qhvbh;

namespace fkyyy
{
	internal class EmptyElementDefinition : uyiuc
	{
		public static EmptyElementDefinition GetOrCreate(string name, string namespaceUri)
		{
			// The key joins namespace and name with a slash, so "urn:x" and "a" give "urn:x/a".
			EmptyElementDefinition definition = cqupn.wzbad<EmptyElementDefinition>(namespaceUri + "/" + name);
			if (definition == null)
			{
				definition = new EmptyElementDefinition(name, namespaceUri);
				cqupn.eboan(definition);
			}
			return definition;
		}

		public EmptyElementDefinition(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public override void hwyal(XmlWriter writer, hjqeo context)
		{
			// With no local name nothing is written, and the end call is guarded the same way so
			// start and end stay paired.
			if (this.frvwx != null)
			{
				writer.WriteStartElement(gnmnk.wcjdf(this.tiyxf), this.frvwx, this.tiyxf);
			}
			if (this.frvwx != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
