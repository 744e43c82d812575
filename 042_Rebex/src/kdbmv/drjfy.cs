/*
 * Fills an mnkin event from XML. Only UnreadCount is read here; every other element goes to the
 * bfkyy reader, which passes what it does not know on to jtiyx, so the same object receives fields
 * from three levels. The static kjtcw returns or creates the instance for an element name in the
 * same way as the other readers.
 */
using System;

using System.Xml.Serialization;
using Rebex;

namespace kdbmv
{
	internal class drjfy : wmkpm<mnkin>
	{
		bfkyy baseReader;

		public static drjfy kjtcw(string elementName)
		{
			drjfy ser = kyvmi.pzgoh<drjfy>(elementName);
			if (ser == null)
			{
				ser = new drjfy(elementName);
				kyvmi.dzxae(ser);
			}
			return ser;
		}

		public drjfy(string elementName) : base(elementName)
		{
			this.baseReader = bfkyy.rkyhy(null);
		}

		public override void acrsd(System.Xml.XmlReader reader, mnkin obj)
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
						case "UnreadCount":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Text "7" gives wvtiy 7 and sets xsyvi; an empty element sets
								// neither, and text outside the Int32 range throws
								// OverflowException.
								obj.wvtiy = System.Convert.ToInt32(value);
								obj.xsyvi = true;

							}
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
