/*
 * Fills a pwowd from the names AttachmentId, Name, ContentType, ContentId, ContentLocation, Size,
 * LastModifiedTime and IsInline. AttachmentId is parsed as a nested subtree by the nmhbf reader.
 * The other names read their text child: strings are stored directly, while Size, LastModifiedTime
 * and IsInline are converted and each sets its own flag. kdbth, kbyzd and zpaup fall back on this
 * reader for names they don't match.
 */
using System;
using System.Xml;
namespace gnyis
{
	internal class wystt : zfvls<pwowd>
	{
		nmhbf attachmentIdReader;
		public static wystt pqomk(string p0)
		{
			wystt instance;
			instance = ldtsy.mchvn<wystt>(p0);
			if (instance == null)
			{
				instance = new wystt(p0);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public wystt(string p0): base(p0)
		{
		}
		public override void sblzi(XmlReader Reader, pwowd PropValue)
		{
			if (qlyhz(Reader))
			{
				dspjo(Reader);
			}
			do
			{
				if (Reader.NodeType == XmlNodeType.Element || Reader.NodeType == XmlNodeType.Attribute)
				{
					string QName;
					string text;
					QName = Reader.LocalName;
					switch(QName)
					{
						case "AttachmentId":
							attachmentIdReader = nmhbf.vakxk("AttachmentId");
							// The subtree is taken before fpeku runs, while Reader is still on the
							// AttachmentId node.
							PropValue.gpjdl = attachmentIdReader.vynbh(Reader.ReadSubtree());
							fpeku(Reader, "AttachmentId");
							break;
						case "Name":
							if (Reader.IsEmptyElement)
							{
								break;
							}
							Reader.Read();
							text = Reader.Value;
							PropValue.vzytp = text;
							break;
						case "ContentType":
							if (Reader.IsEmptyElement)
							{
								break;
							}
							Reader.Read();
							text = Reader.Value;
							PropValue.iseqk = text;
							break;
						case "ContentId":
							if (Reader.IsEmptyElement)
							{
								break;
							}
							Reader.Read();
							text = Reader.Value;
							PropValue.ggizv = text;
							break;
						case "ContentLocation":
							if (Reader.IsEmptyElement)
							{
								break;
							}
							Reader.Read();
							text = Reader.Value;
							PropValue.ftoua = text;
							break;
						case "Size":
							if (Reader.IsEmptyElement)
							{
								break;
							}
							Reader.Read();
							text = Reader.Value;
							// For example, <Size>2048</Size> gives pxjrl 2048 and gwiae true; text
							// outside the Int32 range throws OverflowException before the flag is
							// set.
							PropValue.pxjrl = Convert.ToInt32(text);
							PropValue.gwiae = true;
							break;
						case "LastModifiedTime":
							if (Reader.IsEmptyElement)
							{
								break;
							}
							Reader.Read();
							text = Reader.Value;
							PropValue.xsmyq = Convert.ToDateTime(text);
							PropValue.boaow = true;
							break;
						case "IsInline":
							if (Reader.IsEmptyElement)
							{
								break;
							}
							Reader.Read();
							text = Reader.Value;
							PropValue.bbqiy = Convert.ToBoolean(text);
							PropValue.fcukv = true;
							break;
					}
				}
				if (rvymr)
				{
					dspjo(Reader);
				}
			}
			while (kqgdt(Reader));
		}
	}
}
