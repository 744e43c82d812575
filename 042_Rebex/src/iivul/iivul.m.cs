using System.Xml;

namespace iivul
{
	/// <summary>
	/// Represents an extended property that writes a start date.
	/// </summary>
	internal class StartDateExtendedProperty : epolu
	{
		/// <summary>
		/// Gets a cached extended property or creates and registers a new one.
		/// </summary>
		/// <param name="id">Property set id.</param>
		/// <param name="name">Property name.</param>
		public static StartDateExtendedProperty GetOrCreate(string id, string name)
		{
			// Key is name, a slash, then the set id: name "Start" with id "x1" gives "Start/x1".
			// Registering lets later lookups by this key find the instance.
			StartDateExtendedProperty property = nsyjw.uawbk<StartDateExtendedProperty>(name + "/" + id);
			if (property == null)
			{
				property = new StartDateExtendedProperty(id, name);
				nsyjw.kqdce(property);
			}
			return property;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="StartDateExtendedProperty"/> class.
		/// </summary>
		/// <param name="id">Property set id.</param>
		/// <param name="name">Property name.</param>
		public StartDateExtendedProperty(string id, string name)
			: base(id, name)
		{
		}

		public void WriteTo(XmlWriter writer, vfywq options)
		{
			// item uri
			if (lpcue != null)
			{
				// Without lpcue, StartDate is written bare; the end below tests the same condition
				// so elements stay balanced.
				writer.WriteStartElement(jyfoi.otyht(cslbf), lpcue, cslbf);
			}

			// properties
			ohthr.hcmpw(writer, options.nzgod, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", ymvxl.cyufz);

			// item uri end
			if (lpcue != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
