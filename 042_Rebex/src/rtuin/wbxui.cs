/*
 * Reads an ovbgq object from XML. DisplayName and Annotation are stored as text, and a nested
 * PostalAddress element is parsed from a subtree reader by the deserializer dcmjh.cdwlr returns.
 * Names with no case are passed over, since no fallback deserializer exists here.
 */
using System;
using System.Xml;

namespace rtuin
{
	/// <summary>
	/// PostalAddress
	/// </summary>
	internal class wbxui : dlzjm<ovbgq>
	{
		public static wbxui xnvwv(string elementName)
		{
			var obj = tjugs.dcvcu<wbxui>(elementName);
			if (obj == null)
			{
				obj = new wbxui(elementName);
				tjugs.bxkbt(obj);
			}
			return obj;
		}

		private dcmjh postalAddressDeserializer;

		public wbxui(string elementName)
			: base(elementName)
		{
		}

		public override void pnnag(XmlReader reader, ovbgq rebexObj)
		{
			if (lbfyj(reader))
				kauyc(reader);
			do
			{
				switch (reader.NodeType)
				{
					case XmlNodeType.Element:
					case XmlNodeType.Attribute:
						{
							switch (reader.LocalName)
							{
								case "DisplayName":
									string displayName;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									displayName = reader.Value;
									rebexObj.darco = displayName;
									break;
								case "Annotation":
									string annotation;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									annotation = reader.Value;
									rebexObj.qekks = annotation;
									break;
								case "PostalAddress":
									// The deserializer is fetched anew for each PostalAddress
									// element, and bhzob is then called on the outer reader with
									// the same name.
									this.postalAddressDeserializer = dcmjh.cdwlr("PostalAddress");
									rebexObj.kpgdz = this.postalAddressDeserializer.wfwje(reader.ReadSubtree());
									this.bhzob(reader, "PostalAddress");
									break;
							}
						}
						break;
				}
				if (this.tmjpg)
					kauyc(reader);
			}
			while (this.xjgse(reader));
		}
	}
}
