/*
 * Reads one filter expression into an idrni. The child element name picks which reader parses the
 * subtree, and the parsed result is stored in bmtak. The names covered are Or, And, Not, Contains,
 * Excludes, Exists and the six comparison elements; any other name is skipped.
 */
using System;
using System.Xml;

namespace kdtpl
{
	internal class kwszn : yylyf<idrni>
	{
		public static kwszn ptbnb(string elementName)
		{
			kwszn instance = odbdk.avrui<kwszn>(elementName);
			if (instance == null)
			{
				instance = new kwszn(elementName);
				odbdk.exfmn(instance);
			}
			return instance;
		}

		public kwszn(string elementName) : base(elementName) { }

		/// <summary>
		/// These fields hold whichever expression reader was fetched most recently. Each case
		/// reassigns its field from the factory before using it.
		/// </summary>
		peroi searchExpressionReader;
		wlqmi orReader;
		esipb andReader;
		mwsox containsReader;
		edsaj excludesReader;
		rkqld existsReader;
		ivasb isEqualToReader;
		hkvyf isGreaterThanReader;
		gqgnu isGreaterThanOrEqualToReader;
		lrrkf isLessThanReader;
		oyzxk isLessThanOrEqualToReader;
		rhsvg isNotEqualToReader;
		vpyvq notReader;

		/// <summary>
		/// The do loop dispatches the node the reader starts on, after the optional nsrgi step,
		/// before kyrlt is first called.
		/// </summary>
		public override void zwrmo(XmlReader reader, idrni filter)
		{
			if (nsrgi(reader)) gynos(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// Every case writes the same bmtak, so when several expression children
						// appear, only the last one parsed remains. For an And followed by a
						// sibling Not, bmtak ends up holding the Not result.
						case "Or":
							// Each case follows one pattern: get the reader for the element name,
							// parse ReadSubtree() with bslip, then call ryhfi with the same name
							// after the subtree has been read.
							orReader = wlqmi.gcxfb("Or");
							filter.bmtak = orReader.bslip(reader.ReadSubtree());
							ryhfi(reader, "Or");
							break;
						case "And":
							andReader = esipb.atcnz("And");
							filter.bmtak = andReader.bslip(reader.ReadSubtree());
							ryhfi(reader, "And");
							break;
						case "Contains":
							containsReader = mwsox.hxcog("Contains");
							filter.bmtak = containsReader.bslip(reader.ReadSubtree());
							ryhfi(reader, "Contains");
							break;
						case "Excludes":
							excludesReader = edsaj.embje("Excludes");
							filter.bmtak = excludesReader.bslip(reader.ReadSubtree());
							ryhfi(reader, "Excludes");
							break;
						case "Exists":
							existsReader = rkqld.vkzay("Exists");
							filter.bmtak = existsReader.bslip(reader.ReadSubtree());
							ryhfi(reader, "Exists");
							break;
						case "IsEqualTo":
							isEqualToReader = ivasb.dhnou("IsEqualTo");
							filter.bmtak = isEqualToReader.bslip(reader.ReadSubtree());
							ryhfi(reader, "IsEqualTo");
							break;
						case "IsGreaterThan":
							isGreaterThanReader = hkvyf.jglxv("IsGreaterThan");
							filter.bmtak = isGreaterThanReader.bslip(reader.ReadSubtree());
							ryhfi(reader, "IsGreaterThan");
							break;
						case "IsGreaterThanOrEqualTo":
							isGreaterThanOrEqualToReader = gqgnu.mlipc("IsGreaterThanOrEqualTo");
							filter.bmtak = isGreaterThanOrEqualToReader.bslip(reader.ReadSubtree());
							ryhfi(reader, "IsGreaterThanOrEqualTo");
							break;
						case "IsLessThan":
							isLessThanReader = lrrkf.uugbd("IsLessThan");
							filter.bmtak = isLessThanReader.bslip(reader.ReadSubtree());
							ryhfi(reader, "IsLessThan");
							break;
						case "IsLessThanOrEqualTo":
							isLessThanOrEqualToReader = oyzxk.vjhbz("IsLessThanOrEqualTo");
							filter.bmtak = isLessThanOrEqualToReader.bslip(reader.ReadSubtree());
							ryhfi(reader, "IsLessThanOrEqualTo");
							break;
						case "IsNotEqualTo":
							isNotEqualToReader = rhsvg.hqqoy("IsNotEqualTo");
							filter.bmtak = isNotEqualToReader.bslip(reader.ReadSubtree());
							ryhfi(reader, "IsNotEqualTo");
							break;
						case "Not":
							notReader = vpyvq.ljjtv("Not");
							filter.bmtak = notReader.bslip(reader.ReadSubtree());
							ryhfi(reader, "Not");
							break;
					}
				}
				if (owbsg) gynos(reader);
			}
			while (kyrlt(reader));
		}
	}
}
