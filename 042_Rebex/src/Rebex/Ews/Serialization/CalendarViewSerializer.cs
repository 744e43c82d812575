using System;
using System.Xml;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace Rebex.Ews.Serialization
{
	/// <summary>
	/// Deserializes <see cref="CalendarView"/> from XML.
	/// </summary>
	internal class CalendarViewSerializer : XmlElementSerializer<CalendarView>
	{
		/// <summary>
		/// Shared paging fields are read by this helper through the default branch.
		/// </summary>
		private BasePagingSerializer basePagingSerializer;
		
		/// <summary>
		/// Creates or retrieves shared instance of this serializer.
		/// </summary>
		public static CalendarViewSerializer GetInstance(string elementName)
		{
			// One instance per element name is kept and reused.
			CalendarViewSerializer result = SerializerRegistry.Find<CalendarViewSerializer>(elementName);
			if (result == null)
				SerializerRegistry.Register(result = new CalendarViewSerializer(elementName));
			return result;
		}
		
		/// <summary>
		/// Initializes new instance of <see cref="CalendarViewSerializer"/>.
		/// </summary>
		/// <param name="elementName">Element name or null for default.</param>
		public CalendarViewSerializer(string elementName) : base(elementName)
		{
			basePagingSerializer = BasePagingSerializer.GetInstance(null);
		}
		
		/// <summary>
		/// Reads the element content into the value.
		/// </summary>
		public override void ReadContent(XmlReader reader, CalendarView value)
		{
			if (ReadStart(reader))
				MoveNext(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					switch (localName)
					{
						case "StartDate":
							// ReadContentAsDateTime parses xs:dateTime text; an unparsable date
							// throws and aborts the view.
							value.StartDate = reader.ReadContentAsDateTime();
							break;
						case "EndDate":
							// No check that EndDate follows StartDate is made here; values are
							// stored as read.
							value.EndDate = reader.ReadContentAsDateTime();
							break;
						default:
							// Anything other than the two dates, such as MaxEntriesReturned, is
							// handed to the base reader.
							basePagingSerializer.ReadBaseContent(reader, value);
							break;
					}
				}
				if (AdvanceNeeded)
					MoveNext(reader);
			}
			while (ContinueReading(reader));
		}
	}
}
