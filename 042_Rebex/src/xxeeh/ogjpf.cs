/*
 * Reads an XML element into an ssydo. SmtpAddress and SharedFolderId text are stored as strings,
 * and DataType text is converted by kwehx.nwfik, with libmu marking that it was present. All other
 * nodes go to the szlxy base reader.
 */
using System;
using System.Xml;

namespace xxeeh
{
	internal class ogjpf : qcrqy<ssydo>
	{
		private szlxy baseSerializer;

		public static ogjpf lsqty(string elementName)
		{
			ogjpf result;
			if ((result = ishkr.iscur<ogjpf>(elementName)) == null)
			{
				ishkr.tznpd(result = new ogjpf(elementName));
			}
			return result;
		}
		
		public ogjpf(string elementName)
			: base(elementName)
		{
			baseSerializer = szlxy.lyuhc(null);
		}
		
		public override void mtkvd(XmlReader reader, ssydo target)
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
					if (localName == "SmtpAddress")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							target.ubuot = value;
						}
					}
					else if (localName == "DataType")
					{
						// For a self-closing DataType nothing is read and libmu stays as it was,
						// so libmu is set only together with a converted value.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value2 = reader.Value;
							target.ukfua = kwehx.nwfik(value2);
							target.libmu = true;
						}
					}
					else if (localName == "SharedFolderId")
					{
						if (!reader.IsEmptyElement)
						{
							// No conversion is done here, and the child node's text is stored as
							// it stands.
							reader.Read();
							string value3 = reader.Value;
							target.nupgi = value3;
						}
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
