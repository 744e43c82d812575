/*
 * Fills a txqlj from XML. The static etuul hands out one parser per element name. acrsd walks the
 * element's nodes, storing ReadFlag and SuppressReadReceipts as booleans and gathering the folder
 * id children of FolderIds into a single awrnc array. Any other name goes to the rppgk parser made
 * in the constructor.
 */
using System.Xml;
using System.Collections.Generic;

namespace kdbmv
{
	internal class consm : wmkpm<txqlj>
	{
		#region Meta

		/// <summary>
		/// Asks kyvmi for a consm stored under elementName. Only when that lookup returns null does
		/// it build one and register it with kyvmi.dzxae.
		/// </summary>
		public static consm etuul (string elementName)
		{
			consm b = kyvmi.pzgoh<consm> (elementName);
			if (b == null) {
				b = new consm (elementName);
				kyvmi.dzxae (b);
			}
			return b;
		}

		#endregion Meta

		#region Constructor

		public consm (string elementName) : base (elementName)
		{
			baseTypeParser = rppgk.gsdkd (null);
		}
		#endregion Constructor

		#region V-Methods

		#region Virtual Methods

		public override void acrsd (System.Xml.XmlReader reader, txqlj target)
		{
			if (jxunj (reader))
				yvdwq (reader);

			// itteration
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;

					if (localName == "ReadFlag") {
						if (reader.IsEmptyElement == false) {
							reader.Read ();
							string value = reader.Value;
							// Convert.ToBoolean accepts "true" or "False" in any letter case but
							// throws FormatException on "1". An empty element skips this branch
							// and leaves the field unchanged.
							target.yvzuj = System.Convert.ToBoolean (value);
						}
					} else if (localName == "SuppressReadReceipts") {
						if (reader.IsEmptyElement == false) {
							reader.Read ();
							string value = reader.Value;
							target.msblv = System.Convert.ToBoolean (value);
						}
					} else if (localName == "FolderIds") {
						System.Xml.XmlReader subReader = reader.ReadSubtree ();
						// DistinguishedFolderId and FolderId results share one list in document
						// order. Children with other names are dropped, so a FolderIds without
						// matching children gives an empty array, not null.
						List<awrnc> elements = new List<awrnc> ();

						while (biwiw (subReader)) {
							if (reader.NodeType == XmlNodeType.Element) {
								string subLocalName = subReader.LocalName;

								if (subLocalName == "DistinguishedFolderId") {
									distinguishedFolderIdParser = eqaob.gxvfu ("DistinguishedFolderId");
									// The cast throws InvalidCastException if the parsed object is
									// not an awrnc.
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

						target.coqzn = elements.ToArray ();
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

		private eqaob distinguishedFolderIdParser;

		private tnusa folderIdParser;

		#endregion Fields
	}
}
