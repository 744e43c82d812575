/*
 * Reads a capzz response by parsing PasswordExpirationDate into cybwi. Any other element goes,
 * with the same reader and target, to a zhxsz reader created once in the constructor.
 */
using System;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using kdbmv;

namespace kdbmv
{
	/// <summary>
	/// Reads a response message carrying a password expiration date.
	/// </summary>
	internal class PasswordExpirationResponseElementReader : wmkpm<capzz>
	{
		private zhxsz responseMessageReader;
		public static PasswordExpirationResponseElementReader Get(string elementName)
		{
			PasswordExpirationResponseElementReader reader = kyvmi.pzgoh<PasswordExpirationResponseElementReader>(elementName);
			if (reader == null)
			{
				reader = new PasswordExpirationResponseElementReader(elementName);
				kyvmi.dzxae(reader);
			}
			return reader;
		}
		public PasswordExpirationResponseElementReader(string elementName) : base(elementName)
		{
			// jhuyf is called here with a null argument. The resulting reader is kept for the
			// lifetime of the instance and shared by every call to acrsd.
			this.responseMessageReader = zhxsz.jhuyf(default(string));
		}
		public override void acrsd(System.Xml.XmlReader reader, capzz target)
		{
			bool advance = jxunj(reader);
			if (advance)
			{
				yvdwq(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					if (reader.LocalName == "PasswordExpirationDate")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// RoundtripKind keeps the zone written in the text: a value ending in
							// Z yields a UTC DateTime, a value with an offset is converted to
							// local time, and a value with no zone gets Unspecified kind.
							// Malformed text throws FormatException.
							string value = reader.Value;
							// The date is parsed with XML schema rules; an empty element leaves
							// the field unchanged.
							target.cybwi = System.Xml.XmlConvert.ToDateTime(
								value, System.Xml.XmlDateTimeSerializationMode.RoundtripKind);
						}
					}
					else
					{
						this.responseMessageReader.acrsd(reader, target);
					}
				}
				if (this.yqwke)
				{
					this.yvdwq(reader);
				}
			}
			while (this.mnarx(reader));
		}
	}
}
