namespace kdbmv {
	using System;
	using System.Xml;
	using System.Collections.Generic;

	/// <summary>
	/// Serializes and deserializes <see cref="eqjvm"/> objects.
	/// </summary>
	internal class rxjin : wmkpm<eqjvm> {
		/// <summary>
		/// Receives the elements with no case below through its wxkqc call.
		/// </summary>
		private rppgk baseSerializer;

		/// <summary>
		/// Gets a serializer storing the data under the specified element name.
		/// </summary>
		/// <param name="elementName">Element name to be used.</param>
		public static rxjin mkobi(string elementName) {
			// Reuses the cached serializer for this element name; a new one is registered only on
			// the first request.
			rxjin serializer = kyvmi.pzgoh<rxjin>(elementName);
			if (serializer == null) {
				serializer = new rxjin(elementName);
				kyvmi.dzxae(serializer);
			}

			return serializer;
		}

		/// <summary>
		/// Creates <see cref="rxjin"/>.
		/// </summary>
		/// <param name="elementName">Element name to be used.</param>
		public rxjin(string elementName)
			: base(elementName) {
			this.baseSerializer = rppgk.gsdkd(null);
		}

		/// <summary>
		/// Reads the object.
		/// </summary>
		/// <param name="reader"><see cref="XmlReader"/> to read from.</param>
		/// <param name="o">Object to deserialize.</param>
		public override void acrsd(System.Xml.XmlReader reader, eqjvm o) {
			// start at the beginning
			if (this.jxunj(reader)) {
				this.yvdwq(reader);
			}

			// The current node is processed before mnarx advances, so the first child is not lost.
			do {
				if ((reader.NodeType == System.Xml.XmlNodeType.Element
					|| reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
					switch (reader.LocalName) {
						case "ActionType":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// The text is mapped to an enumeration value by ptwow.tztel; the
								// handling of unknown text depends on that method.
								o.xorxq = ptwow.tztel(value);
							}

							break;
						case "HoldId":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								o.dovun = value;
							}

							break;
						case "Query":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								o.pqakb = value;
							}

							break;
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
									if ((subtreeReader.LocalName == "String")) {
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

							// Only String children are collected; any other child element in
							// Mailboxes is passed over.
							o.rqdob = values.ToArray();
							break;
						}
						case "Language":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								o.mpsll = value;
							}

							break;
						case "IncludeNonIndexableItems":
						if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// Convert.ToBoolean rejects "1" and "0", so only textual true or
								// false values parse.
								o.ziery = System.Convert.ToBoolean(value);
							// The flag marks the value as present, so a false that was actually
							// sent can be told apart from a missing one.
							o.qpieu = true;
						}

							break;
						case "Deduplication":
						if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								o.tgmem = System.Convert.ToBoolean(value);
							o.fvlvn = true;
						}

							break;
						case "InPlaceHoldIdentity":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								o.lkbon = value;
							}

							break;
						case "ItemHoldPeriod":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// The hold period is stored as raw text without any parsing.
								o.gbawt = value;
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
