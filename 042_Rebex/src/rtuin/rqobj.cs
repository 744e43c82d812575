/*
 * Fills an ofmdl from XML that groups entities in seven list elements: Addresses,
 * MeetingSuggestions, TaskSuggestions, EmailAddresses, Contacts, Urls and PhoneNumbers. Each list
 * element is read through its own subtree reader. Children with the expected item name are parsed
 * by a per-type serializer and collected, and the collected list becomes an array on the sender.
 * Other names at the outer level are passed over.
 */
namespace rtuin {
	using System;
	using System.Xml;
	using System.Xml.Serialization;


	internal class rqobj : dlzjm<ofmdl> {
		/// <summary>
		/// These fields hold the serializer last used for each item type; each is fetched again
		/// from its factory for every matched item, so only the last one stays here.
		/// </summary>
		frhwt addressEntitySerializer;
		dbwup meetingSuggestionSerializer;
		wvhxm taskSuggestionSerializer;
		lydbe emailAddressEntitySerializer;
		ovbum contactSerializer;
		lfvmf urlEntitySerializer;
		xbsaj phoneSerializer;

		static public rqobj szrtj(string elementName) {
			rqobj w = tjugs.dcvcu<rqobj>(elementName);
			if (w == null) {
				w = new rqobj(elementName);
				tjugs.bxkbt(w);
			}
			return w;
		}

		public rqobj(string elementName)
			: base(elementName) {
		}

		override public void pnnag(System.Xml.XmlReader reader, ofmdl sender) {
			if (lbfyj(reader))
				kauyc(reader);
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					System.Xml.XmlReader addressReader;
					System.Collections.Generic.List<rtuin.rxrdn> addresses;
					System.Xml.XmlReader meetingReader;
					System.Collections.Generic.List<rtuin.yltmj> meetings;
					System.Xml.XmlReader taskReader;
					System.Collections.Generic.List<rtuin.aoygn> tasks;
					System.Xml.XmlReader emailReader;
					System.Collections.Generic.List<rtuin.pzstm> emails;
					System.Xml.XmlReader contactReader;
					System.Collections.Generic.List<rtuin.yalpg> contacts;
					System.Xml.XmlReader urlReader;
					System.Collections.Generic.List<rtuin.svzbk> urls;
					System.Xml.XmlReader phoneReader;
					System.Collections.Generic.List<rtuin.gzzps> phones;
					switch (reader.LocalName) {
					case "Addresses":
						// The subtree reader covers only the Addresses element and its contents,
						// so the while loop ends at that element's end rather than running on into
						// sibling elements.
						addressReader=reader.ReadSubtree();
						addresses=new System.Collections.Generic.List<rtuin.rxrdn>();
						while (rzhry(addressReader)) {
							// A child must be named AddressEntity to be parsed; children with
							// other local names add nothing to the list.
							if (reader.NodeType==XmlNodeType.Element && addressReader.LocalName == "AddressEntity") {
								this.addressEntitySerializer=rtuin.frhwt.uhxrl("AddressEntity");
								// The item gets a further subtree reader of its own, so wfwje
								// reads one AddressEntity; bhzob then runs on the outer reader
								// with the item name.
								addresses.Add(addressEntitySerializer.wfwje(addressReader.ReadSubtree()));
								bhzob(reader, "AddressEntity");
							}
							kauyc(addressReader);
						}
						// The array replaces whatever chysp held, even when no child matched: an
						// Addresses element with no AddressEntity children gives an empty array,
						// not null.
						sender.chysp=addresses.ToArray();
						break;
					// The six cases from here on repeat the Addresses pattern, each with its own
					// item name, serializer factory and sender field.
					case "MeetingSuggestions":
						meetingReader=reader.ReadSubtree();
						meetings=new System.Collections.Generic.List<rtuin.yltmj>();
						while (rzhry(meetingReader)) {
							if (reader.NodeType==XmlNodeType.Element && meetingReader.LocalName == "MeetingSuggestion") {
								this.meetingSuggestionSerializer=rtuin.dbwup.pcicu("MeetingSuggestion");
								meetings.Add(meetingSuggestionSerializer.wfwje(meetingReader.ReadSubtree()));
								bhzob(reader, "MeetingSuggestion");
							}
							kauyc(meetingReader);
						}
						sender.ggprt=meetings.ToArray();
						break;
					case "TaskSuggestions":
						taskReader=reader.ReadSubtree();
						tasks=new System.Collections.Generic.List<rtuin.aoygn>();
						while (rzhry(taskReader)) {
							if (reader.NodeType==XmlNodeType.Element && taskReader.LocalName == "TaskSuggestion") {
								this.taskSuggestionSerializer=rtuin.wvhxm.cnrck("TaskSuggestion");
								tasks.Add(taskSuggestionSerializer.wfwje(taskReader.ReadSubtree()));
								bhzob(reader, "TaskSuggestion");
							}
							kauyc(taskReader);
						}
						sender.gjlqn=tasks.ToArray();
						break;
					case "EmailAddresses":
						emailReader=reader.ReadSubtree();
						emails=new System.Collections.Generic.List<rtuin.pzstm>();
						while (rzhry(emailReader)) {
							if (reader.NodeType==XmlNodeType.Element && emailReader.LocalName == "EmailAddressEntity") {
								this.emailAddressEntitySerializer=rtuin.lydbe.ptbgz("EmailAddressEntity");
								emails.Add(emailAddressEntitySerializer.wfwje(emailReader.ReadSubtree()));
								bhzob(reader, "EmailAddressEntity");
							}
							kauyc(emailReader);
						}
						sender.jvvpu=emails.ToArray();
						break;
					case "Contacts":
						contactReader=reader.ReadSubtree();
						contacts=new System.Collections.Generic.List<rtuin.yalpg>();
						while (rzhry(contactReader)) {
							if (reader.NodeType==XmlNodeType.Element && contactReader.LocalName == "Contact") {
								this.contactSerializer=rtuin.ovbum.sysnw("Contact");
								contacts.Add(contactSerializer.wfwje(contactReader.ReadSubtree()));
								bhzob(reader, "Contact");
							}
							kauyc(contactReader);
						}
						sender.fmjql=contacts.ToArray();
						break;
					case "Urls":
						urlReader=reader.ReadSubtree();
						urls=new System.Collections.Generic.List<rtuin.svzbk>();
						while (rzhry(urlReader)) {
							if (reader.NodeType==XmlNodeType.Element && urlReader.LocalName == "UrlEntity") {
								this.urlEntitySerializer=rtuin.lfvmf.fpkuz("UrlEntity");
								urls.Add(urlEntitySerializer.wfwje(urlReader.ReadSubtree()));
								bhzob(reader, "UrlEntity");
							}
							kauyc(urlReader);
						}
						sender.pcbdp=urls.ToArray();
						break;
					case "PhoneNumbers":
						phoneReader=reader.ReadSubtree();
						phones=new System.Collections.Generic.List<rtuin.gzzps>();
						while (rzhry(phoneReader)) {
							if (reader.NodeType==XmlNodeType.Element && phoneReader.LocalName == "Phone") {
								this.phoneSerializer=rtuin.xbsaj.xybua("Phone");
								phones.Add(phoneSerializer.wfwje(phoneReader.ReadSubtree()));
								bhzob(reader, "Phone");
							}
							kauyc(phoneReader);
						}
						// With two Phone children this array has two entries, in document order,
						// since the list keeps insertion order.
						sender.cyhlm=phones.ToArray();
						break;
					}
				}
				if (tmjpg)
					kauyc(reader);
			} while (xjgse(reader));
		}
	}
}
