/*
 * Reads a picly from XML. NewBodyContent is parsed as a separate subtree by a qwjoo proxy into
 * sylfh, and any other element or attribute goes to the TaskAttachment proxy, which in turn passes
 * it to wqgof.ezhuq. GetInstance reuses a proxy from ldtsy.mchvn or builds and registers one.
 */
using System;
using System.Xml;

namespace gnyis
{
	internal class ModifyItemAttachmentRequestXmlSerializationProxy : zfvls<picly>
	{
		
		private TaskAttachmentXmlSerializationProxy taskAttachmentProxy;

		
		private qwjoo newBodyContentProxy;

		
		public static ModifyItemAttachmentRequestXmlSerializationProxy GetInstance(string elementName)
		{
			ModifyItemAttachmentRequestXmlSerializationProxy proxy = ldtsy.mchvn<ModifyItemAttachmentRequestXmlSerializationProxy>(elementName);
			if (proxy == null)
			{
				proxy = new ModifyItemAttachmentRequestXmlSerializationProxy(elementName);
				ldtsy.pqxye(proxy);
			}
			return proxy;
		}

		
		public ModifyItemAttachmentRequestXmlSerializationProxy(string elementName)
			: base(elementName)
		{
			taskAttachmentProxy = TaskAttachmentXmlSerializationProxy.GetInstance(null);
		}

		
		public override void sblzi(XmlReader reader, picly target)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "NewBodyContent")
					{
						// The qwjoo proxy is fetched anew for each NewBodyContent element and kept
						// in the field; the subtree reader bounds the nested parse to this
						// element.
						newBodyContentProxy = qwjoo.tlitr("NewBodyContent");
						target.sylfh = newBodyContentProxy.vynbh(reader.ReadSubtree());
						fpeku(reader, "NewBodyContent");
					}
					else
					{
						taskAttachmentProxy.sblzi(reader, target);
					}
				}
				if (rvymr)
				{
					dspjo(reader);
				}
			}
			while (kqgdt(reader));
		}
	}
}
