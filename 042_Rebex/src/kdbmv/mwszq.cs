/*
 * Fills an ikhfh from XML. ItemIds holds four kinds of item id, which are merged into one zfaav
 * array. IsJunk and MoveItem are read as booleans. Other names fall through to the rppgk parser
 * made in the constructor, and nlfuo returns one cached parser per element name.
 */
using System.Xml;
using System.Collections.Generic;

namespace kdbmv
{
	internal class mwszq : wmkpm<ikhfh>
	{
		#region Meta

		/// <summary>
		/// Returns the mwszq kyvmi has for elementName. Only when that comes back null does it
		/// build and register one.
		/// </summary>
		public static mwszq nlfuo (string elementName)
		{
			mwszq b = kyvmi.pzgoh<mwszq> (elementName);
			if (b == null) {
				b = new mwszq (elementName);
				kyvmi.dzxae (b);
			}
			return b;
		}

		#endregion Meta

		#region Constructor

		public mwszq (string elementName) : base (elementName)
		{
			baseTypeParser = rppgk.gsdkd (null);
		}
		#endregion Constructor

		#region V-Methods

		#region Virtual Methods

		public override void acrsd (System.Xml.XmlReader reader, ikhfh target)
		{
			if (jxunj (reader))
				yvdwq (reader);

			// itteration
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;

					if (localName == "ItemIds") {
						System.Xml.XmlReader subReader = reader.ReadSubtree ();
						// RecurringMasterItemIdRanges, RecurringMasterItemId, ItemId and
						// OccurrenceItemId each go through their own factory parser. Every result
						// is cast to zfaav, which throws InvalidCastException on a mismatch, and
						// they are kept in document order. Unknown names are dropped.
						List<zfaav> elements = new List<zfaav> ();

						while (biwiw (subReader)) {
							if (reader.NodeType == XmlNodeType.Element) {
								string subLocalName = subReader.LocalName;

								if (subLocalName == "RecurringMasterItemIdRanges") {
									recurringMasterItemIdRangesParser = ernye.cakwl ("RecurringMasterItemIdRanges");
									elements.Add ((zfaav)recurringMasterItemIdRangesParser.weocm (subReader.ReadSubtree ()));
									fwmup (reader, "RecurringMasterItemIdRanges");
								} else if (subLocalName == "RecurringMasterItemId") {
									recurringMasterItemIdParser = fjmyu.hxmjk ("RecurringMasterItemId");
									elements.Add ((zfaav)recurringMasterItemIdParser.weocm (subReader.ReadSubtree ()));
									fwmup (reader, "RecurringMasterItemId");
								} else if (subLocalName == "ItemId") {
									itemIdParser = czfdu.aflis ("ItemId");
									elements.Add ((zfaav)itemIdParser.weocm (subReader.ReadSubtree ()));
									fwmup (reader, "ItemId");
								} else if (subLocalName == "OccurrenceItemId") {
									occurrenceItemIdParser = ixxjp.slzbf ("OccurrenceItemId");
									elements.Add ((zfaav)occurrenceItemIdParser.weocm (subReader.ReadSubtree ()));
									fwmup (reader, "OccurrenceItemId");
								}
							}

							yvdwq (subReader);
						}

						target.gykjm = elements.ToArray ();
					} else if (localName == "IsJunk") {
						// ReadContentAsBoolean parses XML Schema booleans, so "1" and "true" both
						// give true and "0" gives false. This differs from the Convert.ToBoolean
						// used elsewhere, which rejects "1". Unlike those branches, there is no
						// empty-element check and no companion flag.
						target.jwzay = reader.ReadContentAsBoolean ();
					} else if (localName == "MoveItem") {
						target.xxqqe = reader.ReadContentAsBoolean ();
					} else {
						// abstract type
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

		private ernye recurringMasterItemIdRangesParser;

		private fjmyu recurringMasterItemIdParser;

		private czfdu itemIdParser;

		private ixxjp occurrenceItemIdParser;

		#endregion Fields
	}
}
