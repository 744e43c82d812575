using System.Xml;
namespace iygxx
{
/// <summary>
/// The class represents a CalendarItem entity.
/// </summary>
internal class CalendarItem : fcrvq
{
	/// <summary>
	/// Initializes a new instance of the <see cref="CalendarItem"/> class of the indicated type.
	/// </summary>
	/// <param name="elementName">Name of the XML element to use when saving data to XML.</param>
	/// <param name="elementNameSpace">Namespace of the XML element to use when saving data to XML.</param>
	public CalendarItem(string elementName, string elementNameSpace) : base(elementName, elementNameSpace)
	{
		
	}
	/// <summary>
	/// This method will accept the name of the XmlElement and it`s namespace
	/// so that this class can be shared among all the types that we need.
	/// </summary>
	/// <returns>An <see cref="CalendarItem"/>.</returns>
    public static CalendarItem GetInstance(string elementName, string elementNameSpace)
	{
		// The cache key is the namespace, a slash, then the element name, so a namespace of "ns"
		// and a name of "CalendarItem" give "ns/CalendarItem".
		CalendarItem calendaritem = lvzpn.ozsxj<CalendarItem>(elementNameSpace + "/" + elementName);
		if (calendaritem == null)
		{
			calendaritem = new CalendarItem(elementName, elementNameSpace);
			// Registers the new instance so later calls with the same name and namespace return
			// this object.
			lvzpn.yptgy(calendaritem);
		}
		return calendaritem;
	}
	/// <summary>
	/// Internal method that accepts an XmlWriter object and uses this object to write the current object as one of the EWS items.
	/// </summary>
	/// <param name="writer">XmlWriter object to which the current object will be written to.</param>
	/// <param name="context">The context object to be passed around. Currently not required.</param>
	public void WriteToXml(System.Xml.XmlWriter writer, wmzjj context)
	{
		// When ckpup is null, the writer receives nothing.
		if (ckpup != null)
		{
			writer.WriteStartElement(cjbdg.jgccc(this.abskx), ckpup, this.abskx);
		}
        // This must keep the same condition as the start element, so every start element gets
        // exactly one matching end element.
        if (ckpup != null)
        {
            writer.WriteEndElement();
        }
    }
}
}
