/*
 * Writes an IOT value by handing all of its content to a shared BNE writer, wrapped in an optional
 * ElementName element; FIE adds no fields of its own.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

using Rebex;

namespace Rebex.Exchange
{
	internal class FIE : UTE<IOT>
	{
		private BNE baseWriter;
		public FIE(string path, string ns)
			: base(path, ns)
		{
			baseWriter = BNE.YB(null, ns);
		}

		public static FIE YB(string path, string ns)
		{
			FIE instance = HO.Q<FIE>(ns + "/" + path);
			if (instance == null)
			{
				instance = new FIE(path, ns);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, IOT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			// The IZT cast gives BNE only the base view of the value.
			baseWriter.JB(writer, (IZT)value);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
