/*
 * Reads a meeting suggestion into a yltmj target. Attendees become an array of bpjdp records built
 * by the cached EmailUserSerializer, and Location, Subject and MeetingString become strings.
 * StartTime and EndTime are parsed into date values, each with a flag showing that it was set.
 * Names that match no case go to the shared EntitySerializer on the same reader.
 */
namespace rtuin
{
	internal class MeetingSuggestionSerializer : dlzjm<yltmj>
	{
		private EntitySerializer entitySerializer;

		/// <summary>
		/// Assigned only when an EmailUser is found inside Attendees; the constructor leaves it
		/// null.
		/// </summary>
		private EmailUserSerializer emailUserSerializer;

		public static MeetingSuggestionSerializer GetInstance (string elementName)
		{
			var serializer = tjugs.dcvcu<MeetingSuggestionSerializer> (elementName);
			if (serializer == null)
			{
				serializer = new MeetingSuggestionSerializer (elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}

		public MeetingSuggestionSerializer (string elementName) : base(elementName)
		{
			entitySerializer = EntitySerializer.GetInstance(null);
		}

		public override void pnnag (global::System.Xml.XmlReader reader, yltmj target)
		{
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
						case "Attendees":
						{
							// Attendees are read through a subtree reader scoped to this element,
							// and each EmailUser inside gets its own nested subtree, which is
							// passed to wfwje.
							global::System.Xml.XmlReader attendeesReader = reader.ReadSubtree();
							var attendees = new global::System.Collections.Generic.List<bpjdp>();
							while (rzhry(attendeesReader))
							{
								if (reader.NodeType == global::System.Xml.XmlNodeType.Element && attendeesReader.LocalName == "EmailUser")
								{
									emailUserSerializer = EmailUserSerializer.GetInstance("EmailUser");
									attendees.Add(emailUserSerializer.wfwje(attendeesReader.ReadSubtree()));
									bhzob(reader, "EmailUser");
								}
								kauyc(attendeesReader);
							}
							// An Attendees element with no EmailUser children still replaces
							// iowuk, in that case with an empty array.
							target.iowuk = attendees.ToArray();
							break;
						}
						case "Location":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read ();
								target.yackr = reader.Value;
							}
							break;
						}
						case "Subject":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read ();
								target.obtby = reader.Value;
							}
							break;
						}
						case "MeetingString":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read ();
								target.jsvvp = reader.Value;
							}
							break;
						}
						case "StartTime":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read ();
								// Convert.ToDateTime parses with the invariant culture and throws
								// FormatException on text it cannot parse, ending the whole read.
								target.fhlfs = global::System.Convert.ToDateTime(reader.Value,
									global::System.Globalization.CultureInfo.InvariantCulture);
								// Set only after the conversion succeeds, so lfolu stays false
								// when StartTime is absent, empty or fails to parse.
								target.lfolu = true;
							}
							break;
						}
						case "EndTime":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read ();
								target.xdazn = global::System.Convert.ToDateTime(reader.Value,
									global::System.Globalization.CultureInfo.InvariantCulture);
								// rfmiv marks xdazn in the same way that lfolu marks the start
								// time.
								target.rfmiv = true;
							}
							break;
						}
						default:
						{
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
