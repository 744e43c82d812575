using System.Xml;

namespace iivul
{
	/// <summary>
	/// Represents an extended property that writes an empty element.
	/// </summary>
	internal class EmptyExtendedProperty : epolu
	{
		/// <summary>
		/// Gets a cached extended property or creates and registers a new one.
		/// </summary>
		/// <param name="id">Property set id.</param>
		/// <param name="name">Property name.</param>
		public static EmptyExtendedProperty GetOrCreate(string id, string name)
		{
			// Same key form as the start-date type: name "A" with id "B" gives "A/B".
			EmptyExtendedProperty property = nsyjw.uawbk<EmptyExtendedProperty>(name + "/" + id);
			if (property == null)
			{
				property = new EmptyExtendedProperty(id, name);
				nsyjw.kqdce(property);
			}
			return property;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="EmptyExtendedProperty"/> class.
		/// </summary>
		/// <param name="id">Property set id.</param>
		/// <param name="name">Property name.</param>
		public EmptyExtendedProperty(string id, string name)
			: base(id, name)
		{
		}

		public void WriteTo(XmlWriter writer, zztjt options)
		{
			// item uri
			if (lpcue != null)
			{
				// With lpcue set, this start and the end below yield one empty element; with it
				// null, nothing is written.
				writer.WriteStartElement(jyfoi.otyht(cslbf), lpcue, cslbf);
			}

			// item uri end
			if (lpcue != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
