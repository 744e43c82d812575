using System.Xml;

namespace Rebex.Ews
{
	/// <summary>
	/// Writes the start date element of a recurrence range, optionally wrapped in an outer element.
	/// </summary>
	internal class RecurrenceStartDateWriter : ElementWriterBase
	{
		#region object

		/// <summary>
		/// Gets a cached instance of the <see cref="RecurrenceStartDateWriter"/> or creates and caches a new one.
		/// </summary>
		/// <param name="elementName">An outer element name.</param>
		/// <param name="namespaceUri">An outer element namespace URI.</param>
		public static RecurrenceStartDateWriter GetInstance(string elementName, string namespaceUri)
		{
			// The key joins namespace and name with "/", e.g. "urn:a" and "Range" give
			// "urn:a/Range"; a null name adds nothing, giving "urn:a/".
			string key = namespaceUri + "/" + elementName;
			RecurrenceStartDateWriter instance = Cache.Get<RecurrenceStartDateWriter>(key);
			if (instance == null)
			{
				instance = new RecurrenceStartDateWriter(elementName, namespaceUri);
				Cache.Add(instance);
			}

			return instance;
		}

		/// <summary>
		/// Initializes new instance of the <see cref="RecurrenceStartDateWriter"/>.
		/// </summary>
		/// <param name="elementName">An outer element name.</param>
		/// <param name="namespaceUri">An outer element namespace URI.</param>
		public RecurrenceStartDateWriter(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
		}

		#endregion

		#region methods

		/// <summary>
		/// Writes the start date of the given recurrence range.
		/// </summary>
		/// <param name="writer">The destination XML writer.</param>
		/// <param name="range">The recurrence range to be written.</param>
		public void Write(XmlWriter writer, RecurrenceRange range)
		{
			// The same null check guards the closing call below, so start and end stay paired;
			// with no name, StartDate is written bare.
			if (ElementName != null)
			{
				writer.WriteStartElement(Namespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
			}

			// ValueFormat.Date is passed so the start date is written as a date.
			ValueWriter.WriteElement(writer, range.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", ValueFormat.Date);

			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}

		#endregion
	}
}
