using System;
using System.IO;
using System.Xml;

namespace xxeeh {
	/// <summary>
	/// Reads a <see cref="CharacterSet"/> instance from an XML data source.
	/// </summary>
	internal class CharacterSetDeserializer : XmlDeserializer<plzjz> {
		/// <summary>
		/// Gets the registered deserializer for the element name, or creates and registers a new one.
		/// </summary>
		/// <param name="elementName">The name of the element the deserializer will read.</param>
		public static CharacterSetDeserializer GetInstance(string elementName) {
			// The lookup is keyed by element name, so one instance per name is reused. If two
			// threads both miss the lookup, both may create and register an instance.
			var deserializer = ishkr.iscur<CharacterSetDeserializer>(elementName);
			if (deserializer == null) {
				deserializer = new CharacterSetDeserializer(elementName);
				ishkr.tznpd(deserializer);
			}
			return deserializer;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CharacterSetDeserializer"/> class with an element name
		/// to look for in the XML data source.
		/// </summary>
		/// <param name="elementName">The name of the element this deserializer will read.</param>
		public CharacterSetDeserializer(string elementName) : base(elementName) { }

		/// <summary>
		/// Reads the object from the specified XML reader.
		/// </summary>
		/// <param name="reader">The XML reader to read from.</param>
		/// <param name="target">The object to be read.</param>
		public override void ReadInto(XmlReader reader, plzjz target) {
			// After the named element is found, the first MoveNext steps onto its first attribute,
			// or into its content if it has no attributes, so the loop starts on the CharacterSet
			// attribute or on the text.
			var found = MoveToElement(reader);
			if (found) MoveNext(reader);

			do {
				// The value can come either from an attribute or from an element called
				// CharacterSet; each later match overwrites the earlier value.
				if ((reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) && reader.LocalName == "CharacterSet") {
					target.uhygk = reader.ReadContentAsString();
				}

				if (reader.NodeType == XmlNodeType.Text) {
					// All base64 text is decoded into a single stream, which becomes the target's
					// content and is not disposed here.
					Stream content = new kwkje();

					// A 64 KiB buffer limits memory for each call; decoding repeats until
					// ReadContentAsBase64 returns 0, which signals the end of the text content.
					byte[] buff = new byte[1024 * 64];
					while (true) {
						var count = reader.ReadContentAsBase64(buff, 0, buff.Length);
						if (count == 0) break;
						content.Write(buff, 0, count);
					}

					// The stream is rewound so that whoever reads it starts at the first decoded
					// byte.
					content.Position = 0;
					target.qtsgn = content;
				}

				// Without an element name the reader does not advance, so the loop condition ends
				// after one pass.
				if (HasElementName) MoveNext(reader);
			} while (CanContinue(reader));
		}
	}
}
