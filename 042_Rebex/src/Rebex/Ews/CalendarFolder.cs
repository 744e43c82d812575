using System.Xml;

namespace Rebex.Ews
{

	/// <summary>
	/// Represents a calendar folder.
	/// </summary>
	internal class CalendarFolder : Folder
	{
		/// <summary>
		/// Returns the cached instance for the given id and sequence, creating and caching a new one if none exists.
		/// </summary>
		public static CalendarFolder GetOrCreate(string id, string sequence)
		{
			// Sequence is part of the key, so each version of a folder gets its own cached
			// instance.
			var item = ItemCache.Find<CalendarFolder>(sequence + "/" + id);

			if (item == null)
			{
				item = new CalendarFolder(id, sequence);
				ItemCache.Add(item);
			}
			return item;
		}

		/// <summary>
		/// Initializes a new instance of the CalendarFolder class.
		/// </summary>
		public CalendarFolder(string id, string sequence) : base(id, sequence) { }

		public void WriteCreateXml(XmlWriter xml, EwsContext context)
		{
			if (ElementName != null)
			{
				xml.WriteStartElement(XmlNames.GetPrefix(Namespace), ElementName, Namespace);
			}

			// Must use the same test as the start tag, so an end tag is written only for an
			// element this method opened.
			if (ElementName != null)
			{
				xml.WriteEndElement();
			}
		}

	}

}
