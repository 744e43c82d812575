/*
 * Reads an XML element into a ulaxg. IdOfFolderToShare is parsed by alszd into jwomy,
 * SenderSmtpAddress text goes to jtsih, and each SmtpAddress inside Recipients is added to the
 * string array zldmn. Other nodes go to the szlxy base reader.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace xxeeh
{
	internal class xzmlp : qcrqy<ulaxg>
	{
		private szlxy baseSerializer;
		private alszd folderIdSerializer;

		public static xzmlp ckexu(string elementName)
		{
			xzmlp result;
			if ((result = ishkr.iscur<xzmlp>(elementName)) == null)
			{
				ishkr.tznpd(result = new xzmlp(elementName));
			}
			return result;
		}
		
		public xzmlp(string elementName)
			: base(elementName)
		{
			baseSerializer = szlxy.lyuhc(null);
		}
		
		public override void mtkvd(XmlReader reader, ulaxg target)
		{
			if (gzoxv(reader))
			{
				mpjoc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "IdOfFolderToShare")
					{
						folderIdSerializer = alszd.jozcq("IdOfFolderToShare");
						target.jwomy = folderIdSerializer.psqsz(reader.ReadSubtree());
						jkkwj(reader, "IdOfFolderToShare");
					}
					else if (localName == "SenderSmtpAddress")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							target.jtsih = value;
						}
					}
					else if (localName == "Recipients")
					{
						// Recipients is walked with its own subtree reader, so the loop over its
						// SmtpAddress children stays inside the Recipients element.
						System.Xml.XmlReader subtreeReader = reader.ReadSubtree();
						List<string> list = new List<string>();
						while (qrwkp(subtreeReader))
						{
							if (reader.NodeType == XmlNodeType.Element && subtreeReader.LocalName == "SmtpAddress")
							{
								// Each SmtpAddress is read as text in place, with no child
								// serializer: Read moves onto its content node, and that node's
								// Value is added.
								subtreeReader.Read();
								string address = subtreeReader.Value;
								list.Add(address);
							}
							mpjoc(subtreeReader);
						}
						// A Recipients element with no SmtpAddress children stores an empty array
						// rather than null.
						target.zldmn = list.ToArray();
					}
					else
					{
						baseSerializer.frfzl(reader, target);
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
