/*
 * Defines the ExternalAudience XML element, keeping one instance per name and namespace in a
 * shared registry and writing it as an empty element when vquxm is set.
 */
using System.Net.Mail;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

using Rebex;
using Rebex.IO;
using Rebex.IO.Logging;
using Rebex.Net;
using Rebex.Net.Ews;
using Rebex.Security.Cryptography;

namespace nwfws
{
	/// <summary>
	/// <para>
	/// Global element.
	/// </para>
	/// 
	/// </summary>
	[XmlName("ExternalAudience", NamespaceType.Types)]
	internal class ExternalAudience : trbga
	{
		public static ExternalAudience GetOrCreate(string name, string namespaceUri)
		{
			// The key joins namespace and name with a slash; "urn:x" and "A" give "urn:x/A".
			ExternalAudience obj = bttww.jiezc<ExternalAudience>(namespaceUri + "/" + name);
			if (obj == null)
			{
				obj = new ExternalAudience(name, namespaceUri);
				// Registering lets later calls with the same key reuse this instance.
				bttww.sfszb(obj);
			}
			return obj;
		}

		public ExternalAudience(string name, string namespaceUri)
			: base(name, namespaceUri)
		{
		}

		public void skbnp(XmlWriter xmlWriter, eculb context)
		{
			if (vquxm != null)
			{
				xmlWriter.WriteStartElement(vjtsh.nombh(hhdza), vquxm, hhdza);
			}
			// The same check guards both writes, so a null vquxm writes nothing.
			if (vquxm != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
}
