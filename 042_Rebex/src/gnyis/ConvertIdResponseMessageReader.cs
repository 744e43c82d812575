/*
 * Fills a yalfs by walking the named response element's attributes and child nodes in one pass.
 * AlternateId nodes are dispatched on their xsi:type to one of three id readers, whose result is
 * stored in eohwg. Every other element or attribute goes to a hydjj reader built with a null name.
 * Instances are cached by element name through GetReader.
 */
using System.Xml;

namespace gnyis
{
	internal class ConvertIdResponseMessageReader : ObjectElementReader<yalfs>
	{
		private hydjj responseMessageReader;

		private pcfpr publicFolderIdReader;

		private tpiyd publicFolderItemIdReader;

		private gvdlh alternateIdReader;

		public static ConvertIdResponseMessageReader GetReader(string name)
		{
			ConvertIdResponseMessageReader reader = ldtsy.mchvn<ConvertIdResponseMessageReader>(name);
			if (reader == null)
			{
				reader = new ConvertIdResponseMessageReader(name);
				ldtsy.pqxye(reader);
			}
			return reader;
		}

		public ConvertIdResponseMessageReader(string name)
			: base(name)
		{
			responseMessageReader = hydjj.tseml(null);
		}

		public override void ReadInto(XmlReader reader, yalfs target)
		{
			if (MoveToElement(reader))
			{
				MoveNext(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "AlternateId")
					{
						string attribute = reader.GetAttribute("type", "http://www.w3.org/2001/XMLSchema-instance");
						// Strips any namespace prefix. For "t:AlternateIdType", IndexOf gives 1
						// and Substring(2) leaves "AlternateIdType". A missing attribute gives -1
						// and stays null, so no case matches and eohwg keeps its previous value.
						int num = attribute == null ? -1 : attribute.IndexOf(':');
						if (num >= 0)
						{
							attribute = attribute.Substring(num + 1);
						}
						switch (attribute)
						{
						case "AlternatePublicFolderIdType":
							publicFolderIdReader = pcfpr.thfdc("AlternateId");
							target.eohwg = publicFolderIdReader.Read(reader.ReadSubtree());
							break;
						case "AlternatePublicFolderItemIdType":
							publicFolderItemIdReader = tpiyd.quoff("AlternateId");
							target.eohwg = publicFolderItemIdReader.Read(reader.ReadSubtree());
							break;
						case "AlternateIdType":
							alternateIdReader = gvdlh.ddgmr("AlternateId");
							target.eohwg = alternateIdReader.Read(reader.ReadSubtree());
							break;
						}
						// This only acts if the reader is still on the AlternateId element. It
						// then moves to the last attribute, so the next MoveNext goes past the
						// element instead of visiting those attributes one by one.
						SkipAttributes(reader, "AlternateId");
					}
					else
					{
						responseMessageReader.ReadInto(reader, target);
					}
				}
				if (HasElementName)
				{
					MoveNext(reader);
				}
			}
			while (CanContinue(reader));
		}
    }
}
