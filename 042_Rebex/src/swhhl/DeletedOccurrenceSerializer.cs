/*
 * Reads a deleted occurrence into an abudr and keeps only the Start child. Its text is parsed with
 * Convert.ToDateTime under the current culture, and the loop passes over all other nodes.
 */
using System;
using System.Xml;

namespace swhhl
{
	internal class DeletedOccurrenceSerializer : jfyfr<abudr>
	{
		public static DeletedOccurrenceSerializer GetInstance(string name)
		{
			DeletedOccurrenceSerializer instance = sjlds.unyqj<DeletedOccurrenceSerializer>(name);
			if (instance == null)
			{
				instance = new DeletedOccurrenceSerializer(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public DeletedOccurrenceSerializer(string name) : base(name)
		{
		}

		public override void hvknw(XmlReader reader, abudr occurrence)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				// A self-closing Start element is skipped and leaves nmvbc unchanged.
				if ((reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) && reader.LocalName == "Start" && !reader.IsEmptyElement)
				{
					reader.Read();
					string start = reader.Value;
					occurrence.nmvbc = Convert.ToDateTime(start);
				}
				if (iamty)
				{
					ovlpi(reader);
				}
			}
			while (zrglh(reader));
		}
	}
}
