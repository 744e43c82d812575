/*
 * Fills a galfc from XML by copying the text of ImageBase64, EmailText, PortalText and
 * DisclaimerText into string fields. It sends any other name to the rppgk parser made in the
 * constructor. lhaii returns the parser kyvmi stores for an element name, or creates and registers
 * one.
 */
using System.Xml;

namespace kdbmv
{
	internal class nucge : wmkpm<galfc>
	{
		#region Meta

		/// <summary>
		/// Builds and registers a new nucge only when kyvmi has none under elementName.
		/// </summary>
		public static nucge lhaii (string elementName)
		{
			nucge b = kyvmi.pzgoh<nucge> (elementName);
			if (b == null) {
				b = new nucge (elementName);
				kyvmi.dzxae (b);
			}
			return b;
		}

		#endregion Meta

		#region Constructor

		public nucge (string elementName) : base (elementName)
		{
			baseTypeParser = rppgk.gsdkd (null);
		}
		#endregion Constructor

		#region V-Methods

		#region Virtual Methods

		public override void acrsd (System.Xml.XmlReader reader, galfc target)
		{
			if (jxunj (reader))
				yvdwq (reader);

			// itteration
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;

					if (localName == "ImageBase64") {
						// The base64 text is stored as-is without being decoded, so a malformed
						// value is not caught here. An empty element leaves ncfdm unchanged.
						if (reader.IsEmptyElement == false) {
							reader.Read ();
							string value = reader.Value;
							target.ncfdm = value;
						}
					} else if (localName == "EmailText") {
						if (reader.IsEmptyElement == false) {
							reader.Read ();
							string value = reader.Value;
							target.xnjwy = value;
						}
					} else if (localName == "PortalText") {
						if (reader.IsEmptyElement == false) {
							reader.Read ();
							string value = reader.Value;
							target.avubq = value;
						}
					} else if (localName == "DisclaimerText") {
						if (reader.IsEmptyElement == false) {
							reader.Read ();
							string value = reader.Value;
							target.mglhs = value;
						}
					} else {
						// Any name other than the four texts, including attributes, is delegated
						// here.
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
