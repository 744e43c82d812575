namespace kdbmv {
	using System;
	using System.Xml;
	using System.Collections.Generic;

	/// <summary>
	/// Serializes and deserializes <see cref="ucxam"/> objects.
	/// </summary>
	internal class xkfhl : wmkpm<ucxam> {
		/// <summary>
		/// Handles elements outside the cases in the switch below.
		/// </summary>
		private rppgk baseSerializer;
		/// <summary>
		/// These nested serializers are fetched again each time they are used, not in the
		/// constructor.
		/// </summary>
		private fmakv mailboxQuerySerializer;
		private coykf previewItemResponseShapeSerializer;
		private oxvvz sortBySerializer;

		/// <summary>
		/// Gets a serializer storing the data under the specified element name.
		/// </summary>
		/// <param name="elementName">Element name to be used.</param>
		public static xkfhl xvwqf(string elementName) {
			// Cached per element name; the constructor runs only on a cache miss.
			xkfhl serializer = kyvmi.pzgoh<xkfhl>(elementName);
			if (serializer == null) {
				serializer = new xkfhl(elementName);
				kyvmi.dzxae(serializer);
			}

			return serializer;
		}

		/// <summary>
		/// Creates <see cref="xkfhl"/>.
		/// </summary>
		/// <param name="elementName">Element name to be used.</param>
		public xkfhl(string elementName)
			: base(elementName) {
			this.baseSerializer = rppgk.gsdkd(null);
		}

		/// <summary>
		/// Reads the object.
		/// </summary>
		/// <param name="reader"><see cref="XmlReader"/> to read from.</param>
		/// <param name="o">Object to deserialize.</param>
		public override void acrsd(System.Xml.XmlReader reader, ucxam o) {
			// start at the beginning
			if (this.jxunj(reader)) {
				this.yvdwq(reader);
			}

			do {
				if ((reader.NodeType == System.Xml.XmlNodeType.Element
					|| reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
					switch (reader.LocalName) {
						case "ResultType":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								o.siaos = revzv.hqayw(value);
							}

							break;
						case "Deduplication":
						if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								o.ufppp = System.Convert.ToBoolean(value);
							o.nvigt = true;
						}

							break;
						case "Language":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								o.dghik = value;
							}

							break;
						case "SearchQueries": {
							// get the node as a reader
							XmlReader subtreeReader = reader.ReadSubtree();
							// create list to hold all the items
							List<tnxry> values = new List<tnxry>();
							// loop through the reader
							while (this.biwiw(subtreeReader)) {
								// if this node is an element
								if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
									// it is what we are looking for
									if ((subtreeReader.LocalName == "MailboxQuery")) {
										// deserialize the object
										this.mailboxQuerySerializer = fmakv.qtjox("MailboxQuery");
										// Each MailboxQuery is read through its own subtree, so
										// the nested serializer cannot read past the element's
										// end.
										values.Add(this.mailboxQuerySerializer.weocm(subtreeReader.ReadSubtree()));
										// skip to end
										this.fwmup(reader, "MailboxQuery");
									}
								}

								// read the next node
								this.yvdwq(subtreeReader);
							}

							// A missing or empty SearchQueries still produces an empty array.
							o.pvpql = values.ToArray();
							break;
						}
						case "PreviewItemResponseShape":
						this.previewItemResponseShapeSerializer = coykf.bshxv("PreviewItemResponseShape");
						o.dnhcx = this.previewItemResponseShapeSerializer.weocm(reader.ReadSubtree());
						// Moves the reader to the end of the element so the shared advance step
						// lands on the next sibling.
						this.fwmup(reader, "PreviewItemResponseShape");
							break;
						case "SortBy":
						this.sortBySerializer = oxvvz.jvqsm("SortBy");
						o.bgvbs = this.sortBySerializer.weocm(reader.ReadSubtree());
						this.fwmup(reader, "SortBy");
							break;
						case "PageSize":
						if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// Convert.ToInt32 throws on non-numeric or out-of-range text, for
								// example "2147483648".
								o.maidj = System.Convert.ToInt32(value);
							// The Specified flag is set only when PageSize carried a value.
							o.uaozu = true;
						}

							break;
						case "PageItemReference":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								o.ciepo = value;
							}

							break;
						case "PageDirection":
						if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// The text is mapped to an enumeration by cgfxl.ntaob.
								o.icdal = cgfxl.ntaob(value);
							o.mqpgd = true;
						}

							break;
						default:
							this.baseSerializer.wxkqc(reader, o);
							break;
					}
				}

				if (this.yqwke) {
					this.yvdwq(reader);
				}

				// read next element
			} while (this.mnarx(reader));
		}
	}
}
