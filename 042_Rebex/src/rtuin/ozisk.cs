/*
 * Reads an element into an upnan. A MailboxHoldResult child is parsed whole by jxnvu and stored in
 * weuog. Every other element is passed, with the same target, to the vmnyu serializer built in the
 * constructor.
 */
using System;
using System.Xml;

namespace rtuin
{
	internal class ozisk : dlzjm<upnan>
	{
		vmnyu baseSerializer;
		jxnvu holdResultSerializer;
		
		
		public static ozisk xcnvm(string elementName)
		{
			ozisk instance = tjugs.dcvcu<ozisk>(elementName);
			while (instance == null)
			{
				instance = new ozisk(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}
		
		public ozisk(string elementName)
			: base(elementName)
		{
			baseSerializer = vmnyu.akmer(null);
		}
		
		public override void pnnag(XmlReader reader, upnan target)
		{
			if (lbfyj(reader))
				kauyc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "MailboxHoldResult")
					{
						holdResultSerializer = jxnvu.jnosp("MailboxHoldResult");
						// Parsing here is the same as in nkzar; only the target type and the
						// field, weuog, differ.
						target.weuog = holdResultSerializer.wfwje(reader.ReadSubtree());
						bhzob(reader, "MailboxHoldResult");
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
