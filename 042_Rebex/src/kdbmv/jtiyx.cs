/*
 * Reads the Watermark text of an eeaaq event into pvenz and skips every other element. With no
 * default case, this is where the chain of unrecognized elements from bfkyy and the readers built
 * on it stops. The static uiqff returns or creates the instance per element name.
 */
using System;

using System.Xml.Serialization;
using Rebex;

namespace kdbmv
{
	internal class jtiyx : wmkpm<eeaaq>
	{
		public static jtiyx uiqff(string elementName)
		{
			jtiyx ser = kyvmi.pzgoh<jtiyx>(elementName);
			if (ser == null)
			{
				ser = new jtiyx(elementName);
				kyvmi.dzxae(ser);
			}
			return ser;
		}

		public jtiyx(string elementName) : base(elementName) { }

		public override void acrsd(System.Xml.XmlReader reader, eeaaq obj)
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
						case "Watermark":
							// An empty Watermark element leaves pvenz untouched.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								obj.pvenz = value;

							}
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
