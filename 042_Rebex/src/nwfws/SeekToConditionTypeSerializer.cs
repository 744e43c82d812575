/*
 * Writes an awzvl value to XML, with an optional MaxEntriesReturned child inside a wrapper element
 * named vquxm when that name is set. Instances come from GetOrCreate, which reuses one found under
 * "ns/name" or else builds and passes a new one to sfszb.
 */
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using Rebex;

namespace nwfws
{
	internal class SeekToConditionTypeSerializer : trbga
	{
		public static SeekToConditionTypeSerializer GetOrCreate (string name, string ns)
		{
			SeekToConditionTypeSerializer r = bttww.jiezc<SeekToConditionTypeSerializer> (ns + "/" + name);
			if (r == null)
			{
				r = new SeekToConditionTypeSerializer (name, ns);
				bttww.sfszb (r);
			}
			return r;
		}

		public SeekToConditionTypeSerializer (string name, string ns)
		: base(name, ns)
		{
		}

		public void Serialize (XmlWriter writer, awzvl value)
		{
			if (vquxm != null)
			{
				writer.WriteStartElement (vjtsh.nombh (hhdza), vquxm, hhdza);
			}

			// ieedu acts as the presence flag: when it is false, raxau is not written at all.
			if (value.ieedu)
			{
					xzief.uhnck (writer, value.raxau, "MaxEntriesReturned", @"http://schemas.microsoft.com/exchange/services/2006/types", uqhtf.xqnri);
			}

			if (vquxm != null)
			{
				writer.WriteEndElement ();
			}
		}
	}
}
