/*
 * Reads an element into an hoqhq. A MailboxHoldResult child is parsed whole by jxnvu and stored in
 * auihl. Every other element is passed, with the same target, to the vmnyu serializer built in the
 * constructor.
 */
using System;
using System.Xml;

namespace rtuin
{
	internal class nkzar : dlzjm<hoqhq>
	{
		vmnyu baseSerializer;
		jxnvu holdResultSerializer;
		
		
		public static nkzar gtikk(string elementName)
		{
			nkzar instance = tjugs.dcvcu<nkzar>(elementName);
			while (instance == null)
			{
				instance = new nkzar(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}
		
		public nkzar(string elementName)
			: base(elementName)
		{
			baseSerializer = vmnyu.akmer(null);
		}
		
		public override void pnnag(XmlReader reader, hoqhq target)
		{
			if (lbfyj(reader))
				kauyc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "MailboxHoldResult")
					{
						// This field is reassigned on each match from jxnvu.jnosp with the element
						// name, and read only on the next line.
						holdResultSerializer = jxnvu.jnosp("MailboxHoldResult");
						target.auihl = holdResultSerializer.wfwje(reader.ReadSubtree());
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
