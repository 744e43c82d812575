/*
 * Fills a ycjcc from XML. RequestedExtensionIds becomes a string array, UserParameters is parsed
 * by the xesil parser, and IsDebug is converted to a boolean with a flag. scohz returns a cached
 * parser per element name, and other names go to the rppgk parser built in the constructor.
 */
using System.Xml;
using System.Collections.Generic;

namespace kdbmv
{
	internal class grsnd : wmkpm<ycjcc>
	{
		#region Meta

		/// <summary>
		/// Looks up a grsnd under elementName in kyvmi. It creates and registers one only when the
		/// lookup returns null.
		/// </summary>
		public static grsnd scohz (string elementName)
		{
			grsnd b = kyvmi.pzgoh<grsnd> (elementName);
			if (b == null) {
				b = new grsnd (elementName);
				kyvmi.dzxae (b);
			}
			return b;
		}

		#endregion Meta

		#region Constructor

		public grsnd (string elementName) : base (elementName)
		{
			baseTypeParser = rppgk.gsdkd (null);
		}
		#endregion Constructor

		#region V-Methods

		#region Virtual Methods

		public override void acrsd (System.Xml.XmlReader reader, ycjcc target)
		{
			if (jxunj (reader))
				yvdwq (reader);

			// itteration
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;

					if (localName == "RequestedExtensionIds") {
						System.Xml.XmlReader subReader = reader.ReadSubtree ();
						// Only String children count. Each adds the Value of the node after its
						// start tag, and a wrapper without them gives an empty array.
						List<string> elements = new List<string> ();

						while (biwiw (subReader)) {
							if (reader.NodeType == XmlNodeType.Element) {
								if (subReader.LocalName == "String") {
									subReader.Read ();
									string subReadString = subReader.Value;
									elements.Add (subReadString);
								}
							}

							yvdwq (subReader);
						}

						target.mogcv = elements.ToArray ();
					} else if (localName == "UserParameters") {
						// A parser is fetched from xesil.cqkfk for each UserParameters occurrence,
						// and the result is stored whole in tmdxw.
						userParametersParser = xesil.cqkfk ("UserParameters");
						target.tmdxw = userParametersParser.weocm (reader.ReadSubtree ());
						fwmup (reader, "UserParameters");
					} else if (localName == "IsDebug") {
						if (reader.IsEmptyElement == false) {
							reader.Read ();
							string value = reader.Value;
							// Convert.ToBoolean takes "true" or "false" in any case and throws
							// FormatException for other text. rypvs is set only after that
							// succeeds.
							target.njcmw = System.Convert.ToBoolean (value);
							target.rypvs = true;
						}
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

		private xesil userParametersParser;

		#endregion Fields
	}
}
