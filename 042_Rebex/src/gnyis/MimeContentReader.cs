/*
 * Reads an xtaym. A CharacterSet attribute or element goes into iboyx as a string, and text
 * content is decoded from base64 into a yuirn stream stored in qdxoi.
 */
using System.IO;
using System.Xml;

namespace gnyis
{
	internal class MimeContentReader : ObjectElementReader<xtaym>
	{
		public static MimeContentReader GetReader(string name)
		{
			MimeContentReader reader = ldtsy.mchvn<MimeContentReader>(name);
			if (reader == null)
			{
				reader = new MimeContentReader(name);
				ldtsy.pqxye(reader);
			}
			return reader;
		}

		public MimeContentReader(string name)
			: base(name)
		{
		}

		public override void ReadInto(XmlReader reader, xtaym target)
		{
			if (MoveToElement(reader))
			{
				MoveNext(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "CharacterSet")
					{
						target.iboyx = reader.ReadContentAsString();
					}
				}
				if (reader.NodeType == XmlNodeType.Text)
				{
					Stream stream = new yuirn();
					byte[] buffer = new byte[65536];
					while (true)
					{
						// Decodes in 64 KiB chunks until ReadContentAsBase64 returns 0, which
						// marks the end of the text content. Large payloads therefore never need
						// one buffer of their full size.
						int num = reader.ReadContentAsBase64(buffer, 0, buffer.Length);
						if (num == 0)
						{
							break;
						}
						stream.Write(buffer, 0, num);
					}
					// Rewinds so callers read the decoded bytes from the start.
					stream.Position = 0L;
					target.qdxoi = stream;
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
