/*
 * Fills a wraxa event from XML. It reads TimeStamp, ItemId, FolderId and ParentFolderId itself and
 * passes every other element to a jtiyx reader, which reads Watermark, so one object collects
 * fields from both levels. The static rkyhy returns the instance kyvmi.pzgoh finds for an element
 * name, or builds one and hands it to kyvmi.dzxae.
 */
using System;

using System.Xml.Serialization;
using Rebex;

namespace kdbmv
{
	internal class bfkyy : wmkpm<wraxa>
	{

		jtiyx baseReader;
		czfdu itemIdReader;
		tnusa folderIdReader;

		public static bfkyy rkyhy(string elementName)
		{
			bfkyy ser = kyvmi.pzgoh<bfkyy>(elementName);
			if (ser == null)
			{
				ser = new bfkyy(elementName);
				kyvmi.dzxae(ser);
			}
			return ser;
		}

		public bfkyy(string elementName) : base(elementName)
		{
			// The base reader is only used through acrsd on the current node, never on its own
			// wrapper element, so it gets no element name.
			this.baseReader = jtiyx.uiqff(null);
		}

		public override void acrsd(System.Xml.XmlReader reader, wraxa obj)
		{
			bool isEmptyElement = jxunj(reader);
			if (isEmptyElement)
			{
				yvdwq(reader);
			}

			do
			{
				// element or attribute?
				if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute))
				{
					string local = reader.LocalName;
					switch (local)
					{
						case "TimeStamp":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Convert.ToDateTime parses with the current culture and throws
								// FormatException on text it cannot read.
								obj.sghgr = System.Convert.ToDateTime(value);

							}
							break;
						case "ItemId":
							itemIdReader = czfdu.aflis("ItemId");
							// ItemId and FolderId both write ouwsc, so if both appear the later
							// one in the XML is kept.
							obj.ouwsc = itemIdReader.weocm(reader.ReadSubtree()); ;
							fwmup(reader, "ItemId");
							break;
						case "FolderId":
							folderIdReader = tnusa.tnqhv("FolderId");
							obj.ouwsc = folderIdReader.weocm(reader.ReadSubtree()); ;
							fwmup(reader, "FolderId");
							break;
						case "ParentFolderId":
							folderIdReader = tnusa.tnqhv("ParentFolderId");
							obj.jcewu = folderIdReader.weocm(reader.ReadSubtree()); ;
							fwmup(reader, "ParentFolderId");
							break;
						default:
							baseReader.acrsd(reader, obj);
							break;
					}
				}



				// non-element nodes and unknown types are ignored
				if (yqwke)
					yvdwq(reader);
			}
			while (mnarx(reader));
		}
	}
}
