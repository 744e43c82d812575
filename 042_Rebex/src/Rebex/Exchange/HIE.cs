/*
 * Writes an XOT value by passing the whole value, viewed as IZT, to a shared BNE writer inside an
 * optional ElementName element; XOT adds no extra children.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

using Rebex;

namespace Rebex.Exchange
{
	internal class HIE : UTE<XOT>
	{
		private BNE baseWriter;
		public HIE(string path, string ns)
			: base(path, ns)
		{
			// Fetched with a null path, so its content lands inside this writer's element.
			baseWriter = BNE.YB(null, ns);
		}

		public static HIE YB(string path, string ns)
		{
			HIE instance = HO.Q<HIE>(ns + "/" + path);
			if (instance == null)
			{
				instance = new HIE(path, ns);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, XOT value)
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
