/*
 * Writes a NOT value as the BNE writer's output for its IZT view, wrapped in an ElementName
 * element only when that name is set. FIE, HIE and MIE follow the same pattern.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

using Rebex;

namespace Rebex.Exchange
{
	internal class QIE : UTE<NOT>
	{
		private BNE baseWriter;
		public QIE(string path, string ns)
			: base(path, ns)
		{
			baseWriter = BNE.YB(null, ns);
		}

		public static QIE YB(string path, string ns)
		{
			QIE instance = HO.Q<QIE>(ns + "/" + path);
			if (instance == null)
			{
				instance = new QIE(path, ns);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, NOT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseWriter.JB(writer, (IZT)value);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
