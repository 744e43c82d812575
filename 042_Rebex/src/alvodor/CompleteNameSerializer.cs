/*
 * Fills a name object (uubma) from the XML of a complete-name element. uyzam walks that element's
 * nodes and, for each of ten recognised child names, copies the child's text into the matching
 * string field; any other name falls through the switch and is skipped. GetInstance asks
 * nddso.peips for an instance for the element name, and only when that returns null does it
 * construct one and pass it to nddso.qovip.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;

namespace alvodor
{
	/// <summary>
	/// Generated from complex type 
	/// CompleteNameType
	/// </summary>
	internal class CompleteNameSerializer : loqhh<uubma>
	{
		public static CompleteNameSerializer GetInstance(string elementName)
		{
			CompleteNameSerializer serializer = nddso.peips<CompleteNameSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new CompleteNameSerializer(elementName);
				nddso.qovip(serializer);
			}
			return serializer;
		}

		public CompleteNameSerializer(string elementName) : base(elementName)
		{
		}

		/// <summary>
		/// The loop body runs at least once, on the node the reader is on after the optional uzcoh
		/// step, and then repeats while ovvrv returns true; only Element and Attribute nodes are
		/// dispatched by name.
		/// </summary>
		public override void uyzam(XmlReader reader, uubma completeName)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "Title":
						// An element written as <Title/> leaves the field untouched. For
						// <Title></Title>, IsEmptyElement is false, Read lands on the end tag, and
						// XmlReader gives an empty string as its Value, so the field becomes ""
						// rather than keeping its old value.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string title = reader.Value;
							completeName.bskfo = title;
						}
						break;
					case "FirstName":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string firstName = reader.Value;
							completeName.sdaqa = firstName;
						}
						break;
					case "MiddleName":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string middleName = reader.Value;
							completeName.tnqiz = middleName;
						}
						break;
					case "LastName":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string lastName = reader.Value;
							completeName.xrunz = lastName;
						}
						break;
					case "Suffix":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string suffix = reader.Value;
							completeName.lrzic = suffix;
						}
						break;
					case "Initials":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string initials = reader.Value;
							completeName.cgxbg = initials;
						}
						break;
					case "FullName":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string fullName = reader.Value;
							completeName.mzptn = fullName;
						}
						break;
					case "Nickname":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string nickname = reader.Value;
							completeName.npjiw = nickname;
						}
						break;
					case "YomiFirstName":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string yomiFirstName = reader.Value;
							completeName.edyla = yomiFirstName;
						}
						break;
					case "YomiLastName":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string yomiLastName = reader.Value;
							completeName.gdhlz = yomiLastName;
						}
						break;
					}
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}
	}
}
