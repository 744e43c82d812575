/*
 * Reads a contact description into a yalpg target. PersonName, BusinessName and ContactString go
 * straight into string fields. PhoneNumbers, Urls, EmailAddresses and Addresses are each read
 * through their own ReadSubtree reader and turned into arrays. Phone entries are built by the
 * cached PhoneSerializer, and names that match no case go to the shared EntitySerializer, which
 * reads from the same reader.
 */
namespace rtuin
{
	internal class ContactEntitySerializer : dlzjm<yalpg>
	{
		private EntitySerializer entitySerializer;

		/// <summary>
		/// Assigned from the cache inside the PhoneNumbers case rather than in the constructor, so
		/// it stays null until a PhoneNumbers list with a Phone entry has been read.
		/// </summary>
		private PhoneSerializer phoneSerializer;

		public static ContactEntitySerializer GetInstance (string elementName)
		{
			var serializer = tjugs.dcvcu<ContactEntitySerializer> (elementName);
			if (serializer == null)
			{
				serializer = new ContactEntitySerializer (elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}

		public ContactEntitySerializer (string elementName) : base(elementName)
		{
			entitySerializer = EntitySerializer.GetInstance(null);
		}

		public override void pnnag (global::System.Xml.XmlReader reader, yalpg target)
		{
			// When lbfyj holds for the reader, kauyc runs once before the first node is examined;
			// the loop then goes on for as long as xjgse returns true.
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if (reader.NodeType == global::System.Xml.XmlNodeType.Element || reader.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "PersonName":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read ();
								target.pnxue = reader.Value;
							}
							break;
						}
						case "BusinessName":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read ();
								target.vudgq = reader.Value;
							}
							break;
						}
						case "PhoneNumbers":
						{
							// ReadSubtree limits the inner loop to this container, so reading its
							// children cannot run past the PhoneNumbers end tag.
							global::System.Xml.XmlReader phonesReader = reader.ReadSubtree();
							var phones = new global::System.Collections.Generic.List<kosum>();
							while (rzhry(phonesReader))
							{
								if (reader.NodeType == global::System.Xml.XmlNodeType.Element && phonesReader.LocalName == "Phone")
								{
									phoneSerializer = PhoneSerializer.GetInstance("Phone");
									// Each Phone gets a fresh subtree reader of its own, which
									// wfwje turns into one kosum; bhzob is then called on the
									// outer reader with the same element name.
									phones.Add(phoneSerializer.wfwje(phonesReader.ReadSubtree()));
									bhzob(reader, "Phone");
								}
								kauyc(phonesReader);
							}
							// Assigned even when no Phone was found, so the field becomes an empty
							// array, and any earlier array is replaced rather than extended.
							target.bqsvw = phones.ToArray();
							break;
						}
						case "Urls":
						{
							// Urls, EmailAddresses and Addresses follow the PhoneNumbers pattern,
							// but each item's text is kept as a plain string instead of being
							// passed to another serializer.
							global::System.Xml.XmlReader urlsReader = reader.ReadSubtree();
							var urls = new global::System.Collections.Generic.List<string>();
							while (rzhry(urlsReader))
							{
								if (reader.NodeType == global::System.Xml.XmlNodeType.Element && urlsReader.LocalName == "Url")
								{
									urlsReader.Read ();
									urls.Add(urlsReader.Value);
								}
								kauyc(urlsReader);
							}
							target.stqne = urls.ToArray();
							break;
						}
						case "EmailAddresses":
						{
							global::System.Xml.XmlReader emailsReader = reader.ReadSubtree();
							var emails = new global::System.Collections.Generic.List<string>();
							while (rzhry(emailsReader))
							{
								if (reader.NodeType == global::System.Xml.XmlNodeType.Element && emailsReader.LocalName == "EmailAddress")
								{
									emailsReader.Read ();
									emails.Add(emailsReader.Value);
								}
								kauyc(emailsReader);
							}
							target.vrbcw = emails.ToArray();
							break;
						}
						case "Addresses":
						{
							global::System.Xml.XmlReader addressesReader = reader.ReadSubtree();
							var addresses = new global::System.Collections.Generic.List<string>();
							while (rzhry(addressesReader))
							{
								if (reader.NodeType == global::System.Xml.XmlNodeType.Element && addressesReader.LocalName == "Address")
								{
									addressesReader.Read ();
									addresses.Add(addressesReader.Value);
								}
								kauyc(addressesReader);
							}
							target.yyhia = addresses.ToArray();
							break;
						}
						case "ContactString":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read ();
								target.scaug = reader.Value;
							}
							break;
						}
						default:
						{
							// The target is handed over as its xubls base, so Position and other
							// shared entity content land in the same object.
							entitySerializer.pnnag(reader, target);
							break;
						}
					}
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
}
