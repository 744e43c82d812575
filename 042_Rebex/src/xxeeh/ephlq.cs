/*
 * Reads an XML element into an epuol. The UserId children of UserIds are collected into an ixnvw
 * array through aipjc, and all other elements and attributes go to the qfgdn reader, which fills
 * the fields it handles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace xxeeh
{
	internal class ephlq : qcrqy<epuol>
	{
		private qfgdn mailboxReader;
		private aipjc userIdSerializer;

		public static ephlq qgawu(string elementName)
		{
			ephlq result;
			if ((result = ishkr.iscur<ephlq>(elementName)) == null)
			{
				ishkr.tznpd(result = new ephlq(elementName));
			}
			return result;
		}
		
		public ephlq(string elementName)
			: base(elementName)
		{
			// The qfgdn reader is looked up with a null element name, and it is only invoked on
			// nodes this class did not match.
			mailboxReader = qfgdn.csxyf(null);
		}
		
		public override void mtkvd(XmlReader reader, epuol target)
		{
			if (gzoxv(reader))
			{
				mpjoc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "UserIds")
					{
						System.Xml.XmlReader subtreeReader = reader.ReadSubtree();
						List<ixnvw> list = new List<ixnvw>();
						while (qrwkp(subtreeReader))
						{
							if (reader.NodeType == XmlNodeType.Element && subtreeReader.LocalName == "UserId")
							{
								userIdSerializer = aipjc.yqmdo("UserId");
								list.Add(userIdSerializer.psqsz(subtreeReader.ReadSubtree()));
								jkkwj(reader, "UserId");
							}
							mpjoc(subtreeReader);
						}
						// fztig gets a fresh array each time UserIds is read, and the array is
						// empty when there are no UserId children.
						target.fztig = list.ToArray();
					}
					else
					{
						mailboxReader.ybhui(reader, target);
					}
				}
				if (nkzhl)
				{
					mpjoc(reader);
				}
			}
			while (tlkha(reader));
		}
	}
}
