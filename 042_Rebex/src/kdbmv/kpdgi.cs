/*
 * Fills an lxoxh event, used for moved and copied events. The old folder, item and parent folder
 * ids are parsed with tnusa or czfdu readers, and any other element goes to bfkyy, which supplies
 * the current ids and time stamp and, through jtiyx, the watermark. Because obj is passed straight
 * to bfkyy.acrsd, lxoxh must be usable as a wraxa.
 */
using System;

using System.Xml.Serialization;
using Rebex;

namespace kdbmv
{
	internal class kpdgi : wmkpm<lxoxh>
	{

		bfkyy baseReader;
		tnusa folderIdReader;
		czfdu itemIdReader;

		public static kpdgi mfpyn(string elementName)
		{
			kpdgi ser = kyvmi.pzgoh<kpdgi>(elementName);
			if (ser == null)
			{
				ser = new kpdgi(elementName);
				kyvmi.dzxae(ser);
			}
			return ser;
		}

		public kpdgi(string elementName) : base(elementName)
		{
			this.baseReader = bfkyy.rkyhy(null);
		}

		public override void acrsd(System.Xml.XmlReader reader, lxoxh obj)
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
						case "OldFolderId":
							// OldFolderId and OldItemId both write wazvc, so whichever comes later
							// in the XML is kept, as with ItemId and FolderId in bfkyy.
							folderIdReader = tnusa.tnqhv("OldFolderId");
							obj.wazvc = folderIdReader.weocm(reader.ReadSubtree()); ;
							fwmup(reader, "OldFolderId");
							break;
						case "OldItemId":
							itemIdReader = czfdu.aflis("OldItemId");
							obj.wazvc = itemIdReader.weocm(reader.ReadSubtree()); ;
							fwmup(reader, "OldItemId");
							break;
						case "OldParentFolderId":
							// The same tnusa reader type is fetched under OldParentFolderId and
							// writes ctvck instead.
							folderIdReader = tnusa.tnqhv("OldParentFolderId");
							obj.ctvck = folderIdReader.weocm(reader.ReadSubtree()); ;
							fwmup(reader, "OldParentFolderId");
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
