/*
 * Returns a shared dexmg keyed by namespace and name, creating it on first use, and writes it as
 * XML with an optional MaxEntriesReturned value from the request.
 */
using System.Xml;
using Rebex.Net;

namespace xxeeh {
	internal class dexmg: zwemy {
		public static dexmg dbgyr(string elementName, string xmlNamespace) {
			dexmg element = zisuh.wrqqn<dexmg>($"{xmlNamespace}/{elementName}");
			// On a miss the new instance is registered, so later calls with the same pair reuse
			// it.
			if (element == null) {
				element = new dexmg(elementName, xmlNamespace);
				zisuh.gbcdu(element);
			}

			return element;
		}

		/// <summary>
		/// Erstellt ein neues Objekt der <see cref="dexmg" />-Klasse.
		/// </summary>
		public dexmg(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }

		public void ojnyr(XmlWriter writer, oofvm request) {
			if (zimpc != null) {
				writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			}

			// When request.zfgfk is true, no child is written.
			if (!request.zfgfk) {
				ylrii.kivny(writer, request.sowat, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
			}

			// Closes only a wrapper opened above, keeping elements balanced.
			if (zimpc != null) {
				writer.WriteEndElement();
			}
		} // Ende Methode
	} // Ende Klasse
} // Ende Namensraum
