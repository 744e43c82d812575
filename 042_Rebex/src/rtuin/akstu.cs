/*
 * Reads a response element into an oqvdr. A SearchMailboxesResult child is parsed whole by an
 * iagou serializer and stored in ndvul. Every other element is passed, with the same target, to
 * the vmnyu serializer built in the constructor.
 */
using System;
using System.Xml;

namespace rtuin
{
	internal class akstu : dlzjm<oqvdr>
	{
		vmnyu baseSerializer;
		iagou resultSerializer;
		
		
		public static akstu pdxwc(string elementName)
		{
			akstu instance = tjugs.dcvcu<akstu>(elementName);
			while (instance == null)
			{
				instance = new akstu(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}
		
		public akstu(string elementName)
			: base(elementName)
		{
			baseSerializer = vmnyu.akmer(null);
		}
		
		public override void pnnag(XmlReader reader, oqvdr target)
		{
			if (lbfyj(reader))
				kauyc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "SearchMailboxesResult")
					{
						// This field is reassigned on each match and read only on the next line.
						resultSerializer = iagou.tdwak("SearchMailboxesResult");
						target.ndvul = resultSerializer.wfwje(reader.ReadSubtree());
						bhzob(reader, "SearchMailboxesResult");
					}
					else
					{
						baseSerializer.pnnag(reader, target);
					}
				}
				if (tmjpg)
					kauyc(reader);
			}
			while (xjgse(reader));
		}
	}
}
