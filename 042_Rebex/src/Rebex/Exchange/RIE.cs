/*
 * Writes an OOT value. Its only content is BIE's output for the ZOT part, and BIE reads no fields,
 * so the result is an optional empty ElementName element.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

using Rebex;

namespace Rebex.Exchange
{
	// DeleteFromFolderStateDefinitionType
	internal class RIE : UTE<OOT>
	{
		private BIE baseWriter;
		public RIE(string path, string ns)
			: base(path, ns)
		{
			// A null path, so the key in YB becomes ns followed by a slash.
			baseWriter = BIE.YB(null, ns);
		}

		public static RIE YB(string path, string ns)
		{
			RIE instance = HO.Q<RIE>(ns + "/" + path);
			if (instance == null)
			{
				instance = new RIE(path, ns);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, OOT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseWriter.JB(writer, (ZOT)value);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
