/*
 * Two readers share one loop shape: ihzzx.tgrdh walks nodes without touching its item, and
 * gicny.sblzi stores Id and ChangeKey into a caarj and hands every other element or attribute to
 * an ihzzx. Each class gets its instance from ldtsy.mchvn by name and, when that returns null,
 * builds one and registers it with ldtsy.pqxye.
 */
using System;
using System.Runtime;
using System.Xml;


#nullable enable

namespace gnyis
{
	#pragma warning disable 1591

	internal class ihzzx : xirwb
	{
		public static ihzzx aymoz(string localName)
		{
			ihzzx instance = ldtsy.mchvn<ihzzx>(localName);
			if (instance == null)
			{
				instance = new ihzzx(localName);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public ihzzx(string localName)
		: base(localName)
		{
		}

		public void tgrdh(System.Xml.XmlReader reader, nurgs item)
		{
			if (qlyhz(reader))
				dspjo(reader);
			// The caller's XmlReader is shared, so whatever this loop consumes is no longer there
			// when the caller's own loop resumes.
			do
			{
				if (rvymr)
					dspjo(reader);
			}
			while (kqgdt(reader));

		}

	}


	internal class gicny : zfvls<caarj>
	{
		ihzzx entityReader;
		public static gicny dsfsd(string localName)
		{
			gicny instance = ldtsy.mchvn<gicny>(localName);
			if (instance == null)
			{
				instance = new gicny(localName);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public gicny(string localName)
		: base(localName)
		{
			// The fallback reader is obtained through the factory with a null name rather than
			// constructed directly.
			entityReader = ihzzx.aymoz(null);
		}

		public override void sblzi(System.Xml.XmlReader reader, caarj item)
		{
			if (qlyhz(reader))
				dspjo(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Id":
							// ReadContentAsString takes the value of the attribute the reader is
							// positioned on.
							item.xudty = reader.ReadContentAsString();
							break;
						case "ChangeKey":
							item.qgiwu = reader.ReadContentAsString();
							break;
						default:
							// The item is passed on as the nurgs that tgrdh expects.
							entityReader.tgrdh(reader, item);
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
