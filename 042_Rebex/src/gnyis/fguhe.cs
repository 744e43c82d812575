/*
 * Fills a gbsxr from its child elements. Street, City, State, Country, PostalCode, PostOfficeBox,
 * Type, FormattedAddress and LocationUri are copied as text. Latitude, Longitude, Accuracy,
 * Altitude and AltitudeAccuracy are parsed as doubles, and LocationSource is converted through
 * kvoik.mbaec. Each parsed value is paired with a flag that is set once the value is stored. Empty
 * elements and names not listed leave the item unchanged.
 */
using System;
using System.Runtime;
using System.Xml;
using System.Globalization;


#nullable enable

namespace gnyis
{
	#pragma warning disable 1591

	internal class fguhe : zfvls<gbsxr>
	{
		public static fguhe xcrak(string localName)
		{
			fguhe instance = ldtsy.mchvn<fguhe>(localName);
			if (instance == null)
			{
				instance = new fguhe(localName);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public fguhe(string localName)
		: base(localName)
		{
		}

		public override void sblzi(System.Xml.XmlReader reader, gbsxr item)
		{
			if (qlyhz(reader))
				dspjo(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Street":
							// Every text case follows the same rule: an empty element such as
							// <City/> keeps the previous value; otherwise the text after Read is
							// stored.
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							var c1 = reader.Value;
							item.zolil = c1;
							break;
						case "City":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							var c2 = reader.Value;
							item.dujma = c2;
							break;
						case "State":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							var c3 = reader.Value;
							item.psjaf = c3;
							break;
						case "Country":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							var c4 = reader.Value;
							item.wwfzm = c4;
							break;
						case "PostalCode":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							var c5 = reader.Value;
							item.bvmzw = c5;
							break;
						case "PostOfficeBox":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							var c6 = reader.Value;
							item.uhigu = c6;
							break;
						case "Type":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							var c7 = reader.Value;
							item.ajitp = c7;
							break;
						case "Latitude":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							var c8 = reader.Value;
							// InvariantCulture makes the dot the decimal separator regardless of
							// the thread culture, so 47.61 gives 47.61; text that is not a number,
							// such as abc, throws FormatException.
							item.mlxtt = Convert.ToDouble(c8, CultureInfo.InvariantCulture);
							// The flag is set only after the parse succeeds, so a throwing parse
							// leaves gvrnx as it was.
							item.gvrnx = true;
							break;
						case "Longitude":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							var c9 = reader.Value;
							item.ciywf = Convert.ToDouble(c9, CultureInfo.InvariantCulture);
							item.cpfzh = true;
							break;
						case "Accuracy":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							var c10 = reader.Value;
							// Accuracy, Altitude and AltitudeAccuracy follow the same
							// parse-then-flag order as Latitude.
							item.bivry = Convert.ToDouble(c10, CultureInfo.InvariantCulture);
							item.ikzhq = true;
							break;
						case "Altitude":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							var c11 = reader.Value;
							item.zajrd = Convert.ToDouble(c11, CultureInfo.InvariantCulture);
							item.opugq = true;
							break;
						case "AltitudeAccuracy":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							var c12 = reader.Value;
							item.lkmxu = Convert.ToDouble(c12, CultureInfo.InvariantCulture);
							item.ngfgt = true;
							break;
						case "FormattedAddress":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							var c13 = reader.Value;
							item.soyuj = c13;
							break;
						case "LocationUri":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							var c14 = reader.Value;
							item.nkxni = c14;
							break;
						case "LocationSource":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							var c15 = reader.Value;
							// The converted source and xsssd are set together, as with the numeric
							// fields.
							item.kofvf = kvoik.mbaec(c15);
							item.xsssd = true;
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
