/*
 * Two readers for a yblud. qvpqv is a base reader whose loop stores nothing into its item. fdtya
 * copies the text of Name, EmailAddress, RoutingType and OriginalDisplayName, and converts
 * MailboxType through oqxbd.uszlx. It parses ItemId as a subtree with a pdglg reader and gives
 * every other element or attribute to qvpqv. Both obtain instances through the ldtsy
 * lookup-or-register factory.
 */
using System;
using System.Runtime;
using System.Xml;


#nullable enable

namespace gnyis
{
	#pragma warning disable 1591

	internal class qvpqv : zfvls<tatlp>
	{
		public static qvpqv aciuy(string localName)
		{
			qvpqv instance = ldtsy.mchvn<qvpqv>(localName);
			if (instance == null)
			{
				instance = new qvpqv(localName);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public qvpqv(string localName)
		: base(localName)
		{
		}

		public override void sblzi(System.Xml.XmlReader reader, tatlp item)
		{
			if (qlyhz(reader))
				dspjo(reader);
			do
			{
				if (rvymr)
					dspjo(reader);
			}
			while (kqgdt(reader));

		}

	}


	internal class fdtya : zfvls<yblud>
	{
		qvpqv sourceReader;
		pdglg itemIdReader;
		public static fdtya csgpj(string localName)
		{
			fdtya instance = ldtsy.mchvn<fdtya>(localName);
			if (instance == null)
			{
				instance = new fdtya(localName);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public fdtya(string localName)
		: base(localName)
		{
			// The base reader is fetched once with a null name and kept for the lifetime of this
			// instance.
			sourceReader = qvpqv.aciuy(null);
		}

		public override void sblzi(System.Xml.XmlReader reader, yblud item)
		{
			if (qlyhz(reader))
				dspjo(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Name":
							// An empty element such as <Name/> has no content node, so the field
							// keeps its previous value; otherwise Read moves onto the content and
							// Value gives its text.
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							var c1 = reader.Value;
							item.onvtc = c1;
							break;
						case "EmailAddress":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							var c2 = reader.Value;
							item.quojd = c2;
							break;
						case "RoutingType":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							var c3 = reader.Value;
							item.gpbtt = c3;
							break;
						case "MailboxType":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							var c4 = reader.Value;
							// The converted value and fhtvo are set together, so fhtvo being true
							// means a MailboxType element with content was read.
							item.avfeg = oqxbd.uszlx(c4);
							item.fhtvo = true;
							break;
						case "ItemId":
							// The pdglg reader is fetched by name each time ItemId appears;
							// ReadSubtree keeps that reader from moving past the end of the ItemId
							// element.
							itemIdReader = pdglg.gkopz("ItemId");
							item.yxjvf = itemIdReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "ItemId");
							break;
						case "OriginalDisplayName":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							var c5 = reader.Value;
							item.ibjws = c5;
							break;
						default:
							// The same XmlReader goes to the base reader, and this loop continues
							// from wherever that reader leaves it.
							sourceReader.sblzi(reader, item);
							break;
					}
				}
				if (rvymr)
					dspjo(reader);
			}
			while (kqgdt(reader));

		}

	}
#pragma warning restore 1591
}
