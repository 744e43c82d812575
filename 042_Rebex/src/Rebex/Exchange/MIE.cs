/*
 * Writes a UOT value entirely through the shared BNE writer, passing it as IZT and wrapping it in
 * ElementName when that is set; no field of UOT is read here.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

using Rebex;

namespace Rebex.Exchange
{
	internal class MIE : UTE<UOT>
	{
		private BNE baseWriter;
		public MIE(string path, string ns)
			: base(path, ns)
		{
			// A null path, so the key in YB is ns followed by a slash.
			baseWriter = BNE.YB(null, ns);
		}

		public static MIE YB(string path, string ns)
		{
			MIE instance = HO.Q<MIE>(ns + "/" + path);
			if (instance == null)
			{
				instance = new MIE(path, ns);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, UOT value)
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
