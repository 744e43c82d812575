namespace kdbmv {
	using System;
	using System.Xml;
	using System.Collections.Generic;

	/// <summary>
	/// Serializes and deserializes <see cref="ytrys"/> objects.
	/// </summary>
	internal class wybyv : wmkpm<ytrys> {
		/// <summary>
		/// Handles every element this class has no case for; it is created once per instance with a
		/// null argument.
		/// </summary>
		private rppgk baseSerializer;

		/// <summary>
		/// Gets a serializer storing the data under the specified element name.
		/// </summary>
		/// <param name="elementName">Element name to be used.</param>
		public static wybyv mcoyc(string elementName) {
			// Serializers are cached per element name, so repeated lookups for the same name
			// return the instance registered here.
			wybyv serializer = kyvmi.pzgoh<wybyv>(elementName);
			if (serializer == null) {
				serializer = new wybyv(elementName);
				kyvmi.dzxae(serializer);
			}

			return serializer;
		}

		/// <summary>
		/// Creates <see cref="wybyv"/>.
		/// </summary>
		/// <param name="elementName">Element name to be used.</param>
		public wybyv(string elementName)
			: base(elementName) {
			this.baseSerializer = rppgk.gsdkd(null);
		}

		/// <summary>
		/// Reads the object.
		/// </summary>
		/// <param name="reader"><see cref="XmlReader"/> to read from.</param>
		/// <param name="o">Object to deserialize.</param>
		public override void acrsd(System.Xml.XmlReader reader, ytrys o) {
			// start at the beginning
			if (this.jxunj(reader)) {
				this.yvdwq(reader);
			}

			// The loop body runs at least once, so the node the reader sits on after the opening
			// step is examined before any advance.
			do {
				if ((reader.NodeType == System.Xml.XmlNodeType.Element
					|| reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
					switch (reader.LocalName) {
						case "Mailboxes": {
							// get the node as a reader
							XmlReader subtreeReader = reader.ReadSubtree();
							// create list to hold all the items
							List<string> values = new List<string>();
							// loop through the reader
							while (this.biwiw(subtreeReader)) {
								// if this node is an element
								if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
									// it is what we are looking for
									if ((subtreeReader.LocalName == "LegacyDN")) {
										// read the value
										subtreeReader.Read();
										// get the value as a string
										string value = subtreeReader.Value;
										// add it to the list
										values.Add(value);
									}
								}

								// read the next node
								this.yvdwq(subtreeReader);
							}

							// An empty or self-closing Mailboxes element still yields an empty
							// array, not null.
							o.wxiqa = values.ToArray();
							break;
						}
						case "SearchArchiveOnly":
						// The Specified flag is set only when a value was read, so a self-closing
						// element leaves both the value and the flag untouched.
						if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// Convert.ToBoolean accepts only "True" or "False" in any case, so
								// an XML "1" or "0" throws FormatException.
								o.wsuth = System.Convert.ToBoolean(value);
							o.eqnxj = true;
						}

							break;
						default:
							this.baseSerializer.wxkqc(reader, o);
							break;
					}
				}

				// The extra advance is made only when the base state asks for it, so cases that
				// already moved the reader are not skipped past.
				if (this.yqwke) {
					this.yvdwq(reader);
				}

				// read next element
			} while (this.mnarx(reader));
		}
	}
}
