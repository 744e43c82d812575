namespace kdbmv {
	using System;
	using System.Xml;
	using System.Collections.Generic;

	/// <summary>
	/// Serializes and deserializes <see cref="frfgl"/> objects.
	/// </summary>
	internal class mbqxg : wmkpm<frfgl> {
		/// <summary>
		/// Every element not named in the switch goes to this handler.
		/// </summary>
		private rppgk baseSerializer;
		/// <summary>
		/// Replaced with the cached UserMailbox serializer on each match.
		/// </summary>
		private hgmix userMailboxSerializer;

		/// <summary>
		/// Gets a serializer storing the data under the specified element name.
		/// </summary>
		/// <param name="elementName">Element name to be used.</param>
		public static mbqxg jxfow(string elementName) {
			// Cached per element name; later calls return this same instance.
			mbqxg serializer = kyvmi.pzgoh<mbqxg>(elementName);
			if (serializer == null) {
				serializer = new mbqxg(elementName);
				kyvmi.dzxae(serializer);
			}

			return serializer;
		}

		/// <summary>
		/// Creates <see cref="mbqxg"/>.
		/// </summary>
		/// <param name="elementName">Element name to be used.</param>
		public mbqxg(string elementName)
			: base(elementName) {
			this.baseSerializer = rppgk.gsdkd(null);
		}

		/// <summary>
		/// Reads the object.
		/// </summary>
		/// <param name="reader"><see cref="XmlReader"/> to read from.</param>
		/// <param name="o">Object to deserialize.</param>
		public override void acrsd(System.Xml.XmlReader reader, frfgl o) {
			// start at the beginning
			if (this.jxunj(reader)) {
				this.yvdwq(reader);
			}

			// A do-while loop, so the first child is handled before the reader moves.
			do {
				if ((reader.NodeType == System.Xml.XmlNodeType.Element
					|| reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
					switch (reader.LocalName) {
						case "Keywords": {
							// get the node as a reader
							XmlReader subtreeReader = reader.ReadSubtree();
							// create list to hold all the items
							List<string> keywords = new List<string>();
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
										keywords.Add(value);
									}
								}

								// read the next node
								this.yvdwq(subtreeReader);
							}

							// Keywords keeps document order and duplicates; non-String children
							// are ignored.
							o.vcvfq = keywords.ToArray();
							break;
						}
						case "Mailboxes": {
							// get the node as a reader
							XmlReader subtreeReader1 = reader.ReadSubtree();
							// create list to hold all the items
							List<vshaa> mailboxes = new List<vshaa>();
							// loop through the reader
							while (this.biwiw(subtreeReader1)) {
								// if this node is an element
								if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
									// it is what we are looking for
									if ((subtreeReader1.LocalName == "UserMailbox")) {
										// deserialize the object
										this.userMailboxSerializer = hgmix.qypmo("UserMailbox");
										// Parsing through ReadSubtree keeps the nested serializer
										// inside the UserMailbox element.
										mailboxes.Add(this.userMailboxSerializer.weocm(subtreeReader1.ReadSubtree()));
										// skip to end
										this.fwmup(reader, "UserMailbox");
									}
								}

								// read the next node
								this.yvdwq(subtreeReader1);
							}

							o.tizoy = mailboxes.ToArray();
							break;
						}
						case "Language":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								o.jjfqw = value;
							}

							break;
						case "Senders": {
							// get the node as a reader
							XmlReader subtreeReader2 = reader.ReadSubtree();
							// create list to hold all the items
							List<string> senders = new List<string>();
							// loop through the reader
							while (this.biwiw(subtreeReader2)) {
								// if this node is an element
								if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
									// it is what we are looking for
									if ((subtreeReader2.LocalName == "SmtpAddress")) {
										// read the value
										subtreeReader2.Read();
										// get the value as a string
										string value = subtreeReader2.Value;
										// add it to the list
										senders.Add(value);
									}
								}

								// read the next node
								this.yvdwq(subtreeReader2);
							}

							// Senders and Recipients both collect only SmtpAddress children; empty
							// lists give empty arrays.
							o.gdbep = senders.ToArray();
							break;
						}
						case "Recipients": {
							// get the node as a reader
							XmlReader subtreeReader3 = reader.ReadSubtree();
							// create list to hold all the items
							List<string> recipients = new List<string>();
							// loop through the reader
							while (this.biwiw(subtreeReader3)) {
								// if this node is an element
								if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
									// it is what we are looking for
									if ((subtreeReader3.LocalName == "SmtpAddress")) {
										// read the value
										subtreeReader3.Read();
										// get the value as a string
										string value = subtreeReader3.Value;
										// add it to the list
										recipients.Add(value);
									}
								}

								// read the next node
								this.yvdwq(subtreeReader3);
							}

							o.swano = recipients.ToArray();
							break;
						}
						case "FromDate":
						if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// Convert.ToDateTime parses with the current culture, so the same
								// text can yield different dates on different machines.
								o.mxgwg = System.Convert.ToDateTime(value);
							// The flag marks FromDate as supplied; an empty element leaves both
							// the date and the flag unset.
							o.kmnid = true;
						}

							break;
						case "ToDate":
						if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								o.rcqen = System.Convert.ToDateTime(value);
							// ToDate is parsed the same way as FromDate; the two dates are not
							// checked against each other.
							o.ttygm = true;
						}

							break;
						case "MessageTypes": {
							// get the node as a reader
							XmlReader subtreeReader4 = reader.ReadSubtree();
							// create list to hold all the items
							List<gwgwq> messageTypes = new List<gwgwq>();
							// loop through the reader
							while (this.biwiw(subtreeReader4)) {
								// if this node is an element
								if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
									// it is what we are looking for
									if ((subtreeReader4.LocalName == "SearchItemKind")) {
										// read the value
										subtreeReader4.Read();
										// get the value as a string
										string value = subtreeReader4.Value;
										// add it to the list
										messageTypes.Add(xnveq.nfrsw(value));
									}
								}

								// read the next node
								this.yvdwq(subtreeReader4);
							}

							o.qwxzr = messageTypes.ToArray();
							break;
						}
						case "SearchDumpster":
						if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								o.cjcpa = System.Convert.ToBoolean(value);
							// Each boolean here is paired with a flag that is set only after a
							// successful parse.
							o.cutok = true;
						}

							break;
						case "IncludePersonalArchive":
						if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								o.sabqb = System.Convert.ToBoolean(value);
							o.ikadq = true;
						}

							break;
						case "IncludeUnsearchableItems":
						if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								o.blfwl = System.Convert.ToBoolean(value);
							o.clulw = true;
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
