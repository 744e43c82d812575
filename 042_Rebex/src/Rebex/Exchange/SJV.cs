using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Exchange
{
	internal class SJV : RO<TBT>
	{
		/// <summary>
		/// Each parser field holds only the instance last fetched by SB. Every field is fetched
		/// again before each entry it parses, so nothing depends on a value left from an earlier
		/// call.
		/// </summary>
		private PJV addressParser;

		private AJV meetingSuggestionParser;

		private NJV taskSuggestionParser;

		private KYV emailAddressParser;

		private UJV contactParser;

		private OJV urlParser;

		private IJV phoneParser;

		public SJV(string name) : base(name)
		{
		}

		public static SJV SB(string name)
		{
			SJV parser = FO.B<SJV>(name);
			if (parser == null)
			{
				parser = new SJV(name);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, TBT item)
		{
			if (LB(reader))
			{
				GB(reader);
			}

			bool hasNext;
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					switch (localName)
					{
					case "Addresses":
					{
						// The subtree reader is limited to Addresses and its descendants, so the
						// inner loop cannot read past the list's end tag. The outer reader is not
						// meant to be moved while this subtree reader is in use.
						XmlReader addressesReader = reader.ReadSubtree();
						// A new list is built each time, so a second Addresses element replaces
						// item.D instead of adding to it. An Addresses element with no
						// AddressEntity children sets D to an empty array, not null.
						List<DBT> addresses = new List<DBT>();
						while (HB(addressesReader))
						{
							if (reader.NodeType == XmlNodeType.Element && addressesReader.LocalName == "AddressEntity")
							{
								addressParser = PJV.SB("AddressEntity");
								// Each entry gets its own nested subtree, so PJV sees exactly one
								// AddressEntity; its return value is the DBT added to the list.
								addresses.Add(addressParser.JB(addressesReader.ReadSubtree()));
								QB(reader, "AddressEntity");
							}
							GB(addressesReader);
						}
						item.D = addresses.ToArray();
						break;
					}
					// The other six lists follow the same steps. They differ only in the child
					// element name, the parser type and the target field, which are J, L, C, Q, M
					// and B in that order.
					case "MeetingSuggestions":
					{
						XmlReader meetingsReader = reader.ReadSubtree();
						List<QBT> meetingSuggestions = new List<QBT>();
						while (HB(meetingsReader))
						{
							if (reader.NodeType == XmlNodeType.Element && meetingsReader.LocalName == "MeetingSuggestion")
							{
								meetingSuggestionParser = AJV.SB("MeetingSuggestion");
								meetingSuggestions.Add(meetingSuggestionParser.JB(meetingsReader.ReadSubtree()));
								QB(reader, "MeetingSuggestion");
							}
							GB(meetingsReader);
						}
						item.J = meetingSuggestions.ToArray();
						break;
					}
					case "TaskSuggestions":
					{
						XmlReader tasksReader = reader.ReadSubtree();
						List<JBT> taskSuggestions = new List<JBT>();
						while (HB(tasksReader))
						{
							if (reader.NodeType == XmlNodeType.Element && tasksReader.LocalName == "TaskSuggestion")
							{
								taskSuggestionParser = NJV.SB("TaskSuggestion");
								taskSuggestions.Add(taskSuggestionParser.JB(tasksReader.ReadSubtree()));
								QB(reader, "TaskSuggestion");
							}
							GB(tasksReader);
						}
						item.L = taskSuggestions.ToArray();
						break;
					}
					case "EmailAddresses":
					{
						XmlReader emailsReader = reader.ReadSubtree();
						List<FBT> emailAddresses = new List<FBT>();
						while (HB(emailsReader))
						{
							if (reader.NodeType == XmlNodeType.Element && emailsReader.LocalName == "EmailAddressEntity")
							{
								emailAddressParser = KYV.SB("EmailAddressEntity");
								emailAddresses.Add(emailAddressParser.JB(emailsReader.ReadSubtree()));
								QB(reader, "EmailAddressEntity");
							}
							GB(emailsReader);
						}
						item.C = emailAddresses.ToArray();
						break;
					}
					case "Contacts":
					{
						XmlReader contactsReader = reader.ReadSubtree();
						List<GBT> contacts = new List<GBT>();
						while (HB(contactsReader))
						{
							if (reader.NodeType == XmlNodeType.Element && contactsReader.LocalName == "Contact")
							{
								contactParser = UJV.SB("Contact");
								contacts.Add(contactParser.JB(contactsReader.ReadSubtree()));
								QB(reader, "Contact");
							}
							GB(contactsReader);
						}
						item.Q = contacts.ToArray();
						break;
					}
					case "Urls":
					{
						XmlReader urlsReader = reader.ReadSubtree();
						List<HBT> urls = new List<HBT>();
						while (HB(urlsReader))
						{
							if (reader.NodeType == XmlNodeType.Element && urlsReader.LocalName == "UrlEntity")
							{
								urlParser = OJV.SB("UrlEntity");
								urls.Add(urlParser.JB(urlsReader.ReadSubtree()));
								QB(reader, "UrlEntity");
							}
							GB(urlsReader);
						}
						item.M = urls.ToArray();
						break;
					}
					case "PhoneNumbers":
					{
						XmlReader phonesReader = reader.ReadSubtree();
						List<LBT> phoneNumbers = new List<LBT>();
						while (HB(phonesReader))
						{
							if (reader.NodeType == XmlNodeType.Element && phonesReader.LocalName == "Phone")
							{
								phoneParser = IJV.SB("Phone");
								phoneNumbers.Add(phoneParser.JB(phonesReader.ReadSubtree()));
								QB(reader, "Phone");
							}
							GB(phonesReader);
						}
						item.B = phoneNumbers.ToArray();
						break;
					}
					}
				}
				if (YB)
				{
					GB(reader);
				}
				hasNext = FB(reader);
			}
			while (hasNext);
		}
	}
}
