/*
 * Reads a transition target into an srafi. The Kind value is read as a string and converted by
 * fmsml.rubqs into wnfqg, and the text content becomes xqxlp.
 */
using System;
using System.Xml;

namespace swhhl
{
	internal class TransitionTargetSerializer : jfyfr<srafi>
	{
		public static TransitionTargetSerializer GetInstance(string name)
		{
			TransitionTargetSerializer instance = sjlds.unyqj<TransitionTargetSerializer>(name);
			if (instance == null)
			{
				instance = new TransitionTargetSerializer(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public TransitionTargetSerializer(string name) : base(name)
		{
		}

		public override void hvknw(XmlReader reader, srafi target)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if ((reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) && reader.LocalName == "Kind")
				{
					string kind = reader.ReadContentAsString();
					target.wnfqg = fmsml.rubqs(kind);
				}
				// Each Text node reached overwrites xqxlp, so when there are several, the last one
				// seen is kept.
				if (reader.NodeType == XmlNodeType.Text)
				{
					target.xqxlp = reader.Value;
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
