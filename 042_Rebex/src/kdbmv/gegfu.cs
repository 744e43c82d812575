/*
 * Fills an xzycn from XML. yyhjj returns a cached parser per element name. acrsd gathers LegacyDN
 * texts under Mailboxes into a string array and reads PageSize, PageItemReference, PageDirection
 * and SearchArchiveOnly from element text. It hands every other name to the rppgk parser made in
 * the constructor.
 */
using System.Xml;
using System.Collections.Generic;

namespace kdbmv
{
	internal class gegfu : wmkpm<xzycn>
	{
		#region Meta

		/// <summary>
		/// Returns the gegfu kyvmi already has for elementName, or builds and registers one when
		/// the lookup returns null.
		/// </summary>
		public static gegfu yyhjj (string elementName)
		{
			gegfu b = kyvmi.pzgoh<gegfu> (elementName);
			if (b == null) {
				b = new gegfu (elementName);
				kyvmi.dzxae (b);
			}
			return b;
		}

		#endregion Meta

		#region Constructor

		public gegfu (string elementName) : base (elementName)
		{
			baseTypeParser = rppgk.gsdkd (null);
		}
		#endregion Constructor

		#region V-Methods

		#region Virtual Methods

		public override void acrsd (System.Xml.XmlReader reader, xzycn target)
		{
			if (jxunj (reader))
				yvdwq (reader);

			// itteration
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;

					if (localName == "Mailboxes") {
						System.Xml.XmlReader subReader = reader.ReadSubtree ();
						// Each LegacyDN child adds the Value of the node right after its start
						// tag, so a child holding abc adds "abc". Children with other names add
						// nothing.
						List<string> elements = new List<string> ();

						while (biwiw (subReader)) {
							if (reader.NodeType == XmlNodeType.Element) {
								if (subReader.LocalName == "LegacyDN") {
									subReader.Read ();
									string subReadString = subReader.Value;
									elements.Add (subReadString);
								}
							}

							yvdwq (subReader);
						}

						target.jtfpk = elements.ToArray ();
					} else if (localName == "PageSize") {
						if (reader.IsEmptyElement == false) {
							reader.Read ();
							string value = reader.Value;
							// For text "50" this stores 50 and sets xhlbw. Text that is not an
							// Int32 throws before the flag is set.
							target.cbpan = System.Convert.ToInt32 (value);
							target.xhlbw = true;
						}
					} else if (localName == "PageItemReference") {
						if (reader.IsEmptyElement == false) {
							reader.Read ();
							string value = reader.Value;
							// The reference is kept as the raw string with no conversion, and
							// unlike its neighbours it has no companion flag.
							target.vvime = value;
						}
					} else if (localName == "PageDirection") {
						if (reader.IsEmptyElement == false) {
							reader.Read ();
							string value = reader.Value;
							target.kmsgw = cgfxl.ntaob (value);
							target.hevog = true;
						}
					} else if (localName == "SearchArchiveOnly") {
						if (reader.IsEmptyElement == false) {
							reader.Read ();
							string value = reader.Value;
							// thety marks that lhxrh was read. An empty element leaves both false
							// or as they were.
							target.lhxrh = System.Convert.ToBoolean (value);
							target.thety = true;
						}
					} else {
						baseTypeParser.wxkqc (reader, target);
					}
				}

				if (yqwke) {
					yvdwq (reader);
				}
			} while (mnarx (reader));
		}
		#endregion Virtual Methods

		#endregion V-Methods

		#region Fields

		private rppgk baseTypeParser;
		#endregion Fields
	}
}
