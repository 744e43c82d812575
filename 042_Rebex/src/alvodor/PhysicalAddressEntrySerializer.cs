/*
 * Fills one physical address entry (hmrma) from XML. The Street, City, State, CountryOrRegion and
 * PostalCode children are copied as text, and the Key attribute is converted by yvmhg.qppom.
 * Unlike the other dictionary entries, this one keeps no text node of its own, and names outside
 * these six are skipped.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;

namespace alvodor
{
	/// <summary>
	/// Generated from complex type 
	/// PhysicalAddressDictionaryEntryType
	/// </summary>
	internal class PhysicalAddressEntrySerializer : loqhh<hmrma>
	{
		public static PhysicalAddressEntrySerializer GetInstance(string elementName)
		{
			PhysicalAddressEntrySerializer serializer = nddso.peips<PhysicalAddressEntrySerializer>(elementName);
			if (serializer == null)
			{
				serializer = new PhysicalAddressEntrySerializer(elementName);
				nddso.qovip(serializer);
			}
			return serializer;
		}

		public PhysicalAddressEntrySerializer(string elementName) : base(elementName)
		{
		}

		public override void uyzam(XmlReader reader, hmrma address)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string street;
					string city;
					string state;
					string countryOrRegion;
					string postalCode;
					switch (reader.LocalName)
					{
					case "Street":
						// Child values are read by moving onto the node after the start tag. An
						// empty <City/> keeps the old value, while <City></City> stores an empty
						// string.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							street = reader.Value;
							address.oomtl = street;
						}
						break;
					case "City":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							city = reader.Value;
							address.uxrsv = city;
						}
						break;
					case "State":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							state = reader.Value;
							address.wwgfr = state;
						}
						break;
					case "CountryOrRegion":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							countryOrRegion = reader.Value;
							address.nknpw = countryOrRegion;
						}
						break;
					case "PostalCode":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							postalCode = reader.Value;
							address.lmwio = postalCode;
						}
						break;
					case "Key":
					{
						// Key is read with ReadContentAsString, which needs the reader on an
						// attribute or text node; on an element node it throws
						// InvalidOperationException.
						string key = reader.ReadContentAsString();
						address.pkzmi = yvmhg.qppom(key);
						break;
					}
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
