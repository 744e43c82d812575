/*
 * Fills a yjdqg from XML. ItemShape is read by a nested parser. FoldersToIgnore and Conversations
 * are collected into arrays. MaxItemsToReturn, SortOrder and MailboxScope are converted from text,
 * and each sets a companion flag. uqtrk hands out one cached parser per element name, and names
 * not matched here go to the rppgk parser made in the constructor.
 */
using System.Xml;
using System.Collections.Generic;

namespace kdbmv
{
	internal class dgyvf : wmkpm<yjdqg>
	{
		#region Meta

		/// <summary>
		/// Reuses the dgyvf kyvmi holds for elementName. Only on a null lookup does it create and
		/// register a new one.
		/// </summary>
		public static dgyvf uqtrk (string elementName)
		{
			dgyvf b = kyvmi.pzgoh<dgyvf> (elementName);
			if (b == null) {
				b = new dgyvf (elementName);
				kyvmi.dzxae (b);
			}
			return b;
		}

		#endregion Meta

		#region Constructor

		public dgyvf (string elementName) : base (elementName)
		{
			baseTypeParser = rppgk.gsdkd (null);
		}
		#endregion Constructor

		#region V-Methods

		#region Virtual Methods

		public override void acrsd (System.Xml.XmlReader reader, yjdqg target)
		{
			if (jxunj (reader))
				yvdwq (reader);

			// itteration
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;

					if (localName == "ItemShape") {
						// The parser field is fetched again from the static factory on every
						// ItemShape. It is only used on the next line, so the field carries
						// nothing between elements.
						itemShapeParser = oegjj.pghzh ("ItemShape");
						target.myyle = itemShapeParser.weocm (reader.ReadSubtree ());
						fwmup (reader, "ItemShape");
					} else if (localName == "FoldersToIgnore") {
						System.Xml.XmlReader subReader = reader.ReadSubtree ();
						// Folder id kinds are merged into one awrnc list in the order they appear.
						// Unknown child names are skipped, and an empty wrapper yields an empty
						// array.
						List<awrnc> elements = new List<awrnc> ();

						while (biwiw (subReader)) {
							if (reader.NodeType == XmlNodeType.Element) {
								string subLocalName = subReader.LocalName;

								if (subLocalName == "DistinguishedFolderId") {
									distinguishedFolderIdParser = eqaob.gxvfu ("DistinguishedFolderId");
									elements.Add ((awrnc)distinguishedFolderIdParser.weocm (subReader.ReadSubtree ()));
									fwmup (reader, "DistinguishedFolderId");
								} else if (subLocalName == "FolderId") {
									folderIdParser = tnusa.tnqhv ("FolderId");
									elements.Add ((awrnc)folderIdParser.weocm (subReader.ReadSubtree ()));
									fwmup (reader, "FolderId");
								}
							}

							yvdwq (subReader);
						}

						target.nhwtk = elements.ToArray ();
					} else if (localName == "MaxItemsToReturn") {
						if (reader.IsEmptyElement == false) {
							reader.Read ();
							string value = reader.Value;
							// Convert.ToInt32 turns "250" into 250. Non-numeric text throws
							// FormatException, and a value above 2147483647 throws
							// OverflowException. txfeo is set only after a successful parse, so an
							// empty element leaves both fields untouched.
							target.xgskh = System.Convert.ToInt32 (value);
							target.txfeo = true;
						}
					} else if (localName == "SortOrder") {
						if (reader.IsEmptyElement == false) {
							reader.Read ();
							string value = reader.Value;
							// As with the other converted values, mthmc becomes true only once
							// uhsil has returned a value for non-empty text.
							target.kvuec = dmcnq.uhsil (value);
							target.mthmc = true;
						}
					} else if (localName == "MailboxScope") {
						if (reader.IsEmptyElement == false) {
							reader.Read ();
							string value = reader.Value;
							target.ycibh = iezdy.jczss (value);
							target.xyqiy = true;
						}
					} else if (localName == "Conversations") {
						System.Xml.XmlReader subReader = reader.ReadSubtree ();
						// Only Conversation children are parsed. Each adds one tjdws, and uscju
						// ends up as an array of them, possibly empty.
						List<tjdws> elements = new List<tjdws> ();

						while (biwiw (subReader)) {
							if (reader.NodeType == XmlNodeType.Element) {
								if (subReader.LocalName == "Conversation") {
									conversationParser = iexzr.orwtu ("Conversation");
									elements.Add (conversationParser.weocm (subReader.ReadSubtree ()));
									fwmup (reader, "Conversation");
								}
							}

							yvdwq (subReader);
						}

						target.uscju = elements.ToArray ();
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

		private oegjj itemShapeParser;

		private eqaob distinguishedFolderIdParser;

		private tnusa folderIdParser;

		private iexzr conversationParser;

		#endregion Fields
	}
}
